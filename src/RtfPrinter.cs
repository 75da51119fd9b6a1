// Declaration only until issue 9 fills it.
using System;
namespace oduklient
{
    public class RtfPrinter
    {
        public void printSetup() { throw new NotImplementedException(); }
        public void printPreview(string odu, XsltInternalScript script, string name) { throw new NotImplementedException(); }
        public void printWithSettings(string odu, XsltInternalScript script, string name) { throw new NotImplementedException(); }
    }
}
