/*
 * Turns a device's text reply to a configuration query into log lines and form control values,
 * using three parsers that follow one pattern. Each parser first checks the whole reply for "OK".
 * If it is found, the reply is split into lines and each setting is read from a fixed line index,
 * but only after the key on that line has been checked. p211 and p231 fall back to a '+'-separated
 * AT-style layout when "OK" is absent, while p401 does nothing in that case. Values go to
 * config_infor_display for logging and straight into text boxes, combo boxes and a check box. The
 * controls are the only shared target, so whichever reply or field is parsed last sets what they
 * show.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace P200Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parses a query reply in one of two layouts. If the reply contains "OK", it is read as
        /// fixed-position "KEY:value" lines split on '\r'. Otherwise it is read as an AT-style
        /// response, where each setting sits at a fixed index. A reply with fewer lines than the
        /// layout expects is not read.
        /// </summary>
        private void p211_analysisquery(StringBuilder str)
        {
            // The "OK" test looks at the whole reply text, so "OK" appearing anywhere, even inside
            // a value, selects the keyed layout.
            if (str.ToString().Contains("OK"))
            {
                // Splitting on '\r' alone leaves the '\n' of each CRLF at the start of the next
                // line. lines[0] holds whatever came before the first break and is never read.
                string[] lines = str.ToString().Split('\r');
                // Lines 1 to 13 are indexed, so a complete reply needs at least 14 lines.
                if (lines.Length > 13)
                {
                    // Each setting line is split on ':' and only parts 0 and 1 are used. A value
                    // holding a further ':' is cut at it, and a line whose key matches but has no
                    // ':' throws IndexOutOfRangeException when part 1 is read.
                    string[] heartPack1 = lines[1].Split(':');
                    // Contains still finds the key behind the leading '\n'. The key is tested
                    // before the value is used, so a line with a different key at this index is
                    // skipped and its control keeps its old value.
                    if (heartPack1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heartPack1[1].ToString());
                        心跳包textBox1.Text = heartPack1[1].ToString();
                    }
                    string[] heartPack2 = lines[2].Split(':');
                    if (heartPack2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heartPack2[1].ToString());
                        心跳包2textBox.Text = heartPack2[1].ToString();
                    }
                    string[] heartWait1 = lines[3].Split(':');
                    if (heartWait1[0].Contains("HEART1_WAIT"))
                    {
                        // The wait value carries a unit suffix. For "30s", splitting on 's' gives
                        // "30" for the text box, while the log line shows the full "30s".
                        string[] seconds1 = heartWait1[1].Split('s');
                        config_infor_display("心跳时间1:" + heartWait1[1].ToString());
                        心跳时间textBox1.Text = seconds1[0].ToString();
                    }
                    string[] heartWait2 = lines[4].Split(':');
                    if (heartWait2[0].Contains("HEART2_WAIT"))
                    {
                        string[] seconds2 = heartWait2[1].Split('s');
                        config_infor_display("心跳时间2:" + heartWait2[1].ToString());
                        心跳时间2textBox1.Text = seconds2[0].ToString();
                    }
                    // LOGIN_PACK1 fills 登录包textBox1, the same box the AT-style branch fills from
                    // the MDPACK: 2 payload.
                    string[] loginPack1 = lines[5].Split(':');
                    if (loginPack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + loginPack1[1].ToString());
                        登录包textBox1.Text = loginPack1[1].ToString();
                    }
                    string[] loginPack2 = lines[6].Split(':');
                    if (loginPack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + loginPack2[1].ToString());
                        注册包2textBox1.Text = loginPack2[1].ToString();
                    }
                    string[] tcpIp1 = lines[7].Split(':');
                    if (tcpIp1[0].Contains("TCP_IP1"))
                    {
                        // The value is "address,port". For "host,5000", part 0 goes to
                        // addr_textBox1 and part 1 to port_textBox1. Text after a second comma is
                        // ignored, and a value with no comma throws when part 1 is read.
                        string[] address1 = tcpIp1[1].Split(',');
                        config_infor_display("类型：TCP  IP地址：" + address1[0].ToString() + "  端口号：" + address1[1].ToString());
                        port_textBox1.Text = address1[1].ToString();
                        addr_textBox1.Text = address1[0].ToString();
                    }
                    string[] tcpIp2 = lines[8].Split(':');
                    if (tcpIp2[0].Contains("TCP_IP2"))
                    {
                        string[] address2 = tcpIp2[1].Split(',');
                        config_infor_display("类型：TCP  IP地址：" + address2[0].ToString() + "  端口号：" + address2[1].ToString());
                        port2_textBox1.Text = address2[1].ToString();
                        addr2_textBox1.Text = address2[0].ToString();
                    }
                    string[] com1Pack = lines[9].Split(':');
                    if (com1Pack[0].Contains("COM1_PACK"))
                    {
                        // COM fields are "baud,parity". Part 0 is used as it stands, while part 1
                        // is trimmed before each comparison, so " ODD" still matches.
                        string[] com1Fields = com1Pack[1].Split(',');
                        string parity1 = "";
                        // The three parity tests are separate ifs, and at most one can match. A
                        // value other than NONE, ODD or EVEN leaves the label empty, so the combo
                        // box is handed only the suffix text.
                        if (com1Fields[1].Trim() == "NONE")
                        {
                            parity1 = "无";
                        }
                        if (com1Fields[1].Trim() == "ODD")
                        {
                            parity1 = "奇";
                        }
                        if (com1Fields[1].Trim() == "EVEN")
                        {
                            parity1 = "偶";
                        }
                        // SelectedItem is set by value, so the baud text must equal a combo box
                        // item exactly, spaces included, for that item to be selected.
                        com1_BaudRate.SelectedItem = com1Fields[0].ToString();
                        com1_Parity.SelectedItem = parity1 + "校验";
                        config_infor_display("波特率1：" + com1Fields[0].ToString() + "  " + parity1 + "校验");
                    }
                    // COM2 repeats the COM1 steps with its own baud and parity controls and its
                    // own log label.
                    string[] com2Pack = lines[10].Split(':');
                    if (com2Pack[0].Contains("COM2_PACK"))
                    {
                        string[] com2Fields = com2Pack[1].Split(',');
                        string parity2 = "";
                        if (com2Fields[1].Trim() == "NONE")
                        {
                            parity2 = "无";
                        }
                        if (com2Fields[1].Trim() == "ODD")
                        {
                            parity2 = "奇";
                        }
                        if (com2Fields[1].Trim() == "EVEN")
                        {
                            parity2 = "偶";
                        }
                        com2_BaudRate.SelectedItem = com2Fields[0].ToString();
                        com2_Parity.SelectedItem = parity2 + "校验";
                        config_infor_display("波特率2：" + com2Fields[0].ToString() + "  " + parity2 + "校验");
                    }
                    string[] tcpMode = lines[11].Split(':');
                    if (tcpMode[0].Contains("TCP_MODE"))
                    {
                        string modeName = "";
                        // Trim removes any spaces around the mode digit before each exact
                        // comparison.
                        if (tcpMode[1].ToString().Trim() == "1")
                        {
                            modeName = "COM1单链路透传";
                        }
                        else if (tcpMode[1].ToString().Trim() == "2")
                        {
                            modeName = "COM2单链路透传";
                        }
                        else if (tcpMode[1].ToString().Trim() == "3")
                        {
                            modeName = "双链路模式";
                        }
                        else if (tcpMode[1].ToString().Trim() == "4")
                        {
                            modeName = "ModbusRTU两主一从模式";
                        }
                        else
                        {
                            // Any mode text other than "1" to "4" is logged under the mode 1 name.
                            modeName = "COM1单链路透传";
                        }
                        // The combo index is computed from the number itself, not from the branch
                        // above, so "3" gives index 2. Non-numeric text makes Convert.ToInt32
                        // throw FormatException before the mode is logged. A number outside the
                        // item range throws from SelectedIndex.
                        Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcpMode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + modeName);
                    }
                    string[] gpsFlag = lines[12].Split(':');
                    if (gpsFlag[0].Contains("GPS_FLAG"))
                    {
                        // The GPS value is logged untrimmed with an extra CRLF but trimmed before
                        // it goes into gps_flag_textBox2.
                        config_infor_display("GPS查询发送的指令为：" + gpsFlag[1].ToString() + "\r\n");
                        gps_flag_textBox2.Text = gpsFlag[1].ToString().Trim();
                    }
                    // The APN line is the last one read in this layout, so any lines after index
                    // 13 are ignored.
                    string[] apn = lines[13].Split(':');
                    if (apn[0].Contains("GPRS_APN"))
                    {
                        config_infor_display("APN参数为：" + apn[1].ToString() + "\r\n");
                        apn_textBox.Text = apn[1].ToString().Trim();
                    }
                    // The scroll runs once, after all matched keyed fields have been logged. The
                    // AT-style path below never calls it.
                    配置信息textBox1.ScrollToCaret();
                }
            }
            else
            {
                // CRLF pairs are removed before the '+' split, as for the other models, so no
                // field carries a line ending.
                str = str.Replace("\r\n", string.Empty);
                // After CRLF removal each '+' starts a response. Part 0 is whatever precedes the
                // first '+'. Parts 1 to 6 are read in order as MDCFG, MDPACK 1, MDPACK 2, the
                // call-mode response, CIPMUX and CSTT, and CIPSTART is an optional part 7. A '+'
                // inside a value shifts every later part.
                string[] parts = str.ToString().Split('+');
                // Parts 1 to 6 are indexed below.
                if (parts.Length > 6)
                {
                    // MDCFG is comma-separated: part 0 must equal the mode text exactly, part 1 is
                    // the heartbeat time and part 5 the wait time. A matching reply therefore
                    // needs at least six fields, even though fields 2 to 4 are never used.
                    string[] mdcfg = parts[1].Split(',');
                    // This is an exact comparison, so a space difference or any other mode number
                    // skips the log line silently.
                    if (mdcfg[0].ToString() == "MDCFG: 1")
                    {
                        config_infor_display("心跳时间:" + mdcfg[1].ToString() + ",等待时间:" + mdcfg[5].ToString() + ",非自动连接");
                    }
                    else if (mdcfg[0].ToString() == "MDCFG: 2")
                    {
                        config_infor_display("心跳时间:" + mdcfg[1].ToString() + ",等待时间:" + mdcfg[5].ToString() + ",自动连接");
                    }
                    // The payload is taken from between the first pair of double quotes. For
                    // MDPACK: 1,"abc", part 0 is "MDPACK: 1," and part 1 is abc. This heartbeat
                    // payload is only logged and is not written to any control.
                    string[] heartPack = parts[2].Split('"');
                    if (heartPack[0].Contains("MDPACK: 1"))
                    {
                        config_infor_display("心跳包:" + heartPack[1].ToString());
                    }
                    string[] loginPack = parts[3].Split('"');
                    if (loginPack[0].Contains("MDPACK: 2"))
                    {
                        config_infor_display("注册包:" + loginPack[1].ToString());
                        登录包textBox1.Text = loginPack[1].ToString();
                    }
                    // The call-mode value is the text after the first ':', leading space included,
                    // compared exactly. The first digit sets 透传checkBox1 and the second picks
                    // 打电话与否comboBox1's index, so " 1, 0" checks the box and selects index 0. Any
                    // other text changes neither control.
                    string[] callMode = parts[4].Split(':');
                    if (callMode[1].ToString() == " 0, 0")
                    {
                        config_infor_display("非透传模式:允许打电话");
                        打电话与否comboBox1.SelectedIndex = 0;
                        透传checkBox1.Checked = false;
                    }
                    else if (callMode[1].ToString() == " 0, 1")
                    {
                        config_infor_display("非透传模式:不允许打电话");
                        打电话与否comboBox1.SelectedIndex = 1;
                        透传checkBox1.Checked = false;
                    }
                    else if (callMode[1].ToString() == " 1, 0")
                    {
                        config_infor_display("透传模式:允许打电话");
                        打电话与否comboBox1.SelectedIndex = 0;
                        透传checkBox1.Checked = true;
                    }
                    else if (callMode[1].ToString() == " 1, 1")
                    {
                        config_infor_display("透传模式:不允许打电话");
                        打电话与否comboBox1.SelectedIndex = 1;
                        透传checkBox1.Checked = true;
                    }
                    // CIPMUX is compared as the whole part, so "CIPMUX: 0" selects
                    // Tcp_mode_comboBox1 index 0 and "CIPMUX: 1" selects index 1. This is the same
                    // combo box the keyed layout sets from TCP_MODE.
                    string cipmux = parts[5];
                    if (cipmux.ToString() == "CIPMUX: 0")
                    {
                        config_infor_display("链路模式:单链路模式");
                        Tcp_mode_comboBox1.SelectedIndex = 0;
                    }
                    else if (cipmux.ToString() == "CIPMUX: 1")
                    {
                        config_infor_display("链路模式:多链路模式");
                        Tcp_mode_comboBox1.SelectedIndex = 1;
                    }
                    // Quotes are stripped before the comma split, so CSTT: "cmnet","u","p" becomes
                    // part 0 "CSTT: cmnet", part 1 u and part 2 p. The APN name is matched
                    // case-sensitively against four lowercase values, and any other APN is not
                    // logged.
                    parts[6] = parts[6].Replace("\"", string.Empty);
                    string[] cstt = parts[6].Split(',');
                    if (cstt[0].ToString() == "CSTT: cmnet")
                    {
                        config_infor_display("APN账户:CMNET(移动NET),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: cmwap")
                    {
                        config_infor_display("APN账户:CMWAP(移动WAP),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: uninet")
                    {
                        config_infor_display("APN账户:UNINET(联通NET),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: uniwap")
                    {
                        config_infor_display("APN账户:UNIWAP(联通WAP),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    // CIPSTART is read only when a part 7 exists, because the earlier length check
                    // only guarantees parts up to index 6. After quote removal, part 1 is the
                    // address and part 2 the port. A type other than TCP or UDP is not logged.
                    if (parts.Length > 7)
                    {
                        parts[7] = parts[7].Replace("\"", string.Empty);
                        string[] cipstart = parts[7].Split(',');
                        if (cipstart[0].ToString() == "CIPSTART: TCP")
                        {
                            config_infor_display("地址:" + cipstart[1].ToString() + ",端口号:" + cipstart[2].ToString() + ",类型:TCP");
                        }
                        else if (cipstart[0].ToString() == "CIPSTART: UDP")
                        {
                            config_infor_display("地址:" + cipstart[1].ToString() + ",端口号:" + cipstart[2].ToString() + ",类型:UDP");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses a query reply in the same two layouts as p211_analysisquery. With "OK" present it
        /// reads keyed lines split on '\r' from indices 1 to 11. It then reads call mode, link
        /// mode, APN and connection from indices 5 to 8 by exact text. Without "OK" it reads the
        /// '+'-separated AT-style layout. A keyed reply of 12 lines or fewer is not read, and this
        /// keyed layout reads no GPS or APN key.
        /// </summary>
        private void p231_analysisquery(StringBuilder str)
        {
            // As in p211, a reply without "OK" anywhere in its text goes to the AT-style branch.
            if (str.ToString().Contains("OK"))
            {
                string[] lines = str.ToString().Split('\r');
                // Lines 1 to 11 are indexed.
                if (lines.Length > 11)
                {
                    // Each keyed line needs a ':' after its key, and its value is part 1 of the
                    // split. The '\n' left over from the previous CRLF sits at the start of part
                    // 0, where Contains still finds the key.
                    string[] heartPack1 = lines[1].Split(':');
                    if (heartPack1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heartPack1[1].ToString());
                        心跳包textBox1.Text = heartPack1[1].ToString();
                    }
                    string[] heartPack2 = lines[2].Split(':');
                    if (heartPack2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heartPack2[1].ToString());
                        心跳包2textBox.Text = heartPack2[1].ToString();
                    }
                    string[] heartWait1 = lines[3].Split(':');
                    if (heartWait1[0].Contains("HEART1_WAIT"))
                    {
                        // Only the text before the first 's' is kept, so "60s" puts 60 in
                        // 心跳时间textBox1.
                        string[] seconds1 = heartWait1[1].Split('s');
                        config_infor_display("心跳时间1:" + heartWait1[1].ToString());
                        心跳时间textBox1.Text = seconds1[0].ToString();
                    }
                    string[] heartWait2 = lines[4].Split(':');
                    if (heartWait2[0].Contains("HEART2_WAIT"))
                    {
                        string[] seconds2 = heartWait2[1].Split('s');
                        config_infor_display("心跳时间2:" + heartWait2[1].ToString());
                        心跳时间2textBox1.Text = seconds2[0].ToString();
                    }
                    string[] loginPack1 = lines[5].Split(':');
                    if (loginPack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + loginPack1[1].ToString());
                        登录包textBox1.Text = loginPack1[1].ToString();
                    }
                    string[] loginPack2 = lines[6].Split(':');
                    if (loginPack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + loginPack2[1].ToString());
                        注册包2textBox1.Text = loginPack2[1].ToString();
                    }
                    string[] tcpIp1 = lines[7].Split(':');
                    if (tcpIp1[0].Contains("TCP_IP1"))
                    {
                        // For "host,8080", addr_textBox1 gets host and port_textBox1 gets 8080.
                        // Text after a second comma is ignored.
                        string[] address1 = tcpIp1[1].Split(',');
                        config_infor_display("类型：TCP  IP地址：" + address1[0].ToString() + "  端口号：" + address1[1].ToString());
                        addr_textBox1.Text = address1[0].ToString();
                        port_textBox1.Text = address1[1].ToString();
                    }
                    string[] tcpIp2 = lines[8].Split(':');
                    if (tcpIp2[0].Contains("TCP_IP2"))
                    {
                        string[] address2 = tcpIp2[1].Split(',');
                        config_infor_display("类型：TCP  IP地址：" + address2[0].ToString() + "  端口号：" + address2[1].ToString());
                        port2_textBox1.Text = address2[1].ToString();
                        addr2_textBox1.Text = address2[0].ToString();
                    }
                    string[] com1Pack = lines[9].Split(':');
                    if (com1Pack[0].Contains("COM1_PACK"))
                    {
                        // Parity is mapped as in p211: the trimmed second field picks one of three
                        // labels, and label plus suffix must equal a combo item for it to be
                        // selected.
                        string[] com1Fields = com1Pack[1].Split(',');
                        string parity1 = "";
                        if (com1Fields[1].Trim() == "NONE")
                        {
                            parity1 = "无";
                        }
                        if (com1Fields[1].Trim() == "ODD")
                        {
                            parity1 = "奇";
                        }
                        if (com1Fields[1].Trim() == "EVEN")
                        {
                            parity1 = "偶";
                        }
                        com1_BaudRate.SelectedItem = com1Fields[0].ToString();
                        com1_Parity.SelectedItem = parity1 + "校验";
                        config_infor_display("波特率1：" + com1Fields[0].ToString() + "  " + parity1 + "校验");
                    }
                    string[] com2Pack = lines[10].Split(':');
                    if (com2Pack[0].Contains("COM2_PACK"))
                    {
                        string[] com2Fields = com2Pack[1].Split(',');
                        string parity2 = "";
                        if (com2Fields[1].Trim() == "NONE")
                        {
                            parity2 = "无";
                        }
                        if (com2Fields[1].Trim() == "ODD")
                        {
                            parity2 = "奇";
                        }
                        if (com2Fields[1].Trim() == "EVEN")
                        {
                            parity2 = "偶";
                        }
                        com2_BaudRate.SelectedItem = com2Fields[0].ToString();
                        com2_Parity.SelectedItem = parity2 + "校验";
                        config_infor_display("波特率2：" + com2Fields[0].ToString() + "  " + parity2 + "校验");
                    }
                    string[] tcpMode = lines[11].Split(':');
                    if (tcpMode[0].Contains("TCP_MODE"))
                    {
                        string modeName = "";
                        if (tcpMode[1].ToString().Trim() == "1")
                        {
                            modeName = "COM1单链路透传";
                        }
                        else if (tcpMode[1].ToString().Trim() == "2")
                        {
                            modeName = "COM2单链路透传";
                        }
                        else if (tcpMode[1].ToString().Trim() == "3")
                        {
                            modeName = "双链路模式";
                        }
                        else if (tcpMode[1].ToString().Trim() == "4")
                        {
                            modeName = "ModbusRTU两主一从模式";
                        }
                        else
                        {
                            modeName = "COM1单链路透传";
                        }
                        // Convert.ToInt32 parses the trimmed text, so " 2" gives index 1. A
                        // non-numeric value throws FormatException before the mode is logged.
                        Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcpMode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + modeName);
                    }
                    // The call-mode check takes the text after the first ':' of lines[5] and
                    // compares it exactly against four digit pairs, each with a leading space. If
                    // it equals none of them, 打电话与否comboBox1 and 透传checkBox1 stay unchanged. A
                    // line with no ':' throws IndexOutOfRangeException.
                    string[] callMode = lines[5].Split(':');
                    if (callMode[1].ToString() == " 0, 0")
                    {
                        config_infor_display("非透传模式:允许打电话");
                        打电话与否comboBox1.SelectedIndex = 0;
                        透传checkBox1.Checked = false;
                    }
                    else if (callMode[1].ToString() == " 0, 1")
                    {
                        config_infor_display("非透传模式:不允许打电话");
                        打电话与否comboBox1.SelectedIndex = 1;
                        透传checkBox1.Checked = false;
                    }
                    else if (callMode[1].ToString() == " 1, 0")
                    {
                        config_infor_display("透传模式:允许打电话");
                        打电话与否comboBox1.SelectedIndex = 0;
                        透传checkBox1.Checked = true;
                    }
                    else if (callMode[1].ToString() == " 1, 1")
                    {
                        config_infor_display("透传模式:不允许打电话");
                        打电话与否comboBox1.SelectedIndex = 1;
                        透传checkBox1.Checked = true;
                    }
                    // lines[6] is compared whole against the two CIPMUX texts without trimming. A
                    // match overrides the index that TCP_MODE set on Tcp_mode_comboBox1 just
                    // above.
                    string cipmux = lines[6];
                    if (cipmux.ToString() == "CIPMUX: 0")
                    {
                        config_infor_display("链路模式:单链路模式");
                        Tcp_mode_comboBox1.SelectedIndex = 0;
                    }
                    else if (cipmux.ToString() == "CIPMUX: 1")
                    {
                        config_infor_display("链路模式:多链路模式");
                        Tcp_mode_comboBox1.SelectedIndex = 1;
                    }
                    // Quotes are removed before the comma split, and the CSTT APN is then read as
                    // in the AT-style branch: part 1 is the user name and part 2 the password.
                    lines[7] = lines[7].Replace("\"", string.Empty);
                    string[] cstt = lines[7].Split(',');
                    if (cstt[0].ToString() == "CSTT: cmnet")
                    {
                        config_infor_display("APN账户:CMNET(移动NET),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: cmwap")
                    {
                        config_infor_display("APN账户:CMWAP(移动WAP),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: uninet")
                    {
                        config_infor_display("APN账户:UNINET(联通NET),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: uniwap")
                    {
                        config_infor_display("APN账户:UNIWAP(联通WAP),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    // lines[8] is read as a CIPSTART response. Quotes are removed first, so part 1
                    // is the address and part 2 the port.
                    if (lines.Length > 8)
                    {
                        lines[8] = lines[8].Replace("\"", string.Empty);
                        string[] cipstart = lines[8].Split(',');
                        if (cipstart[0].ToString() == "CIPSTART: TCP")
                        {
                            config_infor_display("地址:" + cipstart[1].ToString() + ",端口号:" + cipstart[2].ToString() + ",类型:TCP");
                        }
                        else if (cipstart[0].ToString() == "CIPSTART: UDP")
                        {
                            config_infor_display("地址:" + cipstart[1].ToString() + ",端口号:" + cipstart[2].ToString() + ",类型:UDP");
                        }
                    }
                    // The scroll runs once, after the keyed fields and the exact-text fields have
                    // all been handled.
                    配置信息textBox1.ScrollToCaret();
                }
            }
            else
            {
                // StringBuilder.Replace edits the builder in place and returns it, so the caller's
                // buffer also loses its CRLF pairs.
                str = str.Replace("\r\n", string.Empty);
                string[] parts = str.ToString().Split('+');
                // Parts 1 to 6 are indexed below.
                if (parts.Length > 6)
                {
                    // AT-style parsing here matches p211 step for step. MDCFG part 1 is the
                    // heartbeat time, part 5 the wait time, and the exact mode text chooses
                    // between the two log lines.
                    string[] mdcfg = parts[1].Split(',');
                    if (mdcfg[0].ToString() == "MDCFG: 1")
                    {
                        config_infor_display("心跳时间:" + mdcfg[1].ToString() + ",等待时间:" + mdcfg[5].ToString() + ",非自动连接");
                    }
                    else if (mdcfg[0].ToString() == "MDCFG: 2")
                    {
                        config_infor_display("心跳时间:" + mdcfg[1].ToString() + ",等待时间:" + mdcfg[5].ToString() + ",自动连接");
                    }
                    string[] heartPack = parts[2].Split('"');
                    if (heartPack[0].Contains("MDPACK: 1"))
                    {
                        config_infor_display("心跳包:" + heartPack[1].ToString());
                    }
                    // Only the login payload is copied into 登录包textBox1. The keyed layout also
                    // sets this box from LOGIN_PACK1, so the reply parsed last decides what it
                    // shows.
                    string[] loginPack = parts[3].Split('"');
                    if (loginPack[0].Contains("MDPACK: 2"))
                    {
                        config_infor_display("注册包:" + loginPack[1].ToString());
                        登录包textBox1.Text = loginPack[1].ToString();
                    }
                    string[] callMode = parts[4].Split(':');
                    if (callMode[1].ToString() == " 0, 0")
                    {
                        config_infor_display("非透传模式:允许打电话");
                        打电话与否comboBox1.SelectedIndex = 0;
                        透传checkBox1.Checked = false;
                    }
                    else if (callMode[1].ToString() == " 0, 1")
                    {
                        config_infor_display("非透传模式:不允许打电话");
                        打电话与否comboBox1.SelectedIndex = 1;
                        透传checkBox1.Checked = false;
                    }
                    else if (callMode[1].ToString() == " 1, 0")
                    {
                        config_infor_display("透传模式:允许打电话");
                        打电话与否comboBox1.SelectedIndex = 0;
                        透传checkBox1.Checked = true;
                    }
                    else if (callMode[1].ToString() == " 1, 1")
                    {
                        config_infor_display("透传模式:不允许打电话");
                        打电话与否comboBox1.SelectedIndex = 1;
                        透传checkBox1.Checked = true;
                    }
                    // A CIPMUX part with any extra text, such as a trailing space, matches neither
                    // value and leaves Tcp_mode_comboBox1 as it was.
                    string cipmux = parts[5];
                    if (cipmux.ToString() == "CIPMUX: 0")
                    {
                        config_infor_display("链路模式:单链路模式");
                        Tcp_mode_comboBox1.SelectedIndex = 0;
                    }
                    else if (cipmux.ToString() == "CIPMUX: 1")
                    {
                        config_infor_display("链路模式:多链路模式");
                        Tcp_mode_comboBox1.SelectedIndex = 1;
                    }
                    // The user name and password come from parts 1 and 2 after quote removal. A
                    // CSTT with fewer than three comma fields throws when a matching APN is
                    // logged.
                    parts[6] = parts[6].Replace("\"", string.Empty);
                    string[] cstt = parts[6].Split(',');
                    if (cstt[0].ToString() == "CSTT: cmnet")
                    {
                        config_infor_display("APN账户:CMNET(移动NET),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: cmwap")
                    {
                        config_infor_display("APN账户:CMWAP(移动WAP),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: uninet")
                    {
                        config_infor_display("APN账户:UNINET(联通NET),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    else if (cstt[0].ToString() == "CSTT: uniwap")
                    {
                        config_infor_display("APN账户:UNIWAP(联通WAP),用户名:" + cstt[1].ToString() + ",密码:" + cstt[2].ToString());
                    }
                    // The optional CIPSTART part needs its own guard, because the earlier check
                    // only guarantees parts up to index 6.
                    if (parts.Length > 7)
                    {
                        parts[7] = parts[7].Replace("\"", string.Empty);
                        string[] cipstart = parts[7].Split(',');
                        if (cipstart[0].ToString() == "CIPSTART: TCP")
                        {
                            config_infor_display("地址:" + cipstart[1].ToString() + ",端口号:" + cipstart[2].ToString() + ",类型:TCP");
                        }
                        else if (cipstart[0].ToString() == "CIPSTART: UDP")
                        {
                            config_infor_display("地址:" + cipstart[1].ToString() + ",端口号:" + cipstart[2].ToString() + ",类型:UDP");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the query reply for this model: one "KEY:value" line per setting, split on '\n'.
        /// Lines 1 to 14 are read, so a reply of fewer than 15 lines is not read. The GPS line is
        /// read from index 14, so indices 12 and 13 are skipped in this layout. A reply without
        /// "OK" is ignored entirely.
        /// </summary>
        private void p401_analysisquery(StringBuilder str)
        {
            if (str.ToString().Contains("OK"))
            {
                // The split is on '\n', so each line keeps the '\r' of its CRLF at its end. Values
                // that are not trimmed, such as the heartbeat and login packets, go into their
                // text boxes with that '\r' still attached.
                string[] lines = str.ToString().Split('\n');
                if (lines.Length > 14)
                {
                    // With a '\n' split the key sits at the very start of each line, so part 0 is
                    // the bare key. Contains still matches if extra text comes before it.
                    string[] heartPack1 = lines[1].Split(':');
                    if (heartPack1[0].Contains("HEART_PACK1"))
                    {
                        config_infor_display("心跳包1:" + heartPack1[1].ToString());
                        心跳包textBox1.Text = heartPack1[1].ToString();
                    }
                    string[] heartPack2 = lines[2].Split(':');
                    if (heartPack2[0].Contains("HEART_PACK2"))
                    {
                        config_infor_display("心跳包2:" + heartPack2[1].ToString());
                        心跳包2textBox.Text = heartPack2[1].ToString();
                    }
                    string[] heartWait1 = lines[3].Split(':');
                    if (heartWait1[0].Contains("HEART1_WAIT"))
                    {
                        // For "HEART1_WAIT:45s", the text box gets 45, while the log line keeps
                        // the unit and any trailing '\r'.
                        string[] seconds1 = heartWait1[1].Split('s');
                        config_infor_display("心跳时间1:" + heartWait1[1].ToString());
                        心跳时间textBox1.Text = seconds1[0].ToString();
                    }
                    string[] heartWait2 = lines[4].Split(':');
                    if (heartWait2[0].Contains("HEART2_WAIT"))
                    {
                        string[] seconds2 = heartWait2[1].Split('s');
                        config_infor_display("心跳时间2:" + heartWait2[1].ToString());
                        心跳时间2textBox1.Text = seconds2[0].ToString();
                    }
                    string[] loginPack1 = lines[5].Split(':');
                    if (loginPack1[0].Contains("LOGIN_PACK1"))
                    {
                        config_infor_display("注册包1:" + loginPack1[1].ToString());
                        登录包textBox1.Text = loginPack1[1].ToString();
                    }
                    string[] loginPack2 = lines[6].Split(':');
                    if (loginPack2[0].Contains("LOGIN_PACK2"))
                    {
                        config_infor_display("注册包2:" + loginPack2[1].ToString());
                        注册包2textBox1.Text = loginPack2[1].ToString();
                    }
                    string[] tcpIp1 = lines[7].Split(':');
                    if (tcpIp1[0].Contains("TCP_IP1"))
                    {
                        // The address and port are split on ','. The port is the last field on the
                        // line, so it keeps whatever line ending the split left.
                        string[] address1 = tcpIp1[1].Split(',');
                        config_infor_display("类型：TCP  IP地址：" + address1[0].ToString() + "  端口号：" + address1[1].ToString());
                        addr_textBox1.Text = address1[0].ToString();
                        port_textBox1.Text = address1[1].ToString();
                    }
                    string[] tcpIp2 = lines[8].Split(':');
                    if (tcpIp2[0].Contains("TCP_IP2"))
                    {
                        string[] address2 = tcpIp2[1].Split(',');
                        config_infor_display("类型：TCP  IP地址：" + address2[0].ToString() + "  端口号：" + address2[1].ToString());
                        addr2_textBox1.Text = address2[0].ToString();
                        port2_textBox1.Text = address2[1].ToString();
                    }
                    string[] com1Pack = lines[9].Split(':');
                    if (com1Pack[0].Contains("COM1_PACK"))
                    {
                        string[] com1Fields = com1Pack[1].Split(',');
                        string parity1 = "";
                        // Trim on the parity field strips the '\r' left on the line's last field,
                        // so "EVEN\r" still matches.
                        if (com1Fields[1].Trim() == "NONE")
                        {
                            parity1 = "无";
                        }
                        if (com1Fields[1].Trim() == "ODD")
                        {
                            parity1 = "奇";
                        }
                        if (com1Fields[1].Trim() == "EVEN")
                        {
                            parity1 = "偶";
                        }
                        // The baud field is not trimmed, but it is not the last field on the line,
                        // so it carries no line ending.
                        com1_BaudRate.SelectedItem = com1Fields[0].ToString();
                        com1_Parity.SelectedItem = parity1 + "校验";
                        config_infor_display("波特率1：" + com1Fields[0].ToString() + "  " + parity1 + "校验");
                    }
                    string[] com2Pack = lines[10].Split(':');
                    if (com2Pack[0].Contains("COM2_PACK"))
                    {
                        string[] com2Fields = com2Pack[1].Split(',');
                        string parity2 = "";
                        if (com2Fields[1].Trim() == "NONE")
                        {
                            parity2 = "无";
                        }
                        if (com2Fields[1].Trim() == "ODD")
                        {
                            parity2 = "奇";
                        }
                        if (com2Fields[1].Trim() == "EVEN")
                        {
                            parity2 = "偶";
                        }
                        com2_BaudRate.SelectedItem = com2Fields[0].ToString();
                        com2_Parity.SelectedItem = parity2 + "校验";
                        config_infor_display("波特率2：" + com2Fields[0].ToString() + "  " + parity2 + "校验");
                    }
                    string[] tcpMode = lines[11].Split(':');
                    if (tcpMode[0].Contains("TCP_MODE"))
                    {
                        string modeName = "";
                        // Trim matters most here: the mode digit is the last text on the line and
                        // would otherwise end in '\r' and match none of the four values.
                        if (tcpMode[1].ToString().Trim() == "1")
                        {
                            modeName = "COM1单链路透传";
                        }
                        else if (tcpMode[1].ToString().Trim() == "2")
                        {
                            modeName = "COM2单链路透传";
                        }
                        else if (tcpMode[1].ToString().Trim() == "3")
                        {
                            modeName = "双链路模式";
                        }
                        else if (tcpMode[1].ToString().Trim() == "4")
                        {
                            modeName = "ModbusRTU两主一从模式";
                        }
                        else
                        {
                            modeName = "COM1单链路透传";
                        }
                        // The mode name and the index come from the same trimmed text, so a
                        // TCP_MODE of "4" gets the ModbusRTU name and index 3.
                        Tcp_mode_comboBox1.SelectedIndex = Convert.ToInt32(tcpMode[1].ToString().Trim()) - 1;
                        config_infor_display("TCP模式：" + modeName);
                    }
                    // The trimmed GPS value goes to LSB_textBox here, whereas p211 writes the same
                    // key to gps_flag_textBox2. The log keeps the untrimmed text plus a CRLF.
                    string[] gpsFlag = lines[14].Split(':');
                    if (gpsFlag[0].Contains("GPS_FLAG"))
                    {
                        config_infor_display("GPS查询发送的指令为：" + gpsFlag[1].ToString() + "\r\n");
                        LSB_textBox.Text = gpsFlag[1].ToString().Trim();
                    }
                    // 配置信息textBox1 is scrolled once after the last field, so only a reply that
                    // passed the line-count check moves it.
                    配置信息textBox1.ScrollToCaret();
                }
            }
        }
    }
}
