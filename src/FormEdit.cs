/*
 * Implements the editing window for one document. It loads the head and body from the server or
 * from a file, shows the body as RTF made by the chosen view transform, and lets the user add or
 * edit corrections with keys, menus or toolbar buttons. A new correction maps the box's selection
 * back onto the body XML (rtfSelection, readXmlForNewCorrection, findThePlace, readToEnd) as the
 * XML before, inside and after the selection. A Correction object then yields new body XML and
 * RTF, which are written back into bodyxml and the box. Nested CorrectionPanel classes edit a
 * correction in panelCorrections, and saving rebuilds the head from the shared head dictionary,
 * status and maxId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using oduklient.Properties;


namespace oduklient
{
    public partial class FormEdit : Form
    {
        /// <summary>
        /// Online means the document was fetched from the server by uid; offline means it was read
        /// from fileName. It selects the load path in FormEdit_Load, the target of a plain save,
        /// and the teacher fields written by headGenerated.
        /// </summary>
        FileMode fileMode;
        /// <summary>
        /// Taken from the constructor argument in online mode and from the head's uid field in
        /// offline mode; "save to server as new" overwrites it with the id the server returns.
        /// </summary>
        String uid;
        /// <summary>
        /// In offline mode this is the path that was read and that a plain disk save overwrites. In
        /// online mode it is set to the document title from the head, and the shown save code never
        /// writes to it as a path.
        /// </summary>
        String fileName;
        /// <summary>
        /// Title built from the head by Program.head2docTitle and passed to every print and print
        /// preview call.
        /// </summary>
        String printFileName;
        public
        String bodyxml;
        /// <summary>
        /// Transform that turns the body into the RTF shown in rtfBox. Corrections are only made
        /// while it is XsltScripts.defaultTransform.
        /// </summary>
        public XsltInternalScript viewXslt = XsltScripts.defaultTransform;
        /// <summary>
        /// Numeric status from the head or the server, 0 when missing or unparsable. Online
        /// documents open only with 300 to 399; "document is corrected" raises it to 400 or more.
        /// </summary>
        int status;
        /// <summary>
        /// Last correction id handed out. It is replaced from the head's maxid on load, passed to
        /// every new correction, and written back as maxid when saving.
        /// </summary>
        MaxId maxId = new MaxId();
        /// <summary>
        /// Head fields keyed by element local name, each value the trimmed text of that element.
        /// </summary>
        Dictionary<string, string> head = new Dictionary<string, string>();
        /// <summary>
        /// Backing field of changedSinceSave; assign through the property so that the window title
        /// follows.
        /// </summary>
        bool ichangedSinceSave;
        /// <summary>
        /// Title shown when there are no unsaved changes; built in setFormControls.
        /// </summary>
        String formTitle;
        /// <summary>
        /// Same title with a leading star, shown while changes are unsaved.
        /// </summary>
        String formTitleChanged;
        /// <summary>
        /// Set only by "close without saving" so that FormClosing skips the save question.
        /// </summary>
        bool forceClose;
        FormWO fw;
        /// <summary>
        /// The single spell check window of this editor, or null when none is open; reset by
        /// formSpellCheckClosed and closed in FormEdit_FormClosed.
        /// </summary>
        FormSpellCheck formSpellCheck;
        FormMacros formMacros;

        /// <summary>
        /// Created in setFormControls with the document title as file name; each export resets its
        /// DefaultExt and Filter from the chosen script.
        /// </summary>
        SaveFileDialog exportFileDialog;
        /// <summary>
        /// Letter typed in natural typing mode. makeCorrection copies it into the new simple
        /// correction's logR. It is null after a space or any other key, and every KeyDown clears
        /// it.
        /// </summary>
        char? pressedChar = null;
        /// <summary>
        /// Set by KeyDown when the key is not a correction shortcut, so that the following KeyPress
        /// interprets the typed character; KeyPress clears it again.
        /// </summary>
        bool naturalType;

        /// <summary>
        /// Reader over the current body, already standing on the first node inside the body
        /// wrapper.
        /// </summary>
        private XmlTextReader getBodyXmlTextReader()
        {
            return getXmlTextReader(bodyxml, "body");
        }

        /// <summary>
        /// Wraps the fragment in one root element so it parses as a document, passes it through
        /// Program.entitiesHide, and skips whitespace-only nodes. ReadToFollowing stops on the
        /// wrapper start tag and the single Read then moves onto its first child, or onto the
        /// wrapper's end when the fragment is empty. For example "a&lt;del
        /// id=\"3\"&gt;b&lt;/del&gt;" with tag "body" is parsed as one body element and the
        /// caller's first node is the text before the del element.
        /// </summary>
        public static XmlTextReader getXmlTextReader(string xml, string tag)
        {
            xml = '<' + tag + '>' + xml + "</" + tag + '>';
            xml = Program.entitiesHide(xml);
            XmlTextReader ixtr = new XmlTextReader(new StringReader(xml));
            ixtr.WhitespaceHandling = WhitespaceHandling.None;
            ixtr.ReadToFollowing(tag);
            ixtr.Read();
            return ixtr;
        }



        /// <summary>
        /// Plain correction without a macro; used by the toolbar, menu and key handlers.
        /// </summary>
        private void makeCorrection(CorrTag tag)
        {
            makeCorrection(tag, null);
        }

        /// <summary>
        /// A macro supplies both the correction kind and its data, and makes the correction commit
        /// without opening a panel.
        /// </summary>
        private void makeCorrection(Macro macro)
        {
            makeCorrection(macro.corrTag, macro);
        }

        /// <summary>
        /// Builds a new correction at the current selection, commits it to the body and the box,
        /// and, without a macro, opens its editing panel. Steps: check the view, adjust an
        /// insertion, parse the selection, split the body XML, check that the selection is not
        /// empty when the kind needs text, then commit.
        /// </summary>
        private void makeCorrection(CorrTag tag, Macro macro)
        {
            // Only the default view is accepted. If the user agrees, the combo box goes back to
            // index 0 and its handler redisplays the document, but the method returns either way,
            // so the correction must be started again.
            if (viewXslt != XsltScripts.defaultTransform)
            {
                if (MessageBox.Show(T.tErrCannotCorrectIn + " (" + comboBoxViewXslt.SelectedItem.ToString() + "). " + T.tQSwitchTo + T.xsltDefaultName + "?", T.tWarning, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    comboBoxViewXslt.SelectedIndex = 0;
                }
                return;
            }

            // For an insertion, a non-empty selection sets the static insWsAll flag and collapses
            // the selection to its start, so the insertion point is where the selection began;
            // otherwise the flag is cleared.
            if (tag == CorrTag.ins)
            {
                if (rtfBox.SelectionLength > 0)
                {
                    insWsAll = true;
                    rtfBox.SelectionLength = 0;
                }
                else
                {
                    insWsAll = false;
                }
            }

            // Kept before parsing because the commit redraws the box; setCorData stores it so the
            // cursor returns to this position.
            int selStart = rtfBox.SelectionStart;

            // rtfSelection describes the plain text and RTF before, in and after the selection;
            // the parser decides from it whether a correction of this kind can be placed there.
            OduTagsParser oduTagsParser = new OduTagsParser(rtfSelection(), tag);

            // A selection the parser rejects is reported and nothing in the body or the box
            // changes.
            if (!oduTagsParser.corrCanBeInserted)
            {
                Program.err(T.tErrCrossover);
                return;
            }

            // Splits the current body XML into preXml, selXml and sufXml around the selection.
            XmlCodesTriplet xcTriplet = readXmlForNewCorrection(oduTagsParser);

            bool selectionIsEmpty = (xcTriplet.selXml == "");

            // Deletion, change and CorrTag.wo need selected text; CorrTag.ins and CorrTag.c may be
            // placed at a bare cursor position.
            bool newCorrectionNeedsSelection =
                (tag == CorrTag.del ||
                tag == CorrTag.chg ||
                tag == CorrTag.wo);

            if (selectionIsEmpty && newCorrectionNeedsSelection)
            {
                Program.err(T.tErrSelectSomething);
                return;
            }

            // Without a macro, the correction is committed first and a panel is opened to fill in
            // its details. With a macro it is committed directly and no panel appears.
            if (macro == null)
            {
                if (tag == CorrTag.wo)
                {
                    // The CorrectionWo is committed before its panel is built; CorrectionPanelWo
                    // calls edit() at once for a new correction, which disables this form and
                    // opens FormWO.
                    CorrectionWo corWo = new CorrectionWo(maxId, xcTriplet.preXml, xcTriplet.selXml, xcTriplet.sufXml, oduTagsParser);
                    setCorData(corWo, selStart);
                    commitCorrection(corWo);
                    new CorrectionPanelWo(this, corWo, CorrectionPanel.CorType.newCor);
                    return;
                }

                CorrectionSimple cor = new CorrectionSimple(tag, maxId, xcTriplet.preXml, xcTriplet.selXml, xcTriplet.sufXml, oduTagsParser, null);
                setCorData(cor, selStart);
                commitCorrection(cor);

                // The typed letter is stored after the first commit. The CorrectionPanelSimple
                // constructor ends with commitCorrectionContinuously, which writes the body again
                // with it, and shows it in textBoxR when the kind takes a replacement.
                if (pressedChar != null)
                {
                    cor.logR = pressedChar.ToString();
                }

                // The panel adds itself to panelCorrections in initialize1, so the new object is
                // not kept in a variable.
                new CorrectionPanelSimple(this, cor, CorrectionPanel.CorType.newCor);

                return;
            }

            CorrectionSimple cor2 = new CorrectionSimple(tag, maxId, xcTriplet.preXml, xcTriplet.selXml, xcTriplet.sufXml, oduTagsParser, macro);
            setCorData(cor2, selStart);
            commitCorrection(cor2);
        }

        /// <summary>
        /// Records where the cursor goes after a commit: at the old selection start with one
        /// character selected.
        /// </summary>
        private void setCorData(Correction cor, int selStart)
        {
            cor.selStart = selStart;
            cor.selLen = 1;
        }

        /// <summary>
        /// Answers findThePlace whether the tag with this id encloses the target, so that its start
        /// tag must be entered rather than the whole element copied.
        /// </summary>
        private delegate bool containsTag(int id);

        /// <summary>
        /// Rebuilds a correction object around an existing tagged element: the body is split into
        /// the XML before it, the whole element and the XML after it. The element's tag name picks
        /// the correction type, and the panel opens in editCor mode. Unlike makeCorrection nothing
        /// is committed here; the panel commits when its fields change or on submit.
        /// </summary>
        private void editCorrection(int tagId, OduTagsParser.OduTagsParserSimple parser)
        {
            int selStart = rtfBox.SelectionStart;

            XmlCodesQuadruplet q = readXmlForExistingCorrection(parser, tagId);
            CorrTag tag = Correction.tagName2corTag(q.tagName);

            if (tag == CorrTag.wo)
            {
                CorrectionWo cor1 = new CorrectionWo(maxId, q.preXml, q.selXml, q.sufXml, XsltScript.monoRtf(rtfBox.Rtf, rtfBox.Text));
                setCorData(cor1, selStart);
                new CorrectionPanelWo(this, cor1, CorrectionPanel.CorType.editCor);
                return;
            }

            CorrectionSimple cor = new CorrectionSimple(q.preXml, q.selXml, q.sufXml, XsltScript.monoRtf(rtfBox.Rtf, rtfBox.Text));
            setCorData(cor, selStart);


            new CorrectionPanelSimple(this, cor, CorrectionPanel.CorType.editCor);
        }

        /// <summary>
        /// Walks one forward-only reader through the body in document order: first the part before
        /// the selection, then the selection, then the rest. The reader is passed by ref between
        /// the helpers, so these three reads must stay in this order.
        /// </summary>
        private XmlCodesTriplet readXmlForNewCorrection(OduTagsParser oduTagsParser)
        {
            XmlTextReader r = getBodyXmlTextReader();
            string preXml;
            // With a tag before the selection, the pre part is the XML up to that tag, then the
            // tag itself, then the plain text between it and the selection start (textPreLastXml).
            // Without such a tag the pre part is only that text.
            if (oduTagsParser.tagPreLast != null)
            {
                int tagid = oduTagsParser.tagPreLast.id;
                preXml = findThePlace(tagid, ref r, oduTagsParser.tagsPreOpenContains, findThePlaceMode.NewCorrection);
                bool tagPreLastEmpty =
                    oduTagsParser.tagPreLast.tagType == OduTagsParser.OdutagInfo.TagType.CLOSE ||
                    oduTagsParser.tagPreLast.tagType == OduTagsParser.OdutagInfo.TagType.EMPTY;
                // If the last tag before the selection is a closing or empty one, its element lies
                // wholly before the selection and is copied whole. If it is an opening tag, the
                // selection lies inside it, so only its start tag is copied and the reader steps
                // into it.
                if (tagPreLastEmpty)
                {
                    preXml += r.ReadOuterXml();
                }
                else
                {
                    preXml += getOpenTagCode(r);
                    r.Read();
                }
                preXml += oduTagsParser.textPreLastXml;
            }
            else
            {
                preXml = oduTagsParser.textPreLastXml;
            }
            string selXml;
            // When the selection holds tags, the reader runs to the first tag after the selection,
            // or to the body end, so the read string starts with the pre text and ends with the
            // suffix text. For "ab<i>c</i>de" with pre text "ab" (2) and suffix text "e" (1),
            // Substring(2, 12 - 2 - 1) leaves "<i>c</i>d".
            if (oduTagsParser.selContainsTags)
            {
                if (oduTagsParser.tagSufFirst != null)
                {
                    int tagid = oduTagsParser.tagSufFirst.id;
                    // A delegate that never matches makes findThePlace copy every tagged element
                    // inside the selection whole instead of entering it.
                    selXml = findThePlace(tagid, ref r, delegate (int id) { return false; }, findThePlaceMode.NewCorrection);
                }
                else
                {
                    selXml = readToEnd(ref r);
                }

                int preLength = oduTagsParser.textPreLastXml.Length;
                int sufLength = oduTagsParser.textSufFirstXml.Length;

                selXml = selXml.Substring(preLength, selXml.Length - preLength - sufLength);
            }
            else
            {
                // Without tags the selection is plain text, so selXml is built from the selected
                // text itself. The reader then skips the one text node holding pre text, selection
                // and suffix text. When all three are blank, WhitespaceHandling.None has dropped
                // that node, so no Read is done and the next real node is not skipped.
                selXml = Program.entitiesHide(Program.entitiesEncode(oduTagsParser.textSel));
                bool selectionIsEmpty = (oduTagsParser.textPreLastXml.Trim() == "" && oduTagsParser.textSel.Trim() == "" && oduTagsParser.textSufFirstXml.Trim() == "");
                if (!selectionIsEmpty) r.Read();
            }
            // The suffix starts with the text right after the selection, then takes every
            // remaining node up to the body end.
            string sufXml = oduTagsParser.textSufFirstXml;
            sufXml += readToEnd(ref r);

            XmlCodesTriplet trip = new XmlCodesTriplet(preXml, selXml, sufXml);

            // The parts were read from text passed through Program.entitiesHide; unhideEntities is
            // applied to all three before they are returned.
            trip.unhideEntities();
            return trip;
        }

        /// <summary>
        /// The pre part is everything before the element with id corId, the selection is that whole
        /// element from ReadOuterXml, and the suffix is the rest of the body. Elements whose ids
        /// are in parser.tags.idTags are entered on the way, so a correction nested inside another
        /// one can be reached.
        /// </summary>
        private XmlCodesQuadruplet readXmlForExistingCorrection(OduTagsParser.OduTagsParserSimple parser, int corId)
        {
            XmlTextReader r = getBodyXmlTextReader();
            string tagName;
            string preXml = findThePlace(corId, ref r, parser.tags.idTags.Contains, findThePlaceMode.ExistingCorrection, out tagName);

            string selXml = r.ReadOuterXml();
            string sufXml = readToEnd(ref r);

            XmlCodesQuadruplet quad = new XmlCodesQuadruplet(preXml, selXml, sufXml, tagName);

            quad.unhideEntities();
            return quad;
        }

        private enum findThePlaceMode
        {
            NewCorrection,
            ExistingCorrection
        }

        /// <summary>
        /// Same search when the caller does not need the found tag's name.
        /// </summary>
        private string findThePlace(int tag, ref XmlTextReader r, containsTag openTagsContains, findThePlaceMode mode)
        {
            string tagNameDummy;
            return findThePlace(tag, ref r, openTagsContains, mode, out tagNameDummy);
        }

        /// <summary>
        /// Copies nodes into sb until it reaches an element whose id attribute equals tag, then
        /// returns the copied XML and leaves the reader on that element's start, unread. Elements
        /// without a numeric id are opened and walked through. Other tagged elements are copied
        /// whole unless openTagsContains says they enclose the target. For tag 5 over "x&lt;chg
        /// id=\"2\"&gt;y&lt;/chg&gt;&lt;del id=\"5\"&gt;z&lt;/del&gt;" with nothing enclosing, it
        /// returns "x" plus the whole chg element. If the body runs out first, it returns null and
        /// sets tagName to null.
        /// </summary>
        private string findThePlace(int tag, ref XmlTextReader r, containsTag openTagsContains, findThePlaceMode mode, out string tagName)
        {
            StringBuilder sb = new StringBuilder();
            while (!r.EOF)
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        int newtag = getTagId(r);
                        if (newtag == 0)
                        {
                            // uninteresting tag
                            if (r.IsEmptyElement)
                            {
                                sb.Append(r.ReadOuterXml());
                            }
                            else
                            {
                                sb.Append(getOpenTagCode(r));
                                r.Read();
                            }
                        }
                        else if (newtag == tag)
                        {
                            tagName = r.LocalName;
                            return sb.ToString();
                        }
                        else
                        {
                            if (r.IsEmptyElement)
                            {
                                sb.Append(r.ReadOuterXml());
                            }
                            else if (openTagsContains(newtag))
                            {
                                sb.Append(getOpenTagCode(r));
                                r.Read();
                            }
                            else
                            {
                                sb.Append(r.ReadOuterXml());
                            }

                        }
                        break;
                    case XmlNodeType.Text:
                        sb.Append(r.Value);
                        r.Read();
                        break;
                    // End tags are rebuilt from the local name, matching the form of the start
                    // tags rebuilt by getOpenTagCode.
                    case XmlNodeType.EndElement:
                        sb.Append(getCloseTagCode(r));
                        r.Read();
                        break;
                    default:
                        r.Read();
                        break;
                }
            }

            tagName = null;
            return null;
        }

        /// <summary>
        /// Reads a text-only element and returns its decoded text, leaving the reader after the end
        /// tag. An empty element gives "". Null is returned when a child element appears, with the
        /// reader left on that child, or when the input ends.
        /// </summary>
        internal static string readTextFromElement(XmlTextReader r)
        {
            if (r.IsEmptyElement)
            {
                r.ReadOuterXml();
                return "";
            }
            else
            {
                string s = "";
                r.Read();
                while (!r.EOF)
                {
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Text:
                            s = r.Value;
                            r.Read();
                            break;
                        case XmlNodeType.EndElement:
                            r.Read();
                            return Program.entitiesUnhideAndDecode(s);
                        case XmlNodeType.Element:
                            return null;
                        default:
                            r.Read();
                            break;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Copies the remaining nodes up to the closing body tag and stops on that tag without
        /// reading it. Elements are copied whole. End tags of elements whose start tags were copied
        /// earlier are emitted here, so a suffix can look like "text&lt;/chg&gt;rest" and close
        /// what the pre part opened. An exhausted reader gives "".
        /// </summary>
        private string readToEnd(ref XmlTextReader r)
        {
            if (r.EOF)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            while (!r.EOF)
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        sb.Append(r.ReadOuterXml());
                        break;
                    case XmlNodeType.EndElement:
                        // Only the wrapper's end tag stops the copy; every other end tag belongs
                        // to an element opened in the part already read.
                        if (r.LocalName == "body")
                        {
                            return sb.ToString();
                        }
                        else
                        {
                            sb.Append(getCloseTagCode(r));
                            r.Read();
                        }
                        break;
                    case XmlNodeType.Text:
                        sb.Append(r.Value);
                        r.Read();
                        break;
                    default:
                        r.Read();
                        break;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the numeric id attribute, or 0 when the element has no attributes, no id or a
        /// non-integer id. 0 therefore means "no correction tag", and an element with id 0 is
        /// treated like an untagged one.
        /// </summary>
        private int getTagId(XmlTextReader r)
        {
            if (!r.HasAttributes)
            {
                return 0;
            }
            String sid = r.GetAttribute("id");
            if (sid == null)
            {
                return 0;
            }
            int i;
            if (Int32.TryParse(sid, out i))
            {
                return i;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds a start tag from the local name and the attributes in document order, each
        /// value in double quotes as the reader returns it; for example "&lt;chg id=\"4\"&gt;". The
        /// reader is left on the last attribute, and the callers' following Read moves on to the
        /// element's first child.
        /// </summary>
        private string getOpenTagCode(XmlTextReader r)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('<');
            sb.Append(r.LocalName);
            for (int i = 0; i < r.AttributeCount; i++)
            {
                r.MoveToAttribute(i);
                sb.Append(' ');
                sb.Append(r.LocalName);
                sb.Append('=');
                sb.Append('"');
                sb.Append(r.Value);
                sb.Append('"');
            }
            sb.Append('>');

            return sb.ToString();
        }

        /// <summary>
        /// Rebuilds an end tag from the local name, e.g. "&lt;/chg&gt;".
        /// </summary>
        private string getCloseTagCode(XmlTextReader r)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('<');
            sb.Append('/');
            sb.Append(r.LocalName);
            sb.Append('>');

            return sb.ToString();
        }

        /// <summary>
        /// Applies a correction to the form: marks it changed (starred title), shows the
        /// correction's RTF in the current view, replaces the body with its XML, then selects the
        /// character at cor.selStart. The selection is set after Rtf because assigning Rtf replaces
        /// the box content.
        /// </summary>
        private void commitCorrection(Correction cor)
        {
            changedSinceSave = true;
            rtfBox.Rtf = cor.rtf(viewXslt);
            bodyxml = cor.xml;
            rtfBox.SelectionStart = cor.selStart;
            rtfBox.SelectionLength = cor.selLen;
        }
        /// <summary>
        /// Builds the head elements in a fixed order from the head dictionary, uid, status and
        /// maxId; only these elements are written, so other head fields read from a file are not
        /// saved. Text from the dictionary is encoded with Program.entitiesEncode, while created,
        /// status and maxid are written as they are. The keys read here exist because
        /// readDocumentDataFromHead adds missing ones as empty strings; without that the indexer
        /// would throw KeyNotFoundException.
        /// </summary>
        private string headGenerated
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<uid>");
                sb.Append(uid);
                sb.AppendLine("</uid>");

                sb.Append("<title>");
                sb.Append(Program.entitiesEncode(head["title"]));
                sb.AppendLine("</title>");

                sb.Append("<student>");
                sb.Append(Program.entitiesEncode(head["student"]));
                sb.AppendLine("</student>");

                sb.Append("<studentName>");
                sb.Append(Program.entitiesEncode(head["studentName"]));
                sb.AppendLine("</studentName>");

                sb.Append("<created>");
                sb.Append(head["created"]);
                sb.AppendLine("</created>");

                sb.Append("<comment>");
                sb.Append(Program.entitiesEncode(head["comment"]));
                sb.AppendLine("</comment>");

                sb.Append("<teacher>");
                // An online document names the logged-in user as teacher; an offline one uses the
                // offline email and name settings instead of head values.
                if (fileMode == FileMode.online)
                {
                    sb.Append(Program.entitiesEncode(Program.login));
                }
                else
                {
                    sb.Append(Program.entitiesEncode(Program.offlineEmail));
                }
                sb.AppendLine("</teacher>");

                sb.Append("<teacherName>");
                if (fileMode == FileMode.online)
                {
                    sb.Append(Program.entitiesEncode(head["teacherName"]));
                }
                else
                {
                    sb.Append(Program.entitiesEncode(Program.offlineName));
                }
                sb.AppendLine("</teacherName>");

                sb.Append("<status>");
                sb.Append(status.ToString());
                sb.AppendLine("</status>");

                sb.Append("<maxid>");
                sb.Append(maxId.ToString());
                sb.AppendLine("</maxid>");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Complete document text from the generated head and the current body; it is rebuilt on
        /// each read, so saving, export, printing and spell checking always see the latest
        /// corrections.
        /// </summary>
        private string odu
        {
            get
            {
                return Program.generateOduDocument(headGenerated, bodyxml);
            }
        }

        /// <summary>
        /// Setting true shows the starred title, false the plain one; both titles come from
        /// setFormControls.
        /// </summary>
        public bool changedSinceSave
        {
            get
            {
                return ichangedSinceSave;
            }
            set
            {
                ichangedSinceSave = value;
                if (value == true)
                {
                    Text = formTitleChanged;
                }
                else
                {
                    Text = formTitle;
                }

            }
        }

        /// <summary>
        /// Static, so one value is shared by all open editor windows and holds the choice made by
        /// the last insertion in any of them.
        /// </summary>
        public static bool insWsAll { get; private set; }

        /// <summary>
        /// Builds the selection description the tag parser works from. A copy of the box is
        /// edited, so the displayed text and the selection are unchanged when this returns.
        /// </summary>
        private OduTagsParser.SelectionInfo rtfSelection()
        {
            int selStart = rtfBox.SelectionStart;
            // Mono's SelectionLength counts one too many across a line break or on a wrapped line.
            int selLength = rtfBox.SelectedText.Length;

            // Selected RTF and text as they are now, before the copy below is edited.
            string selRtf = XsltScript.monoRtf(rtfBox.SelectedRtf, rtfBox.SelectedText);
            string selText = rtfBox.SelectedText;

            // taggedPre and taggedSuf below are plain-text slices of Text, indexed by the same
            // SelectionStart and SelectionLength.
            String origText = rtfBox.Text;
            String restoredRtf = rtfBox.Rtf;

            // The selection is swapped for a marker string so its position can be found in the
            // full RTF. This is done in a copy: Mono's SelectedRtf would put the selection back
            // in the wrong place and formats.
            String selMarkerRtf;
            using (RichTextBox copy = new RichTextBox())
            {
                copy.Rtf = XsltScript.monoRtf(restoredRtf, origText);
                copy.Select(selStart, selLength);
                copy.SelectedText = tt.oduTagSelection;
                selMarkerRtf = XsltScript.monoRtf(copy.Rtf, copy.Text);
            }

            // The marker's position in the RTF splits the document into the part before and the
            // part after the selection. Those halves become rtfPre and rtfSuf, and the marker
            // itself is skipped by its length.
            int selStartInMarkedRtf = selMarkerRtf.IndexOf(tt.oduTagSelection);

            // IndexOf returns -1 when the marker is missing from the RTF, and Substring then
            // throws ArgumentOutOfRangeException.
            string rtfPre = selMarkerRtf.Substring(0, selStartInMarkedRtf);
            string rtfSuf = selMarkerRtf.Substring(selStartInMarkedRtf + tt.oduTagSelection.Length);
            // Plain-text halves by offset: for Text "hello world", selStart 6 and selLength 5,
            // taggedPre is "hello " and taggedSuf is "".
            string taggedPre = origText.Substring(0, selStart);
            string taggedSuf = origText.Substring(selStart + selLength);

            return new OduTagsParser.SelectionInfo(taggedPre, rtfPre, selText, selRtf, taggedSuf, rtfSuf);
        }


        /// <summary>
        /// Documents with the same UID are considered the same document. This method does not check this and simply opens a new window with the document.
        /// </summary>
        public FormEdit(string uidOrFilename, FileMode fileMode)
        {
            // The argument is also stored in Tag as given; the switch then files it as uid or as
            // path according to the mode.
            InitializeComponent();
            this.fileMode = fileMode;
            Tag = uidOrFilename;

            switch (fileMode)
            {
                case FileMode.online:
                    this.uid = uidOrFilename;
                    break;
                case FileMode.offline:
                    this.fileName = uidOrFilename;
                    break;
            }
        }

        /// <summary>
        /// Registers the window in Program.formEditForms (FormEdit_FormClosed removes it), loads
        /// the head and body, and, when both are present, fills the head data, the controls and the
        /// view. On any failure it reports an error, with the server's message if there is one, and
        /// closes the window.
        /// </summary>
        private void FormEdit_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Program.formEditForms.Add(this);
            string headString = "";

            bool documentDisplayable;
            string innerErrorMsg = "";

            if (fileMode == FileMode.online)
			{
			    try
				{
	                // The server call returns a status text and the head without its wrapper
	                // element; only "ok" counts as success.
	                string statusMessage = Program.oduserver.get(Program.login, Program.password, uid, out headString, out bodyxml);
                    // Wrapped so that readDocumentDataFromHead can find a head element.
                    headString = "<head>" + headString + "</head>";
                    if (statusMessage == "ok")
                    {
                        documentDisplayable = true;
                    }
                    else
                    {
                        documentDisplayable = false;
                        innerErrorMsg = statusMessage;
                    }
				}
				catch (Exception err)
                {
                    documentDisplayable = false;
                    innerErrorMsg = err.Message;
                    headString = null;
                    bodyxml = null;
                }
			}
			else
			{
                FileStream file = null;
                try
                {

                    // External resources are not resolved (XmlResolver null), and whitespace-only
                    // nodes are skipped.
                    file = new FileStream(fileName, System.IO.FileMode.Open);
                    XmlTextReader r = new XmlTextReader(file);
                    r.XmlResolver = null;
                    r.WhitespaceHandling = WhitespaceHandling.None;
                    // ReadOuterXml takes the whole head element and moves the reader past its end.
                    bool head = r.ReadToFollowing("head");
                    if (head)
                    {
                        headString = r.ReadOuterXml();
                    }
                    // Skips forward until the body start or the end of the file.
                    while (!r.EOF && r.LocalName != "body")
                    {
                        r.Read();
                    }
                    bool body;
                    if (r.LocalName == "body")
                    {
                        body = true;
                        bodyxml = r.ReadInnerXml();
                    }
                    else
                    {
                        body = false;
                    }
                    r.Close();
                    // The document is shown only when both a head and a body were found.
                    documentDisplayable = (head && body);

                }
                catch (Exception)
                {
                    // The file is released, so that it can be opened again once mended.
                    if (file != null) file.Close();
                    documentDisplayable = false;
                }
			}
			
			if (documentDisplayable)
			{
				// Every run of whitespace, line breaks included, becomes one space in head and
				// body, e.g. "a \n\t b" becomes "a b"; a later save writes the collapsed form.
				headString = Regex.Replace(headString, @"\s+" , " ");
				bodyxml = Regex.Replace(bodyxml, @"\s+", " ");
				// This may itself call Close for a corrupt or non-editable document; the two calls
				// below still run afterwards in this method.
				readDocumentDataFromHead(headString);
				
				setFormControls();
				
				displayDocument();
			}
			else
			{
				Cursor = Cursors.Default;

                if (innerErrorMsg != "")
                {
                    Program.err(T.tErrDocNotDisplayable + "\n" + T.tInfErrMsg + "\n" + innerErrorMsg);
                }
                else
                {
                    Program.err(T.tErrDocNotDisplayable);
                }
				
				Close();
			}
			
			Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads every element inside head into the dictionary as name and trimmed text, "" when it
        /// is empty or has no text. A repeated name makes Dictionary.Add throw ArgumentException.
        /// It then fills the required fields, syncs uid, checks maxid and status, and derives the
        /// student fields.
        /// </summary>
        private void readDocumentDataFromHead(string headxml)
        {
            XmlTextReader reader = new XmlTextReader(new StringReader(headxml));
            reader.WhitespaceHandling = WhitespaceHandling.None;
            reader.ReadToFollowing("head");
            // The loop reads one node at a time until the head's end tag, adding a key for each
            // element start it meets.
            while (!(reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "head"))
            {
                reader.Read();
                if (reader.NodeType == XmlNodeType.Element)
                {
                    string key, value;
                    key = reader.LocalName;
                    if (reader.IsEmptyElement)
                    {
                        value = "";
                    }
                    else
                    {
                        while (!(reader.NodeType == XmlNodeType.Text) && !(reader.NodeType == XmlNodeType.EndElement))
                        {
                            reader.Read();
                        }
                        if (reader.NodeType == XmlNodeType.Text)
                        {
                            value = reader.Value;
                        }
                        else
                        {
                            value = "";
                        }
                    }
                    value = value.Trim();
                    head.Add(key, value);
                }
            }

            // Fields the rest of the form reads by indexer; missing ones become empty strings.
            String[] reqFields = {"uid", "title", "comment", "student", "studentName", "teacherName", "created"};
            foreach (String field in reqFields)
            {
                if (!head.ContainsKey(field))
                {
                    head.Add(field, "");
                }
            }

            // Online, the uid used to fetch the document overrides the head; offline, the head's
            // uid is adopted, and it may be "".
            if (fileMode == FileMode.online)
			{
				head["uid"] = this.uid;
			}
			else
			{
				uid = head["uid"];
			}

            string maxidStr;
            int maxidInt;
            // maxid must parse to a non-zero number, otherwise the file is reported as corrupted
            // and the window closes. For "17" the counter is replaced, and the next new id will be
            // 18.
            if (head.TryGetValue("maxid", out maxidStr) && Int32.TryParse(maxidStr, out maxidInt))
            {
                maxId = new MaxId(maxidInt);
            }
            else
            {
                maxidInt = 0;
            }
            if (maxidInt == 0)
            {
                Program.err(T.tErrFileCorrupted);
                Close();
                return;
            }

            // A missing or unparsable status becomes 0.
            if (head.ContainsKey("status"))
            {
                if (!Int32.TryParse(head["status"], out status))
                {
                    status = 0;
                }
            }
            else
            {
                status = 0;
            }
            // Only online documents are refused outside 300 to 399; an offline file opens whatever
            // its status.
            if (status < 300 || status >= 400)
            {
                if (fileMode == FileMode.online)
                {
                    Program.err(T.tErrDocNotEditable);
                    Close();
                    return;
                }
            }

            // When studentName is empty and student looks like "Name <mailbox>" with an @, the
            // text before '<' (trimmed) becomes studentName and the text between '<' and the first
            // '>' becomes student. For "AB <c@d>" that gives "AB" and "c@d". Otherwise studentName
            // falls back to the whole student value.
            if (head["studentName"] == "" && head["student"].Contains("<") && head["student"].Contains(">") && head["student"].Contains("@"))
            {
                head["studentName"] = head["student"].Substring(0, head["student"].IndexOf('<')).Trim();
                head["student"] = head["student"].Substring(head["student"].IndexOf('<') + 1, head["student"].IndexOf('>') - head["student"].IndexOf('<') - 1);
            }
            else if (head["studentName"] == "")
            {
                head["studentName"] = head["student"];
            }

            // Empty teacherName defaults to the login; an empty created date becomes the current
            // local time as yyyy-MM-dd HH:mm:ss.
            if (head["teacherName"] == "")
            {
                head["teacherName"] = Program.login;
            }
            if (head["created"] == "")
            {
                head["created"] = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss");
            }

            // Online documents get the title as fileName; the print name is the same title in both
            // modes.
            if (fileMode == FileMode.online)
            {
                fileName = Program.head2docTitle(head);
            }
            printFileName = Program.head2docTitle(head);
        }

        /// <summary>
        /// Fills the window from the head, so it must run after readDocumentDataFromHead. It sets
        /// titles and labels, builds the macro, export, view and print menus, and prepares the
        /// export dialog. For offline documents it disables the server save and the status change.
        /// </summary>
        private void setFormControls()
        {
            string h = (fileMode == FileMode.online ? T.docFromServer : T.docFromDisk);
            // Text still holds the designer's caption here, so the title is that caption with the
            // document title and source in front.
            formTitle = head["title"] + " " + h + " - " + Text;
            formTitleChanged = "*" + formTitle;
            Text = formTitle;

            labelTitle.Text = head["title"];
            labelStudent.Text = head["studentName"];
            labelStudent.Tag = head["student"];
            labelComment.Text = head["comment"];
            toolStripStatusLabelUid.Text = uid;

            

            // Macro items are appended after the designer's settings item and separator.
            Macros.setMacrosMenu(macrosToolStripMenuItem.DropDownItems, macroToolStripMenuItem_Click);
            XsltScripts.setTransformMenu(exportToolStripMenuItem.DropDownItems, xsltScriptToolStripMenuItem_Click);
            setViewMenu();
            setPrintMenu();

            exportFileDialog = new SaveFileDialog();
            exportFileDialog.FileName = Program.head2docTitle(head);

            if (fileMode == FileMode.offline)
            {
                saveToServerToolStripMenuItem.Enabled = false;
                documentIsCorrectedToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Puts the same three view transforms into the View menu (F10 to F12) and the combo box,
        /// in the same order, so index 0 is the default transform that makeCorrection switches back
        /// to. The handler is attached after SelectedIndex is set, so the initial selection does
        /// not trigger a redisplay.
        /// </summary>
        private void setViewMenu()
        {
            viewToolStripMenuItem.DropDownItems.Add(XsltScripts.defaultTransform.menuItem(viewToolStripMenuItem_Click, Keys.F10));
            viewToolStripMenuItem.DropDownItems.Add(XsltScripts.correctTransform.menuItem(viewToolStripMenuItem_Click, Keys.F11));
            viewToolStripMenuItem.DropDownItems.Add(XsltScripts.originalTransform.menuItem(viewToolStripMenuItem_Click, Keys.F12));

            comboBoxViewXslt.Items.Add(XsltScripts.defaultTransform);
            comboBoxViewXslt.Items.Add(XsltScripts.correctTransform);
            comboBoxViewXslt.Items.Add(XsltScripts.originalTransform);

            comboBoxViewXslt.SelectedIndex = 0;
            comboBoxViewXslt.SelectedIndexChanged += new System.EventHandler(this.comboBoxViewXslt_SelectedIndexChanged);
        }

        /// <summary>
        /// Puts the three transforms under Print and Print preview; each handler takes its
        /// transform from the clicked item's Tag.
        /// </summary>
        private void setPrintMenu()
        {
            printToolStripMenuItem1.DropDownItems.Add(XsltScripts.defaultTransform.menuItem(printToolStripMenuItemFromMenu_Click));
            printToolStripMenuItem1.DropDownItems.Add(XsltScripts.correctTransform.menuItem(printToolStripMenuItemFromMenu_Click));
            printToolStripMenuItem1.DropDownItems.Add(XsltScripts.originalTransform.menuItem(printToolStripMenuItemFromMenu_Click));

            printPreviewToolStripMenuItem1.DropDownItems.Add(XsltScripts.defaultTransform.menuItem(printPreviewToolStripMenuItemFromMenu_Click));
            printPreviewToolStripMenuItem1.DropDownItems.Add(XsltScripts.correctTransform.menuItem(printPreviewToolStripMenuItemFromMenu_Click));
            printPreviewToolStripMenuItem1.DropDownItems.Add(XsltScripts.originalTransform.menuItem(printPreviewToolStripMenuItemFromMenu_Click));
        }

        /// <summary>
        /// Rerenders in the chosen view and reapplies the old selection offsets to the newly
        /// rendered text.
        /// </summary>
        private void comboBoxViewXslt_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selStart = rtfBox.SelectionStart;
            int selLength = rtfBox.SelectionLength;

            viewXslt = (XsltInternalScript)comboBoxViewXslt.SelectedItem;
            displayDocument();

            rtfBox.SelectionStart = selStart;
            rtfBox.SelectionLength = selLength;
        }

        /// <summary>
        /// The transform gets the body inside a body wrapper. AutoWordSelection is turned off so
        /// that selections are by character, not widened to whole words.
        /// </summary>
        private void displayDocument()
        {
            rtfBox.Rtf = viewXslt.convertOdu("<body>" + bodyxml + "</body>");
            rtfBox.Focus();
            rtfBox.AutoWordSelection = false;
        }

        /// <summary>
        /// Each correction kind has a menu item and a toolbar button, and both use these handlers.
        /// </summary>
        private void addChg(object sender, EventArgs e)
        {
            makeCorrection(CorrTag.chg);
        }

        private void addDel(object sender, EventArgs e)
        {
            makeCorrection(CorrTag.del);
        }

        private void addIns(object sender, EventArgs e)
        {
            makeCorrection(CorrTag.ins);
        }

        private void addWo(object sender, EventArgs e)
        {
            makeCorrection(CorrTag.wo);
        }

        private void addC(object sender, EventArgs e)
        {
            makeCorrection(CorrTag.c);
        }

        private void rtfBox_SelectionChanged(object sender, EventArgs e)
        {
            
        }

        private void editTheSelectedCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            editSelectedCorrection();
        }

        /// <summary>
        /// Opens an editing panel for every correction tag the parser finds in the selection;
        /// several tags open several panels, one after another, in panelCorrections. It requires
        /// the default view, like makeCorrection.
        /// </summary>
        private void editSelectedCorrection()
        {
            if (viewXslt != XsltScripts.defaultTransform)
            {
                if (MessageBox.Show(T.tErrCannotCorrectIn + " (" + comboBoxViewXslt.SelectedItem.ToString() + "). " + T.tQSwitchTo + T.xsltDefaultName + "?", T.tWarning, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    comboBoxViewXslt.SelectedIndex = 0;
                }
                return;
            }

            OduTagsParser.SelectionInfo sel = rtfSelection();
            OduTagsParser.OduTagsParserSimple pars = new OduTagsParser.OduTagsParserSimple(sel);


            if (pars.tags.corTags.Count == 0)
            {
                Program.warn(T.tWarnNoCorrSelected);
                return;
            }

            foreach (int t in pars.tags.corTags)
            {
                editCorrection(t, pars);
            }
        }

        /// <summary>
        /// The toolbar's edit button does the same as the menu item.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            editTheSelectedCorrectionToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Clears the typing state, closes the window on Escape (FormClosing still asks about
        /// unsaved changes), and ignores keys with Alt or Ctrl. Delete, Backspace and the keypad
        /// keys map to corrections here, and Enter edits the selected correction. Any other key
        /// sets naturalType for KeyPress. Because a keypad key leaves naturalType false, its
        /// KeyPress does nothing and no second correction is made.
        /// </summary>
        private void rtfBox_KeyDown(object sender, KeyEventArgs e)
        {
            pressedChar = null;
            naturalType = false;

            if (e.KeyData == Keys.Escape)
            {
                Close();
            }

            if (e.Alt || e.Control)
            { 
                // alt or ctrl will not force any correction
                return;
            }

            if (e.KeyCode == Keys.Delete ||
                e.KeyCode == Keys.Back ||
                e.KeyCode == Keys.Subtract) // delete, backspace and minus
            {
                makeCorrection(CorrTag.del);
            }
            else if (e.KeyCode == Keys.Multiply)
            {
                makeCorrection(CorrTag.chg);
            }
            else if (e.KeyCode == Keys.Divide)
            {
                makeCorrection(CorrTag.wo);
            }
            else if (e.KeyCode == Keys.Insert ||
                e.KeyCode == Keys.Add) // insert and plus
            {
                makeCorrection(CorrTag.ins);
            }
            else if (e.KeyCode == Keys.Return) // Return (Enter)
            {
                editSelectedCorrection();
            }
            else
            {
                // natural typing
                naturalType = true;
            }
        }

        /// <summary>
        /// Acts only after KeyDown marked natural typing. A letter or space is suppressed and
        /// starts an insertion when nothing or a single space is selected, and a change otherwise;
        /// the letter is kept for the replacement. For example, typing 'a' at a bare cursor makes
        /// an insertion with "a" as its replacement text. Main-row '-', '*', '/', '+', ',' and '.'
        /// also map to corrections, and any other character is passed on.
        /// </summary>
        private void rtfBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (naturalType)
            {
                char c = e.KeyChar;

                if (c == ' ' || Char.IsLetter(c))
                {
                    e.Handled = true;
                    if (c == ' ')
                    {
                        pressedChar = null;
                    }
                    else
                    {
                        pressedChar = c;
                    }

                    if (rtfBox.SelectionLength == 0 || rtfBox.SelectedText == " ")
                    {
                        makeCorrection(CorrTag.ins);
                    }
                    else
                    {
                        makeCorrection(CorrTag.chg);
                    }
                }
                else
                {
                    e.Handled = true;
                    // Cleared so that a punctuation key is not stored as replacement text.
                    pressedChar = null;
                    if (c == '-')
                    {
                        makeCorrection(CorrTag.del);
                    }
                    else if (c == '*')
                    {
                        makeCorrection(CorrTag.chg);
                    }
                    else if (c == '/')
                    {
                        makeCorrection(CorrTag.wo);
                    }
                    else if (c == '+')
                    {
                        makeCorrection(CorrTag.ins);
                    }
                    else if (c == ',' || c == '.')
                    {
                        makeCorrection(CorrTag.c);
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                naturalType = false;
            }
        }

        /// <summary>
        /// Clicking the text closes any open panel; a new correction was already committed in
        /// makeCorrection, so it stays in the body.
        /// </summary>
        private void rtfBox_MouseClick(object sender, MouseEventArgs e)
        {
            panelCorrections_deactivate();
        }

        /// <summary>
        /// Removes all correction panels and returns focus to the text.
        /// </summary>
        public void panelCorrections_deactivate()
        {
            panelCorrections.Controls.Clear();
            rtfBox.Focus();
        }


        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.notImplemented();
        }

        /// <summary>
        /// Counter for correction ids within one document; newId increments first, so from 17 the
        /// next id is 18. ToString gives the number written as maxid in the head.
        /// </summary>
        public class MaxId
        {
            public int maxid { get; private set; }

            public int newId()
            {
                return ++maxid;
            }

            public MaxId()
            {
                maxid = 0;
            }

            public MaxId(int maxid)
            {
                this.maxid = maxid;
            }

            public override string ToString()
            {
                return maxid.ToString();
            }
        }

        /// <summary>
        /// Base for the panel that edits one correction in panelCorrections. Subclasses build it in
        /// the order initialize1 (register the panel, action label), their own controls, then
        /// initialize2 (layout, comment box, whitespace checkboxes, submit and discard). Controls
        /// appear top to bottom in that order. Field edits go through setCorData into cor and are
        /// written back to the parent form.
        /// </summary>
        public abstract class CorrectionPanel
        {
            // common UI elements
            public FlowLayoutPanel panel = new FlowLayoutPanel();
            /// <summary>
            /// Static, so one size and one font object are shared by every panel.
            /// </summary>
            protected static Size textBoxSize = new Size(180, 20);
            protected static Font actionFont = new Font("Microsoft Sans Serif", 9.85f, FontStyle.Bold);
            protected Label labelAction = new Label();
            protected Label labelC = new Label();
            protected TextBox textBoxC = new TextBox();
            protected Label labelWs = new Label();
            protected CheckBox checkBoxWsL = new CheckBox();
            protected CheckBox checkBoxWsR = new CheckBox();
            protected Button buttonSubmitChange = new Button();
            protected Button buttonDiscardChange = new Button();
            protected Button buttonWo = new Button();
            protected Label labelNotImplemented = new Label();


            // common properties
            protected FormEdit parentForm;
            /// <summary>
            /// The correction being edited; panel.Tag refers to it as well.
            /// </summary>
            public Correction cor;
            /// <summary>
            /// Decides what Escape does: a new correction is discarded, an edited one is submitted.
            /// </summary>
            public CorType corType;
            
            public enum CorType
            {
                newCor,
                editCor
            }


            /// <summary>
            /// Adds the panel to the parent's panelCorrections before any child controls, and keeps
            /// the parent for the commits.
            /// </summary>
            protected void initialize1(FormEdit parent, Correction cor, CorType corType)
            {
                parentForm = parent;
                this.cor = cor;
                this.corType = corType;

                panel.Tag = cor;

                parent.panelCorrections.Controls.Add(panel);

                panel.Controls.Add(labelAction);
                labelAction.Font = actionFont;
                labelAction.AutoSize = true;
                labelAction.Margin = new Padding(3, 0, 3, 5);
                labelAction.Text = T.tLabAction;
            }
            protected void initialize2()
            {
                panel.AutoSize = true;
                panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                // The panel is capped at 200 pixels wide inside the 230-pixel panelCorrections.
                panel.MaximumSize = new Size(200, 999);
                panel.Dock = DockStyle.Top;
                panel.FlowDirection = FlowDirection.TopDown;
                panel.BorderStyle = BorderStyle.FixedSingle;

                labelC.AutoSize = true;
                labelC.Text = T.tLabC;

                textBoxC.TabIndex = 3;
                textBoxC.Size = textBoxSize;
                textBoxC.Enabled = true;
                // Starts from the correction's comment; each keystroke in it commits the
                // correction again.
                textBoxC.Text = cor.logC;
                textBoxC.KeyDown += textBox_KeyDown;
                textBoxC.TextChanged += corDataChangedHandler;

                // panel for whitespace options
                FlowLayoutPanel panelSpace = new FlowLayoutPanel();
                panel.Controls.Add(panelSpace);
                panelSpace.AutoSize = true;
                panelSpace.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                panelSpace.Controls.Add(labelWs);
                panelSpace.Controls.Add(checkBoxWsL);
                panelSpace.Controls.Add(checkBoxWsR);
                labelWs.AutoSize = true;
                checkBoxWsL.AutoSize = true;
                checkBoxWsR.AutoSize = true;

                labelWs.MinimumSize = new System.Drawing.Size(1, 17);
                checkBoxWsL.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                checkBoxWsR.TextAlign = System.Drawing.ContentAlignment.TopLeft;

                labelWs.Margin = new Padding(3, 3, 3, 3);

                labelWs.Text = T.Space + ":";
                checkBoxWsL.Text = T.before;
                checkBoxWsR.Text = T.after;
                checkBoxWsL.TabIndex = 7;
                checkBoxWsR.TabIndex = 8;

                // Click rather than CheckedChanged is handled, so setting Checked here commits
                // nothing.
                checkBoxWsL.Checked = cor.wsL;
                checkBoxWsR.Checked = cor.wsR;

                checkBoxWsL.Click += corDataChangedHandler;
                checkBoxWsR.Click += corDataChangedHandler;
                checkBoxWsL.KeyDown += textBox_KeyDown;
                checkBoxWsR.KeyDown += textBox_KeyDown;


                // final panel
                FlowLayoutPanel panelSubmit = new FlowLayoutPanel();
                panel.Controls.Add(panelSubmit);
                panelSubmit.AutoSize = true;
                panelSubmit.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                panelSubmit.Controls.Add(buttonSubmitChange);
                buttonSubmitChange.Text = T.tLabSubmitChange;
                buttonSubmitChange.Width = 50;
                buttonSubmitChange.AutoSize = true;
                buttonSubmitChange.TabIndex = 10;
                buttonSubmitChange.UseVisualStyleBackColor = true;
                buttonSubmitChange.Enabled = true;
                buttonSubmitChange.Click += new System.EventHandler(this.buttonSubmitChange_Click);


                panelSubmit.Controls.Add(buttonDiscardChange);
                buttonDiscardChange.Text = T.tLabDiscardChange;
                buttonDiscardChange.Width = 50;
                buttonDiscardChange.AutoSize = true;
                buttonDiscardChange.TabIndex = 15;
                buttonDiscardChange.UseVisualStyleBackColor = true;
                buttonDiscardChange.Click += new System.EventHandler(this.buttonDiscardChange_Click);
            }

            /// <summary>
            /// Enter submits. Escape submits an edited correction but discards a new one.
            /// </summary>
            protected void textBox_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return)
                {
                    submitChange();
                }
                else if (e.KeyData == Keys.Escape)
                {
                    if (corType == CorType.editCor)
                    {
                        submitChange();
                    }
                    else if (corType == CorType.newCor)
                    {
                        discardCorrection();
                    }
                }
            }

            /// <summary>
            /// Each field edit writes the panel values into cor and rewrites the body and the view
            /// at once, without moving the selection.
            /// </summary>
            protected void corDataChangedHandler(object sender, EventArgs e)
            {
                setCorData();
                commitCorrectionContinuously();
            }

            protected void buttonSubmitChange_Click(object sender, EventArgs e)
            {
                submitChange();
            }

            /// <summary>
            /// Writes the fields, commits with the selection restored, then closes the panel.
            /// </summary>
            public void submitChange()
            {
                setCorData();
                commitCorrection();
                correctionPanel_deactivate();
            }

            private void buttonDiscardChange_Click(object sender, EventArgs e)
            {
                discardCorrection();
            }

            /// <summary>
            /// Marks the correction discarded and commits, so the body and view are rebuilt from
            /// it, then closes the panel.
            /// </summary>
            public void discardCorrection()
            {
                cor.discarded = true;
                commitCorrection();
                correctionPanel_deactivate();
            }

            /// <summary>
            /// Same sequence as the form's own commitCorrection: flag, body, RTF, then the
            /// selection, which is set after the RTF replaced the content.
            /// </summary>
            protected void commitCorrection()
            {
                parentForm.changedSinceSave = true;
                parentForm.bodyxml = cor.xml;
                parentForm.rtfBox.Rtf = cor.rtf(parentForm.viewXslt);
                parentForm.rtfBox.SelectionStart = cor.selStart;
                parentForm.rtfBox.SelectionLength = cor.selLen;
            }

            /// <summary>
            /// Used while the user types in the panel; unlike commitCorrection it does not set the
            /// selection.
            /// </summary>
            public void commitCorrectionContinuously()
            {
                parentForm.changedSinceSave = true;
                parentForm.bodyxml = cor.xml;
                parentForm.rtfBox.Rtf = cor.rtf(parentForm.viewXslt);
            }

            /// <summary>
            /// Clears the form's Accept and Cancel buttons, puts the cursor on one character at
            /// cor.selStart, and empties panelCorrections.
            /// </summary>
            public void correctionPanel_deactivate()
            {
                parentForm.AcceptButton = null;
                parentForm.CancelButton = null;
                parentForm.rtfBox.SelectionStart = cor.selStart;
                parentForm.rtfBox.SelectionLength = 1;
                parentForm.panelCorrections_deactivate();
            }

            /// <summary>
            /// Copies the shared fields into cor; subclasses override it, call this first and then
            /// add their own fields.
            /// </summary>
            protected virtual void setCorData()
            {
                cor.wsR = checkBoxWsR.Checked;
                cor.wsL = checkBoxWsL.Checked;
                cor.logC = textBoxC.Text;
            }
        }

        /// <summary>
        /// Panel for correction kinds handled by CorrectionSimple; its cor property casts the base
        /// field to that type. The constructor ends with a continuous commit, so the body reflects
        /// values set after makeCorrection's first commit, such as a typed letter in logR.
        /// </summary>
        public class CorrectionPanelSimple: CorrectionPanel
        {
            CorrectionSimple cor
            {
                get { return (CorrectionSimple)base.cor; }
                set { base.cor = value; }
            }

            TextBox textBoxR = new TextBox();
            Label labelOther = new Label();
            TextBox textBoxOther = new TextBox();

            public CorrectionPanelSimple(FormEdit parent, CorrectionSimple cor, CorType corType)
            {
                initialize1(parent, cor, corType);
                initialize();
                initialize2();
                commitCorrectionContinuously();
            }
            
            private void initialize()
            {
                panel.Controls.Add(textBoxR);
                textBoxR.TabIndex = 1;
                textBoxR.Size = textBoxSize;

                panel.Controls.Add(labelC);
                panel.Controls.Add(textBoxC);

                panel.Controls.Add(labelOther);
                labelOther.AutoSize = true;
                labelOther.Text = T.tLabOther;


                panel.Controls.Add(textBoxOther);
                textBoxOther.TabIndex = 5;
                textBoxOther.Size = textBoxSize;

                // The action label shows the text for this correction kind from cor.logCor.
                labelAction.Text = Correction.correctionTexts[cor.logCor];
                

                // The replacement and "other" fields are shown only for kinds in correctionsWithR,
                // and focus goes to the replacement; for other kinds they are hidden and focus
                // goes to the comment.
                if (Correction.correctionsWithR.Contains(cor.logCor))
                {
                    textBoxR.Enabled = true;
                    textBoxR.Text = cor.logR;

                    textBoxOther.Enabled = true;
                    textBoxOther.Text = cor.logOther;

                    textBoxR.Focus();
                    // Puts the caret after the first character, e.g. after a letter typed in
                    // natural typing.
                    textBoxR.Select(1, 0);
                }
                else
                {
                    textBoxR.Visible = false;
                    labelOther.Visible = false;
                    textBoxOther.Visible = false;

                    textBoxC.Focus();
                }
                // Handlers are attached after the initial texts are set, so filling the boxes
                // triggers no commit.
                textBoxR.KeyDown += textBox_KeyDown;
                textBoxR.TextChanged += corDataChangedHandler;

                textBoxOther.KeyDown += textBox_KeyDown;
                textBoxOther.TextChanged += corDataChangedHandler;

            }
            /// <summary>
            /// The base fields first, then the replacement and "other" texts.
            /// </summary>
            protected override void setCorData()
            {
                base.setCorData();
                cor.logR = textBoxR.Text;
                cor.logOther = textBoxOther.Text;
            }
        }

        /// <summary>
        /// Panel for CorrTag.wo corrections: an action label, an edit button that opens FormWO, and
        /// the comment box. A new correction opens FormWO at once; this panel does not commit in
        /// its constructor.
        /// </summary>
        public class CorrectionPanelWo: CorrectionPanel
        {
            CorrectionWo cor
            {
                get { return (CorrectionWo)base.cor; }
                set { base.cor = value; }
            }

            Button buttonEdit = new Button();

            public CorrectionPanelWo(FormEdit parent, CorrectionWo cor, CorType corType) 
            {
                initialize1(parent, cor, corType);
                initialize(cor, corType);
                initialize2();

                if (corType == CorType.newCor)
                {
                    edit();
                }



            }

            private void initialize(Correction cor, CorType corType)
            {
                labelAction.Text = Correction.correctionTexts[CorrTag.wo];
                panel.Controls.Add(buttonEdit);
                buttonEdit.Text = T.tLabEdit;
                buttonEdit.TabIndex = 10;
                buttonEdit.UseVisualStyleBackColor = true;
                buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);

                panel.Controls.Add(labelC);
                panel.Controls.Add(textBoxC);

            }

            private void buttonEdit_Click(object sender, EventArgs e)
            {
                edit();

            }

            /// <summary>
            /// Disables the editor, stores the new FormWO in the parent's fw field and shows it
            /// without blocking.
            /// </summary>
            private void edit()
            {
                parentForm.Enabled = false;
                parentForm.fw = new FormWO(cor, this, parentForm);
                parentForm.fw.Show();
            }

            internal void focusC()
            {
                textBoxC.Focus();
            }
        }

        /// <summary>
        /// A plain save goes back to where the document came from: the server or the file.
        /// </summary>
        private void clickSave(object sender, EventArgs e)
        {
            save(fileMode);
        }

        /// <summary>
        /// Close runs FormClosing; if the save failed, changedSinceSave is still true and the user
        /// is asked again.
        /// </summary>
        private void toolStripMenuItemSaveAndExit_Click(object sender, EventArgs e)
        {
            save(fileMode);
            Close();
        }

        /// <summary>
        /// For a server document this opens a file dialog, since there is no file path to
        /// overwrite.
        /// </summary>
        private void saveToDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            save(FileMode.offline);
        }

        private void saveToServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            save(FileMode.online);
        }

        private void saveToServerAsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            save(FileMode.online, true);
        }

        private void saveToDiskAsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            save(FileMode.offline, true);
        }

        private void save(FileMode savingMode)
        {
            save(savingMode, false);
        }

        /// <summary>
        /// Saves to the server or to disk, shows progress while working, and reports the result in
        /// labelSavingStatus. Errors from server calls are turned into status messages; any other
        /// exception is caught at the end and reported.
        /// </summary>
        private void save(FileMode savingMode, bool saveAsNew)
        {
            progressBar1.Visible = true;
            Cursor = Cursors.AppStarting;
            bool success = false;

            try
            {
                if (savingMode == FileMode.online)
                {
                    // Without a connection it warns, opens the login form and returns without
                    // saving.
                    if (!Program.online)
                    {
                        Program.warn(T.tWarnMustConnect);
                        Program.formLoginSimple.show();
                        Cursor = Cursors.Default;
                        progressBar1.Visible = false;
                        return;
                    }
                    
                    string statusMessage;
                    if (saveAsNew)
                    {
                        labelSavingStatus.Text = T.tLabSavingDoc;
                        try
                        {
                            // Sends the generated head and the body; the server's new id replaces
                            // uid through the out parameter.
                            statusMessage = Program.oduserver.putnew(Program.login, Program.password, headGenerated, bodyxml, out uid);
                        }
                        catch (Exception err)
                        {
                            statusMessage = err.Message;
                        }

                        if (statusMessage == "ok")
                        {
                            success = true;
                        }
                        else
                        {
                            Program.err(T.tErrDocSavingFailed + "\n" + T.tInfErrMsg + "\n" + statusMessage);
                            labelSavingStatus.Text = T.tErrDocSavingFailed;
                        }

                        if (success)
                        {
                            try
                            {
                                // failing here does not cause any trouble, therefore the returned information is not evaluated
                                // After a new upload, the copy is set to status 350, which the editor keeps as its status.
                                Program.oduserver.set(Program.login, Program.password, uid, 350, out status);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Refreshes the open document list so that the new document appears.
                        if (Program.formList.form != null)
                        {
                            Program.formList.form.items();
                        }
                    }
                    else
                    {
                        // A plain server save needs a uid, so a document without one must use
                        // "save to server as new". Only the body and maxid are sent, not the head.
                        if (uid == null || uid == "")
                        {
                            Program.err(T.tErrDocNotFromServer + " " + T.tInfUseSaveToServerAsNew);
                            success = false;
                        }
                        else
                        {
                            labelSavingStatus.Text = T.tLabSavingDoc;
                            try
                            {
                                statusMessage = Program.oduserver.put(Program.login, Program.password, uid, bodyxml, maxId.maxid);
                            }
                            catch (Exception err)
                            {
                                statusMessage = err.Message;
                            }
                            if (statusMessage == "ok")
                            {
                                success = true;
                            }
                            else
                            {
                                Program.err(T.tErrDocSavingFailed + "\n" + T.tInfErrMsg + "\n" + statusMessage);
                                labelSavingStatus.Text = T.tErrDocSavingFailed;
                            }
                        }
                    }
                }
                else
                {
                    labelSavingStatus.Text = T.tLabSavingDoc;
                    // A file name is asked for when saving as new or when the document came from
                    // the server. Otherwise the file it was read from is overwritten. Cancelling
                    // the dialog leaves success false.
                    if (saveAsNew || fileMode == FileMode.online)
                    {
                        sfdOdu.FileName = Program.head2docTitle(head);
                        if (sfdOdu.ShowDialog() == DialogResult.OK)
                        {
                            using (StreamWriter w = new StreamWriter(sfdOdu.OpenFile()))
                            {
                                w.Write(odu);
                            }
                            success = true;
                        }
                    }
                    else
                    { 
                        using (StreamWriter w = new StreamWriter(fileName))
                        {
                            w.Write(odu);
                        }
                        success = true;
                    }
                }
            }
            catch (Exception err)
            {
                success = false;
                Program.err(T.tErrDocSavingFailed + "\n" + T.tInfErrMsg + "\n" + Program.exceptionText(err));
            }

            // The unsaved mark is cleared only when saving back to the document's own source;
            // saving a server document to disk keeps the star.
            if (success)
            {
                labelSavingStatus.Text = T.tInfDocLastSaved + " " + (savingMode == FileMode.online ? T.toServer : T.toDisk) + " " + T.at + " " + DateTime.Now.ToLongTimeString() ;
                if (savingMode == fileMode)
                {
                    changedSinceSave = false;
                }
            }
            else
            {
                labelSavingStatus.Text = T.tErrDocSavingFailed;
            }

            Cursor = Cursors.Default;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Closes the spell check window and unregisters this editor from Program.formEditForms.
        /// </summary>
        private void FormEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (formSpellCheck != null)
            {
                formSpellCheck.Close();
            }
            Program.formEditForms.Remove(this);
        }

        /// <summary>
        /// Asks before closing unsaved changes unless "close without saving" was used. Yes saves
        /// and closes, whatever the outcome of the save. Cancel keeps the window open.
        /// </summary>
        private void FormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!forceClose && changedSinceSave)
            {
                var response = MessageBox.Show(T.tQsaveBefClose, T.tQsave, MessageBoxButtons.YesNoCancel);
                if (response == DialogResult.Yes)
                {
                    save(fileMode);
                }
                else if (response == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else // No
                {
                    e.Cancel = false;
                }
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting forceClose first makes FormClosing skip the question.
        /// </summary>
        private void closeWithoutSavingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            forceClose = true;
            Close();
        }

        private void sendByEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkSpelling();
        }

        /// <summary>
        /// Converts the whole current document with the spell check transform. The first call opens
        /// the window beside this editor, with its left edge at this form's left plus its width and
        /// the same top. Later calls reuse the open window through recheck.
        /// </summary>
        internal void checkSpelling()
        {
            string s = XsltScripts.spellCheckTransform.convertOdu(odu);
            if (formSpellCheck == null)
            {
                Point o = Location;
                int x = o.X + this.Width;
                int y = o.Y;
                formSpellCheck = new FormSpellCheck(s, this);
                formSpellCheck.Show();
                formSpellCheck.setPosition(x, y);

            }
            else
            {
                formSpellCheck.recheck(s);
            }
        }

        /// <summary>
        /// RichTextBox.Find searches from the start of the text and returns the first match or -1;
        /// only the first occurrence is selected.
        /// </summary>
        internal bool findWordInDocument(string word)
        {
            int foundpos = rtfBox.Find(word);
            bool found = foundpos > -1;
            if (found)
            {
                rtfBox.Select(foundpos, word.Length);
            }
            return found;
        }

        /// <summary>
        /// Called when the spell check window closes, so that the next check opens a new one.
        /// </summary>
        internal void formSpellCheckClosed()
        {
            formSpellCheck = null;
        }

        public void updateMacrosMenu()
        {
            // Removes this window's old macro items (Tag = key) from the menu before rebuilding it, so
            // the items are not duplicated; Macros.macrosMenu holds only the last window's items.
            for (int i = macrosToolStripMenuItem.DropDownItems.Count - 1; i >= 0; i--)
            {
                if (macrosToolStripMenuItem.DropDownItems[i].Tag is char) macrosToolStripMenuItem.DropDownItems.RemoveAt(i);
            }
            Macros.setMacrosMenu(macrosToolStripMenuItem.DropDownItems, macroToolStripMenuItem_Click);

        }

        private void oDUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sfdOdu.FileName = Program.head2docTitle(head);
            if (sfdOdu.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter w = new StreamWriter(sfdOdu.OpenFile()))
                {
                    w.Write(odu);
                }
            }
        }

        /// <summary>
        /// Asks for a file with the script's extension and filter, converts the current document,
        /// and writes the result. A null conversion or any exception is reported as an error.
        /// Cancelling the dialog counts as success, so nothing is reported.
        /// </summary>
        private void xsltExport(XsltExportScript script)
        {
            bool success;
            try
            {
                exportFileDialog.DefaultExt = script.fileType.ToString();
                exportFileDialog.Filter = script.filter;

                if (exportFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string text = script.convertOdu(odu);
                    if (text != null)
                    {
                        using (StreamWriter w = new StreamWriter(exportFileDialog.OpenFile()))
                        {
                            w.Write(text);
                        }
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }
                }
                else
                {
                    // cancelled the export => no error occurred
                    success = true;
                }
            }
            catch (Exception)
            {
                success = false;
            }

            if (!success)
            {
                Program.err(T.tErrCannotConvert + " " + T.tErrFileNotFound);
            }
        }

        /// <summary>
        /// The clicked item's Tag must hold the export script.
        /// </summary>
        private void xsltScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XsltExportScript s = (XsltExportScript)((ToolStripMenuItem)sender).Tag;
            xsltExport(s);
        }

        /// <summary>
        /// Selecting the item in the combo box raises its SelectedIndexChanged, which switches
        /// viewXslt and rerenders.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XsltInternalScript s = (XsltInternalScript)((ToolStripMenuItem)sender).Tag;
            comboBoxViewXslt.SelectedItem = s;
        }

        /// <summary>
        /// The macro key is the first character of the item's Tag; updateMacrosMenu recognises
        /// these items by a char Tag.
        /// </summary>
        private void macroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            char macroKey = ((ToolStripMenuItem)sender).Tag.ToString()[0];
            macroInvoke(macroKey);
        }

        /// <summary>
        /// An undefined key is reported and nothing changes.
        /// </summary>
        private void macroInvoke(Char macroKey)
        {
            if (Macros.isDefined(macroKey))
            {
                makeCorrection(Macros.getMacro(macroKey));
            }
            else
            {
                Program.err(T.tErrNoMacroFor + " " + macroKey + "!");
            }
        }

        /// <summary>
        /// Each click opens a new macro settings window.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formMacros = new FormMacros();
            formMacros.Show();
        }

        /// <summary>
        /// Delegates to the shared printer object, which prints RTF made from the document.
        /// </summary>
        private void printsetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.rtfPrinter.printSetup();
        }

        /// <summary>
        /// Previews in the view currently shown.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.rtfPrinter.printPreview(odu, viewXslt, printFileName);
        }

        /// <summary>
        /// Previews with the transform stored in the clicked item's Tag, whatever the current view.
        /// </summary>
        private void printPreviewToolStripMenuItemFromMenu_Click(object sender, EventArgs e)
        {
            XsltInternalScript s = (XsltInternalScript)((ToolStripItem)sender).Tag;

            Program.rtfPrinter.printPreview(odu, s, printFileName);
        }

        /// <summary>
        /// Prints with the view currently shown.
        /// </summary>
        private void printToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Program.rtfPrinter.printWithSettings(odu, viewXslt, printFileName);
        }

        /// <summary>
        /// Prints with the transform stored in the clicked item's Tag.
        /// </summary>
        private void printToolStripMenuItemFromMenu_Click(object sender, EventArgs e)
        {
            XsltInternalScript s = (XsltInternalScript)((ToolStripItem)sender).Tag;

            Program.rtfPrinter.printWithSettings(odu, s, printFileName);
        }

        /// <summary>
        /// Marks a server document as corrected: only online documents below 400 are handled. After
        /// confirmation it saves, asks the server for the new status and, on "ok", refreshes the
        /// document list and closes; if the save failed, closing asks about unsaved changes again.
        /// </summary>
        private void documentIsCorrectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (status >= 400) { return; }
            if (fileMode == FileMode.offline) { return; }
            if (MessageBox.Show(T.tQsubmit, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                save(fileMode);
                int newStatus = status;
                // Adds whole hundreds until the status reaches 400 or more: 350 becomes 450, 300
                // becomes 400, 399 becomes 499.
                while (newStatus < 400)
                {
                    newStatus += 100;
                }
                string statusMessage;
                try
                {
                    // The status returned by the server replaces this form's status through the
                    // out parameter.
                    statusMessage = Program.oduserver.set(Program.login, Program.password, uid, newStatus, out status);
                }
                catch (Exception err)
                {
                    statusMessage = err.Message;
                }
                Cursor = Cursors.Default;
                progressBar1.Visible = false;
                if (statusMessage == "ok")
                {
                    if (Program.formList.form != null)
                    {
                        Program.formList.form.items();
                    }
                    Close();
                }
                else
                {
                    Program.err(T.tErrStatusChgUnsucc + "\n" + T.tInfErrMsg + "\n" + statusMessage);
                }
            }
        }



    }
}
