// Declaration only until issue 8 fills it.
using System;
namespace SpellChecker
{
    public class SpellChecker
    {
        public SpellChecker(string language) { throw new NotImplementedException(); }
        public void loadBasicDictionaries() { throw new NotImplementedException(); }
    }
}
