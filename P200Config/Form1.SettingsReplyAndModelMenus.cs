using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using Ymodemu;
using IPAddressControlLib;
namespace P200Config
{
    public partial class Form1 : Form
    {
        #region  解析参数配置返回信息
        /// <summary>
        /// Reads a settings reply from the buffer and copies each recognised "KEY:value" line into
        /// its form control, logging a readable line through config_infor_display for most keys.
        /// Keys are matched with Contains in a fixed else-if order. The first branch whose key
        /// appears in a line wins, so each line updates at most one field.
        /// </summary>
        private void seting_analysisquery(StringBuilder str)
        {
            // Blocks the calling thread for 15 ms; the buffer is converted and inspected only
            // after this pause.
            System.Threading.Thread.Sleep(15);
            // The whole buffer must contain "OK" somewhere; a reply without it leaves every
            // control untouched.
            if (str.ToString().Contains("OK"))
            {
                // Splitting only on '\r' leaves the '\n' of each "\r\n" pair at the start of the
                // next segment; the key tests below use Contains, so that leading character does
                // not stop a match.
                string[] strs = str.ToString().Split('\r');
                // A bare acknowledgement such as "OK\r\n" splits into two segments ("OK" and "\n")
                // and is skipped; it takes at least three segments before any line is parsed.
                if (strs.Length > 2)
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string[] allstrs = strs[i].Split(':');
                        if (strs[i].Contains("HEART_PACK1"))          //心跳包1
                        {
                            // Packet values are shown and stored exactly as received, with no
                            // trimming of the trailing part of the field.
                            config_infor_display("心跳包1:" + allstrs[1].ToString());
                            心跳包textBox1.Text = allstrs[1].ToString();

                        }

                        else if (strs[i].Contains("HEART_PACK2"))       //心跳包2
                        {
                            config_infor_display("心跳包2:" + allstrs[1].ToString());
                            心跳包2textBox.Text = allstrs[1].ToString();
                        }
                        else if (strs[i].Contains("HEART1_WAIT"))         //通道1心跳时间
                        {
                            // The last character of the value is cut off before display and
                            // storage, as for every *_WAIT key below; a four-character value keeps
                            // its first three characters.
                            config_infor_display("心跳时间1:" + allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1));
                            心跳时间textBox1.Text = allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1);
                        }
                        else if (strs[i].Contains("HEART2_WAIT"))          //通道2心跳时间
                        {
                            config_infor_display("心跳时间2:" + allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1));
                            心跳时间2textBox1.Text = allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1);
                        }
                        else if (strs[i].Contains("SERVER1_WAIT"))         //通道1服务器等待时间
                        {
                            config_infor_display("服务器超时重连1:" + allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1));
                            textBox4.Text = allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1);
                        }
                        else if (strs[i].Contains("SERVER2_WAIT"))         //通道2服务器等待时间
                        {
                            config_infor_display("服务器超时重连2:" + allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1));
                            textBox3.Text = allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1);
                        }
                        else if (strs[i].Contains("LOGIN_PACK1"))         //登录信息上报0
                        {
                            config_infor_display("登录包1:" + allstrs[1].ToString());
                            登录包textBox1.Text = allstrs[1].ToString();
                        }
                        else if (strs[i].Contains("LOGIN_PACK2"))         //登录信息上报1
                        {
                            config_infor_display("注册包2:" + allstrs[1].ToString());
                            注册包2textBox1.Text = allstrs[1].ToString();
                        }
                        else if (strs[i].Contains("TCP_IP1"))    //通道1类型，TCP，以及ip和端口号
                        {
                            string[] str1 = allstrs[1].Split(',');
                            config_infor_display("通道1类型：TCP  IP地址：" + str1[0].ToString() + " 端口号：" + str1[1].ToString());
                            port_textBox1.Text = str1[1].ToString();
                            addr_textBox1.Text = str1[0].ToString();
                        }
                        else if (strs[i].Contains("TCP_IP2"))    ////通道2类型，TCP，以及ip和端口号
                        {
                            string[] str1 = allstrs[1].Split(',');
                            config_infor_display("通道2类型：TCP  IP地址：" + str1[0].ToString() + " 端口号：" + str1[1].ToString());
                            port2_textBox1.Text = str1[1].ToString();
                            addr2_textBox1.Text = str1[0].ToString();
                        }
                        else if (strs[i].Contains("COM1_PACK"))        //串口1参数
                        {
                            string[] str1 = allstrs[1].Split(',');
                            // Four comma fields are read as baud rate, data bits, parity, stop
                            // bits, e.g. "9600,8,EVEN,1"; any other count fills only baud rate and
                            // data bits and leaves parity and stop bits as they were.
                            if (str1.Length == 4)
                            {
                                config_infor_display("COM1：  波特率：" + str1[0].ToString() + " 数据位：" + str1[1].ToString() + " 校验位：" + str1[2].ToString() + " 停止位：" + str1[3].ToString());
                                com1_BaudRate.Text = str1[0].ToString();
                                // Device parity words are mapped onto the combo box wording:
                                // "EVEN" and "ODD" map directly and every other value shows as no
                                // parity.
                                if (str1[2].ToString() == "EVEN")
                                    com1_Parity.Text = "Even(偶)";
                                else if (str1[2].ToString() == "ODD")
                                    com1_Parity.Text = "Odd(奇)";
                                else
                                    com1_Parity.Text = "None(无)";
                                com1_DataBits.Text = str1[1].ToString();
                                com1_StopBits.Text = str1[3].ToString();
                            }
                            else
                            {
                                config_infor_display("COM1：  波特率：" + str1[0].ToString() + " 数据位：" + str1[1].ToString());
                                com1_BaudRate.Text = str1[0].ToString();
                                com1_DataBits.Text = str1[1].ToString();
                            }
                        }
                        else if (strs[i].Contains("COM2_PACK"))        //串口2参数
                        {
                            string[] str1 = allstrs[1].Split(',');
                            // Same four-field layout and parity mapping as COM1, written to the
                            // COM2 controls.
                            if (str1.Length == 4)
                            {
                                config_infor_display("COM2：  波特率：" + str1[0].ToString() + " 数据位：" + str1[1].ToString() + " 校验位：" + str1[2].ToString() + " 停止位：" + str1[3].ToString());
                                com2_BaudRate.Text = str1[0].ToString();
                                if (str1[2].ToString() == "EVEN")
                                    com2_Parity.Text = "Even(偶)";
                                else if (str1[2].ToString() == "ODD")
                                    com2_Parity.Text = "Odd(奇)";
                                else
                                    com2_Parity.Text = "None(无)";
                                com2_DataBits.Text = str1[1].ToString();
                                com2_StopBits.Text = str1[3].ToString();
                            }
                            else
                            {
                                config_infor_display("COM2：  波特率：" + str1[0].ToString() + " 数据位：" + str1[1].ToString());
                                com2_BaudRate.Text = str1[0].ToString();
                                com2_DataBits.Text = str1[1].ToString();
                            }
                        }

                        else if (strs[i].Contains("TCP_MODE"))        //透传模式
                        {
                            // The device numbers modes from 1 while the combo box indexes from 0,
                            // so "TCP_MODE:3" selects index 2, "双链路模式" in the list the menu
                            // handlers load. The log then reads back the selected item's text, not
                            // the raw number.
                            Tcp_mode_comboBox1.SelectedIndex = int.Parse(allstrs[1].ToString()) - 1;
                            config_infor_display("透传模式:" + Tcp_mode_comboBox1.Text);
                        }
                        else if (strs[i].Contains("GPS_FLAG"))        //定位信息查询指令      
                        {
                            config_infor_display("GPS查询发送的指令为：" + allstrs[1].ToString() + "\r\n");
                            // Trim drops surrounding whitespace before the command text goes into
                            // the box; the log line keeps the untrimmed value.
                            LSB_textBox.Text = allstrs[1].ToString().Trim();
                        }
                        else if (strs[i].Contains("RESTART_FLAG"))        //远程复位指令      
                        {
                            config_infor_display("远程复位指令为：" + allstrs[1].ToString() + "\r\n");
                            Restart_textBox.Text = allstrs[1].ToString().Trim();
                        }
                        else if (strs[i].Contains("GPS_MODE"))        //定位信息输出格式
                        {
                            config_infor_display("GPS模式：" + allstrs[1].ToString() + "");
                            gps_mode_comboBox1.Text = allstrs[1].ToString().Trim();
                        }
                        else if (strs[i].Contains("GPS_WAIT"))           //定位信息发送间隔
                        {
                            config_infor_display("心跳时间2:" + allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1));
                            // Same one-character trim as the heartbeat and server wait values.
                            Gps_wait_textBox1.Text = allstrs[1].ToString().Substring(0, allstrs[1].ToString().Length - 1);
                        }

                        else if (strs[i].Contains("GPS_TRANS"))         //定位信息输出接口
                        {
                            // Interface names map to fixed indexes of the six-item list loaded by
                            // the P222 and P212 handlers: COM1→0, COM2→1, GPRS or GPRS_TCP1→2,
                            // GPRS_TCP2→3, GPRS_TCP1&TCP2→4, "TURN OFF"→5 ("关闭"). An unrecognised
                            // value leaves the selection unchanged and logs nothing.
                            if (allstrs[1].Trim() == "TURN OFF")
                            {
                                config_infor_display("GPS定时发送数据关闭！");
                                gps_trans_comboBox2.SelectedIndex = 5;
                            }
                            else if (allstrs[1].Trim() == "COM1")
                            {
                                config_infor_display(allstrs[1].Trim() + "  定时发送数据！");
                                gps_trans_comboBox2.SelectedIndex = 0;
                            }
                            else if (allstrs[1].Trim() == "COM2")
                            {
                                config_infor_display(allstrs[1].Trim() + "  定时发送数据！");
                                gps_trans_comboBox2.SelectedIndex = 1;
                            }
                            else if (allstrs[1].Trim() == "GPRS" || allstrs[1].Trim() == "GPRS_TCP1")
                            {
                                config_infor_display(allstrs[1].Trim() + "  定时发送数据！");
                                gps_trans_comboBox2.SelectedIndex = 2;
                            }
                            else if (allstrs[1].Trim() == "GPRS_TCP2")
                            {
                                config_infor_display(allstrs[1].Trim() + "  定时发送数据！");
                                gps_trans_comboBox2.SelectedIndex = 3;
                            }
                            else if (allstrs[1].Trim() == "GPRS_TCP1&TCP2")
                            {
                                config_infor_display(allstrs[1].Trim() + "  定时发送数据！");
                                gps_trans_comboBox2.SelectedIndex = 4;
                            }
                        }
                        else if (strs[i].Contains("RTC_TIM"))
                        {
                            // The time itself contains colons, so it arrives split across
                            // allstrs[1..3] and is rejoined; e.g. "RTC_TIM:12:30:45" gives "12",
                            // "30", "45" and shows "12:30:45".
                            config_infor_display("模块当前时间：" + allstrs[1].ToString() + ":" + allstrs[2].ToString() + ":" + allstrs[3].ToString());
                            timebox.Text = allstrs[1].ToString() + ":" + allstrs[2].ToString() + ":" + allstrs[3].ToString();
                        }
                        else if (strs[i].Contains("GPRS_APN"))
                        {
                            config_infor_display("APN：" + allstrs[1].ToString() + "");
                            apn_textBox.Text = allstrs[1].ToString().Trim();
                        }
                        else if (strs[i].Contains("PPI1_EN"))
                        {
                            // Only "0" and "1" change the PPI box; any other value leaves the
                            // previous text, which is what the log line then reports.
                            if (allstrs[1].ToString() == "0")
                                com1_ppi.Text = "Disable";
                            else if (allstrs[1].ToString() == "1")
                                com1_ppi.Text = "Enable";
                            config_infor_display("COM1 PPI支持:" + com1_ppi.Text);
                        }
                        else if (strs[i].Contains("PPI2_EN"))
                        {
                            if (allstrs[1].ToString() == "0")
                                com2_ppi.Text = "Disable";
                            else if (allstrs[1].ToString() == "1")
                                com2_ppi.Text = "Enable";
                            config_infor_display("COM2 PPI支持:" + com2_ppi.Text);
                        }
                        else if (strs[i].Contains("HARDWARE_VERSION"))          //硬件版本
                        {
                            // Version, build-date and model lines are only logged; no control
                            // receives them.
                            config_infor_display("当前设备硬件版本:" + allstrs[1].ToString());
                        }
                        else if (strs[i].Contains("FIRMWARE_VERSION"))          //软件版本
                        {
                            config_infor_display("当前设备软件版本:" + allstrs[1].ToString());
                        }
                        else if (strs[i].Contains("DATE_OF_EDIT"))              //编译时间版本
                        {
                            config_infor_display("当前设备固件编译时间:" + allstrs[1].ToString());
                        }
                        else if (strs[i].Contains("PRODUCT MODEL"))            //设备型号
                        {
                            config_infor_display("当前设备型号:" + allstrs[1].ToString());

                        }
                        else if (strs[i].Contains("INTERNET_MODE"))        //当前模式配置，自动还是手动
                        {
                            // DHCP shows as automatic and STATIC as manual configuration; other
                            // values keep the previous text, and the log reports whatever the box
                            // holds.
                            if (allstrs[1].ToString() == "DHCP")
                                mode_comboBox.Text = "自动配置";
                            else if (allstrs[1].ToString() == "STATIC")
                                mode_comboBox.Text = "手动配置";
                            config_infor_display("当前网络配置模式为:" + mode_comboBox.Text);
                        }
                        else if (strs[i].Contains("GATEWAY"))              //网关
                        {
                            ipAddressControl3.Text = allstrs[1].ToString();
                            config_infor_display("当前网关为:" + ipAddressControl3.Text);
                        }
                        else if (strs[i].Contains("IP"))              //ip
                        {
                            // A line only has to contain "IP" to land here, so "TCP_IP1" and
                            // "TCP_IP2" are handled only because their branches come earlier; a
                            // new key containing "IP" must also be placed above this test.
                            ipAddressControl1.Text = allstrs[1].ToString();
                            config_infor_display("当前IP地址为:" + ipAddressControl1.Text);
                        }
                        else if (strs[i].Contains("SUBNET_MASK"))              //子网掩码
                        {
                            // "SUBNET_MASK" does not contain "IP", so it still reaches this branch
                            // although it follows the IP test.
                            ipAddressControl2.Text = allstrs[1].ToString();
                            config_infor_display("当前子网掩码为:" + ipAddressControl2.Text);
                        }
                        else if (strs[i].Contains("WIFI_SSID"))               //wifi名称
                        {
                            // The router name and password both come from allstrs[1], so a name or
                            // password containing ':' is cut at that colon.
                            textBox1.Text = allstrs[1].ToString();
                            config_infor_display("无线路由名称为:" + textBox1.Text);
                        }
                        else if (strs[i].Contains("WIFI_PWD"))                //wifi密码
                        {
                            textBox2.Text = allstrs[1].ToString();
                            config_infor_display("无线路由密码为:" + textBox2.Text);
                        }

                    }
            }
        }
        #endregion

        #region  P222配置界面
        /// <summary>
        /// Switches the form to the P222 layout. It sets devicemodel to 0, checks only this model's
        /// menu item, rebuilds the visible tab pages and command list, and shows the second
        /// login-pack, address and port controls. It also reloads the mode and GPS combo boxes with
        /// this model's entries. Unlike the other model handlers shown, it does not touch the
        /// enter-config, communication, read-config or send-AT buttons.
        /// </summary>
        private void dTU模块ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //在配置的时候禁用下载固件按钮
            配置模式groupBox1.Enabled = false;
            toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P222(NBIoT+GPS)";
            // devicemodel is assigned before modify_baudrate runs; GPS_manual_control also reads
            // it to choose its sentence list.
            devicemodel = 0;
            modify_baudrate();
            // Each model handler writes all eight Checked flags, so switching from any model
            // leaves exactly one item checked.
            dTU模块ToolStripMenuItem.Checked = true;
            mC8616ToolStripMenuItem.Checked = false;
            p211双485ToolStripMenuItem.Checked = false;
            p4014GToolStripMenuItem.Checked = false;
            p231ToolStripMenuItem.Checked = false;
            p241ToolStripMenuItem.Checked = false;
            p231LoraToolStripMenuItem.Checked = false;
            p251ToolStripMenuItem.Checked = false;
            groupBox6.Visible = true;
            groupBox2.Visible = true;
            // Every tab is detached first and the wanted ones reattached; setting Parent appends a
            // page to the end of tabControl1, so the reattach order fixes the tab order, here 5,
            // 1, 2, 6.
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
            tabPage5.Parent = this.tabControl1;
            tabPage1.Parent = this.tabControl1;
            tabPage2.Parent = this.tabControl1;
            tabPage6.Parent = this.tabControl1;
            // The command list is emptied and Getatorder is called; this model's GPS commands are
            // then appended after it.
            order_comboBox.Items.Clear();
            Getatorder();
            order_comboBox.Items.Add("AT+MDSAPBR=1,（设置定位信息查询指令）");
            order_comboBox.Items.Add("AT+MDGPS=1,（设置定位信息输出格式）");
            order_comboBox.Items.Add("AT+MDGTRANS=（GPS定位信息输出接口）");
            打电话label25.Visible = false;              //P222没有打电话的相关配置
            打电话与否comboBox1.Visible = false;
            打电话与否配置button1.Visible = false;
            透传checkBox1.Visible = false;
            注册包2label29.Visible = true;
            注册包2textBox1.Visible = true;
            注册包2checkBox1.Visible = false;
            Login_pack_button2.Visible = true;           //P222可设置两条注册包
            地址2label30.Visible = true;
            addr2_textBox1.Visible = true;
            Addr_port_button2.Visible = true;
            端口号2label25.Visible = true;
            port2_textBox1.Visible = true;
            com1_seting.Visible = true;
            com2_seting.Visible = true;
            groupBox_GPS.Visible = false;
            // Among the menu handlers shown, only the P222 one calls Obtainfileinfor.
            Obtainfileinfor();                          //获取系统文件信息  
            // Clearing a combo box's items also clears its selection, so a mode parsed from an
            // earlier reply is not kept across a model switch.
            Tcp_mode_comboBox1.Items.Clear();
            Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
            gps_mode_comboBox1.Items.Clear();
            // P222's sentence list differs from P212's in slots 2 and 5, so the same index names a
            // different sentence depending on the model last chosen.
            gps_mode_comboBox1.Items.AddRange(new object[] { "GNRMC", "GPGSV", "GNGSA", "GNVTG", "GNGGA", "GLGLL" });
            gps_trans_comboBox2.Items.Clear();
            gps_trans_comboBox2.Items.AddRange(new object[] { "COM1", "COM2", "TCP1", "TCP2", "TCP1 & TCP2", "关闭" });
            // Selected once the lists are refilled, which clears any earlier selection.
            gps_mode_comboBox1.SelectedIndex = 0;

            // Index 3 is "TCP2" in the six-entry list filled just above.
            gps_trans_comboBox2.SelectedIndex = 3;
            // Every model handler shown writes this same operating-steps text, replacing whatever
            // the info box held.
            配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
        }

        #endregion

        #region  P212界面
        /// <summary>
        /// Switches to the P212 layout with devicemodel 1. It also resets the session buttons, so
        /// after a model change only entering config mode stays available, and only with the port
        /// open.
        /// </summary>
        private void mC8616ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //在配置的时候禁用下载固件按钮
            配置模式groupBox1.Enabled = false;

            // The enter-config button is enabled only when the open/close button no longer reads
            // "打开串口", i.e. the port has been opened.
            if (打开关闭button.Text == "打开串口")
                进入配置模式button.Enabled = false;
            else
                进入配置模式button.Enabled = true;
            // Communication mode, read-config and send-AT buttons are disabled here; this handler
            // never re-enables them.
            进入通讯模式button.Enabled = false;
            获取当前配置button.Enabled = false;
            Send_AT_order_button.Enabled = false;
            toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P212(GPRS+GPS)";
            devicemodel = 1;
            modify_baudrate();
            dTU模块ToolStripMenuItem.Checked = false ;
            mC8616ToolStripMenuItem.Checked = true;
            p211双485ToolStripMenuItem.Checked = false;
            p4014GToolStripMenuItem.Checked = false;
            p231ToolStripMenuItem.Checked = false;
            p241ToolStripMenuItem.Checked = false;
            p231LoraToolStripMenuItem.Checked = false;
            p251ToolStripMenuItem.Checked = false;
            order_comboBox.Items.Clear();
            Getatorder();
            order_comboBox.Items.Add("AT+MDSAPBR=1,（设置定位信息查询指令）");
            order_comboBox.Items.Add("AT+MDGPS=1,（设置定位信息输出格式）");
            order_comboBox.Items.Add("AT+MDGTRANS=（GPS定位信息输出接口）");
            groupBox6.Visible = true;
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
            // Reattach order gives tabs 5, 1, 2, 6, 3; P212 adds tabPage3 to P222's set.
            tabPage5.Parent = this.tabControl1;
            tabPage1.Parent = this.tabControl1;
            tabPage2.Parent = this.tabControl1;
            tabPage6.Parent = this.tabControl1;
            tabPage3.Parent = this.tabControl1;
            groupBox2.Visible = true;
            打电话label25.Visible = false;              //MC8616没有打电话的相关配置
            打电话与否comboBox1.Visible = false;
            打电话与否配置button1.Visible = false;
            透传checkBox1.Visible = false;
            注册包2label29.Visible = true;
            注册包2textBox1.Visible = true;
            // This checkbox is shown here and hidden again further down, so it ends up hidden.
            注册包2checkBox1.Visible = true;
            Login_pack_button2.Visible = true;           //MC8616可设置两条注册包
            地址2label30.Visible = true;
            addr2_textBox1.Visible = true;
            Addr_port_button2.Visible = true;
            端口号2label25.Visible = true;
            port2_textBox1.Visible = true;
            com1_seting.Visible = true;
            com2_seting.Visible = true;
            groupBox6.Visible = true;
            注册包2checkBox1.Visible = false;
            gps_mode_comboBox1.Items.Clear();
            // Slots 2 and 5 hold GLGSA and GLGSV where P222 uses GNGSA and GLGLL; the list matches
            // the one GPS_manual_control loads for devicemodel 1.
            gps_mode_comboBox1.Items.AddRange(new object[] { "GNRMC", "GPGSV", "GLGSA", "GNVTG", "GNGGA", "GLGSV" });
            Tcp_mode_comboBox1.Items.Clear();
            Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
            gps_trans_comboBox2.Items.Clear();
            gps_trans_comboBox2.Items.AddRange(new object[] { "COM1", "COM2", "TCP1", "TCP2", "TCP1 & TCP2", "关闭" });
            // Only the sentence box is reselected; gps_trans_comboBox2 is refilled but left with
            // no selection.
            gps_mode_comboBox1.SelectedIndex = 0;//GPS数据格式
            groupBox_GPS.Visible = false;
            配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
        }
        #endregion

        #region  P211界面
        /// <summary>
        /// P211 layout with devicemodel 2. No GPS commands are appended to the command list, and
        /// the GPS combo boxes keep whatever the previous model loaded.
        /// </summary>
        private void p211双485ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //在配置的时候禁用下载固件按钮
            配置模式groupBox1.Enabled = false;
            if (打开关闭button.Text == "打开串口")
                进入配置模式button.Enabled = false;
            else
                进入配置模式button.Enabled = true;
            进入通讯模式button.Enabled = false;
            获取当前配置button.Enabled = false;
            Send_AT_order_button.Enabled = false;
            toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P211(GPRS)";
            devicemodel = 2;
            modify_baudrate();
            dTU模块ToolStripMenuItem.Checked = false;
            mC8616ToolStripMenuItem.Checked = false;
            p211双485ToolStripMenuItem.Checked = true;
            p4014GToolStripMenuItem.Checked = false;
            p231ToolStripMenuItem.Checked = false;
            p241ToolStripMenuItem.Checked = false;
            p231LoraToolStripMenuItem.Checked = false;
            p251ToolStripMenuItem.Checked = false;
            order_comboBox.Items.Clear();
            Getatorder();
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
            // Reattached in the order 5, 1, 2, 3.
            tabPage5.Parent = this.tabControl1;
            tabPage1.Parent = this.tabControl1;
            tabPage2.Parent = this.tabControl1;
            tabPage3.Parent = this.tabControl1;
            groupBox2.Visible = true;
            注册包2label29.Visible = true;
            注册包2textBox1.Visible = true;
            注册包2checkBox1.Visible = false;
            Login_pack_button2.Visible = true;           //P211可设置两条注册包
            地址2label30.Visible = true;
            addr2_textBox1.Visible = true;
            Addr_port_button2.Visible = true;
            端口号2label25.Visible = true;
            port2_textBox1.Visible = true;
            com1_seting.Visible = true;
            com2_seting.Visible = true;
            打电话label25.Visible = false;              //P211没有打电话的相关配置
            打电话与否comboBox1.Visible = false;
            透传checkBox1.Visible = false;
            打电话与否配置button1.Visible = false;
            Tcp_mode_comboBox1.Items.Clear();
            Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
            配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
        }
        #endregion

        #region  P401界面
        /// <summary>
        /// P401 layout. It shares devicemodel 2 with P211, so any code that branches on devicemodel
        /// treats the two models alike.
        /// </summary>
        private void p4014GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //在配置的时候禁用下载固件按钮
            配置模式groupBox1.Enabled = false;
            if (打开关闭button.Text == "打开串口")
                进入配置模式button.Enabled = false;
            else
                进入配置模式button.Enabled = true;
            进入通讯模式button.Enabled = false;
            获取当前配置button.Enabled = false;
            Send_AT_order_button.Enabled = false;
            toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P401(4G)";
            devicemodel = 2;
            modify_baudrate();
            dTU模块ToolStripMenuItem.Checked = false;
            mC8616ToolStripMenuItem.Checked = false;
            p211双485ToolStripMenuItem.Checked = false;
            p4014GToolStripMenuItem.Checked = true;
            p231ToolStripMenuItem.Checked = false;
            p241ToolStripMenuItem.Checked = false;
            p231LoraToolStripMenuItem.Checked = false;
            p251ToolStripMenuItem.Checked = false;
            tabPage1.Parent = null;
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            // tabPage13 is not in the detach list; if it is already on tabControl1, the later
            // assignment leaves it where it is rather than moving it to the end.
            tabPage6.Parent = null;
            tabPage5.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage9.Parent = null;
            tabPage10.Parent = null;
            tabPage12.Parent = null;
            // Reattached in the order 5, 1, 2, 3, then tabPage13.
            tabPage5.Parent = this.tabControl1;
            tabPage1.Parent = this.tabControl1;
            tabPage2.Parent = this.tabControl1;
            tabPage3.Parent = this.tabControl1;
            tabPage13.Parent = this.tabControl1;
            order_comboBox.Items.Clear();
            Getatorder();
            // Besides the position-query command, the list gets APN and remote-restart commands,
            // matching the GPS_FLAG, GPRS_APN and RESTART_FLAG keys that seting_analysisquery
            // reads back.
            order_comboBox.Items.Add("AT+MDSAPBR=1,（设置定位信息查询指令）");               
            order_comboBox.Items.Add("AT+MDAPN=1,（设置SIM卡APN）");
            order_comboBox.Items.Add("AT+MDRESTART=1,（设置服务器重启模块指令）");
            groupBox2.Visible = true;
            注册包2label29.Visible = true;
            注册包2textBox1.Visible = true;
            注册包2checkBox1.Visible = false;
            Login_pack_button2.Visible = true;           //P401可设置两条注册包
            地址2label30.Visible = true;
            addr2_textBox1.Visible = true;
            Addr_port_button2.Visible = true;
            端口号2label25.Visible = true;
            port2_textBox1.Visible = true;
            com1_seting.Visible = true;
            com2_seting.Visible = true;
            打电话label25.Visible = false;              
            打电话与否comboBox1.Visible = false;
            透传checkBox1.Visible = false;
            打电话与否配置button1.Visible = false;
            Tcp_mode_comboBox1.Items.Clear();
            Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
            配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
        }
        #endregion

        #region  P211-NB-IOT相关函数

        /// <summary>
        /// Builds the GPS settings group in code. It sizes and titles groupBox_GPS and lays out
        /// three rows of label, input and "配置" button for sentence format, output interval and
        /// output port. It wires each button's Click handler and places the group on tabPage5.
        /// </summary>
        private void GPS_manual_control()
        {
            //手动解绑事件，避免重复绑定
            button_GPS_formatconf.Click -= button_GPS_formatconf_Click;
            button_GPS_hbeatconf.Click -= button_GPS_hbeatconf_Click;
            button_GPS_port.Click -= button_GPS_port_Click;
            
            //手动修改显示界面
            //Panel   
            groupBox_GPS.Height = 158;
            groupBox_GPS.Width = 349;
            groupBox_GPS.Location = new System.Drawing.Point(3, 141);
            groupBox_GPS.Text = "GPS配置";
            
            //GPS Format     
            label_GPS_format.Text = "GPS数据输出格式：";
            label_GPS_format.Height = 12;
            label_GPS_format.Width = 110;
            label_GPS_format.Visible = true;
            label_GPS_format.Location = new System.Drawing.Point(23, 33);
            groupBox_GPS.Controls.Add(label_GPS_format);

            comboBox_GPS_format.Items.Clear();
            // DropDownList limits the box to its items, so a value is chosen only by selecting one
            // of them.
            comboBox_GPS_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GPS_format.FormattingEnabled = true;
            // devicemodel 1 gets the GN/GL sentence list and devicemodel 4 the GP list; the list
            // is cleared first, so entries from a previous call do not pile up.
            if (devicemodel == 1)
            {
                comboBox_GPS_format.Items.AddRange(new object[] { "GNRMC", "GPGSV", "GLGSA", "GNVTG", "GNGGA", "GLGSV" });
            }
            else if (devicemodel == 4)
            {
                comboBox_GPS_format.Items.AddRange(new object[] { "GPRMC", "GPGSV", "GPGSA", "GPVTG", "GPGGA", "GLGSV" });
            }
            
            comboBox_GPS_format.Location = new System.Drawing.Point(134, 30);
            comboBox_GPS_format.Size = new System.Drawing.Size(81, 20);
            // Index 0 is GNRMC for model 1 and GPRMC for model 4.
            comboBox_GPS_format.SelectedIndex = 0;
            groupBox_GPS.Controls.Add(comboBox_GPS_format);

            button_GPS_formatconf.Location = new System.Drawing.Point(253, 28);
            button_GPS_formatconf.Size = new System.Drawing.Size(58, 23);
            button_GPS_formatconf.TabIndex = 12;
            button_GPS_formatconf.Text = "配置";
            button_GPS_formatconf.UseVisualStyleBackColor = true;
            button_GPS_formatconf.Click += new System.EventHandler(button_GPS_formatconf_Click);
            groupBox_GPS.Controls.Add(button_GPS_formatconf);

            //GPS Interval
            
            label_GPS_hbeat.Text = "GPS输出间隔：";
            label_GPS_hbeat.Size = new System.Drawing.Size(110, 12);
            label_GPS_hbeat.Visible = true;
            label_GPS_hbeat.Location = new System.Drawing.Point(23, 75);
            groupBox_GPS.Controls.Add(label_GPS_hbeat);

            // The interval box is reset to 30 on every call, discarding a value typed earlier.
            textBox_GPS_hbeat.Text = "30";
            textBox_GPS_hbeat.Size = new System.Drawing.Size(81, 21);
            textBox_GPS_hbeat.Visible = true;
            textBox_GPS_hbeat.Location = new System.Drawing.Point(134, 70);
            groupBox_GPS.Controls.Add(textBox_GPS_hbeat);

            button_GPS_hbeatconf.Location = new System.Drawing.Point(253, 70);
            button_GPS_hbeatconf.Size = new System.Drawing.Size(58, 23);
            button_GPS_hbeatconf.Text = "配置";
            button_GPS_hbeatconf.UseVisualStyleBackColor = true;
            button_GPS_hbeatconf.Click += new System.EventHandler(button_GPS_hbeatconf_Click);
            groupBox_GPS.Controls.Add(button_GPS_hbeatconf);
            //GPS Port

            label_GPS_port.Text = "GPS数据输出端口：";
            label_GPS_port.Size = new System.Drawing.Size(110, 12);
            label_GPS_port.Visible = true;
            label_GPS_port.Location = new System.Drawing.Point(23, 115);
            groupBox_GPS.Controls.Add(label_GPS_port);

            comboBox_GPS_port.Items.Clear();
            comboBox_GPS_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GPS_port.FormattingEnabled = true;
            // Four ports here, against six entries in gps_trans_comboBox2; index 2 ("GPRS") is
            // preselected below.
            comboBox_GPS_port.Items.AddRange(new object[] { "COM1", "COM2", "GPRS" , "无输出"});
            comboBox_GPS_port.Location = new System.Drawing.Point(134, 110);
            comboBox_GPS_port.Size = new System.Drawing.Size(81, 20);
            comboBox_GPS_port.SelectedIndex = 2;
            groupBox_GPS.Controls.Add(comboBox_GPS_port);

            button_GPS_port.Location = new System.Drawing.Point(253, 110);
            button_GPS_port.Size = new System.Drawing.Size(58, 23);
            button_GPS_port.Text = "配置";
            button_GPS_port.UseVisualStyleBackColor = true;
            button_GPS_port.Click += new System.EventHandler(button_GPS_port_Click);
            groupBox_GPS.Controls.Add(button_GPS_port);

            // Adding the group to tabPage5's controls makes that tab its parent; its Visible flag
            // is not changed here.
            this.tabPage5.Controls.Add(this.groupBox_GPS);
        }
        #endregion
    }
}
