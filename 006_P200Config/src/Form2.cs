using System;
using System.Windows.Forms;

namespace P200Config
{
    //密码输入框
    public partial class Form2 : Form
    {
        public delegate void TextEventHandler(string text);
        public event TextEventHandler TextEvent;

        public Form2()
        {
            // core session: filled by the start issue
        }
    }
}
