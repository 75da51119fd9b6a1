// Declaration only until issue 7 fills it.
using System;
using System.Windows.Forms;
namespace oduklient
{
    public partial class FormNewDocument : Form
    {
        public FormNewDocument(FileMode fileMode) { throw new NotImplementedException(); }
    }
}
