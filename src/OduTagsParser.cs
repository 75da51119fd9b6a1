using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace oduklient
{
    internal struct XmlCodesTriplet
    {
        public string preXml;
        public string selXml;
        public string sufXml;
        public XmlCodesTriplet(string preXml, string selXml, string sufXml)
        {
            this.preXml = preXml;
            this.selXml = selXml;
            this.sufXml = sufXml;
        }
        public void unhideEntities()
        {
            preXml = Program.entitiesUnhide(preXml);
            selXml = Program.entitiesUnhide(selXml);
            sufXml = Program.entitiesUnhide(sufXml);
        }

    }
    internal struct XmlCodesQuadruplet
    {
        public string preXml;
        public string selXml;
        public string sufXml;
        public string tagName;
        public XmlCodesQuadruplet(string preXml, string selXml, string sufXml, string tagName)
        {
            this.preXml = preXml;
            this.selXml = selXml;
            this.sufXml = sufXml;
            this.tagName = tagName;
        }
        public void unhideEntities()
        {
            preXml = Program.entitiesUnhide(preXml);
            selXml = Program.entitiesUnhide(selXml);
            sufXml = Program.entitiesUnhide(sufXml);
        }

    }
public class OduTagsParser
    {
        public readonly string rtfPre, rtfIn, rtfSuf;
        public readonly bool wsPre, wsSuf;

        private bool tagCrossing = false; // at least one critical tag pair (an ODU in the case of XML-Drup, a correction in the case of ODT) that has one member inside and the other outside the selected text part is present
        private bool nestingProblem = false; // there is no nesting possible for chosen ODU type with tags arrangement
        private bool woProblem = false; // the correct arrangement of word-order pairs for chosen correction is not possible
        private CorrTag corrToInsert; // the correction that is about to being performed. It is important factor for arrangement of tags (how to change the arrangement).

        private string textPreLast;
        private string textSufFirst;
        public string textPreLastXml { get { return Program.entitiesEncode(textPreLast); } }
        public string textSufFirstXml { get { return Program.entitiesEncode(textSufFirst); } }
       
        public OdutagInfo tagPreLast { get; private set; } // the last tag before the selection
        public OdutagInfo tagSufFirst { get; private set; } // the first tag after the selection

        public bool corrCanBeInserted { get { return !tagCrossing && !nestingProblem && !woProblem; } }

        public bool selContainsTags { get; private set; }
        public string textSel { get; private set; }

        public bool tagsPreOpenContains(int tagId)
        {
            return tagsPreOpen.ContainsKey(tagId);
        }

        public struct SelectionInfo
        {
            public string taggedPre, rtfPre;
            public string taggedSel, rtfIn;
            public string taggedSuf, rtfSuf;
            public SelectionInfo(string taggedPre, string rtfPre, string taggedSel, string rtfIn, string taggedSuf, string rtfSuf)
            {
                this.taggedPre = taggedPre;
                this.rtfPre = rtfPre;

                this.taggedSel = taggedSel;
                this.rtfIn = rtfIn;

                this.taggedSuf = taggedSuf;
                this.rtfSuf = rtfSuf;
            }
        };


        private Dictionary<int, CorrTag> tagsPreOpen = new Dictionary<int, CorrTag>();

        /// <summary>
        /// Constructor analyses the <code>selectionInfo<code> taged string fragments
        /// and determines:
        /// <br/> a) whether the correction is possible, one of three possible reasons does exist:
        /// <br/> - tagCrossing ... it is not possible to insert loosen tag open and tag close around the correction
        /// <br/> - nestingProblem ... it is not possible to nest tags, or it is not possible to nest correction into nodetagName
        /// <br/> - woProblem ... WO borders are crossed by nodetagName borders
        /// <br/> If there is no tagCrossing and nestingProblem, the WO problem may be solved by shift of tagName parts.
        /// So it is still possible to correct, if woProblem is true, but nestingProblem is false.
        /// <br/>
        /// <br/> b) correct arrangement of boarder tags:
        /// <br/> - tagPreLast ... the last ODU tag before selection
        /// <br/> - tagSufFirst ... the first ODU tag after selection
        /// </summary>
        /// <param name="selectionInfo">SelectionInfo.taggedPre, -Sel, -Suf ... tagged parts of document that should be analysed.</param>
        /// <param name="corrToInsert">The correction that is about to being performed. It is important factor for arrangement of tags (how to change the arrangement).</param>
        public OduTagsParser(SelectionInfo selectionInfo, CorrTag corrToInsert)
        {
            // Stored before any parsing, because parseSel checks whether this correction may wrap
            // existing tags.
            this.corrToInsert = corrToInsert;

            // whitespaces at the start and end of selection are shifted around the tags
            if (selectionInfo.taggedSel.StartsWith(" "))
            {
                selectionInfo.taggedPre = selectionInfo.taggedPre + " ";
                selectionInfo.rtfPre = selectionInfo.rtfPre + " ";
            }
            if (selectionInfo.taggedSel.EndsWith(" "))
            {
                selectionInfo.taggedSuf = " " + selectionInfo.taggedSuf;
                selectionInfo.rtfSuf = " " + selectionInfo.rtfSuf;
            }
            // Trim only after both spaces have been moved; trimming earlier would lose the spaces
            // before they reach the prefix and suffix.
            selectionInfo.taggedSel = selectionInfo.taggedSel.Trim();

            // the whitespace is used as boarder type before and after selection (if the correction is wo).
            if (corrToInsert == CorrTag.ins && FormEdit.insWsAll)
            {
                wsPre = true;
                wsSuf = true;
            }
            else
            {
                wsPre = selectionInfo.taggedPre.EndsWith(" ");
                wsSuf = selectionInfo.taggedSuf.StartsWith(" ");
            }


            // rtfIn is we need for WO editing only
            rtfPre = selectionInfo.rtfPre;

            // The order pre, selection, suffix is required: parseSel reads tagsPreOpen filled
            // here, and each early return leaves the later fields (textSel, tagSufFirst and
            // others) at their defaults.
            parsePre(selectionInfo.taggedPre);

            if (!corrCanBeInserted)
                return;

            rtfIn = selectionInfo.rtfIn;

            parseSel(selectionInfo.taggedSel);

            if (!corrCanBeInserted)
                return;

            rtfSuf = selectionInfo.rtfSuf;

            parseSuf(selectionInfo.taggedSuf);

        }


        private void parsePre(string taggedPre)
        {
            // normalize the string - use it from first ODU tag
            taggedPre = normalizeTaggedText(taggedPre);

            // Null means the prefix closes a tag that it never opened, or a tag end could not be
            // found, so the selection cannot be bracketed consistently.
            tagsPreOpen = findUnclosedTags(taggedPre);

            // tags are wrongly nested (one tag can be both opened and closed)
            if (tagsPreOpen == null)
            {
                tagCrossing = true;
                return;
            }

            // count types of WO tags opened and needed to close
            int woOpenNum = 0, woCloseNum = 0;

            // Every tag still open before the selection encloses it, so one non-nestable open tag
            // is enough to forbid nesting the new correction.
            foreach (var pair in tagsPreOpen)
            {
                if (!Correction.isNestable(pair.Value))
                    nestingProblem = true;

                if (pair.Value == CorrTag.wo)
                    woOpenNum++;
                if (pair.Value == CorrTag.order)
                    woCloseNum++;
            }

            // The wo and order halves must be open in equal numbers. For example, one open wo and
            // no open order means the selection falls between the two halves of a pair.
            if (woOpenNum != woCloseNum)
                woProblem = true;

            // The last open marker is paired with the last close marker, which gives the text of
            // the last tag before the selection.
            int tagPreLastPos = taggedPre.LastIndexOf(tt.oduTagOpen);

            if (tagPreLastPos > -1)
            {
                int tagEnd = taggedPre.LastIndexOf(tt.oduTagClose) + tt.oduTagClose.Length;
                int tagLength = tagEnd - tagPreLastPos;
                string tagStr = taggedPre.Substring(tagPreLastPos, tagLength);
                tagPreLast = new OdutagInfo(tagStr);

                // This is the plain text between that last tag and the selection; it is empty when
                // the tag ends right at the selection.
                textPreLast = taggedPre.Substring(tagEnd);
            }
            else
            {
                tagPreLast = null;
                textPreLast = taggedPre;
            }
        }
        private void parseSel(string taggedSel)
        {
            taggedSel = normalizeTaggedText(taggedSel);

            // Only the open marker is tested; a selection holding any tag has no plain textSel.
            selContainsTags = taggedSel.Contains(tt.oduTagOpen);

            if (selContainsTags)
            {
                textSel = null;
            }
            else
            {
                textSel = taggedSel;
            }

            if (selContainsTags)
            {
                // A correction that is not nestable cannot wrap a selection that already holds
                // tags.
                if(!Correction.isNestable(corrToInsert))
                    nestingProblem = true;
            }
            

            var tagsOpenInSel = findUnclosedTags(taggedSel);

            // If there are some open tags in the selection, tag crossing occurs.
            // If tagsOpenInSel == null, tag crossing occurs too (one of the tags is not correctly tagged - printed / registered).
            if (tagsOpenInSel == null || tagsOpenInSel.Count > 0)
            {
                tagCrossing = true;
                return;
            }

            tagCrossing = false;

            // now we should check, whether selection doesn't cross WO pairs (like selection of part of word)
            // count types of WO tags unclosed tags before selection
            int woOpenNum = 0, woCloseNum = 0; // in the selection all tags are closed.

            // All tags inside the selection are balanced here, so the wo check uses only the tags
            // left open before it.
            foreach (var pair in tagsPreOpen)
            {
                if (pair.Value == CorrTag.wo)
                    woOpenNum++;
                if (pair.Value == CorrTag.order)
                    woCloseNum++;
            }

            if (woOpenNum != woCloseNum)
                woProblem = true;
        }

        private void parseSuf(string taggedSuf)
        {
            taggedSuf = normalizeTaggedText(taggedSuf);
            // This is the first open marker after the selection; textSufFirst is the text in front
            // of it, or the whole suffix when no tag follows.
            int tagSufFirstPos = taggedSuf.IndexOf(tt.oduTagOpen);

            if (tagSufFirstPos > -1)
            {
                int tagEnd = taggedSuf.IndexOf(tt.oduTagClose) + tt.oduTagClose.Length;
                // A selection ending inside a marker leaves that marker's end first: refused as a crossing.
                if (tagEnd < tagSufFirstPos) { tagCrossing = true; return; }
                int tagLength = tagEnd - tagSufFirstPos;
                string tagStr = taggedSuf.Substring(tagSufFirstPos, tagLength);
                tagSufFirst = new OdutagInfo(tagStr);
                textSufFirst = taggedSuf.Substring(0, tagSufFirstPos);
            }
            else
            {
                tagSufFirst = null;
                textSufFirst = taggedSuf;
            }
        }

        /// <summary>
        /// Returns id to correction type for the tags still open at the end of the text. It returns
        /// null when a close has no earlier open in this text or a tag has no positive length. An
        /// id opened twice makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<int, CorrTag> findUnclosedTags(string taggedText)
        {
            Dictionary<int, CorrTag> tagsOpen = new Dictionary<int, CorrTag>();

            int openTagIndex = 0;
            int tagStartPos = taggedText.IndexOf(tt.oduTagOpen, openTagIndex);

            while (tagStartPos != -1)
            {
                // The close marker is searched from the end of the previous tag, not from
                // tagStartPos.
                int tagEnd = taggedText.IndexOf(tt.oduTagClose, openTagIndex) + tt.oduTagClose.Length;
                int tagLength = tagEnd - tagStartPos;
                if (tagLength <= 0 || tagEnd < tt.oduTagClose.Length)
                {
                    return null;
                }
                string tagStr = taggedText.Substring(tagStartPos, tagLength);
                OdutagInfo tag = new OdutagInfo(tagStr);

                switch (tag.tagType)
                {
                    case OdutagInfo.TagType.OPEN:
                        tagsOpen.Add(tag.id, Correction.tagName2corTag(tag.name));
                        break;
                    case OdutagInfo.TagType.CLOSE:
                        if (tagsOpen.ContainsKey(tag.id))
                        {
                            tagsOpen.Remove(tag.id);
                        }
                        else
                        {
                            return null;
                        }
                        break;
                    case OdutagInfo.TagType.EMPTY:
                        break;
                }
                // Scanning continues after the tag just read, so each tag is counted once.
                openTagIndex = tagEnd;
                tagStartPos = taggedText.IndexOf(tt.oduTagOpen, openTagIndex);
            }
            return tagsOpen;
        }

        /// <summary>
        /// Keeps only the text after the first S marker and before the first E marker, and drops
        /// newlines so that marker positions are not shifted by line breaks.
        /// </summary>
        private string normalizeTaggedText(string taggedText)
        {
            // use PARAGRAPH content
            if (taggedText.Contains(tt.oduTagS))
            {
                int s = taggedText.IndexOf(tt.oduTagS) + tt.oduTagS.Length;
                taggedText = taggedText.Substring(s);
            }
            if (taggedText.Contains(tt.oduTagE))
            {
                int e = taggedText.IndexOf(tt.oduTagE);
                taggedText = taggedText.Substring(0, e);
            }

            // remove newlines
            taggedText = taggedText.Replace("\n", "");
            return taggedText;
        }


        public class OdutagInfo
        {
            public enum TagType { OPEN, CLOSE, EMPTY }

            public readonly TagType tagType;
            public readonly int id;
            public readonly string name;

            /// <summary>
            /// Expected layout: the open marker, then one type character (+ open, - close, /
            /// empty), the name up to the first space, then the number up to "##". Any other type
            /// character, or a number that does not parse, raises FileFormatInvalidException.
            /// </summary>
            public OdutagInfo(string tag)
            {
                char type = tag[tt.oduTagOpen.Length];
                switch (type)
                {
                    case '+':
                        tagType = OdutagInfo.TagType.OPEN;
                        break;
                    case '-':
                        tagType = OdutagInfo.TagType.CLOSE;
                        break;
                    case '/':
                        tagType = OdutagInfo.TagType.EMPTY;
                        break;
                    default:
                        throw new FileFormatInvalidException(tag);
                }

                int nameBeginPos = tt.oduTagOpen.Length + 1;
                int nameEndPos = tag.IndexOf(' ');
                int nameLength = nameEndPos - nameBeginPos;
                name = tag.Substring(nameBeginPos, nameLength);

                int numBeginPos = nameEndPos + 1;
                // The search for "##" starts at index 2, so a "##" at the very start of the tag is
                // skipped.
                int numEndPos = tag.IndexOf("##", 2);
                int numLength = numEndPos - numBeginPos;
                string tagNumStr = tag.Substring(numBeginPos, numLength);
                try
                {
                    id = int.Parse(tagNumStr);
                }
                catch (Exception)
                {
                    throw new FileFormatInvalidException(tag);
                }
            }
        }

        /// <summary>
        /// Collects the tag ids that are open before the selection together with all ids opened or
        /// empty inside it. Closes inside the selection do not remove ids.
        /// </summary>
        public class OduTagsParserSimple
        {
            public class Tags
            {
                public HashSet<int> corTags { get; private set; }
                public HashSet<int> idTags { get; private set; }

                public Tags()
                {
                    idTags = new HashSet<int>();
                    corTags = new HashSet<int>();
                }

                /// <summary>
                /// noCorrTag and order are kept in idTags only, never in corTags.
                /// </summary>
                private bool isCorrTag(CorrTag corrTag)
                {
                    if (corrTag == CorrTag.noCorrTag || corrTag == CorrTag.order)
                        return false;
                    return true;
                }
                public void Add(int id, CorrTag corrTag)
                {
                    idTags.Add(id);
                    if (isCorrTag(corrTag))
                        corTags.Add(id);
                }

                public void Remove(int id, CorrTag corrTag)
                {
                    idTags.Remove(id);
                    if (isCorrTag(corrTag))
                        corTags.Remove(id);
                }
            }


            public Tags tags = new Tags();
            public OduTagsParserSimple(SelectionInfo selectionInfo)
            {
                // The prefix is parsed first so its closes cancel its own opens. In the selection
                // every open or empty tag is added.
                parse(selectionInfo.taggedPre, true);
                parse(selectionInfo.taggedSel, false);

            }

            private void parse(string taggedText, bool unclosedTagsOnly)
            {
                int openTagIndex = 0;
                int tagStartPos = taggedText.IndexOf(tt.oduTagOpen, openTagIndex);

                while (tagStartPos != -1)
                {
                    int tagEnd = taggedText.IndexOf(tt.oduTagClose, openTagIndex) + tt.oduTagClose.Length;
                    int tagLength = tagEnd - tagStartPos;
                    // A marker left unfinished (the selection starts inside it) ends the text.
                    if (tagLength <= 0) break;
                    string tagStr = taggedText.Substring(tagStartPos, tagLength);
                    OdutagInfo tag = new OdutagInfo(tagStr);
                    CorrTag corrTag = Correction.tagName2corTag(tag.name);

                    switch (tag.tagType)
                    {
                        case OdutagInfo.TagType.OPEN:
                            tags.Add(tag.id, corrTag);
                            break;
                        case OdutagInfo.TagType.CLOSE:
                            if (unclosedTagsOnly)
                                tags.Remove(tag.id, corrTag);
                            break;
                        case OdutagInfo.TagType.EMPTY:
                            if(!unclosedTagsOnly)
                                tags.Add(tag.id, corrTag);
                        break;

                    }

                    openTagIndex = tagEnd;
                    tagStartPos = taggedText.IndexOf(tt.oduTagOpen, openTagIndex);
                }
            }
        }
    }
}
