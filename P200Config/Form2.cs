using System;
using System.Windows.Forms;

namespace P200Config
{
    //密码输入框
    public partial class Form2 : Form
    {
        public delegate void TextEventHandler(string text);
        public event TextEventHandler TextEvent;

        private Label label1 = new Label();
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();

        public Form2()
        {
            label1.Text = "请输入设备密码：";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            textBox1.PasswordChar = '*';
            textBox1.Location = new System.Drawing.Point(12, 38);
            textBox1.Size = new System.Drawing.Size(180, 21);
            button1.Text = "确定";
            button1.Location = new System.Drawing.Point(117, 70);
            button1.Size = new System.Drawing.Size(75, 23);
            button1.Click += new EventHandler(button1_Click);
            Controls.AddRange(new Control[] { label1, textBox1, button1 });
            AcceptButton = button1;
            ClientSize = new System.Drawing.Size(206, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "密码验证";
        }

        //确定：把密码交给主界面并关闭
        private void button1_Click(object sender, EventArgs e)
        {
            if (TextEvent != null)
                TextEvent(textBox1.Text);
            Close();
        }
    }
}
