using System;
using System.Windows.Forms;

namespace P200Config
{
    public partial class Form1 : Form
    {
        private void 设备升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // filled by the upgrade issue
        }

        private void 恢复出厂button_Click(object sender, EventArgs e)
        {
            // filled by the upgrade issue
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // filled by the upgrade issue
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // filled by the upgrade issue
        }
    }
}
