// Declaration only until issue 8 fills it.
using System;
using System.Windows.Forms;
namespace oduklient
{
    public partial class FormSpellCheck : Form
    {
        public FormSpellCheck(string words, FormEdit parent) { throw new NotImplementedException(); }
        public void setPosition(int x, int y) { throw new NotImplementedException(); }
        public void recheck(string words) { throw new NotImplementedException(); }
    }
}
