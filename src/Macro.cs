/*
 * Holds keyboard macros that each bind a letter to a correction tag, three log texts and optional
 * left and right whitespace overrides. The static Macros store keeps them keyed by that letter.
 * The full constructor and the XML constructor register the macro through Macros.setMacro,
 * replacing any earlier macro with the same letter; Macro(char) builds an unregistered placeholder
 * with the default name. Macros also loads and saves them as macro elements, turns them into
 * Shift+Alt+letter menu items and lists all 26 letters for a combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace oduklient {
    public class Macro {
        /// <summary>
        /// If reading the key attribute in the XML constructor throws, key keeps this initial 'Z',
        /// which then appears in the error message.
        /// </summary>
        public readonly char key = 'Z';
        public readonly string nameShort;
        /// <summary>
        /// The display name is nameShort followed by the tag's name in square brackets.
        /// </summary>
        public string name { get { return nameShort + " ["+ Correction.corTag2tagName(corrTag) + "]"; } }
        public readonly CorrTag corrTag;
        public readonly string logR = "";
        public readonly string logC = "";
        public readonly string logOther = "";
        public readonly bool? wsL = null;
        public readonly bool? wsR = null;
        public readonly string logClass = "";

        /// <summary>
        /// A null wsL leaves the current setting alone, so wsLset(true) returns true and
        /// wsLset(false) returns false. A stored false returns false whatever is passed.
        /// </summary>
        public bool wsLset(bool currentWsL) {
            if(wsL != null) {
                return (bool)wsL;
            }
            return currentWsL;
        }
        /// <summary>
        /// Same rule as wsLset, for the right side.
        /// </summary>
        public bool wsRset(bool currentWsR) {
            if (wsR != null) {
                return (bool)wsR;
            }
            return currentWsR;
        }
        public static string defaultName(char key) {
            return T.Macro +" "+ key;
        }
        public string keyAsString {
            get {
                return key.ToString();
            }
        }
        public Keys shortcutKeys() {
            // The cast works because the codes of 'A' to 'Z' equal Keys.A to Keys.Z, so 'Q' gives
            // Shift+Alt+Q. A lower-case letter would not map to its letter key.
            return Keys.Shift | Keys.Alt | (Keys)key;
        }

        /// <summary>
        /// Turns a null or empty name into the default name and null log texts into empty strings.
        /// It then registers itself without the checks that the XML constructor makes.
        /// </summary>
        public Macro(char key, string name, CorrTag corrTag, string logR, string logC, string logOther, bool? wsL, bool? wsR) {
            if(name == null || name == "") name = defaultName(key);
            if(logR == null) logR = "";
            if(logC == null) logC = "";
            if(logOther == null) logOther = "";
            this.key = key;
            this.nameShort = name;
            this.corrTag = corrTag;
            this.logR = logR;
            this.logC = logC;
            this.logOther = logOther;
            this.wsL = wsL;
            this.wsR = wsR;
            Macros.setMacro(this);
        }
        /// <summary>
        /// Only key and name are set; the other fields keep their initializers. The macro is not
        /// registered, so it stands for an unused letter.
        /// </summary>
        public Macro(char key) {
            this.key = key;
            this.nameShort = defaultName(key);
        }
        /// <summary>
        /// A missing part throws inside the try: an empty key attribute fails at [0], and an absent
        /// element yields null from the list indexer. The catch sets b to false. The finally then
        /// reports the macro once, whether parsing or the check failed, and the macro stays
        /// unregistered.
        /// </summary>
        public Macro(XmlElement macroXml) {
            bool b = false;
            try {
                this.key = macroXml.GetAttribute("key")[0];
                this.nameShort = macroXml.GetElementsByTagName("name")[0].InnerText;
                this.corrTag = Correction.tagName2corTag(macroXml.GetElementsByTagName("corrTag")[0].InnerText);
                this.logR = macroXml.GetElementsByTagName("logR")[0].InnerText;
                this.logC = macroXml.GetElementsByTagName("logC")[0].InnerText;
                this.logOther = macroXml.GetElementsByTagName("logOther")[0].InnerText;
                this.wsL = ApplicationSettings.string2nbool(macroXml.GetElementsByTagName("wsL")[0].InnerText);
                this.wsR = ApplicationSettings.string2nbool(macroXml.GetElementsByTagName("wsR")[0].InnerText);
                if (nameShort == null || nameShort == "") {
                    nameShort = defaultName(key);
                }
                if (logR == null) {
                    logR = "";
                }
                if (logC == null) {
                    logC = "";
                }
                if (logOther == null) {
                    logOther = "";
                }
                // kontrola
                b = key >= 'A' && key <= 'Z' 
                && (corrTag == CorrTag.chg || corrTag == CorrTag.ins || corrTag == CorrTag.del || corrTag == CorrTag.c)
                && ((corrTag == CorrTag.del || corrTag == CorrTag.c) ? logR == "" && logOther == "" : true);
                // The check above accepts only key A to Z and tag chg, ins, del or c. For del and
                // c it also needs empty logR and logOther, and key 'a' fails. Only a macro that
                // passes is registered.
                if (b) Macros.setMacro(this);
            }
            catch(Exception) {
                b = false;
            }
            finally {
                if (!b) {
                    Program.err(T.tErrCannotLoadMacro + " " + key + ". " + T.tErrFileCorrupted);
                }
            }
        }
        public XmlElement toXml(XmlDocument document) {
            XmlElement e = document.CreateElement("macro");
            // The key is written as a one-character attribute, which the XML constructor reads
            // back with [0].
            e.Attributes.Append(document.CreateAttribute("key")).AppendChild(document.CreateTextNode(key.ToString()));
            e.AppendChild(document.CreateElement("name")).AppendChild(document.CreateTextNode(nameShort));
            e.AppendChild(document.CreateElement("corrTag")).AppendChild(document.CreateTextNode(Correction.corTag2tagName(corrTag)));
            e.AppendChild(document.CreateElement("logR")).AppendChild(document.CreateTextNode(logR));
            e.AppendChild(document.CreateElement("logC")).AppendChild(document.CreateTextNode(logC));
            e.AppendChild(document.CreateElement("logOther")).AppendChild(document.CreateTextNode(logOther));
            e.AppendChild(document.CreateElement("logClass")).AppendChild(document.CreateTextNode(logClass));
            e.AppendChild(document.CreateElement("wsL")).AppendChild(document.CreateTextNode(ApplicationSettings.nbool2string(wsL)));
            e.AppendChild(document.CreateElement("wsR")).AppendChild(document.CreateTextNode(ApplicationSettings.nbool2string(wsR)));
            return e;
        }

        public ToolStripMenuItem menuItem(EventHandler eventHandler) {
            ToolStripMenuItem ti = new ToolStripMenuItem();
            ti.Text = name;
            // The key in Tag lets one shared click handler tell which macro was chosen.
            ti.Tag = key;
            ti.ShortcutKeys = shortcutKeys();
            ti.Click += eventHandler;
            return ti;
        }

        /// <summary>
        /// For key A this gives "A: " followed by the display name.
        /// </summary>
        public override string ToString() {
            return key +": "+ name;
        }
    }

    /// <summary>Databáze maker</summary>
    public static class Macros {
        /// <summary>Seznam maker</summary>
        private static SortedDictionary<char, Macro> macros = new SortedDictionary<char, Macro>();

        public static bool isDefined(char key) {
            return macros.ContainsKey(key);
        }
        /// <summary>
        /// Never returns null. An undefined letter gets a fresh placeholder that is not stored, so
        /// asking for it does not define a macro.
        /// </summary>
        public static Macro getMacro(char key) {
            if (isDefined(key)) {
                return macros[key];
            } else {
                return new Macro(key);
            }
        }
        /// <summary>
        /// One macro per letter; a later macro with the same key replaces the earlier one.
        /// </summary>
        public static void setMacro(Macro macro) {
            if (macros.ContainsKey(macro.key)) {
                macros[macro.key] = macro;
            } else {
                macros.Add(macro.key, macro);
            }
        }

        /// <summary>
        /// Each constructor registers itself, so nothing is collected here. GetElementsByTagName
        /// finds macro elements at any depth. A bad element is reported and skipped, and macros
        /// already in the store stay unless replaced by key.
        /// </summary>
        public static void loadMacros(XmlElement macrosXml) {
            XmlNodeList l = macrosXml.GetElementsByTagName("macro");
            foreach (XmlElement e in l) {
                new Macro(e);
            }
        }
        public static XmlElement saveMacros(XmlDocument document) {
            XmlElement e = document.CreateElement("macros");
            // SortedDictionary enumerates by key, so the macros are written in letter order.
            foreach (KeyValuePair<char, Macro> i in macros) {
                e.AppendChild(i.Value.toXml(document));
            }
            return e;
        }
        /// <summary>Menu všech maker pro jejich zobrazení a výběr</summary>
        public static List<ToolStripMenuItem> macrosMenu = null;
        public static void setMacrosMenu(ToolStripItemCollection menu, EventHandler eventHandler) {
            // Each call builds a new list and appends its items to the given collection; items
            // already in that collection are not removed.
            macrosMenu = new List<ToolStripMenuItem>();
            foreach (KeyValuePair<char, Macro> i in macros) {
                macrosMenu.Add(i.Value.menuItem(eventHandler));
            }
            menu.AddRange(macrosMenu.ToArray());
        }

        /// <summary>Celá databáze maker pro naplnění ComboBoxu</summary>
        public static Macro[] comboBoxItems() {
            List<Macro> l = new List<Macro>();
            // vložení maker s A-Z
            for(char c = 'A'; c <= 'Z'; c++) {
                if (isDefined(c)) {
                    l.Add(getMacro(c));
                }
                else {
                    l.Add(new Macro(c));
                }
            }
            return l.ToArray();
        }
    }
}
