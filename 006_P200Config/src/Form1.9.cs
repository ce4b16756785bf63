using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace P200Config
{
    public partial class Form1 : Form
    {
        //当前设备型号：0 P222，1 P212，2 P211/P401，3 P221，5 P241，6 P231 LoRa，7 P251
        private int devicemodel;
        private SerialPort Serial_Port = new SerialPort();
        //1 进入配置模式（等待OK或密码），2 退出配置模式
        private int common;
        private bool configportflag;
        private bool closeportflag;
        private bool preserveportflag;
        private bool configbaudrate;
        //串口参数与注册包的保存文件
        private string inifilepath;

        //GPS配置（GPS_manual_control 布局）
        private GroupBox groupBox_GPS = new GroupBox();
        private ComboBox comboBox_GPS_format = new ComboBox();
        private ComboBox comboBox_GPS_port = new ComboBox();
        private TextBox textBox_GPS_hbeat = new TextBox();
        private Button button_GPS_formatconf = new Button();
        private Button button_GPS_hbeatconf = new Button();
        private Button button_GPS_port = new Button();
        private Label label_GPS_format = new Label();
        private Label label_GPS_hbeat = new Label();
        private Label label_GPS_port = new Label();

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public Form1()
        {
            InitializeComponent();
        }

        //非LoRa型号共用的AT指令
        private void Getatorder()
        {
            // core session: filled by the start issue
        }

        //读取保存的串口参数与注册包
        private void Obtainfileinfor()
        {
            // core session: filled by the start issue
        }

        //密码输入框返回的密码
        private void changeText(string text)
        {
            // core session: filled by the start issue
        }

        private void p231LoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void p241ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void p251ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void p231使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void p231Lora使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void p241使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void p251使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // core session: filled by the start issue
        }

        private void order_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void 进入通讯模式button_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void 进入配置模式button_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void 打开关闭button_Click(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // core session: filled by the start issue
        }

        // 输入框的设计器挂钩，本身没有要做的事
        private void Tcp_mode_comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void Tcp_mode_comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void com2_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void com2_DataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void com1_DataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void com1_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void port_textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void 波特率comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
