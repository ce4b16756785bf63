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

        private const string 使用说明 = "  1．选择串口号、波特率、数据位、停止位、校验位，打开串口，点击进入配置模式。\r\n  2．进入配置模式后，获取当前配置（修改参数）。\r\n  3．用户串口：修改波特率、校验位 ，修改成功后自动保存设置，手动修改上方波特率和校验位，继续进行操作\r\n  4．服务器设置：用户可自己修改参数，详情可见说明文档。\r\n  5. 进入通讯模式。\r\n  6．其它说明：\r\n    (1) 软件可以发送标准的AT指令进行设置；\r\n    (2) 其它详细说明可参见模块用户手册与软件使用说明；\r\n    (3) 使用说明查询网址：http://www.dtu-vendor.example/service/down.html。\r\n";

        public Form1()
        {
            InitializeComponent();
            Serial_Port.DataReceived += new SerialDataReceivedEventHandler(serial_port_receive_data);
        }

        //非LoRa型号共用的AT指令
        private void Getatorder()
        {
            order_comboBox.Items.AddRange(new object[] {
                "AT+MDPSET?（获取当前配置）",
                "AT+MDLOGIN=1,（设置注册包1）",
                "AT+MDLOGIN=2,（设置注册包2）",
                "AT+MDPACK=1,（设置心跳包1）",
                "AT+MDPACK=2,（设置心跳包2）",
                "AT+MDCFG=1,（设置心跳时间1）",
                "AT+MDCFG=2,（设置心跳时间2）",
                "AT+MDSETIP=1,（设置服务器1地址和端口）",
                "AT+MDSETIP=2,（设置服务器2地址和端口）",
                "AT+MDCIPR=1,（设置串口1参数）",
                "AT+MDCIPR=2,（设置串口2参数）",
                "AT+MDTCPMODE=（设置链路模式）" });
        }

        //读取保存的串口参数与注册包
        private void Obtainfileinfor()
        {
            if (!System.IO.File.Exists(inifilepath))
                return;
            string value;
            if ((value = IniReadValue("System", "波特率")) != "") 波特率comboBox1.Text = value;
            if ((value = IniReadValue("System", "数据位")) != "") 数据位comboBox1.Text = value;
            if ((value = IniReadValue("System", "停止位")) != "") 停止位comboBox1.Text = value;
            if ((value = IniReadValue("System", "校验位")) != "") 校验位comboBox1.Text = value;
            if ((value = IniReadValue("System", "注册包1")) != "") 登录包textBox1.Text = value;
            if ((value = IniReadValue("System", "注册包2")) != "") 注册包2textBox1.Text = value;
        }

        //密码输入框返回的密码
        private void changeText(string text)
        {
            common = 1;
            Serial_Port.Write(text + "\r\n");
            config_infor_display("已发送密码");
        }

        private void p231LoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioButton7.Checked = true;
            mode_sure_button_Click(sender, e);
        }

        private void p241ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioButton6.Checked = true;
            mode_sure_button_Click(sender, e);
        }

        private void p251ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioButton8.Checked = true;
            mode_sure_button_Click(sender, e);
        }

        private void p231使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P221(NBIoT)使用说明");
        }

        private void p231Lora使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P231(LoRa)使用说明");
        }

        private void p241使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P241(WiFi)使用说明");
        }

        private void p251使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P251(网口)使用说明");
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字和退格
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void order_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (order_comboBox.SelectedIndex < 0)
                return;
            string order = order_comboBox.SelectedItem.ToString();
            Send_Msg_textBox.Text = order.Split('（')[0];
        }

        private void button5_Click(object sender, EventArgs e)
        {
            串口号comboBox1.Items.Clear();
            串口号comboBox1.Items.AddRange(SerialPort.GetPortNames());
            if (串口号comboBox1.Items.Count > 0)
                串口号comboBox1.SelectedIndex = 0;
        }

        private void 进入通讯模式button_Click(object sender, EventArgs e)
        {
            common = 2;
            Serial_Port.Write("ATO" + "\r\n");
            config_infor_display("进入通讯模式");
            config_infor_display("ATO" + "\r\n");
        }

        private void 进入配置模式button_Click(object sender, EventArgs e)
        {
            common = 1;
            Serial_Port.Write("+++");
            config_infor_display("进入配置模式");
            config_infor_display("+++");
        }

        private void 打开关闭button_Click(object sender, EventArgs e)
        {
            if (打开关闭button.Text == "打开串口")
            {
                try
                {
                    Serial_Port.PortName = 串口号comboBox1.Text;
                    Serial_Port.BaudRate = Convert.ToInt32(波特率comboBox1.Text);
                    Serial_Port.DataBits = Convert.ToInt32(数据位comboBox1.Text);
                    Serial_Port.StopBits = 停止位comboBox1.SelectedIndex == 1 ? StopBits.Two : StopBits.One;
                    Serial_Port.Parity = (Parity)校验位comboBox1.SelectedIndex;   //None(无)、Odd(奇)、Even(偶)
                    Serial_Port.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("串口打开失败！" + ex.Message);
                    return;
                }
                打开关闭button.Text = "关闭串口";
                进入配置模式button.Enabled = true;
            }
            else
            {
                Serial_Port.Close();
                打开关闭button.Text = "打开串口";
                进入配置模式button.Enabled = false;
                进入通讯模式button.Enabled = false;
                获取当前配置button.Enabled = false;
                Send_AT_order_button.Enabled = false;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            button5_Click(sender, e);
            波特率comboBox1.Text = "115200";
            数据位comboBox1.SelectedIndex = 0;
            停止位comboBox1.SelectedIndex = 0;
            校验位comboBox1.SelectedIndex = 0;
            inifilepath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "P200Config.ini");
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
