/*
 * Drives the P200Config Form1 through the shared P200Fixture, which runs the window on its own UI
 * thread and talks to a device program over a pty pair. Each test starts with Reset, and through
 * Dispose it fails if a Form1 handler threw. The tests cover choosing a model, scanning and
 * opening the port, the password of config mode and parsing the configuration dump. They also
 * cover every setter with its read-back and input checks, the command list, saving settings to the
 * ini file, and the help and about texts. Controls are reached by their Form1 field names through
 * reflection, so renaming a field breaks these tests.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Issue 3: the core session of P200Config against the device stand-in.
public class CoreTests : IClassFixture<P200Fixture>, IDisposable
{
    readonly P200Fixture f;
    public CoreTests(P200Fixture f) { this.f = f; }
    /// <summary>
    /// xUnit creates a new class instance for each test, so this Dispose runs after every test and
    /// reports only that test's handler exceptions.
    /// </summary>
    public void Dispose() { f.NoErrors(); }

    /// <summary>
    /// Returns the names of the visible TabPages in display order, which is how a model's tab set
    /// is checked.
    /// </summary>
    string[] Tabs() { return f.Ui(() => f.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray()); }

    [Fact]
    public void Start_shows_only_mode_selection_and_each_model_its_tabs_status_and_commands()
    {
        f.Reset();
        var size = f.Ui(() => f.Form.ClientSize);
        Assert.True(size.Width >= 772 && size.Height >= 601, "window " + size);
        // Before a model is chosen, only tabPage7 is shown.
        Assert.Equal(new[] { "tabPage7" }, Tabs());
        // ClickAsync is used because confirming with no model chosen opens a modal MessageBox,
        // which would block a synchronous Ui call.
        f.ClickAsync("mode_sure_button");
        Form d = f.Dialog();
        Assert.Contains("请选择一种设备模式", MessageText(d));
        f.Close(d);
        // Each entry gives the radio button, the menu item, the text expected in the status bar,
        // the visible tabs as tabPage numbers in order, and the number of entries in
        // order_comboBox. "P401(4G" is only a prefix because it is checked with Contains.
        var models = new[] {
            new { Radio = "radioButton1", Menu = "dTU模块ToolStripMenuItem", Name = "P222(NBIoT+GPS)", Tabs = "11 5 1 2 6", Orders = 15 },
            new { Radio = "radioButton3", Menu = "mC8616ToolStripMenuItem", Name = "P212(GPRS+GPS)", Tabs = "11 5 1 2 6 3", Orders = 15 },
            new { Radio = "radioButton2", Menu = "p211双485ToolStripMenuItem", Name = "P211(GPRS)", Tabs = "11 5 1 2 3", Orders = 12 },
            new { Radio = "radioButton5", Menu = "p4014GToolStripMenuItem", Name = "P401(4G", Tabs = "11 5 1 2 3 13", Orders = 15 },
            new { Radio = "radioButton4", Menu = "p231ToolStripMenuItem", Name = "P221(NBIoT)", Tabs = "11 5 1 2", Orders = 12 },
            new { Radio = "radioButton6", Menu = "p241ToolStripMenuItem", Name = "P241(WiFi)", Tabs = "11 8 5 1 2", Orders = 14 },
            new { Radio = "radioButton7", Menu = "p231LoraToolStripMenuItem", Name = "P231(LoRa)", Tabs = "11 9", Orders = 7 },
            new { Radio = "radioButton8", Menu = "p251ToolStripMenuItem", Name = "P251(网口)", Tabs = "11 5 1 2 10", Orders = 13 } };
        foreach (var m in models)
        {
            f.Reset();
            f.Click(m.Radio);
            f.Click("mode_sure_button");
            Assert.Equal(m.Tabs.Split(' ').Select(n => "tabPage" + n), Tabs());
            // The model name may appear in the status strip's own text or in its label, so both
            // are joined before searching.
            Assert.Contains(m.Name, f.Text("statusStrip1") + f.Ui(() => f.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
            Assert.Equal(m.Orders, f.Ui(() => f.Get<ComboBox>("order_comboBox").Items.Count));
            Assert.True(f.Ui(() => ((ToolStripMenuItem)f.Get<object>(m.Menu)).Checked));
        }
        // from the menu, after P251: each entry switches model, tabs and status
        foreach (var m in models)
        {
            // No Reset happens in this loop, so each menu click switches from the model chosen
            // just before it, starting from P251.
            f.Click(m.Menu);
            Assert.Equal(m.Tabs.Split(' ').Select(n => "tabPage" + n), Tabs());
            Assert.Contains(m.Name, f.Ui(() => f.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
            Assert.True(f.Ui(() => ((ToolStripMenuItem)f.Get<object>(m.Menu)).Checked));
        }
    }

    [Fact]
    public void Scan_lists_the_port_and_open_uses_the_chosen_settings_and_close_restores()
    {
        f.Reset();
        f.Click("radioButton1");
        f.Click("mode_sure_button");
        // The list is emptied first, so finding the port afterwards proves that button5 refilled
        // it.
        f.Ui(() => f.Get<ComboBox>("串口号comboBox1").Items.Clear());
        f.Click("button5");
        Assert.Contains(P200Fixture.Port, f.Ui(() => f.Get<ComboBox>("串口号comboBox1").Items.Cast<string>().ToArray()));
        f.Set("串口号comboBox1", P200Fixture.Port);
        f.Set("波特率comboBox1", "9600");
        f.Set("数据位comboBox1", "7");
        f.Set("停止位comboBox1", "2");
        f.Set("校验位comboBox1", "Even(偶)");
        f.Click("打开关闭button");
        var sp = f.Get<SerialPort>("Serial_Port");
        // The whole state is compared as one array, so a failure shows every value. That state is:
        // port open with the chosen settings, the button now reading 关闭串口, and the config button
        // enabled.
        Assert.Equal(new object[] { true, P200Fixture.Port, 9600, 7, StopBits.Two, Parity.Even, "关闭串口", true },
            f.Ui(() => new object[] { sp.IsOpen, sp.PortName, sp.BaudRate, sp.DataBits, sp.StopBits, sp.Parity, f.Text("打开关闭button"), f.Get<Button>("进入配置模式button").Enabled }));
        f.Ui(() =>   // the user picks Odd(奇) on the open port
        {
            var c = f.Get<ComboBox>("校验位comboBox1");
            c.SelectedIndex = 1;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
            // WinForms raises only for a user's choice. The protected OnSelectionChangeCommitted
            // is therefore invoked through reflection to act as the user would.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        });
        // The parity of the already open port must change at once, without reopening it.
        Assert.Equal(Parity.Odd, f.Ui(() => sp.Parity));
        f.Click("打开关闭button");
        Assert.Equal(new object[] { false, "打开串口", false }, f.Ui(() => new object[] { sp.IsOpen, f.Text("打开关闭button"), f.Get<Button>("进入配置模式button").Enabled }));
    }

    [Fact]
    public void Config_mode_asks_the_password_until_right_and_communication_mode_locks_again()
    {
        // The device is restarted with the password "secret", so entering config mode opens Form2.
        f.Reset("secret");
        f.Start("radioButton1");
        f.Click("进入配置模式button");
        f.Password("wrong");
        Assert.True(f.WaitLog("PassWord ERROR"));
        Assert.False(f.Ui(() => f.Get<Button>("获取当前配置button").Enabled));
        f.Password("secret");
        // The unlock follows the device's reply, so the buttons are polled for up to 5 s.
        Assert.True(P200Fixture.Until(() => f.Ui(() => f.Get<Button>("获取当前配置button").Enabled && f.Get<Button>("Send_AT_order_button").Enabled), 5000));
        f.Click("进入通讯模式button");
        // Waits until both 获取当前配置 and 进入通讯模式 are disabled again.
        Assert.True(P200Fixture.Until(() => !f.Ui(() => f.Get<Button>("获取当前配置button").Enabled || f.Get<Button>("进入通讯模式button").Enabled), 5000));
        Assert.Contains("<< ATO   >> OK", f.DeviceLog);
    }

    [Fact]
    public void The_dump_fills_the_tabs_of_P222_P251_and_LoRa()
    {
        // For P222, P251 and LoRa, each entry lists control=expected text pairs that the dump must
        // fill in.
        var models = new[] {
            new { Radio = "radioButton1", Fields = "心跳包textBox1=heart1 心跳时间textBox1=30 登录包textBox1=login1 注册包2textBox1=login2 addr_textBox1=127.0.0.1 port2_textBox1=5002 com1_BaudRate=115200 com2_ppi=Enable Tcp_mode_comboBox1=COM1单链路透传 gps_mode_comboBox1=GNRMC Gps_wait_textBox1=10 gps_trans_comboBox2=关闭" },
            new { Radio = "radioButton8", Fields = "心跳包2textBox=heart2 textBox4=60 addr2_textBox1=127.0.0.1 com1_Parity=None(无) mode_comboBox=自动配置 ipAddressControl3=0.0.0.0" },
            new { Radio = "radioButton7", Fields = "work_comboBox=普通模式 tx_addr=1 rx_addr=2 extend_effect=7 bandwith=7 power=20 wakeup=1000" } };
        foreach (var m in models)
        {
            f.Reset();
            f.Start(m.Radio);
            f.Config();
            f.Fetch();
            foreach (string kv in m.Fields.Split(' '))
                Assert.Equal(kv, kv.Split('=')[0] + "=" + f.Text(kv.Split('=')[0]));
        }
    }

    /// <summary>
    /// Counts the new device log lines that one click produces; each line is one command the device
    /// received, with its reply. It waits up to 3 s for the first line, then 200 ms more for any
    /// further ones, and returns 0 if nothing arrived.
    /// </summary>
    int Sent(string button)
    {
        int before = f.DeviceLog.Split('\n').Length;
        f.Click(button);
        P200Fixture.Until(() => f.DeviceLog.Split('\n').Length > before, 3000);
        System.Threading.Thread.Sleep(200);   // the tool reads the reply
        return f.DeviceLog.Split('\n').Length - before;
    }

    [Fact]
    public void Each_setter_is_stored_and_read_back_and_a_mistake_sends_nothing()
    {
        f.Reset();
        f.Start("radioButton3");   // P212: the common tabs, GPS and APN
        f.Config();
        // Each entry gives the fields to set and then the button that sends them. Each button must
        // send exactly one command.
        var sets = new[] {
            "心跳包textBox1=hb-one Heart_pack_button1", "心跳包2textBox=hb-two Heart_pack_button2",
            "心跳时间textBox1=25 Heart_beat_button1", "心跳时间2textBox1=35 Heart_beat_button2",
            "登录包textBox1=reg-one Login_pack_button1", "注册包2textBox1=reg-two Login_pack_button2",
            "addr_textBox1=127.0.0.2 port_textBox1=6001 Addr_port_button1", "addr2_textBox1=localhost port2_textBox1=6002 Addr_port_button2",
            "apn_textBox=internet 设置APN参数button1",
            "com1_BaudRate=9600 com1_DataBits=8 com1_Parity=Even(偶) com1_StopBits=1 com1_seting", "com2_BaudRate=19200 com2_DataBits=7 com2_Parity=Odd(奇) com2_StopBits=2 com2_seting",
            "Tcp_mode_comboBox1=双链路模式 链路模式配置button1",
            "gps_mode_comboBox1=GNGGA gps_mode_button1", "Gps_wait_textBox1=120 gps_wait_button2",
            "gps_flag_textBox2=where? gps_flag_button4", "gps_trans_comboBox2=COM2 gps_trans_button3" };
        foreach (string line in sets)
        {
            string[] w = line.Split(' ');
            foreach (string kv in w.Take(w.Length - 1)) f.Set(kv.Split('=')[0], kv.Split('=')[1]);
            Assert.Equal(1, Sent(w.Last()));
        }
        Assert.DoesNotContain("ERROR", f.DeviceLog);
        // Text boxes are emptied so that the read-back must come from the dump. Fields whose names
        // contain "com" (the combo boxes and the com1/com2 settings) keep their values.
        foreach (string kv in sets.SelectMany(l => l.Split(' ')).Where(x => x.Contains("=") && !x.Contains("comboBox") && !x.Contains("com")))
            f.Set(kv.Split('=')[0], "");
        f.Fetch();
        // gps_flag_textBox2 is not filled by the dump. Its value is checked instead through the
        // log message asserted next.
        foreach (string kv in sets.SelectMany(l => l.Split(' ')).Where(x => x.Contains("=") && x.Split('=')[0] != "gps_flag_textBox2"))
            Assert.Equal(kv, kv.Split('=')[0] + "=" + f.Text(kv.Split('=')[0]));
        Assert.Contains("GPS查询发送的指令为：where?", f.Log);

        // one mistake of each kind that the handlers check: logged, nothing sent
        var mistakes = new[] {
            "心跳时间textBox1= Heart_beat_button1 请正确输入,内容不能为空！", "心跳时间2textBox1=70 Heart_beat_button2 心跳时间应该在1-60s之间！",
            "心跳包textBox1=" + new string('x', 61) + " Heart_pack_button1 内容长度应在", "addr_textBox1= Addr_port_button1 请正确输入,且内容不能为空！",
            "Gps_wait_textBox1=0 gps_wait_button2 1-3600", "gps_flag_textBox2= gps_flag_button4 输入的查询指令不能为空",
            "心跳时间textBox1=99999999999 Heart_beat_button1 心跳时间应该在1-60s之间！", "心跳时间2textBox1=99999999999 Heart_beat_button2 心跳时间应该在1-60s之间！",
            "Gps_wait_textBox1=abc gps_wait_button2 1-3600" };
        foreach (string line in mistakes)
        {
            string[] w = line.Split(' ');
            f.Set(w[0].Split('=')[0], w[0].Split('=')[1]);
            // The log is cleared so that the asserted message can only come from this mistake.
            f.ClearLog();
            Assert.Equal(0, Sent(w[1]));
            Assert.Contains(w[2], f.Log);
        }
        f.Set("apn_textBox", "");
        // An empty APN is reported in a MessageBox instead of the log, hence ClickAsync and
        // Dialog.
        f.ClickAsync("设置APN参数button1");
        Form d = f.Dialog();
        Assert.Contains("请输入正确的APN", MessageText(d));
        f.Close(d);
        // Device log lines join the command and its reply with "   >>". Replacing that with "\r"
        // makes an MDAPN command with an empty value end in "MDAPN=1,\r", which must not appear.
        Assert.DoesNotContain("MDAPN=1,\r", f.DeviceLog.Replace("   >>", "\r"));
    }

    [Fact]
    public void The_command_list_fills_the_send_box_and_send_passes_typed_text_as_is()
    {
        f.Reset();
        f.Start("radioButton1");
        f.Config();
        // Index 11 of the command list puts the template AT+MDTCPMODE= into the send box.
        f.Ui(() => f.Get<ComboBox>("order_comboBox").SelectedIndex = 11);
        Assert.Equal("AT+MDTCPMODE=", f.Text("Send_Msg_textBox"));
        f.Set("Send_Msg_textBox", "AT+MDTCPMODE=4");
        f.ClearLog();
        Assert.Equal(1, Sent("Send_AT_order_button"));
        Assert.Contains("<< AT+MDTCPMODE=4   >> OK", f.DeviceLog);
        Assert.True(f.WaitLog("OK"));
        // Index 0 is the AT+MDPSET? query. Its reply is parsed into the controls, so mode 4, set
        // just before, reads back as ModbusRTU两主一从模式.
        f.Ui(() => f.Get<ComboBox>("order_comboBox").SelectedIndex = 0);
        Assert.Equal("AT+MDPSET?", f.Text("Send_Msg_textBox"));
        f.ClearLog();
        f.Click("Send_AT_order_button");
        Assert.True(f.WaitLog("无线路由密码为"));
        Assert.Equal("ModbusRTU两主一从模式", f.Text("Tcp_mode_comboBox1"));
    }

    [Fact]
    public void Exit_saves_the_serial_settings_and_packets_and_the_next_start_restores_them()
    {
        f.Reset();
        f.Click("radioButton1");
        f.Click("mode_sure_button");
        // The ini path is read from Form1's own field, so the test checks and deletes the same
        // file that Form1 writes.
        string ini = f.Get<string>("inifilepath");
        var values = new[] { "波特率comboBox1=57600", "数据位comboBox1=7", "停止位comboBox1=2", "校验位comboBox1=Odd(奇)", "登录包textBox1=reg-a", "注册包2textBox1=reg-b" };
        foreach (string kv in values) f.Set(kv.Split('=')[0], kv.Split('=')[1]);
        // 开始 → 退出 saves, then ends the process: the test calls the saving part
        f.Ui(() => typeof(P200Config.Form1).GetMethod("para_save_file", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f.Form, null));
        try
        {
            Assert.Contains("注册包2=reg-b", File.ReadAllText(ini));
            // A fresh Form1 must restore every saved value from the ini file when the model is
            // confirmed.
            f.Reset();
            f.Click("radioButton1");
            f.Click("mode_sure_button");
            foreach (string kv in values)
                Assert.Equal(kv, kv.Split('=')[0] + "=" + f.Text(kv.Split('=')[0]));
        }
        finally { File.Delete(ini); }
    }

    [Fact]
    public void Help_and_about_show_their_texts()
    {
        f.Reset();
        f.Click("radioButton1");
        f.Click("mode_sure_button");
        // Each pair is a help or about menu item and the text its dialog must contain.
        foreach (string item in new[] { "p231使用说明ToolStripMenuItem=P221(NBIoT)使用说明", "p231Lora使用说明ToolStripMenuItem=P231(LoRa)使用说明",
            "p241使用说明ToolStripMenuItem=P241(WiFi)使用说明", "p251使用说明ToolStripMenuItem=P251(网口)使用说明", "关于ToolStripMenuItem=软件版本号:V2.1.0" })
        {
            f.ClickAsync(item.Split('=')[0]);
            Form d = f.Dialog();
            string text = MessageText(d);
            f.Close(d);
            Assert.Contains(item.Split('=')[1], text);
            // Every usage text must mention 进入配置模式, and the about text must mention 配置工具.
            Assert.Contains(item.StartsWith("关于") ? "配置工具" : "进入配置模式", text);
        }
    }

    /// <summary>
    /// Joins the dialog's caption with every non-public string field of its form type, so the
    /// message can be found without knowing the dialog class's field names.
    /// </summary>
    static string MessageText(Form d)
    {
        return d.Text + "|" + string.Join("|", d.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(d)));
    }
}
