/*
 * Static application shell holding global state: spell checkers per dictionary folder, the
 * printer, the web service client, server and credential strings, and the single-instance forms.
 * Main calls Initialize once, which registers the XSLT scripts, spell checkers and correction
 * tables and loads settings, then runs the login form again for as long as reload is set. The rest
 * are helpers: ODU document text, status and user strings, file-name-safe titles, message boxes,
 * and two pairs of entity functions, encode/decode for real XML entities and hide/unhide that swap
 * "&" for a placeholder and back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;

using SpellChecker;

using oduklient.Oduserver;
using oduklient.Properties;

namespace oduklient
{
    static class Program
    {
        public static Dictionary<string, SpellChecker.SpellChecker> spellCheckers;
        public static RtfPrinter rtfPrinter;
        public static bool online = false;
        /// <summary>
        /// webovská služba
        /// </summary>
        public static ODUserver oduserver;
        public static string server, login, password, name, offlineEmail, offlineName;
        /// <summary>
        /// Keeps at most one live instance of a form type. show creates a new one only when none
        /// exists or the old one was disposed, and otherwise re-shows the existing one. close
        /// disposes and clears it, then lets checkExit end the application if all three single
        /// forms are gone.
        /// </summary>
        public class ApplicationForm<FormType> where FormType : Form, new()
        {
            public FormType show()
            {
                if (form == null || form.IsDisposed) form = new FormType();
                form.Show();
                return form;
            }
            public void close()
            {
                form.Hide();
                form.Dispose();
                form = null;
                Program.checkExit();
            }
            public FormType form = null;
        };
        public static ApplicationForm<FormList> formList = new ApplicationForm<FormList>();
        public static ApplicationForm<FormOfflineWork> formOfflineWork = new ApplicationForm<FormOfflineWork>();
        public static ApplicationForm<FormLoginSimple> formLoginSimple = new ApplicationForm<FormLoginSimple>();
        /// <summary>
        /// Edit forms are tracked here, and checkExit does not look at this list.
        /// </summary>
        public static List<FormEdit> formEditForms = new List<FormEdit>();

        /// <summary>
        /// Main resets this before each run of the login form and starts the run again only if it
        /// was set to true meanwhile.
        /// </summary>
        public static bool reload = false;

        /// <summary>
        /// generuje novy odu dokument
        /// </summary>
        public static string generateOduDocument(string head, string body)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            str.AppendLine("<odu>");
            str.AppendLine("<head>");
            str.AppendLine(head);
            str.AppendLine("</head>");
            str.AppendLine("<body>");
            str.AppendLine(body);
            str.AppendLine("</body>");
            str.AppendLine("</odu>");
            return str.ToString();
        }
        /// <summary>
        /// nastavená hodnotu proměnné pokud prázdná/null
        /// </summary>
        public static bool setStringIfEmpty(ref String stringToSet, String valueToSet)
        {
            // Overwrites only an empty or null target, and only with a non-empty value. Example:
            // "" with "a" becomes "a" and returns true, while "x" stays "x" and returns false.
            bool output = ((stringToSet == null || stringToSet == "") && (valueToSet != null && valueToSet != ""));
            if (output) stringToSet = valueToSet;
            return output;
        }
        /// <summary>
        /// vráci textovou hodnotu výjimky
        /// </summary>
        public static string exceptionText(System.Exception ex)
        {
            return ex.GetType().ToString() + ": " + ex.Message;
        }
        /// <summary>
        /// vrací text stavu
        /// </summary>
        public static string statusText(int status)
        {
            // Values outside 0 to 599 become 0. Exact hundreds map directly, and any other value
            // is rounded down to its hundred and looked up again, e.g. 404 becomes 400 and gives
            // T.s400. The recursion always ends, since every rounded value in range is a listed
            // case.
            if (status < 0 || status >= 600) status = 0;
            switch (status)
            {
                case 0: return T.s0;
                case 100: return T.s100;
                case 200: return T.s200;
                case 300: return T.s300;
                case 400: return T.s400;
                case 500: return T.s500;
                default: return statusText(status / 100 * 100);
            }
        }
        /// <summary>
        /// převede uživatele na text
        /// </summary>
        public static string user2text(string email, string name)
        {
            // Returns the bare email when no name is known, otherwise "name <email>".
            if (name == null || name == "") return email;
            return name + " <" + email + ">";
        }
        /// <summary>
        /// převede hlavičku dokumentu na název dokumentu
        /// </summary>
        public static string head2docTitle(Dictionary<string, string> head)
        {
            // The dictionary must contain the studentName and title keys, or the indexer throws
            // KeyNotFoundException.
            return head2docTitle(head["studentName"], head["title"]);
        }
        /// <summary>
        /// převede hlavičku dokumentu na název dokumentu
        /// </summary>
        public static string head2docTitle(string studentName, string title)
        {
            // Without a student name only the title is used; otherwise the joined text is made
            // file-name safe as a whole.
            if (studentName == "") return denationalize(title);
            else return denationalize(studentName + "-" + title);
        }
        /// <summary>
        /// denacionalizuje text
        /// </summary>
        public static string denationalize(string str)
        {
            // Lowercases and trims first, so only lowercase accented letters need mapping.
            // Example: "Úkol č. 2: Esej" becomes "úkol-č-2-esej" after the regex turns each run of
            // spaces and listed punctuation into one "-", then "ukol-c-2-esej". Letters not in the
            // list stay as they are.
            str = str.ToLower();
            str = str.Trim();
            Regex rp = new Regex(@"[ @<>/!#':""\\\?\*\|\.]+");
            str = rp.Replace(str, "-");

            str = str.Replace('á', 'a');
            str = str.Replace('č', 'c');
            str = str.Replace('ď', 'd');
            str = str.Replace('é', 'e');
            str = str.Replace('ě', 'e');
            str = str.Replace('í', 'i');
            str = str.Replace('ľ', 'l');
            str = str.Replace('ň', 'n');
            str = str.Replace('ó', 'o');
            str = str.Replace('ř', 'r');
            str = str.Replace('š', 's');
            str = str.Replace('ť', 't');
            str = str.Replace('ú', 'u');
            str = str.Replace('ů', 'u');
            str = str.Replace('ý', 'y');
            str = str.Replace('ž', 'z');

            return str;
        }
        /// <summary>
        /// ukončí aplikaci pokud žádný formulář není otevřen
        /// </summary>
        public static void checkExit()
        {
            // Only the three single-instance forms count; open edit forms do not keep the
            // application running.
            if (formList.form == null && formOfflineWork.form == null && formLoginSimple.form == null) Application.Exit();
        }
        /// <summary>
        /// funkce označena jako neimplementovaná
        /// </summary>
        public static void notImplemented()
        {
            MessageBox.Show(T.tErrNotImplemented, T.tError);
        }
        /// <summary>
        /// ohlásí chybu
        /// </summary>
        public static void err(string text)
        {
            // Plays the system sound, then shows a modal box that blocks until it is dismissed.
            System.Media.SystemSounds.Asterisk.Play();
            MessageBox.Show(text, T.tError);
        }
        /// <summary>
        /// ohlásí varování
        /// </summary>
        public static void warn(string text)
        {
            System.Media.SystemSounds.Asterisk.Play();
            MessageBox.Show(text, T.tWarning);
        }
        /// <summary>
        /// app entry point
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Overrides the UI culture only when the setting holds something other than the
            // invariant culture.
            if (Settings.Default.culture != CultureInfo.InvariantCulture) Thread.CurrentThread.CurrentUICulture = Settings.Default.culture;

            Initialize();
            // A crash inside a run is shown as an error and does not end Main by itself; another
            // run happens only if reload is true.
            do
            {
                reload = false;
                try
                {
                    Application.Run(new FormLogin());
                }
                catch (Exception ex)
                {
                    err(T.tErrAppCrash + "\n\n" + T.tInfErrMsg + "\n" + Program.exceptionText(ex));
                }
            } while (reload);
        }
        /// <summary>
        /// inicializuje programovou logiku
        /// </summary>
        private static void Initialize()
        {
            // Each RTF export script is paired with an internal tagged script that wraps it. The
            // internal ones are stored in XsltScripts fields, and only the export ones are added
            // to the list.
            XsltExportScript defaultTransform = new XsltExportScript(T.xsltDefaultName, T.xsltDefaultDescription, "odu2rtf.xslt", XsltScript.FileType.rtf);
            XsltScripts.defaultTransform = new XsltInternalScript(T.xsltDefaultName, T.xsltDefaultDescription, "odu2rtfTagged.xslt", XsltScript.FileType.rtf, defaultTransform);
            XsltScripts.add(defaultTransform);
            XsltExportScript correctTransform = new XsltExportScript(T.xsltCorrectName, T.xsltCorrectDescription, "odu2rtfCorrect.xslt", XsltScript.FileType.rtf);
            XsltScripts.correctTransform = new XsltInternalScript(T.xsltCorrectName, T.xsltCorrectDescription, "odu2rtfCorrectInternal.xslt", XsltScript.FileType.rtf, correctTransform);
            XsltScripts.add(correctTransform);
            XsltExportScript originalTransform = new XsltExportScript(T.xsltOriginalName, T.xsltOriginalDescription, "odu2rtfOriginal.xslt", XsltScript.FileType.rtf);
            XsltScripts.originalTransform = new XsltInternalScript(T.xsltOriginalName, T.xsltOriginalDescription, "odu2rtfOriginalInternal.xslt", XsltScript.FileType.rtf, originalTransform);
            XsltScripts.add(originalTransform);

            // Internal text-only scripts with no name. correctTransformTxt is the one
            // CorrectionWo.XmlWord uses to turn markup fragments into text.
            XsltScripts.spellCheckTransform = new XsltInternalScript(null, null, "odu2words.xslt", XsltScript.FileType.txt, null);
            XsltScripts.correctTransformTxt = new XsltInternalScript(null, null, "odu2txt.xslt", XsltScript.FileType.txt, null);
            
            XsltScripts.add(new XsltExportScript(T.xsltDefaultName, T.xsltDefaultDescription, "odu2html.xslt", XsltScript.FileType.html));
            XsltScripts.add(new XsltExportScript(T.xsltCorrectName, T.xsltCorrectDescription, "odu2txtCorrect.xslt", XsltScript.FileType.txt));
            XsltScripts.add(new XsltExportScript(T.xsltOriginalName, T.xsltOriginalDescription, "odu2txtOriginal.xslt", XsltScript.FileType.txt));
            
            rtfPrinter = new RtfPrinter();

            // One checker per subfolder of the relative Dictionaries folder, keyed by folder name.
            // An English subfolder must exist, or the lookup below throws KeyNotFoundException.
            spellCheckers = new Dictionary<string, SpellChecker.SpellChecker>();
            DirectoryInfo dictionaryDir = new DirectoryInfo("Dictionaries\\");
            DirectoryInfo[] lanDirs = dictionaryDir.GetDirectories();
            foreach (DirectoryInfo lanDir in lanDirs)
            {
                string lanName = lanDir.Name;
                spellCheckers.Add(lanName, new SpellChecker.SpellChecker(lanName));
            }
            spellCheckers["English"].loadBasicDictionaries();

            // Only chg and ins are marked as carrying a right form; five correction tags get
            // display texts.
            Correction.correctionsWithR = new HashSet<CorrTag>();
            Correction.correctionsWithR.Add(CorrTag.chg);
            Correction.correctionsWithR.Add(CorrTag.ins);
            Correction.correctionTexts = new Dictionary<CorrTag,string>();
            Correction.correctionTexts.Add(CorrTag.chg, T.tCchg);
            Correction.correctionTexts.Add(CorrTag.ins, T.tCins);
            Correction.correctionTexts.Add(CorrTag.del, T.tCdel);
            Correction.correctionTexts.Add(CorrTag.wo, T.tCwo);
            Correction.correctionTexts.Add(CorrTag.c, T.tCc);

            // Each of login and offlineEmail falls back to the other's setting when empty, so
            // filling either setting fills both.
            login = Settings.Default.login;
            Program.setStringIfEmpty(ref login, Settings.Default.offlineEmail);
            password = Settings.Default.password;
            server = Settings.Default.oduklient_oduserver_ODUserver;
            offlineName = Settings.Default.offlineName;
            offlineEmail = Settings.Default.offlineEmail;
            Program.setStringIfEmpty(ref offlineEmail, Settings.Default.login);
            ApplicationSettings.loadSettings();
        }
        /// <summary>
        /// nahradí speciální znaky v textu xml entitami
        /// </summary>
        public static string entitiesEncode(string textWithoutEntities)
        {
            // "&" is replaced first, so the ampersands of the entities added afterwards are not
            // escaped again. Example: a<b & "c" becomes a&lt;b &amp; &quot;c&quot;.
            string output = textWithoutEntities;

            output = output.Replace("&", "&amp;");
            output = output.Replace(">", "&gt;");
            output = output.Replace("<", "&lt;");
            output = output.Replace("'", "&apos;");
            output = output.Replace("\"", "&quot;");

            return output;
        }
        /// <summary>
        /// nahradí xml entity v textu uvozovkami
        /// </summary>
        public static string entitiesDecode(string textWithEntities)
        {
            string output = textWithEntities;
            // &amp; is decoded last, so "&amp;lt;" turns into "&lt;" and not into "<".
            output = output.Replace("&gt;", ">");
            output = output.Replace("&lt;", "<");
            output = output.Replace("&apos;", "'");
            output = output.Replace("&quot;", "\"");
            output = output.Replace("&amp;", "&");
            return output;
        }
        /// <summary>
        /// nahradí uvozovky v textu skrytými xml entitami
        /// </summary>
        public static string entitiesHide(string textWithEntity)
        {
            // Replaces every "&" with a placeholder; entitiesUnhide restores it.
            return textWithEntity.Replace("&", "##amp;##");
        }
        /// <summary>
        /// nahradí uvozovky v textu skrytými xml entitami
        /// </summary>
        public static XmlCodesTriplet entitiesHide(XmlCodesTriplet textsWithEntity)
        {
            // Applies the string version to each of the three parts and returns a new triplet.
            return new XmlCodesTriplet(entitiesHide(textsWithEntity.preXml), entitiesHide(textsWithEntity.selXml), entitiesHide(textsWithEntity.sufXml));
        }
        /// <summary>
        /// nahradí skryté xml entity v textu uvozovkami
        /// </summary>
        public static string entitiesUnhide(string textWithEntityHidden)
        {
            return textWithEntityHidden.Replace("##amp;##", "&");
        }
        /// <summary>
        /// nahradí skryté xml entity v textu uvozovkami
        /// </summary>
        public static XmlCodesTriplet entitiesUnhide(XmlCodesTriplet textsWithEntityHidden)
        {
            return new XmlCodesTriplet(entitiesUnhide(textsWithEntityHidden.preXml), entitiesUnhide(textsWithEntityHidden.selXml), entitiesUnhide(textsWithEntityHidden.sufXml));
        }
        /// <summary>
        /// Unhides first so hidden entities become real ones, which are then decoded, e.g.
        /// "##amp;##quot;" becomes "&amp;quot;" and then a double quote.
        /// </summary>
        public static string entitiesUnhideAndDecode(string textsWithEntityHidden)
        {
            return entitiesDecode(entitiesUnhide(textsWithEntityHidden));
        }
    }
}
