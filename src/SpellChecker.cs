using System.Collections.Generic;
using System.IO;

namespace SpellChecker
{
    /// <summary>Word lists of one language, read from Dictionaries\language\.</summary>
    public class SpellChecker
    {
        private string language;
        private HashSet<string> words = new HashSet<string>();

        public SpellChecker(string language)
        {
            this.language = language;
        }

        /// <summary>Reads every file of the language's folder, one word a line.</summary>
        public void loadBasicDictionaries()
        {
            foreach (FileInfo file in new DirectoryInfo("Dictionaries\\" + language).GetFiles())
            {
                words.UnionWith(File.ReadAllLines(file.FullName));
            }
        }

        /// <summary>
        /// A word is known as listed or in lower case ("The" for "the"); a word listed with a
        /// capital ("Paris") is not known in lower case.
        /// </summary>
        public bool isKnown(string word)
        {
            return words.Contains(word) || words.Contains(word.ToLower());
        }
    }
}
