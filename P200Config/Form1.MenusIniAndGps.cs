/*
 * Handles the configuration tool's menu commands, saving of serial settings to an INI file, and
 * the buttons that send heartbeat and GPS settings to the device as AT commands. The integer field
 * devicemodel is shared state: the device menu handler sets it, and the handlers here read it to
 * choose baud rate lists and to decide whether a command is sent at all. Each send button checks
 * its input, writes an AT command ending in CRLF to Serial_Port, and echoes the same text through
 * config_infor_display. On exit, the current serial settings and registration packets are written
 * to inifilepath before the process ends.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
namespace P200Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the baud rate combo boxes for the current devicemodel. Any devicemodel value not
        /// listed in either branch leaves the lists as they are.
        /// </summary>
        private void modify_baudrate()
        {
            // Models 0 and 3 get the nine-rate list, which includes 14400 and 57600, in all three
            // boxes. Index 5 selects "38400" here.
            if (devicemodel == 0 || devicemodel == 3)  //p201(8M),p221
            {
                //修改P231的波特率范围
                波特率comboBox1.Items.Clear();
                波特率comboBox1.Items.AddRange(new object[] {
                "2400",
                "4800",
                "9600",
                "14400",
                "19200",
                "38400",
                "57600",
                "115200",
                "230400"});
                波特率comboBox1.SelectedIndex = 5;
                com1_BaudRate.Items.Clear();
                com1_BaudRate.Items.AddRange(new object[] {
                "2400",
                "4800",
                "9600",
                "14400",
                "19200",
                "38400",
                "57600",
                "115200",
                "230400"});
                com1_BaudRate.SelectedIndex = 5;
                com2_BaudRate.Items.Clear();
                com2_BaudRate.Items.AddRange(new object[] {
                "2400",
                "4800",
                "9600",
                "14400",
                "19200",
                "38400",
                "57600",
                "115200",
                "230400"});
                com2_BaudRate.SelectedIndex = 5;
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4)  //P201(2M),P211,P212,P214
            {
                //   /* 修改P201的波特率范围*/
                波特率comboBox1.Items.Clear();
                // Models 1, 2 and 4 get a shorter seven-rate list without 14400 and 57600, and
                // com2_BaudRate is not touched. Index 5 in this list is "115200", not "38400".
                波特率comboBox1.Items.AddRange(new object[] { 
                "2400",     
                "4800",
                "9600",
                "19200",
                "38400",
                "115200",  
                "230400" });
                波特率comboBox1.SelectedIndex = 5;
                com1_BaudRate.Items.Clear();
                com1_BaudRate.Items.AddRange(new object[] { 
                "2400",
                "4800",
                "9600",
                "19200",
                "38400",
                "115200",  
                "230400" });
                com1_BaudRate.SelectedIndex = 5;
            }
        }
        // 退出
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving runs before Environment.Exit, because Exit ends the process straight away and
            // nothing would be written after it.
            para_save_file();
            System.Environment.Exit(0);
        }

        //界面关闭
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window ends the whole process. The settings are saved only on the menu
            // exit path.
            System.Environment.Exit(0);
        }
        private void para_save_file()
        {
            // Only devicemodel values 0 to 5 are saved. For any other value, the existing INI file
            // is left as it is.
            if (devicemodel == 0 || devicemodel == 3 || devicemodel == 1 || devicemodel == 2 || devicemodel == 4 || devicemodel == 5)
            {
                // The old file is deleted first, so the new file holds only the six System keys
                // written below.
                if (System.IO.File.Exists(inifilepath))
                {
                    System.IO.File.Delete(inifilepath);
                }
                try
                {
                    // Each value is the combo box or text box text as it is now, stored under the
                    // System section of inifilepath.
                    IniWriteValue("System", "波特率", 波特率comboBox1.Text);
                    IniWriteValue("System", "数据位", 数据位comboBox1.Text);
                    IniWriteValue("System", "停止位", 停止位comboBox1.Text);
                    IniWriteValue("System", "校验位", 校验位comboBox1.Text);
                    IniWriteValue("System", "注册包1", 登录包textBox1.Text);
                    IniWriteValue("System", "注册包2", 注册包2textBox1.Text);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        //保存参数
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // WritePrivateProfileString is the Win32 INI writer. It creates the file, section or
            // key when it is missing.
            WritePrivateProfileString(Section, Key, Value, inifilepath);
        }
        public string IniReadValue(string Section, string Key)
        {
            // The buffer is 100 characters, so a longer stored value comes back cut short.
            StringBuilder temp = new StringBuilder(100);
            // The empty default means a missing key or missing file returns "" rather than
            // failing.
            GetPrivateProfileString(Section, Key, "", temp, 100, inifilepath);
            return temp.ToString();
        }
        // 使用说明
        private void dTU使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help menu items all show the same 使用说明 text and change only the window title.
            MessageBox.Show(使用说明, "帮助--P222(NBIoT+GPS)使用说明");
        }

        //mc8616
        private void mC8616使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("  1． 选择串口号、波特率、数据位、停止位、校验位，打开串口，点击进入配置模式。\r\n  2．进入配置模式后，获取当前配置（修改参数）。\r\n  3．用户串口：修改波特率、数据位、停止位、校验位 ，修改成功后串口自动关闭，需重新打开。\r\n  4．服务器设置：用户可自己修改参数，详情可见说明文档。\r\n  5．透传与非透传：选择单链路模式，勾选透传非透传，点击配置。\r\n  6. 其它配置，如拨打电话、查询信号强度等。\r\n  7. 保存配置。\r\n  8. 进入通讯模式。\r\n  9．其它说明：\r\n    (1) 软件可以发送标准的AT指令进行设置；\r\n    (2) 其它详细说明可参见模块用户手册与软件使用说明；\r\n    (3) 使用说明查询网址：http://www.dtu-vendor.example/service/down.html。\r\n", "帮助--P201(CDMA)使用说明");
        }

        /// <summary>
        /// The title names a model, but the text shown is the shared 使用说明 string.
        /// </summary>
        private void p211双485使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P211(GPRS)使用说明");
        }

        /// <summary>
        /// Uses the same shared text again, with a different title.
        /// </summary>
        private void p221GPRSGPS使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P212(GPRS+GPS)使用说明");
        }
        /// <summary>
        /// Uses the same shared help text, under the title for another model.
        /// </summary>
        private void p4014G使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(使用说明, "帮助--P401(4G)使用说明");
        }
        // 关于
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows a fixed about box, with the version string used as the window title.
            MessageBox.Show(" 本软件是远拓为用户使用 P200系列设备而制作的配置工具。\r\n 本软件保证无病毒，无损害电脑。", "软件版本号:V2.1.0");
        }
        private void Send_Msg_textBox_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Sends the heartbeat interval in seconds as AT+MDCFG=2,&lt;n&gt;.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)  // 2 心跳包配置  p211,p212
        {
            int intv;
            // The empty check comes first so that a blank field gets its own message before the
            // range check.
            if (心跳时间2textBox1.Text == "")
            {
                config_infor_display("请正确输入,内容不能为空！");
            }
            else if (!int.TryParse(心跳时间2textBox1.Text.Trim(), out intv) || intv < 1 || intv > 60)
            {
                // Text that does not parse, or a value outside 1 to 60, is rejected. For example,
                // "0" or "abc" shows this message and nothing is sent.
                config_infor_display("心跳时间应该在1-60s之间！");
            }
            else if (devicemodel == 0 || devicemodel == 2 || devicemodel == 3 || devicemodel == 1 || devicemodel == 5 || devicemodel == 7)  //p201,p231,p221,p241,p232
            {
                config_infor_display("配置心跳时间");

                // The trimmed text is sent, not the parsed value. For example, " 30 " is sent as
                // "AT+MDCFG=2,30". A devicemodel not in the list above sends nothing and shows no
                // message.
                Serial_Port.Write("AT+MDCFG=2," + 心跳时间2textBox1.Text.Trim() + "\r\n");
                config_infor_display("AT+MDCFG=2," + 心跳时间2textBox1.Text.Trim() + "\r\n");
            }
        }
        private void 校验位comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Maps the three item labels to Parity values. Any other label leaves the port's
            // parity unchanged.
            switch (校验位comboBox1.SelectedItem.ToString())
            {
                case "None(无)":
                    Serial_Port.Parity = Parity.None;
                    break;
                case "Odd(奇)":
                    Serial_Port.Parity = Parity.Odd;
                    break;
                case "Even(偶)":
                    Serial_Port.Parity = Parity.Even;
                    break;
                default:
                    break;
            }
        }
        // P201 修改用户串口的波特率
        private void 波特率comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected item text is parsed as the bit rate. For example, "115200" sets
            // BaudRate to 115200.
            Serial_Port.BaudRate = Convert.ToInt32(波特率comboBox1.SelectedItem.ToString());
        }
        private void gps_mode_button1_Click(object sender, EventArgs e)  // 1  gps采集模式  p221,p212
        {
            // The GPS buttons act only for devicemodel 0, 1 and 4. Other models get no command and
            // no message.
            if (devicemodel == 0 || devicemodel == 1 || devicemodel == 4)  //p201,p211,p014
            {
                // The selected mode text is placed in the command as it is, after "AT+MDGPS=1,".
                Serial_Port.Write("AT+MDGPS=1," + gps_mode_comboBox1.SelectedItem.ToString() + "\r\n");
                config_infor_display("配置GPS模式");

                config_infor_display("AT+MDGPS=1," + gps_mode_comboBox1.SelectedItem.ToString() + "\r\n");
            }
        }
        private void gps_wait_button2_Click(object sender, EventArgs e)   //配置GPS定时发送等待时间
        {
            int intv;
            if (devicemodel == 0 || devicemodel == 1 || devicemodel == 4)  //p201,p211,p014
            {
                if (Gps_wait_textBox1.Text == "")
                {
                    config_infor_display("输入的时间不能为空！\r\n");
                }
                else if (!int.TryParse(Gps_wait_textBox1.Text.Trim(), out intv) || intv < 1 || intv > 3600)
                {
                    config_infor_display("输入的时间应在 1-3600 之间！\r\n");
                }
                else
                {
                    // As with the heartbeat, the trimmed text is sent. For example, "600" gives
                    // "AT+MDPGPS=1,600".
                    Serial_Port.Write("AT+MDPGPS=1," + Gps_wait_textBox1.Text.Trim() + "\r\n");
                    config_infor_display("配置GPS定时发送等待时间");

                    config_infor_display("AT+MDPGPS=1," + Gps_wait_textBox1.Text.Trim() + "\r\n");
                }
            }
        }
        private void gps_flag_button4_Click(object sender, EventArgs e)  //配置平台查询GPS数据指令
        {
            if (devicemodel == 0 || devicemodel == 1 || devicemodel == 4)  //p201,p211,p014
            {
                if (gps_flag_textBox2.Text == "")
                {
                    config_infor_display("输入的查询指令不能为空！\r\n");
                }
                else if (gps_flag_textBox2.Text.Length < 1 || gps_flag_textBox2.Text.Length > 60)
                {
                    config_infor_display("输入的查询指令长度应在 1-60 之间！\r\n");
                }
                else
                {
                    // The query string is sent trimmed after "AT+MDSAPBR=1,".
                    Serial_Port.Write("AT+MDSAPBR=1," + gps_flag_textBox2.Text.Trim() + "\r\n");
                    config_infor_display("配置平台查询GPS数据指令");
                    config_infor_display("AT+MDSAPBR=1," + gps_flag_textBox2.Text.Trim() + "\r\n");
                }
            }
        }
        private void gps_trans_button3_Click(object sender, EventArgs e)  //配置GPS定时数据输出接口
        {
            if (devicemodel == 0 || devicemodel == 1 || devicemodel == 4)  //p201,p211,p014
            {
                // The interface number is the list index plus one. For example, index 3, which the
                // menu handler sets as the "no output" choice, sends "AT+MDGTRANS=4".
                Serial_Port.Write("AT+MDGTRANS=" + (gps_trans_comboBox2.SelectedIndex + 1) + "\r\n");
                config_infor_display("配置GPS定时数据输出接口");

                config_infor_display("AT+MDGTRANS=" + (gps_trans_comboBox2.SelectedIndex + 1) + "\r\n");
            }
        }
        /// <summary>
        /// Switches the window to devicemodel 3. It resets the mode buttons, shows only the tabs
        /// and controls this model uses, and rebuilds its lists.
        /// </summary>
        private void p231ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            配置模式groupBox1.Enabled = false;
            // Entering config mode is allowed only when the port is open. The open/close button
            // reads "打开串口" while the port is closed.
            if (打开关闭button.Text == "打开串口")
                进入配置模式button.Enabled = false;
            else
                进入配置模式button.Enabled = true;
            进入通讯模式button.Enabled = false;
            获取当前配置button.Enabled = false;
            Send_AT_order_button.Enabled = false;
            toolStripStatusLabel1.Text = "欢迎使用远拓DTU配置工具——P221(NBIoT)";
            // devicemodel must be set before modify_baudrate, which reads it to pick the nine-rate
            // lists.
            devicemodel = 3;
            modify_baudrate();
            dTU模块ToolStripMenuItem.Checked = false;
            mC8616ToolStripMenuItem.Checked = false;
            p211双485ToolStripMenuItem.Checked = false;
            p4014GToolStripMenuItem.Checked = false;
            p231ToolStripMenuItem.Checked = true;
            p241ToolStripMenuItem.Checked = false;
            p231LoraToolStripMenuItem.Checked = false;
            p251ToolStripMenuItem.Checked = false;
            // The command list is cleared first so that Getatorder does not add to items left from
            // the previous model.
            order_comboBox.Items.Clear();
            Getatorder();

            groupBox6.Visible = true;
            groupBox2.Visible = true;//p211,212  注册包2  与  注册包1
            // Setting Parent to null takes each page out of tabControl1. tabPage11 is not removed
            // here.
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage12.Parent = null;
            tabPage13.Parent = null;

            // Pages are attached again in this order, so tab 5 appears first, then 1 and 2.
            tabPage5.Parent = tabControl1;
            tabPage1.Parent = tabControl1;
            tabPage2.Parent = tabControl1;

            // The call and transparent-mode controls are hidden for this model, while the second
            // registration packet and the second server address and port controls are shown.
            打电话label25.Visible = false; //透传和打电话配置
            打电话与否comboBox1.Visible = false;
            打电话与否配置button1.Visible = false;
            透传checkBox1.Visible = false;

            注册包2label29.Visible = true; //注册包2配置
            注册包2textBox1.Visible = true;
            注册包2checkBox1.Visible = false;
            Login_pack_button2.Visible = true;

            地址2label30.Visible = true;  // 服务器地址2和端口号2配置
            addr2_textBox1.Visible = true;
            Addr_port_button2.Visible = true;
            端口号2label25.Visible = true;
            port2_textBox1.Visible = true;

            com1_seting.Visible = true;//用户串口设置tabpage2

            com2_seting.Visible = true; //串口2设置tabpage1

            // The GPS group is hidden, but its combo boxes are still given default selections.
            // Index 3 of the output list means no data output.
            groupBox_GPS.Visible = false;//GPS TABpage
            gps_mode_comboBox1.SelectedIndex = 0;
            gps_trans_comboBox2.SelectedIndex = 3; //数据不输出。
            Obtainfileinfor();

            Tcp_mode_comboBox1.Items.Clear();
            // Replaces the link mode list with this model's four choices.
            Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });


            // Replaces the info box with the step-by-step guide. It stresses that an "OK" reply is
            // needed after entering config mode.
            配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
        }

        /// <summary>
        /// //当窗口载入的时候发生的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void Form1_Shown(object sender, EventArgs e)
        {
            // At startup every tab except tabPage7 is detached, so only that page shows until a
            // device is chosen.
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage12.Parent = null;
            tabPage13.Parent = null;

            tabPage7.Parent = tabControl1;

            // The menu and the main groups stay disabled here. Other handlers must enable them
            // before a device model can be picked.
            menuStrip1.Enabled = false;
            groupBox3.Enabled = false;
            groupBox4.Enabled = false;
            配置信息groupBox2.Enabled = false;

            // Loads the AT command list once at startup. The device menu handler loads it again
            // after clearing it.
            Getatorder();
        }
    }
}
