/*
 * Models correction annotations inside an XML student document and builds both the XML to store
 * and the RTF to show in the editor. The abstract Correction keeps the XML and RTF text around one
 * correction and joins them with the correction's own markup: xml is prefix, xmlInner, suffix, and
 * rtf wraps the XSLT-converted xmlInner between the RTF prefix and suffix. CorrectionSimple covers
 * a single correction tag with optional right form, note, class and extra text. CorrectionWo
 * covers word order, splitting the selected XML into movable words and keeping an order number per
 * word group. Each subclass has one constructor that creates a new correction from an
 * OduTagsParser and a MaxId, and one that re-reads a stored correction element and cuts the RTF
 * around marker strings that carry the tag name and id.
 */
using System;
using System.Xml;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace oduklient
{
    /// <summary>
    /// Raised when stored correction data holds a value the loader cannot accept; the ws setter
    /// throws it for an unknown spacing keyword.
    /// </summary>
    public class FileFormatInvalidException : Exception
    {
        public FileFormatInvalidException(string message) : base(message) { }
    };
    /// <summary>
    /// Samotná korekce
    /// </summary>
    public abstract class Correction
    {
        // pravá a levá část tagu xmlové části dokumentu se zvýrazněním
        protected string rtfPre, xmlPre, rtfSuf, xmlSuf;
        /// <summary>
        /// True when a space separates the correction from the text on its left; stored together
        /// with wsR as the single ws attribute through logWs.
        /// </summary>
        public bool wsL;
        /// <summary>
        /// True when a space separates the correction from the text on its right.
        /// </summary>
        public bool wsR;
        /// <summary>
        /// doplňkový text ke korekci
        /// </summary>
        public string logC;
        public string logClass;
        /// <summary>
        /// Maps the two spacing flags to one keyword, e.g. wsL true and wsR false give "left". The
        /// setter reverses the mapping and rejects any other keyword with
        /// FileFormatInvalidException, so a stored ws value outside the four words stops loading.
        /// </summary>
        protected string logWs
        {
            get
            {
                if (wsL && wsR) return "all";
                if (wsL && !wsR) return "left";
                if (!wsL && wsR) return "right";
                if (!wsL && !wsR) return "none";
                return "all";
            }
            set
            {
                switch (value)
                {
                    case "none": wsL = false; wsR = false; break;
                    case "right": wsL = false; wsR = true; break;
                    case "left": wsL = true; wsR = false; break;
                    case "all": wsL = true; wsR = true; break;
                    default: throw new FileFormatInvalidException("ws=" + value);
                }
            }
        }
        /// <summary>
        /// Written to the id attribute and used in the RTF marker strings that locate this
        /// correction. New corrections take it from MaxId.newId; loaded ones take it from the id
        /// attribute, or 0 if that cannot be parsed.
        /// </summary>
        protected int logId;
        /// <summary>
        /// The correction element itself, or for a discarded correction only the content without
        /// the tag.
        /// </summary>
        public abstract string xmlInner { get; }
        /// <summary>
        /// The full replacement text: the XML before, the correction, and the XML after, so the
        /// whole fragment can be put back in one piece.
        /// </summary>
        public string xml
        {
            get
            {
                StringBuilder str = new StringBuilder();
                str.Append(xmlPre);
                str.Append(xmlInner);
                str.Append(xmlSuf);
                return str.ToString();
            }
        }
        /// <summary>
        /// vrací seznam korekcí, které mají kromě startu a konce i místo pro text
        /// </summary>
        public static HashSet<CorrTag> correctionsWithR;
        /// <summary>
        /// texty korekcí
        /// </summary>
        public static Dictionary<CorrTag, string> correctionTexts;
        /// <summary>
        /// Text tagu
        /// </summary>
        public string rtf(XsltInternalScript xsltScript)
        {
            // The converted inner content is wrapped in braces, making it its own RTF group
            // between rtfPre and rtfSuf, so formatting set inside does not leak into rtfSuf.
            StringBuilder str = new StringBuilder();
            str.Append(rtfPre);
            str.Append('{');
            // For a discarded correction the inner content is shown again, and the spacing flags
            // put back the spaces on each side (no \v0: Mono's RichTextBox hides the text after it).
            if (discarded)
            {
                if (wsL) str.Append(" ");
                str.Append(xsltScript.convertOdu(xmlInner));
                if (wsR) str.Append(" ");
            }
            else
            {
                str.Append(xsltScript.convertOdu(xmlInner));
            }
            str.Append('}');
            str.Append(rtfSuf);
            return str.ToString();
        }
        /// <summary>
        /// vrací zda se jedná o vnořitelný tag
        /// </summary>
        public static bool isNestable(CorrTag corType)
        {
            // Returns true for c, del, wo, order and noCorrTag. chg, ins and any other value
            // return false.
            switch (corType)
            {
                case CorrTag.c: return true;
                case CorrTag.chg: return false;
                case CorrTag.del: return true;
                case CorrTag.ins: return false;
                case CorrTag.wo: return true;
                case CorrTag.order: return true;
                case CorrTag.noCorrTag: return true;
                default: return false;
            }
        }
        /// <summary>
        /// převodní tabulka mezi tagem korekcí a textem tagu
        /// </summary>
        public static string corTag2tagName(CorrTag corType)
        {
            // The inverse of tagName2corTag for the six correction tags; noCorrTag and any other
            // value give an empty string.
            switch (corType)
            {
                case CorrTag.c: return "c";
                case CorrTag.del: return "del";
                case CorrTag.wo: return "wo";
                case CorrTag.chg: return "chg";
                case CorrTag.ins: return "ins";
                case CorrTag.order: return "order";
                default: return "";
            }
        }
        /// <summary>
        /// převodní tabulka mezi id tagu a korekcí tagu
        /// </summary>
        public static CorrTag idTag2corTag(IdTag idTag)
        {
            // IdTag values with no correction counterpart, such as br or the headings, map to
            // noCorrTag.
            switch (idTag)
            {
                case IdTag.c: return CorrTag.c;
                case IdTag.del: return CorrTag.del;
                case IdTag.wo: return CorrTag.wo;
                case IdTag.chg: return CorrTag.chg;
                case IdTag.ins: return CorrTag.ins;
                case IdTag.order: return CorrTag.order;
                default: return CorrTag.noCorrTag;
            }
        }
        /// <summary>
        /// převodní tabulka mezi tagem korekcí a textem tagu
        /// </summary>
        public static CorrTag tagName2corTag(string tagName)
        {
            // Any other name, including r, other and br, maps to noCorrTag, so callers can use the
            // result to tell correction elements from other elements.
            switch (tagName)
            {
                case "c": return CorrTag.c;
                case "del": return CorrTag.del;
                case "wo": return CorrTag.wo;
                case "chg": return CorrTag.chg;
                case "ins": return CorrTag.ins;
                case "order": return CorrTag.order;
                default: return CorrTag.noCorrTag;
            }
        }
        /// <summary>
        /// převodní tabulka mezi nazvem tagu a tagem korekce
        /// </summary>
        public static IdTag tagName2idTag(string tagName)
        {
            // Accepts the six correction names plus br and h1 to h3; any unknown name also falls
            // back to IdTag.br.
            switch (tagName)
            {
                case "c": return IdTag.c;
                case "del": return IdTag.del;
                case "wo": return IdTag.wo;
                case "chg": return IdTag.chg;
                case "ins": return IdTag.ins;
                case "order": return IdTag.order;
                case "br": return IdTag.br;
                case "h1": return IdTag.h1;
                case "h2": return IdTag.h2;
                case "h3": return IdTag.h3;
                default: return IdTag.br;
            }
        }
        /// <summary>
        /// zda byla korekce zrušena (došlo k chybě v xml)
        /// </summary>
        public bool discarded;
        /// <summary>
        /// selectionStart se kterého byla korekce vytvořena
        /// </summary>
        public int selStart;
        /// <summary>
        /// délka výběru, ze kterého byla korekce vytvořena
        /// </summary>
        public int selLen;
    }
    /// <summary>
    /// klasická chyba
    /// </summary>
    public class CorrectionSimple : Correction
    {
        /// <summary>
        /// The selected XML that the correction encloses, inserted unescaped because it already is
        /// markup.
        /// </summary>
        string xmlIn;
        /// <summary>
        /// tag korekce
        /// </summary>
        public CorrTag logCor;
        /// <summary>
        /// správný tvar
        /// </summary>
        public string logR;
        /// <summary>
        /// text z positionStart do positionEnd se selectoin seletem
        /// </summary>
        public string logOther;


        /// <summary>
        /// The enum name becomes the element name. Example: logCor del, wsL true, wsR false, logId
        /// 7 and all texts empty give &lt;del ws="left" id="7"&gt;text&lt;/del&gt;. Attribute
        /// values and the r and other texts are entity-encoded; xmlIn is inserted as it is.
        /// </summary>
        public override string xmlInner
        {
            get 
            {
                if (discarded)
                {
                    return xmlIn;
                }
                else
                {
                    StringBuilder str = new StringBuilder();
                    str.Append("<");
                    str.Append(logCor);
                    str.Append(" ws=\"");
                    str.Append(logWs);
                    str.Append("\"");
                    str.Append(" id=\"");
                    str.Append(logId);
                    str.Append("\"");
                    // An empty string means the value is absent, so the class, title, r and other
                    // parts are each left out when empty.
                    if (logClass != "")
                    {
                        str.Append(" class=\"");
                        str.Append(Program.entitiesEncode(logClass));
                        str.Append("\"");
                    }
                    if (logC != "")
                    {
                        str.Append(" title=\"");
                        str.Append(Program.entitiesEncode(logC));
                        str.Append("\"");
                    }
                    str.Append(">");
                    str.Append(xmlIn);
                    if (logR != "") 
                    {
                        str.Append("<r>");
                        str.Append(Program.entitiesEncode(logR));
                        str.Append("</r>");
                    }
                    if (logOther != "")
                    {
                        str.Append("<other>");
                        str.Append(Program.entitiesEncode(logOther));
                        str.Append("</other>");
                    }
                    str.Append("</");
                    str.Append(logCor);
                    str.Append(">");
                    return str.ToString();
                }
            }
        }
        /// <summary>
        /// vytvoření nové korekce
        /// </summary>
        /// <param name="tag">tag korekce</param>
        /// <param name="maxId">maxId</param>
        /// <param name="xmlPre">xml před</param>
        /// <param name="xmlIn">označená xml</param>
        /// <param name="xmlSuf">xml po</param>
        /// <param name="oduTagsParser">informace o rtf pre a sufu</param>
        public CorrectionSimple(CorrTag tag, FormEdit.MaxId maxId, string xmlPre, string xmlIn, string xmlSuf, OduTagsParser oduTagsParser, Macro macro)
        {
            //xml
            this.xmlPre = xmlPre;
            // The new correction takes a fresh id from maxId, and its RTF framing and spacing
            // flags from the parser.
            this.xmlIn = xmlIn;
            this.xmlSuf = xmlSuf;
            //atributes
            this.logCor = tag;
            this.logId = maxId.newId();

            //rtf
            this.rtfPre = oduTagsParser.rtfPre;
            this.rtfSuf = oduTagsParser.rtfSuf;
            //atributes
            wsL = oduTagsParser.wsPre;
            wsR = oduTagsParser.wsSuf;
            // Without a macro all four texts are empty, so xmlInner writes none of the optional
            // parts. With a macro its texts are copied, and each spacing flag is passed to wsLset
            // or wsRset and replaced by the returned value.
            if (macro == null)
            {
                logR = logC = logClass = logOther = "";
            }
            else
            {
                logR = macro.logR;
                logC = macro.logC;
                logClass = macro.logClass;
                logOther = macro.logOther;
                wsL = macro.wsLset(wsL);
                wsR = macro.wsRset(wsR);
            }
        }
        /// <summary>
        /// načtení korekce ze students documentu
        /// </summary>
        public CorrectionSimple(string xmlPre, string xmlCor, string xmlSuf, string rtf)
        {
            // Loads a stored correction. Every field gets a default before parsing, so a missing
            // attribute or child leaves an empty value rather than null.
            this.xmlPre = xmlPre;
            this.xmlSuf = xmlSuf;

            logId = 0;
            logR = logC = logClass = logOther = "";
            logCor = CorrTag.noCorrTag;
            xmlIn = "";
            // The next lines read the element name and attributes directly from the reader, so it
            // must already sit on the correction element.
            XmlTextReader xtr = FormEdit.getXmlTextReader(xmlCor, "correction");

            logCor = tagName2corTag(xtr.LocalName);
            try
            {
                // A missing id makes GetAttribute return null and int.Parse throw, just as a
                // non-numeric id does; both cases give 0.
                logId = int.Parse(xtr.GetAttribute("id"));
            }
            catch (Exception)
            {
                logId = 0;
            }
            //decode, in case of WHEN user adds " to it then it is read as &quot; AFTER reading and its value wont be showed as " ...
            logC = Program.entitiesUnhideAndDecode(xtr.GetAttribute("title") != null ? xtr.GetAttribute("title") : "");
            logClass = Program.entitiesUnhideAndDecode(xtr.GetAttribute("class") != null ? xtr.GetAttribute("class") : "");
            // A missing ws means spacing on both sides; an unknown value throws through the logWs
            // setter.
            logWs = xtr.GetAttribute("ws") != null ? xtr.GetAttribute("ws") : "all";

            // Moves past the start tag into the element's content.
            xtr.Read();

            StringBuilder internalXml = new StringBuilder();
            // Children named r, other and c go to their fields. Any other element is copied whole
            // with ReadOuterXml, which also moves the reader past it. Text is appended as it is.
            // At an end tag the reader advances twice.
            while (!xtr.EOF)
            {
                switch (xtr.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xtr.LocalName)
                        {
                            case "r":
                                logR = FormEdit.readTextFromElement(xtr);
                                break;
                            case "other":
                                logOther = FormEdit.readTextFromElement(xtr);
                                break;
                            // A c child element overrides the title attribute read above.
                            case "c":
                                logC = FormEdit.readTextFromElement(xtr);
                                break;
                            default:
                                internalXml.Append(xtr.ReadOuterXml());
                                break;
                        }
                        break;
                    case XmlNodeType.Text:
                        internalXml.Append(xtr.Value);
                        xtr.Read();
                        break;
                    case XmlNodeType.EndElement:
                        xtr.Read();
                        xtr.Read();
                        break;
                    default:
                        xtr.Read();
                        break;
                }
            }
            // Turns the hidden-ampersand placeholder back into "&" across the collected content.
            xmlIn = Program.entitiesUnhide(internalXml.ToString());

            StringBuilder sb;

            sb = new StringBuilder();
            // Builds the opening marker from logCor and logId. Everything in the RTF before it,
            // with trailing whitespace trimmed, becomes rtfPre.
            sb.Append("##odu@@+");
            sb.Append(logCor);
            sb.Append(" ");
            sb.Append(logId);
            sb.Append("##oduend@@");
            string rtfPreMark = sb.ToString();
            int preStartPos = rtf.IndexOf(rtfPreMark);
            rtfPre = rtf.Substring(0, preStartPos).TrimEnd();

            sb = new StringBuilder();
            sb.Append("##odu@@-");
            sb.Append(logCor);
            sb.Append(" ");
            sb.Append(logId);
            sb.Append("##oduend@@");
            string rtfSufMark = sb.ToString();
            // Builds the closing marker the same way. Everything after its end, with leading
            // whitespace trimmed, becomes rtfSuf.
            int sufStartPos = rtf.IndexOf(rtfSufMark) + rtfSufMark.Length;
            rtfSuf = rtf.Substring(sufStartPos).TrimStart();
            // The RTF control word \v0 takes one following space as its delimiter, so a second
            // space would show as text. Reducing two spaces to one removes that extra visible
            // space.
            if (rtfSuf.StartsWith(@"\v0  ")) rtfSuf = @"\v0 " + rtfSuf.Substring(@"\v0  ".Length);
        }
    }
    /// <summary>
    /// Pairs the order number of a word group with the id of its order element. isOkOrder ignores
    /// an o of 0.
    /// </summary>
    public class Order
    {
        public int o;
        public int id;
        public Order(int o, int id)
        {
            this.o = o;
            this.id = id;
        }
    }
    /// <summary>
    /// Korekce slovosledu
    /// </summary>
    public class CorrectionWo : Correction
    {
        /// <summary>
        /// One movable unit of a word-order correction: either a plain word, still entity-encoded,
        /// or a fragment that contains markup.
        /// </summary>
        public class XmlWord
        {
            public enum WordType { word, xml }
            public readonly WordType wordType;
            public readonly string xml;
            public XmlWord(string xml, WordType wordType)
            {
                this.xml = xml;
                this.wordType = wordType;
            }
            public override string ToString()
            {
                return xml;
            }
            /// <summary>
            /// The displayed text of the unit. A word has its entities decoded; a markup fragment
            /// is converted to text by correctTransformTxt.
            /// </summary>
            public string correct
            {
                get
                {
                    switch (wordType)
                    {
                        case WordType.word: return Program.entitiesDecode(xml);
                        case WordType.xml: return XsltScripts.correctTransformTxt.convertOduMissingRoot(xml);
                        default: return null;
                    }
                }
            }
        }
        /// <summary>
        /// slova, která obsahuje/spojuje eventuálně
        /// </summary>
        public readonly XmlWord[] xmlWords;
        /// <summary>
        /// vrací počet slov
        /// </summary>
        public int wordsNumber
        {
            get { return xmlWords.Length; }
        }
        /// <summary>
        /// vrací xmlInner
        /// </summary>
        public override string xmlInner
        {
            // A discarded correction gives the words joined by spaces. Otherwise each word with a
            // non-null logOrder entry opens a new order group, and a word with a null entry joins
            // the current group after a space. Example: words a, b, c with logOrder [Order(2,10),
            // null, Order(1,11)] give <order o="2" id="10">a b</order><order o="1"
            // id="11">c</order>. The final Trim removes the trailing space of the discarded form.
            get 
            {
                StringBuilder str = new StringBuilder();
                if (discarded)
                {
                    foreach (XmlWord xw in xmlWords)
                    {
                        str.Append(xw.xml);
                        str.Append(" ");
                    }
                }
                else
                {
                    str.Append("<wo");
                    str.Append(" ws=\"");
                    str.Append(logWs);
                    str.Append("\"");
                    str.Append(" id=\"");
                    str.Append(logId);
                    str.Append("\"");
                    if (logC != "")
                    {
                        str.Append(" title=\"");
                        str.Append(Program.entitiesEncode(logC));
                        str.Append("\"");
                    }
                    if (logClass != "")
                    {
                        str.Append(" class=\"");
                        str.Append(Program.entitiesEncode(logClass));
                        str.Append("\"");
                    }
                    str.Append(">");
                    // The first word always opens a group. If it has no order yet, one with o 0
                    // and a fresh id is created and stored in logOrder, so later reads reuse that
                    // same id.
                    if (logOrder[0] == null) logOrder[0] = new Order(0, maxId.newId());
                    str.Append("<order o=\"");
                    str.Append(logOrder[0].o);
                    str.Append("\" id=\"");
                    str.Append(logOrder[0].id);
                    str.Append("\">");

                    str.Append(xmlWords[0].xml);
                    for (int i = 1; i < wordsNumber; i++)
                    {
                        if (logOrder[i] != null)
                        {
                            str.Append("</order>");
                            str.Append("<order o=\"");
                            str.Append(logOrder[i].o);
                            str.Append("\" id=\"");
                            str.Append(logOrder[i].id);
                            str.Append("\">");
                        }
                        else
                        {
                            str.Append(" ");
                        }
                        str.Append(xmlWords[i].xml);
                    }
                    str.Append("</order>");

                    str.Append("</wo>");
                }
                return str.ToString().Trim();
            }
        }
        /// <summary>
        /// Parallel to xmlWords. A non-null entry at i means a new order group starts at word i.
        /// </summary>
        private Order[] logOrder;
        /// <summary>
        /// Kept so that order ids can still be issued after construction, in setOrder and xmlInner.
        /// </summary>
        private FormEdit.MaxId maxId;
        /// <summary>
        /// tvorba korekce slovosledu
        /// </summary>
        /// <param name="maxId">deskriptor posledního id</param>
        /// <param name="xmlPre">xml v textu před</param>
        /// <param name="xmlIn">xml v textu označen</param>
        /// <param name="xmlSuf">xml v textu za</param>
        /// <param name="oduTagsParser">informace o rtfu styncím se korekce</param>
        public CorrectionWo(FormEdit.MaxId maxId, string xmlPre, string xmlIn, string xmlSuf, OduTagsParser oduTagsParser)
        {
            // Splits the selection into words and takes a fresh id. The titles are empty, and
            // every order entry starts as null.
            this.maxId = maxId;
            //xml
            this.xmlPre = xmlPre;
            //rtf
            this.rtfPre = oduTagsParser.rtfPre;
            this.xmlSuf = xmlSuf;
            //rtf
            this.rtfSuf = oduTagsParser.rtfSuf;
            //atributes
            wsL = oduTagsParser.wsPre;
            wsR = oduTagsParser.wsSuf;
            logC = logClass = "";
            xmlWords = splitXml(xmlIn);
            logId = maxId.newId();
            logOrder = new Order[wordsNumber];
        }
        /// <summary>
        /// rozpadne text na slova. Rozděluje rozděluje pokud nastane mezera.
        /// Pozor! po html tag do které se neponechá mezera se spojí s předchozími nebo následujícími slovy
        /// A nebo vstavná komentarez ws="right" tedy, że se nepoleje mezerou
        /// </summary>
        private XmlWord[] splitXml(string xml)
        {
            //pokud bude nutno upravit chování, tak je jiná možnost, 
            //že by se vymýšlelo, že se vkládali mezery jinak. Třeba.
            //tato varianta by byla méně programově náročná na implementaci, 
            //nicméně by vkládala do wo mezery v místech, na kterých není nutný,
            //proto se to dělá takto
            List<XmlWord> xws = new List<XmlWord>();
            // Splits only on spaces, and empty entries are dropped, so a run of spaces never makes
            // an empty word.
            char[] splitters = new char[] { ' ' };
            XmlTextReader r = FormEdit.getXmlTextReader(xml, "wo");
            // The last unit built, while the next node may still glue onto it without a space; it
            // becomes null after an element that needs a space on its right.
            string connect = null;
            while (!r.EOF)
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Text:
                        string tmpStr = Program.entitiesUnhide(r.Value);
                        string[] tmpArr = tmpStr.Split(splitters, StringSplitOptions.RemoveEmptyEntries);
                        // Reached only after an element that glues to what follows. The last unit
                        // is replaced by element plus first token, typed xml because it holds
                        // markup. Example: "big " then <i ws="left">cat</i> then "s here" gives
                        // big, <i ws="left">cat</i>s, here.
                        if (connect != null)
                        {
                            xws.RemoveAt(xws.Count - 1);
                            tmpArr[0] = connect + tmpArr[0];
                            xws.Add(new XmlWord(tmpArr[0],XmlWord.WordType.xml)); //nastavím uspořádání
                            for (int i = 1; i < tmpArr.Length; i++)
                            {
                                xws.Add(new XmlWord(tmpArr[i], XmlWord.WordType.word));
                            }
                        }
                        else
                        {
                            xws.Add(new XmlWord(tmpArr[0], XmlWord.WordType.word));
                            for (int i = 1; i < tmpArr.Length; i++)
                            {
                                xws.Add(new XmlWord(tmpArr[i], XmlWord.WordType.word));
                            }
                        }
                        // After any text the last token stays gluable; whether an element actually
                        // joins it is decided by that element's own ws.
                        connect = tmpArr[tmpArr.Length - 1];
                        r.Read();
                        break;
                    case XmlNodeType.Element:
                        // A missing ws means spaced on both sides, so the element becomes a
                        // separate unit.
                        string ws = tryGetAttribute(r, "ws", "all");
                        // ReadOuterXml already moves the reader past the element, so this case
                        // does no extra Read.
                        string tmpTag = Program.entitiesUnhide(r.ReadOuterXml());
                        //pokud je spojen s předchozím
                        bool element_connect_before = (connect != null && (ws == "none" || ws == "right"));
                        //pokud nasleduje předchozí také xml tag
                        if (element_connect_before)
                        {
                            tmpTag = connect + tmpTag;
                            xws.RemoveAt(xws.Count - 1);
                        }
                        xws.Add(new XmlWord(tmpTag,XmlWord.WordType.xml)); 
                        //pokud je spojen s následujícím
                        bool element_connect_next = (ws == "none" || ws == "left");
                        if (element_connect_next)
                        {
                            connect = tmpTag;
                        }
                        else
                        {
                            connect = null;
                        }
                        break;
                    // The end tag of the wrapper ends the scan. A reader that reaches EOF without
                    // one makes the method return null.
                    case XmlNodeType.EndElement:
                        return xws.ToArray();
                    default:
                        r.Read();
                        break;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the default when the attribute is missing or is not a valid integer.
        /// </summary>
        private int tryGetAttribute(XmlTextReader r, string attributeName, int defaultValue)
        {
            string val = r.GetAttribute(attributeName);
            if (val == null) return defaultValue;
            try
            {
                return int.Parse(val);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// Returns the default only when the attribute is missing; an empty value is returned as it
        /// is.
        /// </summary>
        private string tryGetAttribute(XmlTextReader r, string attributeName, string defaultValue)
        {
            string val = r.GetAttribute(attributeName);
            if (val == null) return defaultValue;
            else return val;
        }
        /// <summary>
        /// Načítá korekci ze studenta
        /// </summary>
        /// <param name="xmlPre">xml před korekcí</param>
        /// <param name="xmlCor">xml korekce</param>
        /// <param name="xmlSuf">xml po korekci</param>
        /// <param name="rtf">rtf po korekci</param>
        public CorrectionWo(FormEdit.MaxId maxId, string xmlPre, string xmlCor, string xmlSuf, string rtf)
        {
            // Loads a stored word-order correction. Each order child adds its words, with the
            // order on the first word and null on the rest, so xmlInner rebuilds the same groups.
            // Example: <order o="2" id="5">a b</order> adds words a, b and orders [Order(2,5),
            // null].
            this.xmlPre = xmlPre;
            this.xmlSuf = xmlSuf;
            this.maxId = maxId;

            logId = 0;
            logC = logClass = "";

            XmlTextReader xtr = FormEdit.getXmlTextReader(xmlCor, "correction");

            try
            {
                logId = int.Parse(xtr.GetAttribute("id"));
            }
            catch (Exception)
            {
                logId = 0;
            }
            logC = Program.entitiesUnhideAndDecode(tryGetAttribute(xtr, "title", ""));
            logClass = Program.entitiesUnhideAndDecode(tryGetAttribute(xtr, "class", ""));
            logWs = tryGetAttribute(xtr, "ws", "all");

            xtr.Read();

            List<XmlWord> xws = new List<XmlWord>();
            List<Order> logOrderList = new List<Order>();

            while (!xtr.EOF)
            {
                switch (xtr.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xtr.LocalName)
                        {
                            case "order":
                                int id = tryGetAttribute(xtr, "id", 0);
                                int o = tryGetAttribute(xtr, "o", 0);
                                string ws = tryGetAttribute(xtr, "ws", "all");
                                // ReadInnerXml also moves the reader past the order element, so
                                // the loop continues at the next sibling.
                                string xml = xtr.ReadInnerXml();
                                XmlWord[] tmpXws = splitXml(xml);
                                xws.AddRange(tmpXws);
                                logOrderList.Add(new Order(o, id));
                                for (int i = 1; i < tmpXws.Length; i++)
                                {
                                    logOrderList.Add(null);
                                }
                                break;
                            // A c child overrides the title attribute, as in CorrectionSimple.
                            case "c":
                                logC = FormEdit.readTextFromElement(xtr);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        xtr.Read();
                        xtr.Read();
                        break;
                    case XmlNodeType.Text:
                        break;
                    default:
                        xtr.Read();
                        break;
                }
            }
            logOrder = logOrderList.ToArray();
            xmlWords = xws.ToArray();

            StringBuilder sb;

            sb = new StringBuilder();
            // The same marker scheme as CorrectionSimple, but built from tt.oduTagOpen and
            // tt.oduTagClose with the fixed tag name wo.
            sb.Append(tt.oduTagOpen);
            sb.Append("+");
            sb.Append("wo");
            sb.Append(" ");
            sb.Append(logId);
            sb.Append(tt.oduTagClose);
            string rtfPreMark = sb.ToString();
            int preStartPos = rtf.IndexOf(rtfPreMark);
            rtfPre = rtf.Substring(0, preStartPos).TrimEnd();

            sb = new StringBuilder();
            sb.Append(tt.oduTagOpen);
            sb.Append("-");
            sb.Append("wo");
            sb.Append(" ");
            sb.Append(logId);
            sb.Append(tt.oduTagClose);
            string rtfSufMark = sb.ToString();
            int sufStartPos = rtf.IndexOf(rtfSufMark) + rtfSufMark.Length;
            rtfSuf = rtf.Substring(sufStartPos).TrimStart();
            if (rtfSuf.StartsWith(@"\v0  ")) rtfSuf = @"\v0 " + rtfSuf.Substring(@"\v0  ".Length);
        }
        /// <summary>
        /// nastavení pořádí slova
        /// </summary>
        public void setOrder(int position, int o)
        {
            // Makes the word at position start a new group with number o. A fresh id is drawn
            // every time, so setting the same position again changes its id.
            logOrder[position] = new Order(o, maxId.newId());
        }
        /// <summary>
        /// vrací pořadí slova
        /// </summary>
        public Order getOrder(int position)
        {
            return logOrder[position];
        }
        /// <summary>
        /// zruší pořadí slova
        /// </summary>
        public void unsetOrder(int position)
        {
            // The word joins the previous group at the next serialization. At position 0, xmlInner
            // will later create a new order with o 0.
            logOrder[position] = null;
        }
        /// <summary>
        /// Testuje uspořádání korekce. Pokud bude ok vrací prázdný string, pokud nebude vrací text chyby.
        /// </summary>
        public string isOkOrder()
        {
            // Null orders and o 0 are skipped. Each repeat of a number after its first use adds a
            // duplicate message, and each number from 1 up to the highest that is absent adds a
            // missing message. The highest number needs no check because it was seen. Example:
            // orders 1, 3, 3 report 3 as a duplicate once and 2 as missing; an empty result means
            // the order is valid.
            string output = "";
            Dictionary<int, object> counter = new Dictionary<int, object>();
            int maxorder = 0;
            foreach (Order ord in logOrder)
            {
                if (ord != null && ord.o != 0)
                {
                    int od = ord.o;
                    if (counter.ContainsKey(od))
                    {
                        output += T.Number + " " + od + " " + T.tErrIsDuplicate + " ";
                    }
                    else
                    {
                        counter.Add(od, null);
                        if (od > maxorder) maxorder = od;
                    }
                }
            }
            if (maxorder > 0)
            {
                for (int i = 1; i < maxorder; i++)
                {
                    if (!counter.ContainsKey(i))
                    {
                        output += T.Number + " " + i + " " + T.tErrIsMissing + " ";
                    }
                }
            }
            return output;
        }
    }
}
