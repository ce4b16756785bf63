/*
 * Drives a device configuration screen over a serial port: each button handler reads form
 * controls, builds an AT command string, writes it to Serial_Port and echoes a short label plus
 * the command into a colored log through config_infor_display. The integer devicemodel, set
 * elsewhere, decides which command, numbering or line ending a handler uses, and several handlers
 * send nothing for models they do not list. Replies come back through serial_port_receive_data,
 * which moves itself onto the UI thread, waits an interval scaled by baud rate, reads every
 * pending byte, logs it and passes the text to seting_analysisquery, to P221_GPRS_GPS_analysis for
 * model 6, and to Check_analysis. Check_analysis uses the shared common field to unlock or lock
 * controls after password and exit replies. P200_GPRS_analysis turns replies into log messages
 * and, through configportflag and configbaudrate, copies chosen port settings into the local port
 * controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Ymodemu;

namespace P200Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 获取当前配置
        /// 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 获取当前配置button_Click(object sender, EventArgs e)
        {
            // Both branches send the same query, so any devicemodel from 0 to 7 produces it and
            // any other value sends and logs nothing. In P200_GPRS_analysis a reply that echoes
            // "MDPSET?" or is at least 100 characters long is routed to analysisquery.
            if (devicemodel == 0 || devicemodel == 3) //SIM200的设置  
            {
                // If the port is closed SerialPort.Write throws InvalidOperationException, which
                // this handler does not catch; the log lines below run only after a successful
                // write, so the log lists only commands that reached the port.
                Serial_Port.Write("AT+MDPSET?" + "\r\n");
                config_infor_display("获取当前配置");
                // The trailing CR LF is stripped by the Trim inside config_infor_display, so the
                // command shows on one log line.
                config_infor_display("AT+MDPSET?" + "\r\n");
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4 || devicemodel == 5 || devicemodel == 6 || devicemodel == 7)//P210的设置
            {
                Serial_Port.Write("AT+MDPSET?" + "\r\n");
                config_infor_display("获取当前配置");
                config_infor_display("AT+MDPSET?" + "\r\n");
            }
        }


        /// <summary>
        /// 保存所有配置
        /// 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 保存所有配置button2_Click(object sender, EventArgs e)
        {
            // Only models 0 and 3 have a save command and they use different ones; for any other
            // model the click does nothing at all.
            if (devicemodel == 0)
            {
                Serial_Port.Write("AT+CIPSCONT" + "\r\n");
                config_infor_display("保存配置");
                config_infor_display("AT+CIPSCONT" + "\r\n");
            }
            else if (devicemodel == 3)
            {
                // Model 3's save command ends in a colon with no argument after it.
                Serial_Port.Write("AT+WDEVICE:" + "\r\n");
                config_infor_display("保存配置");
                config_infor_display("AT+WDEVICE:" + "\r\n");
            }
        }


        /// <summary>
        /// 重启终端
        /// 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 重启终端button2_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 链路模式配置
        /// 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 链路模式配置button1_Click(object sender, EventArgs e)
        {
            // Models 0, 1, 2, 3, 5 and 7 share the numbering 1 to 5, model 4 uses its own block
            // below, and model 6 matches neither block, so nothing is sent for it. With no item
            // chosen SelectedItem is null and the ToString call throws NullReferenceException,
            // which is not caught here.
            if (devicemodel == 0 || devicemodel == 2 || devicemodel == 1 || devicemodel == 3 || devicemodel == 5 || devicemodel == 7)//SIM200或者SIM200A的链路配置
            {
                // Each branch compares the exact display text of the item; an item whose text
                // matches no branch sends nothing and logs nothing.
                if (Tcp_mode_comboBox1.SelectedItem.ToString() == "COM1单链路透传")
                {
                    Serial_Port.Write("AT+MDTCPMODE=1" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=1" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "COM2单链路透传")
                {
                    Serial_Port.Write("AT+MDTCPMODE=2" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=2" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "双链路模式")
                {
                    // "双链路模式" is recognised only in this block; choosing it while devicemodel is 4
                    // sends nothing.
                    Serial_Port.Write("AT+MDTCPMODE=3" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=3" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "ModbusRTU两主一从模式")
                {
                    Serial_Port.Write("AT+MDTCPMODE=4" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=4" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "Modbus数据缓冲模式")
                {
                    Serial_Port.Write("AT+MDTCPMODE=5" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=5" + "\r\n");
                }
            }
            // This is a separate if rather than else if, but model 4 is not in the first set, so
            // at most one of the two blocks runs per click.
            if (devicemodel == 4)//P220的链路配置
            {
                if (Tcp_mode_comboBox1.SelectedItem.ToString() == "COM1单链路透传")
                {
                    Serial_Port.Write("AT+MDTCPMODE=1" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=1" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "COM2单链路透传")
                {
                    Serial_Port.Write("AT+MDTCPMODE=2" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=2" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "ModbusRTU两主一从模式")
                {
                    // For model 4 the Modbus modes shift down by one: "ModbusRTU两主一从模式" sends 3
                    // here but 4 in the block above, and "Modbus数据缓冲模式" sends 4 instead of 5. Any
                    // change to these numbers has to be made per model.
                    Serial_Port.Write("AT+MDTCPMODE=3" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=3" + "\r\n");
                }
                else if (Tcp_mode_comboBox1.SelectedItem.ToString() == "Modbus数据缓冲模式")
                {
                    Serial_Port.Write("AT+MDTCPMODE=4" + "\r\n");
                    config_infor_display("配置TCP模式");
                    config_infor_display("AT+MDTCPMODE=4" + "\r\n");
                }
            }
        }

        /// <summary>
        /// 透传模式配置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 打电话与否配置button1_Click(object sender, EventArgs e)
        {
            // The command carries two flags: the first is 1 when 透传checkBox1 is checked and 0
            // otherwise, the second is 0 for "允许" and 1 for "不允许". Example: checked plus "不允许"
            // sends "AT+CIPMODE=1,1". No devicemodel check applies, so every model gets it.
            if (打电话与否comboBox1.SelectedItem.ToString() == "允许")
            {
                if (透传checkBox1.Checked == false)
                {
                    Serial_Port.Write("AT+CIPMODE=0,0" + "\r\n");
                    config_infor_display("配置非透传时允许打电话");
                    config_infor_display("AT+CIPMODE=0,0" + "\r\n");
                }
                else
                {
                    Serial_Port.Write("AT+CIPMODE=1,0" + "\r\n");
                    config_infor_display("配置透传时允许打电话");
                    config_infor_display("AT+CIPMODE=1,0" + "\r\n");
                }
            }
            else if (打电话与否comboBox1.SelectedItem.ToString() == "不允许")
            {
                if (透传checkBox1.Checked == false)
                {
                    Serial_Port.Write("AT+CIPMODE=0,1" + "\r\n");
                    config_infor_display("配置非透传时不允许打电话");
                    config_infor_display("AT+CIPMODE=0,1" + "\r\n");
                }
                else
                {
                    Serial_Port.Write("AT+CIPMODE=1,1" + "\r\n");
                    config_infor_display("配置透传时不允许打电话");
                    config_infor_display("AT+CIPMODE=1,1" + "\r\n");
                }
            }
        }


        /// <summary>
        /// 挂断与否的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 挂断button1_Click(object sender, EventArgs e)
        {
            // Only models 0 and 3 hang up; for other models the click sends nothing.
            if (devicemodel == 0 || devicemodel == 3)//SIM200 或者 SIM200A的设置
            {
                Serial_Port.Write("ATH" + "\r\n");
                config_infor_display("挂断");
                config_infor_display("ATH" + "\r\n");
            }
        }


        /// <summary>
        /// "设置"按钮
        /// GPS格式配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_GPS_formatconf_Click(object sender, EventArgs e)
        {
            // The chosen format text follows "1," and no CR LF is appended, so the string goes out
            // exactly as built; with nothing selected the ToString call throws.
            this.Serial_Port.Write("AT+GPSMODE=1," + comboBox_GPS_format.SelectedItem.ToString());
            config_infor_display("配置GPS数据输出格式");
            config_infor_display("AT+GPSMODE=1," + comboBox_GPS_format.SelectedItem.ToString());
        }
        /// <summary>
        /// "设置"按钮
        /// GPS心跳配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_GPS_hbeatconf_Click(object sender, EventArgs e)
        {
            int intv;
            // TryParse with default settings accepts surrounding whitespace and a sign, so "-5"
            // passes; there is no range check. Example: "30" sends "AT+CIPGPS=1,30" with no line
            // ending, and the untrimmed box text is what is sent.
            if (textBox_GPS_hbeat.Text == "" || (!int.TryParse(textBox_GPS_hbeat.Text.Trim(), out intv)))
            {
                config_infor_display("请正确输入,内容不能为空！");
            }
            else
            {
                this.Serial_Port.Write("AT+CIPGPS=1," + textBox_GPS_hbeat.Text);
                config_infor_display("配置GPS数据输出格式");
                config_infor_display("AT+CIPGPS=1," + textBox_GPS_hbeat.Text);
            }

        }
        /// <summary>
        /// "设置"按钮
        /// GPS端口配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_GPS_port_Click(object sender, EventArgs e)
        {
            // The default of 3 covers SelectedIndex -1 (nothing chosen) and any index above 3;
            // indices 0 to 3 map to ports 1 to 4, so index 2 and the default both give 3.
            int port_num = 3;
            if (comboBox_GPS_port.SelectedIndex == 0)
                port_num = 1;
            else if (comboBox_GPS_port.SelectedIndex == 1)
                port_num = 2;
            else if (comboBox_GPS_port.SelectedIndex == 2)
                port_num = 3;
            else if (comboBox_GPS_port.SelectedIndex == 3)
                port_num = 4;

            // Sent without a CR LF terminator, exactly as built.
            this.Serial_Port.Write("AT+TRANSGPS=" + port_num.ToString());
            config_infor_display("配置GPS数据输出格式");
            config_infor_display("AT+TRANSGPS=" + port_num.ToString());
        }


        /// <summary>
        /// 端口配置，COM1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void com1_seting_Click(object sender, EventArgs e)
        {
            // parity_value stays null when the parity text matches none of the three cases;
            // concatenating null yields an empty string, so the field is left empty, for example
            // "AT+MDCIPR=1,9600,8,,1\r\n".
            string parity_value = null;//将校验位这一项转换为字符串类型
            // Only data bits and parity are checked for empty text; baud rate and stop bits go
            // straight into the command.
            if (com1_DataBits.Text == "")
            {
                MessageBox.Show("数据位不可为空！");
                config_infor_display("请正确输入,数据位内容不能为空！");
            }
            else if (com1_Parity.Text == "")
            {
                MessageBox.Show("校验位不可为空！");
                config_infor_display("请正确输入,校验位内容不能为空！");
            }
            else
            {
                // The display labels map to the uppercase keywords the device command expects:
                // "Even(偶)" becomes "EVEN".
                switch (com1_Parity.Text)
                {
                    case "None(无)":
                        parity_value = "NONE";
                        break;
                    case "Odd(奇)":
                        parity_value = "ODD";
                        break;
                    case "Even(偶)":
                        parity_value = "EVEN";
                        break;
                }
                // Convert.ToInt32 on the baud item checks it is numeric: non-numeric text throws
                // FormatException and no selection throws NullReferenceException. The integer is
                // then concatenated back as decimal text. Example: 115200, 8, "Even(偶)", 1 sends
                // "AT+MDCIPR=1,115200,8,EVEN,1\r\n".
                Serial_Port.Write("AT+MDCIPR=1," + Convert.ToInt32(com1_BaudRate.SelectedItem.ToString()) + "," + com1_DataBits.Text + "," + parity_value + "," + com1_StopBits.Text + "\r\n");
                config_infor_display("设置串口波特率和校验位");
                // The log rebuilds the identical string, so the log matches what was written to
                // the port.
                config_infor_display("AT+MDCIPR=1," + Convert.ToInt32(com1_BaudRate.SelectedItem.ToString()) + "," + com1_DataBits.Text + "," + parity_value + "," + com1_StopBits.Text + "\r\n");
            }
        }

        /// <summary>
        /// 端口配置，COM2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void com2_seting_Click(object sender, EventArgs e)
        {
            // Same steps as the COM1 handler but reads the com2 controls and sends channel 2; the
            // two handlers need to be kept in step.
            string parity_value = null;//将校验位这一项转换为字符串类型
            if (com2_DataBits.Text == "")
            {
                MessageBox.Show("数据位不可为空！");
                config_infor_display("请正确输入,数据位内容不能为空！");
            }
            else if (com2_Parity.Text == "")
            {
                MessageBox.Show("校验位不可为空！");
                config_infor_display("请正确输入,校验位内容不能为空！");
            }
            else
            {
                switch (com2_Parity.Text)
                {
                    case "None(无)":
                        parity_value = "NONE";
                        break;
                    case "Odd(奇)":
                        parity_value = "ODD";
                        break;
                    case "Even(偶)":
                        parity_value = "EVEN";
                        break;
                }

                // Example: 9600, 8, "None(无)", 1 sends "AT+MDCIPR=2,9600,8,NONE,1\r\n".
                Serial_Port.Write("AT+MDCIPR=2," + Convert.ToInt32(com2_BaudRate.SelectedItem.ToString()) + "," + com2_DataBits.Text + "," + parity_value + "," + com2_StopBits.Text + "\r\n");
                config_infor_display("设置串口波特率和校验位");
                config_infor_display("AT+MDCIPR=2," + Convert.ToInt32(com2_BaudRate.SelectedItem.ToString()) + "," + com2_DataBits.Text + "," + parity_value + "," + com2_StopBits.Text + "\r\n");
            }
        }

        /// <summary>
        /// TCP注册包配置，COM1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 登录包配置button1_Click(object sender, EventArgs e)
        {
            // Model 0 and models 1, 2, 3, 4, 5, 7 send the same command; model 6 and values
            // outside these send nothing. Only the box text is trimmed and no CR LF is appended.
            if (devicemodel == 0)//SIM200设备
            {
                Serial_Port.Write("AT+MDLOGIN=1," + 登录包textBox1.Text.Trim());
                config_infor_display("配置注册包");
                // The untrimmed box text is logged, but config_infor_display trims the whole line,
                // so only inner spacing can differ from what was sent.
                config_infor_display("AT+MDLOGIN=1," + 登录包textBox1.Text);
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4 || devicemodel == 3 || devicemodel == 5 || devicemodel == 7)//P210的设置
            {
                Serial_Port.Write("AT+MDLOGIN=1," + 登录包textBox1.Text.Trim());
                config_infor_display("配置注册包");
                config_infor_display("AT+MDLOGIN=1," + 登录包textBox1.Text);
            }
        }

        /// <summary>
        /// 注册包配置，COM2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 注册包2button1_Click(object sender, EventArgs e)
        {
            // This list leaves out model 4 as well as model 6, so under model 4 the COM2 login
            // packet is not sent.
            if (devicemodel == 0 || devicemodel == 2 || devicemodel == 3 || devicemodel == 1 || devicemodel == 5 || devicemodel == 7)//SIM200设备
            {
                // Here Trim applies to the whole command, so trailing spaces of the user text are
                // removed but leading spaces after the comma stay: " abc " sends "AT+MDLOGIN=2,
                // abc".
                Serial_Port.Write(("AT+MDLOGIN=2," + 注册包2textBox1.Text).Trim());
                config_infor_display("配置注册包");
                config_infor_display("AT+MDLOGIN=2," + 注册包2textBox1.Text);
            }
        }

        /// <summary>
        /// 心跳包的配置，COM1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 心跳包配置button1_Click(object sender, EventArgs e)
        {
            // The limit counts bytes in the platform default encoding, not characters; under a
            // code page with two bytes per Chinese character, 30 such characters give 60 bytes and
            // pass while 31 give 62 and are rejected. Empty text gives 0 bytes and passes, sending
            // the command with nothing after the comma.
            byte[] dec = System.Text.Encoding.Default.GetBytes(心跳包textBox1.Text.Trim());
            if (dec.Length > 60)
            {
                config_infor_display("请正确输入,内容长度应在 1-60 Byte之间！");
            }
            else if (devicemodel == 0)//SIM200设备
            {
                // The whole command is trimmed and sent with no CR LF.
                Serial_Port.Write(("AT+MDPACK=1," + 心跳包textBox1.Text).Trim());
                config_infor_display("配置心跳包");
                config_infor_display("AT+MDPACK=1," + 心跳包textBox1.Text);
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4 || devicemodel == 3 || devicemodel == 5 || devicemodel == 7)//P210的设置
            {
                Serial_Port.Write(("AT+MDPACK=1," + 心跳包textBox1.Text).Trim());
                config_infor_display("配置心跳包");
                config_infor_display("AT+MDPACK=1," + 心跳包textBox1.Text);
            }
        }

        /// <summary>
        /// 心跳包的配置，COM2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Same byte-length rule as the COM1 heartbeat handler, applied to 心跳包2textBox and sent
            // on channel 2.
            byte[] dec = System.Text.Encoding.Default.GetBytes(心跳包2textBox.Text.Trim());
            if (dec.Length > 60)
            {
                config_infor_display("请正确输入,内容长度应在 1-60 Byte之间！");
            }
            else if (devicemodel == 0)//SIM200设备
            {
                Serial_Port.Write(("AT+MDPACK=2," + 心跳包2textBox.Text).Trim());
                config_infor_display("配置心跳包");
                config_infor_display("AT+MDPACK=2," + 心跳包2textBox.Text);
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4 || devicemodel == 3 || devicemodel == 5 || devicemodel == 7)//P210的设置
            {
                Serial_Port.Write(("AT+MDPACK=2," + 心跳包2textBox.Text).Trim());
                config_infor_display("配置心跳包");
                config_infor_display("AT+MDPACK=2," + 心跳包2textBox.Text);
            }
        }

        /// <summary>
        /// 心跳时间等配置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 心跳等待自动配置button1_Click(object sender, EventArgs e)
        {
            int intv;
            // Whitespace-only text passes this empty check, then TryParse on the trimmed empty
            // string fails and the range message is shown instead.
            if (心跳时间textBox1.Text == "")
            {
                config_infor_display("请正确输入,内容不能为空！");
            }
            else if (!int.TryParse(心跳时间textBox1.Text.Trim(), out intv) || intv < 1 || intv > 60)
            {
                config_infor_display("心跳时间应该在1-60s之间！");
            }
            else if (devicemodel == 0)//SIM200模式
            {
                Serial_Port.Write("AT+MDCFG=1," + 心跳时间textBox1.Text.Trim() + "\r\n");
                config_infor_display("配置心跳时间");
                config_infor_display("AT+MDCFG=1," + 心跳时间textBox1.Text.Trim() + "\r\n");
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4 || devicemodel == 3 || devicemodel == 5 || devicemodel == 7) //P210模式
            {
                Serial_Port.Write("AT+MDCFG=1," + 心跳时间textBox1.Text.Trim() + "\r\n");
                config_infor_display("配置心跳时间");
                config_infor_display("AT+MDCFG=1," + 心跳时间textBox1.Text.Trim() + "\r\n");
            }
        }

        /// <summary>
        /// 端口1的ip地址和端口号配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 地址端口配置button1_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked; address and port content are not validated. Models 0, 1,
            // 2, 4 and model 3 send identical CR LF terminated commands, models 5 and 7 send it
            // without a terminator, and model 6 sends nothing.
            if (addr_textBox1.Text == "" || port_textBox1.Text == "")
            {
                config_infor_display("请正确输入,且内容不能为空！");
            }
            else if (devicemodel == 0 || devicemodel == 1 || devicemodel == 2 || devicemodel == 4)//SIM200和P210模式
            {
                Serial_Port.Write("AT+MDSETIP=1," + addr_textBox1.Text.Trim() + "," + port_textBox1.Text.Trim() + "\r\n");
                config_infor_display("配置地址/端口号/类型");
                config_infor_display("AT+MDSETIP=1," + addr_textBox1.Text.Trim() + "," + port_textBox1.Text.Trim() + "\r\n");
            }

            else if (devicemodel == 3)//SIM2000A
            {
                Serial_Port.Write("AT+MDSETIP=1," + addr_textBox1.Text.Trim() + "," + port_textBox1.Text.Trim() + "\r\n");
                config_infor_display("配置地址/端口号/类型");
                config_infor_display("AT+MDSETIP=1," + addr_textBox1.Text.Trim() + "," + port_textBox1.Text.Trim() + "\r\n");
            }

            else if (devicemodel == 5 || devicemodel == 7)
            {
                // For models 5 and 7 no CR LF is appended.
                Serial_Port.Write("AT+MDSETIP=1," + addr_textBox1.Text.Trim() + "," + port_textBox1.Text.Trim());
                config_infor_display("配置地址/端口号/类型");
                config_infor_display("AT+MDSETIP=1," + addr_textBox1.Text.Trim() + "," + port_textBox1.Text.Trim());
            }
        }

        /// <summary>
        /// 端口2的ip地址和端口号配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 地址端口配置2button1_Click(object sender, EventArgs e)
        {
            // Same per-model outcomes as the COM1 handler, tested in another order; because the
            // model sets do not overlap the order does not change which command is sent.
            if (addr2_textBox1.Text == "" || port2_textBox1.Text == "")
            {
                config_infor_display("请正确输入,且内容不能为空！");
            }
            else if (devicemodel == 5 || devicemodel == 7)
            {
                // Sent without CR LF for models 5 and 7, matching the COM1 handler for those
                // models.
                Serial_Port.Write("AT+MDSETIP=2," + addr2_textBox1.Text.Trim() + "," + port2_textBox1.Text.Trim());
                config_infor_display("配置地址/端口号/类型");
                config_infor_display("AT+MDSETIP=2," + addr2_textBox1.Text.Trim() + "," + port2_textBox1.Text.Trim());
            }
            else if (devicemodel == 0 || devicemodel == 1 || devicemodel == 2 || devicemodel == 4)//SIM200和P210模式
            {
                Serial_Port.Write("AT+MDSETIP=2," + addr2_textBox1.Text.Trim() + "," + port2_textBox1.Text.Trim() + "\r\n");
                config_infor_display("配置地址/端口号/类型");
                config_infor_display("AT+MDSETIP=2," + addr2_textBox1.Text.Trim() + "," + port2_textBox1.Text.Trim() + "\r\n");
            }

            else if (devicemodel == 3)//SIM2000A
            {
                Serial_Port.Write("AT+MDSETIP=2," + addr2_textBox1.Text.Trim() + "," + port2_textBox1.Text.Trim() + "\r\n");
                config_infor_display("配置地址/端口号/类型");
                config_infor_display("AT+MDSETIP=2," + addr2_textBox1.Text.Trim() + "," + port2_textBox1.Text.Trim() + "\r\n");
            }
        }

        /// <summary>
        /// 设置APN的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置APN参数button1_Click(object sender, EventArgs e)
        {
            // Length is tested on the untrimmed text, so a spaces-only entry passes and sends
            // "AT+MDAPN=1,\r\n". No devicemodel check applies. An empty box shows only a message
            // box and adds no log line.
            if (apn_textBox.Text.Length > 0)
            {
                Serial_Port.Write("AT+MDAPN=1," + apn_textBox.Text.Trim() + "\r\n");
                config_infor_display("配置APN参数");
                config_infor_display("AT+MDAPN=1," + apn_textBox.Text.Trim() + "\r\n");
            }
            else
            {
                MessageBox.Show("请输入正确的APN");
            }
        }

        /// <summary>
        /// 查询SIM卡状态的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 查询SIM卡button1_Click(object sender, EventArgs e)
        {
            // Model 0 asks with "AT+ESIMS?", whose "ESIMS: 0" or "ESIMS: 1" reply
            // P200_GPRS_analysis reports; model 3 sends "AT+CIMI"; other models send nothing.
            if (devicemodel == 0)
            {
                Serial_Port.Write("AT+ESIMS?" + "\r\n");
                config_infor_display("查询SIM卡");
                config_infor_display("AT+ESIMS?" + "\r\n");
            }
            else if (devicemodel == 3)
            {
                Serial_Port.Write("AT+CIMI" + "\r\n");
                config_infor_display("查询SIM卡");
                config_infor_display("AT+CIMI" + "\r\n");
            }
        }

        /// <summary>
        /// Model 0 sends "AT+CSQ" and model 3 "AT+CSQ?"; P200_GPRS_analysis reads the number before
        /// the first comma of the reply. Other models send nothing.
        /// </summary>
        private void 查询信号强度button1_Click(object sender, EventArgs e)
        {
            if (devicemodel == 0)
            {
                Serial_Port.Write("AT+CSQ" + "\r\n");
                config_infor_display("查询信号强度");
                config_infor_display("AT+CSQ" + "\r\n");
            }
            else if (devicemodel == 3)
            {
                Serial_Port.Write("AT+CSQ?" + "\r\n");
                config_infor_display("查询信号强度");
                config_infor_display("AT+CSQ?" + "\r\n");
            }
        }

        /// <summary>
        /// 扬声器音量设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置扬声器音量button1_Click(object sender, EventArgs e)
        {
            // Sends whatever integer the slider holds, for every model; replies containing CLVL,
            // ESAM or ESLT share one success or failure branch in P200_GPRS_analysis.
            Serial_Port.Write("AT+CLVL=" + 扬声器音量trackBar1.Value.ToString() + "\r\n");
            config_infor_display("设置扬声器音量");
            config_infor_display("AT+CLVL=" + 扬声器音量trackBar1.Value.ToString() + "\r\n");
        }

        /// <summary>
        /// 音频通道的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置音频通道button1_Click(object sender, EventArgs e)
        {
            // The slider value is the only argument, sent as a decimal integer.
            Serial_Port.Write("AT+ESAM=" + 音频通道trackBar1.Value.ToString() + "\r\n");
            config_infor_display("设置音频通道");
            config_infor_display("AT+ESAM=" + 音频通道trackBar1.Value.ToString() + "\r\n");
        }

        /// <summary>
        /// 音频音量的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置音频音量button1_Click(object sender, EventArgs e)
        {
            // The first argument is fixed at 4; only the second comes from the slider, for example
            // value 6 sends "AT+ESLT=4,6\r\n".
            Serial_Port.Write("AT+ESLT=4," + 音频音量trackBar1.Value.ToString() + "\r\n");
            config_infor_display("设置音频音量");
            config_infor_display("AT+ESLT=4," + 音频音量trackBar1.Value.ToString() + "\r\n");
        }




        /// <summary>
        /// 通讯日志文本显示框
        /// </summary>
        /// <param name="str"></param>
        private void config_infor_display(string str)
        {
            // Moving the caret to the end and setting SelectionColor before appending makes the
            // appended text take the blue color at the end, instead of recoloring whatever the
            // user had selected.
            配置信息textBox1.SelectionStart = 配置信息textBox1.TextLength;
            配置信息textBox1.ScrollToCaret();
            配置信息textBox1.SelectionColor = System.Drawing.Color.Blue;
            // str.Trim removes surrounding whitespace including CR LF, so "AT+CSQ\r\n" logs as
            // "14:05:09  AT+CSQ"; logging "\r\n" alone gives a line holding only the timestamp.
            // Each entry ends with a single "\n".
            配置信息textBox1.AppendText(DateTime.Now.ToString("HH:mm:ss") + "  " + str.Trim() + "\n");
            // The caret is left after the new text so the next call starts at the end; unlike
            // config_infor_display_return, no second ScrollToCaret follows the append.
            配置信息textBox1.SelectionStart = 配置信息textBox1.TextLength;
        }


        /// <summary>
        /// 通讯日志文本显示框
        /// 用于模块返回状态
        /// </summary>
        /// <param name="str"></param>
        private void config_infor_display_return(string str)
        {
            // Device replies get a different color, three spaces after the timestamp and no Trim,
            // so CR LF inside the reply is kept and a reply can span several log lines.
            配置信息textBox1.SelectionStart = 配置信息textBox1.TextLength;
            配置信息textBox1.ScrollToCaret();
            配置信息textBox1.SelectionColor = System.Drawing.Color.BlueViolet;
            配置信息textBox1.AppendText(DateTime.Now.ToString("HH:mm:ss") + "   " + str + "\n");
            配置信息textBox1.SelectionStart = 配置信息textBox1.TextLength;
            // Scrolling after the append keeps the newest reply in view.
            配置信息textBox1.ScrollToCaret();

        }


        /// <summary>
        /// 清空信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 清空信息label_Click(object sender, EventArgs e)
        {
            // Clears the whole log, both sent commands and device replies.
            配置信息textBox1.Clear();
        }

        /// <summary>
        /// 【发送】——发送AT指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 手动发送AT指令button2_Click(object sender, EventArgs e)
        {
            // The box text goes out exactly as typed with nothing appended, so any line ending
            // must be in the text itself; an empty box sends nothing.
            if (Send_Msg_textBox.Text != "")
            {
                Serial_Port.Write(Send_Msg_textBox.Text);
                config_infor_display(Send_Msg_textBox.Text);
            }

        }

        /// <summary>
        /// 【清空】——清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 手动清空信息button2_Click(object sender, EventArgs e)
        {
            // Clears only the input box; the log is left untouched.
            Send_Msg_textBox.Clear();
        }
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, not the UI thread, so the handler
        /// passes itself to the UI thread. It sleeps first so a whole reply can arrive, then reads
        /// it all in one call.
        /// </summary>
        private void serial_port_receive_data(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a worker thread; BeginInvoke posts this same method with
            // the same arguments to the UI thread and returns at once, so the wait, read and
            // parsing below all run where the form's controls may be used.
            if (InvokeRequired)
            {
                BeginInvoke(new SerialDataReceivedEventHandler(serial_port_receive_data), sender, e);
                return;
            }
            StringBuilder builder = new StringBuilder();
            // Every devicemodel from 0 to 7 falls into one of the branches below and gets 150 ms;
            // only values outside that range keep 100 ms.
            int sleeptime = 100;
            if (devicemodel == 0 || devicemodel == 3 || devicemodel == 6)//单链路设置 SIM200对应的睡眠时间，无需修改
            {
                sleeptime = 150;
            }
            else if (devicemodel == 1 || devicemodel == 2 || devicemodel == 4)//多链路设置 P210对应的睡眠时间，无需修改   
            {
                sleeptime = 150;
            }
            else if (devicemodel == 5 || devicemodel == 7)//可设置双链路 P900对应的睡眠时间，无需修改
            {
                sleeptime = 150;
            }

            try
            {
                //这可节省化CPU的时间，这样结果只需一次就可读完
                if (Serial_Port.BaudRate >= 115200)
                {
                    System.Threading.Thread.Sleep(sleeptime);
                }
                else if (Serial_Port.BaudRate >= 9600 && Serial_Port.BaudRate < 115200)
                {
                    System.Threading.Thread.Sleep(3 * sleeptime);
                }
                else if (Serial_Port.BaudRate >= 2400 && Serial_Port.BaudRate < 9600)
                {
                    System.Threading.Thread.Sleep(14 * sleeptime);
                }
                else
                {
                    System.Threading.Thread.Sleep(14 * sleeptime);
                }
            }
            catch (Exception ex)
            {
                config_infor_display("接收数据异常!" + ex);
            }
            try
            {
                // BytesToRead is read once, so only bytes already buffered are taken; later bytes
                // raise another DataReceived and are read by a later call. If an earlier call
                // already emptied the buffer the array has length zero, a timestamp-only line is
                // logged and the parsers get empty text. A closed port makes BytesToRead throw,
                // which the catch below logs.
                Byte[] ReceivedData = new Byte[Serial_Port.BytesToRead];
                Serial_Port.Read(ReceivedData, 0, ReceivedData.Length);
                // ASCII decoding turns every byte above 0x7F into '?', so non-ASCII reply text
                // reaches the log and parsers as question marks; the parsers match ASCII keywords
                // only.
                builder.Append(Encoding.ASCII.GetString(ReceivedData));
                config_infor_display_return(builder.ToString()); 
            }
            catch (Exception ex)
            {
                config_infor_display("接收数据异常!" + ex);
            } 
            // StringBuilder.ToString never returns null, so this block runs on every call,
            // including after an empty or failed read.
            if (builder.ToString() != null)
            {
                // Parsing order is seting_analysisquery, then P221_GPRS_GPS_analysis for model 6
                // only, then Check_analysis. Check_analysis may open a modal dialog; ShowDialog
                // runs a nested message loop, so queued receive callbacks can run while it is
                // open.
                seting_analysisquery(builder);//设置和查询解析函数
                if (devicemodel == 6) P221_GPRS_GPS_analysis(builder);//LoRa配置由它解析
                Check_analysis(builder);
            }
        }


        /// <summary>
        /// 用于给P210密码使用的代码
        /// </summary>
        /// <param name="str"></param>
        private void Check_analysis(StringBuilder str)
        {
            // common marks what an OK reply confirms: 1 means a password was sent, so OK enables
            // the configuration controls; 2 means an exit was sent, so OK disables all but
            // 进入配置模式button. Both reset common to 0 so a later OK does not repeat the change. With
            // common 0 an OK reply falls through to the password tests, and a reply with both OK
            // and "password" takes the OK branch while common is 1 or 2.
            if (str.ToString().Contains("OK") && common == 1)    //验证密码是否正确
            {
                配置模式groupBox1.Enabled = true;
                进入配置模式button.Enabled = true;
                进入通讯模式button.Enabled = true;
                获取当前配置button.Enabled = true;
                Send_AT_order_button.Enabled = true;
                common = 0;
            }
            else if (str.ToString().Contains("OK") && common == 2)    //退出之后关闭允许的选项
            {
                配置模式groupBox1.Enabled = false;  //设置配置组不能用，不能改变
                进入配置模式button.Enabled = true;
                进入通讯模式button.Enabled = false;
                获取当前配置button.Enabled = false;
                Send_AT_order_button.Enabled = false;
                common = 0;
            }
            else if (str.ToString().Contains("password"))        //需要密码验证
            {
                // A new dialog is created per prompt; changeText is subscribed to its TextEvent
                // before ShowDialog, so whatever the dialog raises reaches this form while it is
                // open. ShowDialog blocks until the dialog closes, so the Focus call runs
                // afterwards.
                Form2 cfrom = new Form2();
                cfrom.TextEvent += new Form2.TextEventHandler(changeText);
                cfrom.Owner = this;
                cfrom.StartPosition = FormStartPosition.CenterParent;
                cfrom.ShowDialog();
                cfrom.Focus();
            }
            else if (str.ToString().Contains("PassWord ERROR") || str.ToString().Contains("Password ERROR"))        //验证密码错误
            {
                // Same dialog setup as the prompt branch, reopened after a wrong password reply.
                Form2 cfrom = new Form2();
                cfrom.TextEvent += new Form2.TextEventHandler(changeText);
                cfrom.Owner = this;
                cfrom.StartPosition = FormStartPosition.CenterParent;
                cfrom.ShowDialog();
                cfrom.Focus();
            }
        }

        /// <summary>
        /// 查询和设置分析函数
        /// </summary>
        private void P200_GPRS_analysis(StringBuilder str)
        {
            // A reply counts as a configuration readout when it echoes "MDPSET?" or is at least
            // 100 characters long; it is passed to analysisquery only if it also contains OK, so a
            // long reply without OK logs nothing. Any exception from analysisquery is caught and
            // its full text, stack trace included, is written to the log.
            if (str.ToString().Contains("MDPSET?") || str.Length >= 100)   //查看是什么函数
            {
                if (str.ToString().Contains("OK"))
                {
                    try
                    {
                        config_infor_display("获取当前配置成功");
                        // Trim reduces "\r\n" to empty, so this writes a timestamp-only line as a
                        // separator.
                        config_infor_display("\r\n");
                        analysisquery(str);
                    }
                    catch (Exception e)
                    {
                        config_infor_display(e.ToString());
                    }
                }
            }
            else
            {
                // The switch compares the whole reply exactly, so only replies with no extra echo
                // or bytes match a case; "\r\nOK\r\n" matches the first, "AT\r\n\r\nOK\r\n" its
                // own case, and anything else goes to default.
                switch (str.ToString())
                {
                    //　AT指令正常退出判断
                    case "\r\nOK\r\n":
                        config_infor_display("配置成功");
                        //　进入配置模式配置串口成功会执行下面指令
                        if (configportflag)
                        {
                            数据位comboBox1.SelectedIndex = com2_DataBits.SelectedIndex;
                            停止位comboBox1.SelectedIndex = com2_StopBits.SelectedIndex;
                            校验位comboBox1.SelectedIndex = com1_Parity.SelectedIndex;
                            configportflag = false;
                            // closeportflag and preserveportflag are read elsewhere; the ATW case
                            // below clears preserveportflag again once saving is confirmed.
                            closeportflag = true;   //可以关闭串口了
                            preserveportflag = true;
                        }
                        if (configbaudrate)
                        {
                            波特率comboBox1.SelectedIndex = com1_BaudRate.SelectedIndex;
                            configbaudrate = false;
                        }

                        break;
                    case "+++":
                        config_infor_display("配置成功");
                        break;
                    case "ATE1":
                        config_infor_display("配置成功");
                        break;
                    case "+++ATE1":
                        config_infor_display("配置成功");
                        break;
                    case "AT\r\n\r\nOK\r\n":
                        config_infor_display("模块链接成功");
                        break;
                    case "ATW\r\n\r\nOK\r\n":
                        // Clears preserveportflag, which the port setting success paths set to
                        // true.
                        preserveportflag = false;
                        config_infor_display("保存串口配置成功");
                        break;
                    case "ATO":
                        config_infor_display("进入通讯状态成功");
                        break;
                    default:
                        // The default branch tests keywords with Contains in a fixed order and the
                        // first hit wins; a reply with none of them logs nothing. An echoed
                        // "AT+MDCIPR=..." contains "CIPR" and lands in the baud branch, ahead of
                        // ICF.
                        if (str.ToString().Contains("CIPMUX"))
                        {
                            if (str.ToString().Contains("CIPMUX: 0"))
                            {
                                config_infor_display("配置单链路模式成功");
                            }
                            else if (str.ToString().Contains("CIPMUX: 1"))
                            {
                                config_infor_display("配置多链路模式成功");
                            }
                            else if (str.ToString().Contains("ERROR"))
                            {
                                config_infor_display("配置失败");
                            }
                        }
                        else if (str.ToString().Contains("CIPMODE"))
                        {
                            // These patterns expect a space after the comma, as in "CIPMODE: 1,
                            // 0"; the same digits without that space match no message here, but a
                            // reply that also contains ERROR reaches the failure message.
                            if (str.ToString().Contains("CIPMODE: 1, 0"))
                            {
                                config_infor_display("配置透传时允许打电话成功");
                            }
                            else if (str.ToString().Contains("CIPMODE: 1, 1"))
                            {
                                config_infor_display("配置透传时不允许打电话成功");
                            }
                            else if (str.ToString().Contains("CIPMODE: 0, 0"))
                            {
                                config_infor_display("配置非透传时允许打电话成功");
                            }
                            else if (str.ToString().Contains("CIPMODE: 0, 1"))
                            {
                                config_infor_display("配置非透传时不允许打电话成功");
                            }
                            else if (str.ToString().Contains("ERROR"))
                            {
                                config_infor_display("配置失败");
                            }
                        }
                        else if (str.ToString().Contains("CREG?"))
                        {
                            if (str.ToString().Contains("CREG: 0,0"))
                            {
                                config_infor_display("未注册,ME当前没有搜索要注册业务的新运营商");
                            }
                            else if (str.ToString().Contains("CREG: 0,1"))
                            {
                                config_infor_display("已注册,本地网");
                            }
                            else if (str.ToString().Contains("CREG: 0,2"))
                            {
                                config_infor_display("未注册,但ME正在搜索要注册业务的新运营商");
                            }
                            else if (str.ToString().Contains("CREG: 0,3"))
                            {
                                config_infor_display("注册被拒绝");
                            }
                            else if (str.ToString().Contains("CREG: 0,4"))
                            {
                                config_infor_display("未知");
                            }
                            else if (str.ToString().Contains("CREG: 0,5"))
                            {
                                config_infor_display("已注册，漫游");
                            }
                        }
                        else if (str.ToString().Contains("CGATT?"))
                        {
                            if (str.ToString().Contains("CGATT: 0"))
                            {
                                config_infor_display("模块未附着到GPRS网络");
                            }
                            else if (str.ToString().Contains("CGATT: 1"))
                            {
                                config_infor_display("模块已附着到GPRS网络");
                            }
                            else if (str.ToString().Contains("ERROR"))
                            {
                                config_infor_display("查询失败");
                            }
                        }
                        else if (str.ToString().Contains("CIFSR?"))
                        {
                            config_infor_display("查看IP成功");
                        }
                        else if (str.ToString().Contains("CIPR"))
                        {
                            if (str.ToString().Contains("ERROR"))
                            {
                                config_infor_display("配置波特率失败");
                            }
                            else
                            {
                                // On success the COM1 baud choice is copied into 波特率comboBox1 and
                                // closeportflag is set.
                                config_infor_display("配置波特率成功");
                                波特率comboBox1.SelectedIndex = com1_BaudRate.SelectedIndex;
                                closeportflag = true;
                            }

                        }
                        else if (str.ToString().Contains("ICF"))
                        {

                            if (str.ToString().Contains("OK"))
                            {
                                config_infor_display("配置数据位/停止位/校验位成功");
                                数据位comboBox1.SelectedIndex = com2_DataBits.SelectedIndex;
                                停止位comboBox1.SelectedIndex = com2_StopBits.SelectedIndex;
                                校验位comboBox1.SelectedIndex = com1_Parity.SelectedIndex;
                                closeportflag = true;   //可以关闭串口了
                                preserveportflag = true;
                            }
                            else
                            {
                                config_infor_display("配置数据位/停止位/校验位失败");
                            }


                        }
                        else if (str.ToString().Contains("CIPPACK"))
                        {
                            // "CIPPACK=1" with OK reports the registration packet and "CIPPACK=0"
                            // with OK the heartbeat packet; anything else under CIPPACK is
                            // reported as a failure.
                            if (str.ToString().Contains("CIPPACK=1") && str.ToString().Contains("OK"))
                            {
                                config_infor_display("配置注册包成功");
                            }
                            else if (str.ToString().Contains("CIPPACK=0") && str.ToString().Contains("OK"))
                            {
                                config_infor_display("配置心跳包成功");
                            }
                            else
                            {
                                config_infor_display("配置失败");
                            }
                        }
                        else if (str.ToString().Contains("CIPCFG"))
                        {
                            if (str.ToString().Contains("OK"))
                            {
                                config_infor_display("配置心跳时间/等待时间/自动连接成功");
                            }
                            else
                            {
                                config_infor_display("配置失败");
                            }
                        }
                        else if (str.ToString().Contains("CSTT"))
                        {
                            if (str.ToString().Contains("OK"))
                            {
                                config_infor_display("配置APN参数成功");
                            }
                            else
                            {
                                config_infor_display("配置失败");
                            }
                        }
                        else if (str.ToString().Contains("ESIMS"))
                        {
                            if (str.ToString().Contains("ESIMS: 0"))
                            {
                                config_infor_display("没有检测到SIM卡");
                            }
                            else if (str.ToString().Contains("ESIMS: 1"))
                            {
                                config_infor_display("检测到SIM卡");
                            }
                        }
                        else if (str.ToString().Contains("CSQ"))
                        {
                            if (str.ToString().Contains("OK"))
                            {
                                config_infor_display("查询信号强度成功");

                                // Example: "\r\n+CSQ: 20,99\r\n\r\nOK\r\n" loses its spaces,
                                // splits on ':' into a second piece "20,99\r\n\r\nOK\r\n", and
                                // splitting that on ',' gives "20", so i is 20. A reply with no
                                // colon makes MyArray[1] throw IndexOutOfRangeException, which is
                                // not caught here.
                                string[] MyArray = str.ToString().Replace(" ", "").Split(':');
                                string[] MyArray1 = MyArray[1].ToString().Split(',');
                                int i =Convert.ToInt32( MyArray1[0]);
                                // i / 31.0 * 100 scales the reading: 20 gives 64.516, which
                                // Convert.ToInt32 rounds to 65; 31 gives 100 and 99 gives 319.
                                int signalstrength = Convert.ToInt32((i / 31.0) * 100);
                            }
                            else if (str.ToString().Contains("ERROR"))
                            {
                                config_infor_display("查询信号强度失败");
                            }
                        }
                        else if (str.ToString().Contains("CLVL") || str.ToString().Contains("ESAM") || str.ToString().Contains("ESLT"))
                        {
                            if (str.ToString().Contains("OK"))
                            {
                                config_infor_display("配置成功");
                            }
                            else if (str.ToString().Contains("ERROR"))
                            {
                                config_infor_display("配置失败");
                            }
                        }
                        else if (str.ToString().Contains("CIPSCONT"))
                        {
                            // Only model 0 sends CIPSCONT; OK in the reply reports the save as
                            // done, anything else as failed.
                            if (str.ToString().Contains("OK"))
                            {
                                config_infor_display("保存配置成功");
                            }
                            else
                            {
                                config_infor_display("保存配置失败");
                            }
                        }
                        break;
                }
            }
        }
    }
}
