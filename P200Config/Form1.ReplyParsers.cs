/*
 * Turns the text replies a device sends back into form state and log lines. P221_GPRS_GPS_analysis
 * is the entry point. A reply under 100 characters that lacks MDPSET? is treated as a short
 * acknowledgement or a clock reading. Any other reply is passed to one model's query parser,
 * chosen by the value of devicemodel. Each query parser splits the reply into lines and reads
 * every setting from a fixed line position. It checks the key before the first ':' and, on a
 * match, copies the value into the matching control and writes a line through
 * config_infor_display. The acknowledgement path also reads and clears configbaudrate and sets
 * closeportflag.
 */
using Ymodemu;

using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace P200Config
{
    /// <summary>
    /// 此类用于实现设备配置程序的主页面
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// 查询配置参数解析
        /// </summary>
        /// <param name="str"></param>
        private void analysisquery(StringBuilder str)
        {
            // Nothing is parsed unless the reply contains OK somewhere in its text. A reply
            // without it leaves every control and the log unchanged.
            if (str.ToString().Contains("OK"))
            {
                // This parser cuts the reply at '\n', whereas the per-model parsers below cut at
                // '\r'. Element 0, the first line, is never read; settings start at element 1.
                string[] response_str = str.ToString().Split(new char[] { '\n' });
                if (response_str.Length > 2)
                {
                    // Splitting at ':' puts the key in element 0 and the value in element 1, and
                    // any text after a second ':' in the value is dropped. For example
                    // HEART_PACK1:abc gives key HEART_PACK1 and value abc, which is both logged
                    // and shown untrimmed.
                    string[] heart_pack_1 = response_str[1].Split(new char[] { ':' });
                    if (heart_pack_1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heart_pack_1[1].ToString());//心跳包1
                        this.心跳包textBox1.Text = heart_pack_1[1].ToString();
                    }
                    string[] heart_pack_2 = response_str[2].Split(new char[] { ':' });
                    if (heart_pack_2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heart_pack_2[1].ToString());//心跳包2
                        this.心跳包2textBox.Text = heart_pack_2[1].ToString();
                    }
                    // The interval value carries a unit letter. HEART1_WAIT:60s splits at ':' into
                    // 60s, then at 's' into 60 and an empty string, so the text box gets 60 while
                    // the log line keeps 60s.
                    string[] heart1_wait = response_str[3].Split(new char[] { ':' });
                    if (heart1_wait[0].Contains("HEART1_WAIT"))
                    {
                        string[] heart1_wait1 = heart1_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间1:" + heart1_wait[1].ToString());//心跳时间1
                        this.心跳时间textBox1.Text = heart1_wait1[0].ToString();
                    }
                    string[] heart2_wait = response_str[4].Split(new char[] { ':' });
                    if (heart2_wait[0].Contains("HEART2_WAIT"))
                    {
                        string[] heart2_wait1 = heart2_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间2:" + heart2_wait[1].ToString());//心跳时间2
                        this.心跳时间2textBox1.Text = heart2_wait1[0].ToString();
                    }
                    string[] login_pack1 = response_str[5].Split(new char[] { ':' });
                    if (login_pack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + login_pack1[1].ToString());//注册包1
                        this.登录包textBox1.Text = login_pack1[1].ToString();
                    }
                    string[] login_pack2 = response_str[6].Split(new char[] { ':' });
                    if (login_pack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + login_pack2[1].ToString());//注册包2
                        this.注册包2textBox1.Text = login_pack2[1].ToString();
                    }
                    // The TCP_IP1 value is a host and a port separated by a comma. HOST,8080 puts
                    // HOST into addr_textBox1 and 8080 into port_textBox1. Because the line was
                    // cut at ':' first, a value holding a ':' keeps only the part before it.
                    string[] tcp_ip1 = response_str[7].Split(new char[] { ':' });
                    if (tcp_ip1[0].Contains("TCP_IP1"))
                    {
                        string[] tcp_ip1_str = tcp_ip1[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip1_str[0].ToString() + "  端口号：" + tcp_ip1_str[1].ToString());//TCP1参数
                        this.addr_textBox1.Text = tcp_ip1_str[0].ToString();
                        this.port_textBox1.Text = tcp_ip1_str[1].ToString();
                    }
                    string[] tcp_ip2 = response_str[8].Split(new char[] { ':' });
                    if (tcp_ip2[0].Contains("TCP_IP2"))
                    {
                        string[] tcp_ip2_str = tcp_ip2[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip2_str[0].ToString() + "  端口号：" + tcp_ip2_str[1].ToString());//TCP2参数
                        this.addr2_textBox1.Text = tcp_ip2_str[0].ToString();
                        this.port2_textBox1.Text = tcp_ip2_str[1].ToString();
                    }
                    // COM1_PACK holds a baud rate, then a parity word, separated by a comma, for
                    // example 9600,ODD.
                    string[] com1_pack = response_str[9].Split(new char[] { ':' });
                    if (com1_pack[0].Contains("COM1_PACK"))
                    {
                        string[] com1 = com1_pack[1].Split(new char[] { ',' });
                        // ck stays empty unless the trimmed parity word is NONE, ODD or EVEN. The
                        // three checks are independent ifs, but at most one of them can match.
                        string ck = "";
                        if (com1[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com1[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com1[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        // The baud rate is selected by its text as sent, without trimming.
                        this.com1_BaudRate.SelectedItem = com1[0].ToString();//波特率
                        // The combo item is chosen by text. ODD gives 奇, so the item looked up is
                        // 奇校验, and an unknown parity word gives just 校验.
                        this.com1_Parity.SelectedItem = ck + "校验";//校验位
                        config_infor_display("波特率1：" + com1[0].ToString() + "  " + ck + "校验");
                    }
                    string[] com2_pack = response_str[10].Split(new char[] { ':' });
                    if (com2_pack[0].Contains("COM2_PACK"))
                    {
                        string[] com2 = com2_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        if (com2[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com2[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com2[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com2_BaudRate.SelectedItem = com2[0].ToString();
                        this.com2_Parity.SelectedItem = ck + "校验";
                        config_infor_display("波特率2：" + com2[0].ToString() + "  " + ck + "校验");
                    }
                    // TCP_MODE carries a mode number. Both a label for the log and the combo index
                    // are derived from it.
                    string[] tcp_mode = response_str[11].Split(new char[] { ':' });
                    if (tcp_mode[0].Contains("TCP_MODE"))
                    {
                        string tcp = "";
                        if (tcp_mode[1].ToString().Trim() == "1")
                        {
                            tcp = "COM1单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "2")
                        {
                            tcp = "COM2单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "3")
                        {
                            tcp = "双链路模式";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "4")
                        {
                            tcp = "ModbusRTU两主一从模式";
                        }
                        else
                        {
                            // Any value other than 1 to 4 is labelled with the COM1 wording. The
                            // combo index below is still taken from the number itself.
                            tcp = "COM1单链路透传";
                        }
                        // The index is the mode number minus one, so TCP_MODE:3 selects index 2.
                        // Convert.ToInt32 throws a FormatException on text that is not a number.
                        this.Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcp_mode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + tcp);

                    }
                    // The GPS mode is selected by matching its trimmed text against the combo
                    // items, and the log line keeps the untrimmed value.
                    string[] gps_mode = response_str[12].Split(new char[] { ':' });
                    if (gps_mode[0].Contains("GPS_MODE"))
                    {
                        config_infor_display("GPS模式：" + gps_mode[1].ToString());
                        this.gps_mode_comboBox1.SelectedItem = gps_mode[1].ToString().Trim();
                    }
                    // GPS_WAIT strips its unit the same way as the heartbeat intervals, so a value
                    // of 5s puts 5 in the text box.
                    string[] gps_wait = response_str[13].Split(new char[] { ':' });
                    if (gps_wait[0].Contains("GPS_WAIT"))
                    {
                        string[] gps_wait1 = gps_wait[1].Split(new char[] { 's' });
                        config_infor_display("GPS数据输出间隔:" + gps_wait[1].ToString());
                        this.Gps_wait_textBox1.Text = gps_wait1[0].ToString();
                    }
                    // GPS_TRANS maps a destination word to a fixed combo index: COM1 0, COM2 1,
                    // GPRS or GPRS_TCP1 2, GPRS_TCP2 3, GPRS_TCP1&TCP2 4, TURN OFF 5. An
                    // unrecognised word changes neither the combo nor the log.
                    string[] gps_trans = response_str[14].Split(new char[] { ':' });
                    if (gps_trans[0].Contains("GPS_TRANS"))
                    {
                        // TURN OFF is tested first and maps to the last index, 5, with its own log
                        // message.
                        if (gps_trans[1].Trim() == "TURN OFF")
                        {
                            config_infor_display("GPS定时发送数据关闭！");
                            this.gps_trans_comboBox2.SelectedIndex = 5;
                        }
                        else if (gps_trans[1].Trim() == "COM1")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 0;
                        }
                        else if (gps_trans[1].Trim() == "COM2")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 1;
                        }
                        else if (gps_trans[1].Trim() == "GPRS" || gps_trans[1].Trim() == "GPRS_TCP1")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            // GPRS and GPRS_TCP1 are treated as the same destination and share
                            // index 2.
                            this.gps_trans_comboBox2.SelectedIndex = 2;
                        }
                        else if (gps_trans[1].Trim() == "GPRS_TCP2")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 3;
                        }
                        else if (gps_trans[1].Trim() == "GPRS_TCP1&TCP2")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 4;
                        }
                    }
                    string[] gps_flag = response_str[15].Split(new char[] { ':' });
                    if (gps_flag[0].Contains("GPS_FLAG"))
                    {
                        config_infor_display("GPS查询发送的指令为：" + gps_flag[1].ToString() + "\r\n");
                        this.gps_flag_textBox2.Text = gps_flag[1].ToString().Trim();
                    }
                    // Scrolls the log box to its caret once all fields have been written.
                    this.配置信息textBox1.ScrollToCaret();
                }
            }

        }

        /// <summary>
        /// Handles every reply collected from the device. It chooses between the acknowledgement
        /// path and the full query parse by content and length. A reply of 100 characters or more,
        /// or any reply containing MDPSET?, goes to the query parsers.
        /// </summary>
        private void P221_GPRS_GPS_analysis(StringBuilder str)//解析设备返回值
        {
            // Example: OK\r\n is 4 characters with no MDPSET?, so it takes this branch. A
            // 300-character settings dump takes the else branch even if it lacks MDPSET?.
            if (!str.ToString().Contains("MDPSET?") && str.Length < 100)
            {
                // A clock reply is recognised only when it is shorter than 50 characters and holds
                // both OK and RTC_TIM.
                if (str.Length < 50 && str.ToString().Contains("OK") && str.ToString().Contains("RTC_TIM"))
                {
                    // Cutting at 'O' keeps everything before the OK. RTC_TIM contains no 'O', so
                    // the key survives intact in element 0.
                    string[] TIMEINFOR = str.ToString().Split(new char[] { 'O' });
                    // Turning M: into a comma separates the key and the value with a comma.
                    // RTC_TIM:12:30\r\n becomes RTC_TI,12:30\r\n, so element 1 is 12:30\r\n and
                    // trimming leaves 12:30. Only the first comma-separated field after the key
                    // reaches timebox.
                    TIMEINFOR[0] = TIMEINFOR[0].Replace("M:", ",");
                    string[] time = TIMEINFOR[0].Split(new char[] { ',' });
                    timebox.Text = time[1].ToString().Trim();
                }
                // The switch compares the whole reply exactly. A clock reply, or any other text,
                // matches no case, so only the steps above take effect.
                switch (str.ToString())
                {
                    // OK\r\n and OK\r are separate cases. Only the bare carriage-return form also
                    // finishes a pending baud-rate change.
                    case "OK\r\n":
                        config_infor_display("配置成功");
                        break;
                    //配置成功的信息，更改波特率
                    case "OK\r":
                        config_infor_display("配置成功");
                        // configbaudrate is consumed here. The port's baud and parity selectors
                        // take the same indexes as the COM1 selectors, the flag is cleared so a
                        // later OK\r does not repeat this, and closeportflag becomes true. Indexes
                        // are copied rather than item text, so the result matches only where both
                        // lists hold the same entries in the same order.
                        if (configbaudrate)
                        {
                            this.波特率comboBox1.SelectedIndex = com1_BaudRate.SelectedIndex;
                            this.校验位comboBox1.SelectedIndex = com1_Parity.SelectedIndex;
                            configbaudrate = false;
                            closeportflag = true;
                        }
                        break;
                    // Both ERROR forms only log the failure. configbaudrate is left as it is, so a
                    // later OK\r can still apply the baud change.
                    case "ERROR\r":
                        config_infor_display("配置失败");
                        break;
                    case "ERROR\r\n":
                        config_infor_display("配置失败");
                        break;
                }
            }
            else
            {
                // Any exception a model parser throws is caught below and its full text is logged,
                // so a malformed reply never escapes this method. Examples are a line position the
                // reply does not have, or a mode number that is not numeric.
                try//查询请求返回并解析处理
                {
                    // The success message and a blank line are written before parsing starts, so
                    // they appear even when parsing then fails.
                    config_infor_display("获取当前配置成功");
                    config_infor_display("\r\n");
                    // devicemodel selects the parser for the reply format: 1 p221, 2 p211, 3 p231,
                    // 4 p401, 5 P241, 6 P231Lora, 7 P251. Any other value parses nothing, although
                    // the success lines above were already logged.
                    if (devicemodel == 1)//根据不同设备解析不同命令格式
                    {
                        p221_analysisquery(str);
                    }
                    else if (devicemodel == 2)
                    {
                        p211_analysisquery(str);
                    }
                    else if (devicemodel == 3)
                    {
                        p231_analysisquery(str);
                    }
                    else if (devicemodel == 4)
                    {
                        p401_analysisquery(str);
                    }
                    else if (devicemodel == 5)
                    {
                        P241_analysisquery(str);
                    }
                    else if (devicemodel == 6)
                    {
                        P231Lora_analysisquery(str);
                    }
                    else if (devicemodel == 7)
                    {
                        P251_analysisquery(str);
                    }
                }
                catch (Exception ex)
                {
                    // ex.ToString() puts the exception type, message and stack trace into the log.
                    config_infor_display(ex.ToString());
                }
            }
        }


        //解析query命令配置并显示
        private void P251_analysisquery(StringBuilder str)
        {
            if (str.ToString().Contains("OK"))
            {
                // Lines are cut at '\r'. If lines end in CR LF, each later piece begins with '\n',
                // which the Contains key tests still accept.
                string[] response_str = str.ToString().Split(new char[] { '\r' });
                if (response_str.Length > 2)
                {
                    string[] heart_pack_1 = response_str[1].Split(new char[] { ':' });
                    if (heart_pack_1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heart_pack_1[1].ToString());//心跳包1
                        this.心跳包textBox1.Text = heart_pack_1[1].ToString();
                    }
                    string[] heart_pack_2 = response_str[2].Split(new char[] { ':' });
                    if (heart_pack_2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heart_pack_2[1].ToString());//心跳包2
                        this.心跳包2textBox.Text = heart_pack_2[1].ToString();
                    }
                    string[] heart1_wait = response_str[3].Split(new char[] { ':' });
                    if (heart1_wait[0].Contains("HEART1_WAIT"))
                    {
                        // HEART1_WAIT:30s yields 30 in the text box after the split at 's', while
                        // the log keeps 30s.
                        string[] heart1_wait1 = heart1_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间1:" + heart1_wait[1].ToString());//心跳时间1
                        this.心跳时间textBox1.Text = heart1_wait1[0].ToString();
                    }
                    string[] heart2_wait = response_str[4].Split(new char[] { ':' });
                    if (heart2_wait[0].Contains("HEART2_WAIT"))
                    {
                        string[] heart2_wait1 = heart2_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间2:" + heart2_wait[1].ToString());//心跳时间2
                        this.心跳时间2textBox1.Text = heart2_wait1[0].ToString();
                    }
                    string[] login_pack1 = response_str[5].Split(new char[] { ':' });
                    if (login_pack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + login_pack1[1].ToString());//注册包1
                        this.登录包textBox1.Text = login_pack1[1].ToString();
                    }
                    string[] login_pack2 = response_str[6].Split(new char[] { ':' });
                    if (login_pack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + login_pack2[1].ToString());//注册包2
                        this.注册包2textBox1.Text = login_pack2[1].ToString();
                    }
                    string[] tcp_ip1 = response_str[7].Split(new char[] { ':' });
                    if (tcp_ip1[0].Contains("TCP_IP1")) //TCP1参数
                    {
                        // Host and port come from the comma-separated value, host first, and are
                        // copied without trimming.
                        string[] tcp_ip1_str = tcp_ip1[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip1_str[0].ToString() + "端口号:" + tcp_ip1_str[1].ToString());
                        this.addr_textBox1.Text = tcp_ip1_str[0].ToString();
                        this.port_textBox1.Text = tcp_ip1_str[1].ToString();
                    }
                    string[] tcp_ip2 = response_str[8].Split(new char[] { ':' });
                    if (tcp_ip2[0].Contains("TCP_IP2"))//TCP2参数
                    {
                        string[] tcp_ip2_str = tcp_ip2[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip2_str[0].ToString() + "端口号：" + tcp_ip2_str[1].ToString());
                        this.addr2_textBox1.Text = tcp_ip2_str[0].ToString();
                        this.port2_textBox1.Text = tcp_ip2_str[1].ToString();
                    }
                    string[] com1_pack = response_str[9].Split(new char[] { ':' });
                    if (com1_pack[0].Contains("COM1_PACK"))
                    {
                        // The parity word maps to 无, 奇 or 偶 and selects the item with 校验 appended,
                        // as in the other parsers.
                        string[] com1 = com1_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        if (com1[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com1[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com1[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com1_BaudRate.SelectedItem = com1[0].ToString();//波特率
                        this.com1_Parity.SelectedItem = ck + "校验";//校验位
                        config_infor_display("波特率1：" + com1[0].ToString() + "  " + ck + "校验");
                    }
                    string[] com2_pack = response_str[10].Split(new char[] { ':' });
                    if (com2_pack[0].Contains("COM2_PACK"))
                    {
                        // COM2 uses the same baud and parity handling as COM1.
                        string[] com2 = com2_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        if (com2[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com2[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com2[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com2_BaudRate.SelectedItem = com2[0].ToString();
                        this.com2_Parity.SelectedItem = ck + "校验";
                        config_infor_display("波特率2：" + com2[0].ToString() + "  " + ck + "校验");
                    }
                    string[] tcp_mode = response_str[11].Split(new char[] { ':' });
                    if (tcp_mode[0].Contains("TCP_MODE"))
                    {
                        // Only modes 1 to 3 have labels in this parser. Any other number leaves
                        // tcp empty, so the log shows the bare prefix, while the index is still
                        // the number minus one.
                        string tcp = "";
                        if (tcp_mode[1].ToString().Trim() == "1")
                        {
                            tcp = "COM1单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "2")
                        {
                            tcp = "COM2单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "3")
                        {
                            tcp = "双链路模式";
                        }
                        this.Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcp_mode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + tcp);

                    }
                    // IPCFG carries comma-separated address fields, and the first field decides
                    // between automatic and manual addressing.
                    string[] ipcfg = response_str[12].Split(new char[] { ':' });
                    //WIFI参数
                    if (ipcfg[0].Contains("IPCFG"))
                    {
                        string[] ipcfg_ = ipcfg[1].Split(new char[] { ',' });
                        if (ipcfg_[0].Contains("0.0.0.0"))//自动获取地址
                        {
                            this.mode_comboBox.SelectedIndex = 0;
                            this.manul_groupBox.Visible = false;
                        }
                        else//手动填写地址
                        {
                            // In manual mode the auto button is hidden and index 1 is selected.
                            // Each branch changes the visibility of only one control.
                            this.auto_button.Visible = false;
                            this.mode_comboBox.SelectedIndex = 1;
                            // Three fields are read here. A,B,C fills address controls 1, 2 and 3
                            // with A, B and C, each trimmed.
                            this.ipAddressControl1.Text = ipcfg_[0].ToString().Trim();
                            this.ipAddressControl2.Text = ipcfg_[1].ToString().Trim();
                            this.ipAddressControl3.Text = ipcfg_[2].ToString().Trim();
                        }
                    }
                    // Scrolls the log box to its caret after the network fields.
                    this.配置信息textBox1.ScrollToCaret();
                }
            }
        }

        private void P231Lora_analysisquery(StringBuilder str)
        {
            if (str.ToString().Contains("OK"))
            {
                // Lines are cut at '\r', and each line's key and value are split at ':' as in the
                // other parsers.
                string[] response_str = str.ToString().Split(new char[] { '\r' });
                if (response_str.Length > 2)
                {
                    string[] work_mode = response_str[1].Split(new char[] { ':' });
                    if (work_mode[0].Contains("WORK_MODE"))
                    {
                        // The mode number minus one becomes the combo index, so WORK_MODE:2
                        // selects index 1. int.Parse throws on text that is not a number.
                        this.work_comboBox.SelectedIndex = int.Parse(work_mode[1].ToString().Trim()) -1;
                        // The log reads the label back from the combo item just selected, so it
                        // shows the item text rather than the raw number.
                        config_infor_display("工作模式:" + this.work_comboBox.SelectedItem.ToString());//工作模式
                    }
                    string[] tx_address = response_str[2].Split(new char[] { ':' });
                    if (tx_address[0].Contains("TX_ADDR"))
                    {
                        config_infor_display("发送数据地址:" + tx_address[1].ToString());//发送数据地址
                        // Addresses are shown trimmed, while the log line keeps the raw value.
                        this.tx_addr.Text = tx_address[1].ToString().Trim();
                    }
                    string[] rx_address = response_str[3].Split(new char[] { ':' });
                    if (rx_address[0].Contains("RX_ADDR"))
                    {
                        config_infor_display("接收数据地址:" + rx_address[1].ToString());//接收数据地址
                        this.rx_addr.Text = rx_address[1].ToString().Trim();
                    }
                    string[] sf_flag = response_str[4].Split(new char[] { ':' });
                    if (sf_flag[0].Contains("SF_FLAG"))
                    {
                        // The spreading factor and bandwidth are copied as trimmed text with no
                        // unit stripping.
                        config_infor_display("扩频因子:" + sf_flag[1].ToString());//扩频因子
                        this.extend_effect.Text = sf_flag[1].ToString().Trim() ;
                    }
                    string[] bw_flag = response_str[5].Split(new char[] { ':' });
                    if (bw_flag[0].Contains("BW_FLAG"))
                    {
                        config_infor_display("带宽:" + bw_flag[1].ToString());//带宽
                        this.bandwith.Text = bw_flag[1].ToString().Trim();
                    }
                    string[] send_power = response_str[6].Split(new char[] { ':' });//发射功率
                    if (send_power[0].Contains("SEND_POWER"))
                    {
                        // The power value is cut at the first 'd'. 20dBm splits into 20 and Bm,
                        // and only 20 is logged and shown.
                        string[] power_value = send_power[1].Split(new char[] { 'd' });
                        config_infor_display("发射功率:" + power_value[0].ToString());
                        this.power.Text = power_value[0].ToString().Trim();
                    }
                    string[] wakeup_time = response_str[7].Split(new char[] { ':' });
                    if (wakeup_time[0].Contains("WAKEUP_TIME")) //模块唤醒间隔
                    {
                        // The wake-up value is cut at the first 'm', so 500ms gives 500, which is
                        // logged and shown trimmed.
                        string[] wakeup_value = wakeup_time[1].Split(new char[] { 'm' });
                        config_infor_display("模块唤醒间隔：" + wakeup_value[0].ToString());
                        this.wakeup.Text = wakeup_value[0].ToString().Trim();
                    }
                }
            }

        }
        //解析query命令配置并显示
        private void P241_analysisquery(StringBuilder str)
        {
            if (str.ToString().Contains("OK"))
            {
                string[] response_str = str.ToString().Split(new char[] { '\r' });
                if (response_str.Length > 2)
                {
                    string[] heart_pack_1 = response_str[1].Split(new char[] { ':' });
                    if (heart_pack_1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heart_pack_1[1].ToString());//心跳包1
                        this.心跳包textBox1.Text = heart_pack_1[1].ToString();
                    }
                    string[] heart_pack_2 = response_str[2].Split(new char[] { ':' });
                    if (heart_pack_2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heart_pack_2[1].ToString());//心跳包2
                        this.心跳包2textBox.Text = heart_pack_2[1].ToString();
                    }
                    string[] heart1_wait = response_str[3].Split(new char[] { ':' });
                    if (heart1_wait[0].Contains("HEART1_WAIT"))
                    {
                        // Interval values drop everything from the first 's', so 60s becomes 60 in
                        // the box.
                        string[] heart1_wait1 = heart1_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间1:" + heart1_wait[1].ToString());//心跳时间1
                        this.心跳时间textBox1.Text = heart1_wait1[0].ToString();
                    }
                    string[] heart2_wait = response_str[4].Split(new char[] { ':' });
                    if (heart2_wait[0].Contains("HEART2_WAIT"))
                    {
                        string[] heart2_wait1 = heart2_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间2:" + heart2_wait[1].ToString());//心跳时间2
                        this.心跳时间2textBox1.Text = heart2_wait1[0].ToString();
                    }
                    string[] login_pack1 = response_str[5].Split(new char[] { ':' });
                    if (login_pack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + login_pack1[1].ToString());//注册包1
                        this.登录包textBox1.Text = login_pack1[1].ToString();
                    }
                    string[] login_pack2 = response_str[6].Split(new char[] { ':' });
                    if (login_pack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + login_pack2[1].ToString());//注册包2
                        this.注册包2textBox1.Text = login_pack2[1].ToString();
                    }
                    string[] tcp_ip1 = response_str[7].Split(new char[] { ':' });
                    if (tcp_ip1[0].Contains("TCP_IP1")) //TCP1参数
                    {
                        string[] tcp_ip1_str = tcp_ip1[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip1_str[0].ToString() + "  端口号：" + tcp_ip1_str[1].ToString());
                        // The port is written before the address here. The order does not change
                        // the result, since both come from the same split.
                        this.port_textBox1.Text = tcp_ip1_str[1].ToString();
                        this.addr_textBox1.Text = tcp_ip1_str[0].ToString();
                    }
                    string[] tcp_ip2 = response_str[8].Split(new char[] { ':' });
                    if (tcp_ip2[0].Contains("TCP_IP2"))//TCP2参数
                    {
                        string[] tcp_ip2_str = tcp_ip2[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip2_str[0].ToString() + "  端口号：" + tcp_ip2_str[1].ToString());
                        this.port2_textBox1.Text = tcp_ip2_str[1].ToString();
                        this.addr2_textBox1.Text = tcp_ip2_str[0].ToString();
                    }
                    string[] com1_pack = response_str[9].Split(new char[] { ':' });
                    if (com1_pack[0].Contains("COM1_PACK"))
                    {
                        string[] com1 = com1_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        // The parity word selects 无, 奇 or 偶 plus 校验, and an unrecognised word
                        // leaves only 校验.
                        if (com1[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com1[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com1[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com1_BaudRate.SelectedItem = com1[0].ToString();//波特率
                        this.com1_Parity.SelectedItem = ck + "校验";//校验位
                        config_infor_display("波特率1：" + com1[0].ToString() + "  " + ck + "校验");
                    }
                    string[] com2_pack = response_str[10].Split(new char[] { ':' });
                    if (com2_pack[0].Contains("COM2_PACK"))
                    {
                        string[] com2 = com2_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        if (com2[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com2[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com2[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com2_BaudRate.SelectedItem = com2[0].ToString();
                        this.com2_Parity.SelectedItem = ck + "校验";
                        config_infor_display("波特率2：" + com2[0].ToString() + "  " + ck + "校验");
                    }
                    string[] tcp_mode = response_str[11].Split(new char[] { ':' });
                    if (tcp_mode[0].Contains("TCP_MODE"))
                    {
                        // Modes 1 to 3 are labelled, and any other number logs an empty label
                        // while still setting the index from the number minus one.
                        string tcp = "";
                        if (tcp_mode[1].ToString().Trim() == "1")
                        {
                            tcp = "COM1单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "2")
                        {
                            tcp = "COM2单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "3")
                        {
                            tcp = "双链路模式";
                        }
                        this.Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcp_mode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + tcp);

                    }
                    // STA_ROUTE fills textBox1 trimmed, and the log keeps the untrimmed value.
                    string[] sta_rute = response_str[12].Split(new char[] { ':' });
                    if (sta_rute[0].Contains("STA_ROUTE"))//wifi参数
                    {
                        this.textBox1.Text = sta_rute[1].ToString().Trim();
                        config_infor_display("无线路由名称：" + sta_rute[1].ToString());
                    }
                    // The password is shown in textBox2 and is also written as plain text to the
                    // log.
                    string[] sta_password = response_str[13].Split(new char[] { ':' });
                    if (sta_password[0].Contains("STA_PASSWORD"))
                    {
                        this.textBox2.Text = sta_password[1].ToString().Trim();
                        config_infor_display("无线路由密码：" + sta_password[1].ToString());
                    }
                    // Scrolls the log box to its caret after the wireless fields.
                    this.配置信息textBox1.ScrollToCaret();
                }
            }
        }
        private void p221_analysisquery(StringBuilder str)
        {
            if (str.ToString().Contains("OK"))
            {
                string[] response_str = str.ToString().Split(new char[] { '\r' });
                if (response_str.Length > 2)
                {
                    string[] heart_pack_1 = response_str[1].Split(new char[] { ':' });
                    if (heart_pack_1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heart_pack_1[1].ToString());//心跳包1
                        this.心跳包textBox1.Text = heart_pack_1[1].ToString();
                    }
                    string[] heart_pack_2 = response_str[2].Split(new char[] { ':' });
                    if (heart_pack_2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heart_pack_2[1].ToString());//心跳包2
                        this.心跳包2textBox.Text = heart_pack_2[1].ToString();
                    }
                    // HEART1_WAIT:60s shows 60 in the box and 60s in the log.
                    string[] heart1_wait = response_str[3].Split(new char[] { ':' });
                    if (heart1_wait[0].Contains("HEART1_WAIT"))
                    {
                        string[] heart1_wait1 = heart1_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间1:" + heart1_wait[1].ToString());//心跳时间1
                        this.心跳时间textBox1.Text = heart1_wait1[0].ToString();
                    }
                    string[] heart2_wait = response_str[4].Split(new char[] { ':' });
                    if (heart2_wait[0].Contains("HEART2_WAIT"))
                    {
                        string[] heart2_wait1 = heart2_wait[1].Split(new char[] { 's' });
                        config_infor_display("心跳时间2:" + heart2_wait[1].ToString());//心跳时间2
                        this.心跳时间2textBox1.Text = heart2_wait1[0].ToString();
                    }
                    string[] login_pack1 = response_str[5].Split(new char[] { ':' });
                    if (login_pack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + login_pack1[1].ToString());//注册包1
                        this.登录包textBox1.Text = login_pack1[1].ToString();
                    }
                    string[] login_pack2 = response_str[6].Split(new char[] { ':' });
                    if (login_pack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + login_pack2[1].ToString());//注册包2
                        this.注册包2textBox1.Text = login_pack2[1].ToString();
                    }
                    string[] tcp_ip1 = response_str[7].Split(new char[] { ':' });
                    if (tcp_ip1[0].Contains("TCP_IP1")) //TCP1参数
                    {
                        // The TCP_IP1 value HOST,8080 sends HOST to the address box and 8080 to
                        // the port box.
                        string[] tcp_ip1_str = tcp_ip1[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip1_str[0].ToString() + " 端口号：" + tcp_ip1_str[1].ToString());
                        this.port_textBox1.Text = tcp_ip1_str[1].ToString();
                        this.addr_textBox1.Text = tcp_ip1_str[0].ToString();
                    }
                    string[] tcp_ip2 = response_str[8].Split(new char[] { ':' });
                    if (tcp_ip2[0].Contains("TCP_IP2"))//TCP2参数
                    {
                        string[] tcp_ip2_str = tcp_ip2[1].Split(new char[] { ',' });
                        config_infor_display("类型：TCP  IP地址：" + tcp_ip2_str[0].ToString() + "  端口号：" + tcp_ip2_str[1].ToString());
                        this.port2_textBox1.Text = tcp_ip2_str[1].ToString();
                        this.addr2_textBox1.Text = tcp_ip2_str[0].ToString();
                    }
                    string[] com1_pack = response_str[9].Split(new char[] { ':' });
                    if (com1_pack[0].Contains("COM1_PACK"))
                    {
                        // The baud rate is selected by text, and the parity word becomes 无, 奇 or 偶
                        // followed by 校验.
                        string[] com1 = com1_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        if (com1[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com1[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com1[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com1_BaudRate.SelectedItem = com1[0].ToString();//波特率
                        this.com1_Parity.SelectedItem = ck + "校验";//校验位
                        config_infor_display("波特率1：" + com1[0].ToString() + "  " + ck + "校验");
                    }
                    string[] com2_pack = response_str[10].Split(new char[] { ':' });
                    if (com2_pack[0].Contains("COM2_PACK"))
                    {
                        string[] com2 = com2_pack[1].Split(new char[] { ',' });
                        string ck = "";
                        if (com2[1].Trim() == "NONE")
                        {
                            ck = "无";
                        }
                        if (com2[1].Trim() == "ODD")
                        {
                            ck = "奇";
                        }
                        if (com2[1].Trim() == "EVEN")
                        {
                            ck = "偶";
                        }
                        this.com2_BaudRate.SelectedItem = com2[0].ToString();
                        this.com2_Parity.SelectedItem = ck + "校验";
                        config_infor_display("波特率2：" + com2[0].ToString() + "  " + ck + "校验");
                    }
                    string[] tcp_mode = response_str[11].Split(new char[] { ':' });
                    if (tcp_mode[0].Contains("TCP_MODE"))
                    {
                        // Modes 1 to 4 have labels, and other values fall back to the COM1 label.
                        string tcp = "";
                        if (tcp_mode[1].ToString().Trim() == "1")
                        {
                            tcp = "COM1单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "2")
                        {
                            tcp = "COM2单链路透传";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "3")
                        {
                            tcp = "双链路模式";
                        }
                        else if (tcp_mode[1].ToString().Trim() == "4")
                        {
                            tcp = "ModbusRTU两主一从模式";
                        }
                        else
                        {
                            tcp = "COM1单链路透传";
                        }
                        // The combo index is the mode number minus one, for example TCP_MODE:4
                        // gives index 3.
                        this.Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcp_mode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + tcp);

                    }
                    string[] gps_mode = response_str[12].Split(new char[] { ':' });
                    if (gps_mode[0].Contains("GPS_MODE"))
                    {
                        config_infor_display("GPS模式：" + gps_mode[1].ToString());
                        this.gps_mode_comboBox1.SelectedItem = gps_mode[1].ToString().Trim();
                    }
                    string[] gps_wait = response_str[13].Split(new char[] { ':' });
                    if (gps_wait[0].Contains("GPS_WAIT"))
                    {
                        // The GPS interval loses its unit at the first 's', so 10s shows as 10.
                        string[] gps_wait1 = gps_wait[1].Split(new char[] { 's' });
                        config_infor_display("GPS数据输出间隔:" + gps_wait[1].ToString());
                        this.Gps_wait_textBox1.Text = gps_wait1[0].ToString();
                    }
                    string[] gps_trans = response_str[14].Split(new char[] { ':' });
                    if (gps_trans[0].Contains("GPS_TRANS"))
                    {
                        // Destination words map to indexes 0 to 5 as in analysisquery, and an
                        // unknown word leaves the combo and the log untouched.
                        if (gps_trans[1].Trim() == "TURN OFF")
                        {
                            config_infor_display("GPS定时发送数据关闭！");
                            this.gps_trans_comboBox2.SelectedIndex = 5;
                        }
                        else if (gps_trans[1].Trim() == "COM1")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 0;
                        }
                        else if (gps_trans[1].Trim() == "COM2")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 1;
                        }
                        else if (gps_trans[1].Trim() == "GPRS" || gps_trans[1].Trim() == "GPRS_TCP1")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            // GPRS and GPRS_TCP1 share index 2.
                            this.gps_trans_comboBox2.SelectedIndex = 2;
                        }
                        else if (gps_trans[1].Trim() == "GPRS_TCP2")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 3;
                        }
                        else if (gps_trans[1].Trim() == "GPRS_TCP1&TCP2")
                        {
                            config_infor_display(gps_trans[1].Trim() + "  定时发送数据！");
                            this.gps_trans_comboBox2.SelectedIndex = 4;
                        }
                    }
                    string[] gps_flag = response_str[15].Split(new char[] { ':' });
                    if (gps_flag[0].Contains("GPS_FLAG"))
                    {
                        config_infor_display("GPS查询发送的指令为：" + gps_flag[1].ToString() + "\r\n");
                        this.gps_flag_textBox2.Text = gps_flag[1].ToString().Trim();
                    }
                    string[] apn = response_str[16].Split(new char[] { ':' });
                    if (apn[0].Contains("GPRS_APN"))
                    {
                        config_infor_display("APN参数为：" + apn[1].ToString() + "\r\n");
                        this.apn_textBox.Text = apn[1].ToString().Trim();
                    }
                    // Scrolls the log box to its caret after the APN line.
                    this.配置信息textBox1.ScrollToCaret();
                }
            }

        }

    }
}
