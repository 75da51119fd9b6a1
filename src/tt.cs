namespace oduklient
{
    struct tt
    {
        // common text snippets
        public const string ok = "ok";
        public const string nl = "\n";
        public const string space = " ";
        public const string wsLeft = "left";
        public const string wsRight = "right";
        public const string wsAll = "all";
        public const string wsNone = "none";
        public const string emptyStr = "";
        // following tag strings must be synchronized with odu_client.xslt !
        public const string entityPrefix = "&";
        /// <summary>
        /// Stands in for "&amp;" while entities are hidden; it must never occur in real document
        /// text, or unhiding would turn it into an entity.
        /// </summary>
        public const string entityHiddenPrefix = @"##amp;##";
        public const string aposEntity = "&apos;";
        public const string aposValue = "'";
        public const string quotEntity = "&quot;";
        public const string quotValue = "\"";
        public const string gtEntity = "&gt;";
        public const string gtValue = ">";
        public const string ltEntity = "&lt;";
        public const string ltValue = "<";
        public const string ampEntity = "&amp;";
        public const string ampValue = "&";

        /// <summary>
        /// These markers pass through the transform as plain text and are matched later by exact
        /// string, so changing one here breaks recognition of existing output.
        /// </summary>
        public static string oduTagOpen = "##odu@@";
        public static string oduTagClose = "##oduend@@";
        public static string oduTagS ="##oduS@@";
        public static string oduTagE = "##oduE@@";
        public static string oduTagSelection = "##oduSelection@@";

        // RTF strings for a selection of text which will be highlighted for user
        // They includes the 'selection text' itself wrapped around special tags: oduTagS and oduTagE
        // For some reasons SelectedText property of a RichTextBox doesn't contain CR/LF chars. So we set
        // them in the middle of RTF and after RTF transform we use RTF converted selection as whole.
        public static string oduTagSelectionInvisible = "\\v " + oduTagSelection + "\\v0 ";
        /// <summary>
        /// The hidden oduTagS after the header and oduTagE in rtfSuf bracket the body, so the
        /// converted selection can be cut out whole, CR/LF included.
        /// </summary>
        public static string rtfPre = "{\\rtf1\\ansi\\ansicpg1250\\deff0\\deflang1029{\\fonttbl{\\f0\\fnil\\fcharset238 Microsoft Sans Serif;}}" + "\r\n" +
             "{" + @"\colortbl ;\red255\green0\blue0;\red0\green127\blue0;}" + "\r\n" +
             @"\viewkind4\uc1\pard\v\f0\fs24 " + oduTagS + " \\v0 ";
        /// <summary>
        /// Closes the single group opened in rtfPre; the two must stay balanced.
        /// </summary>
        public static string rtfSuf = "\\v " + oduTagE + " \\v0" + "\r\n" + "}";
    }
}
