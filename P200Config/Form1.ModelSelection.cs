/*
 * Switches the configuration form to one of eight device models when the confirm button is
 * clicked. The model is picked by whichever of radioButton1 to radioButton8 is checked. The chosen
 * branch stores a numeric code in devicemodel and calls modify_baudrate. It also marks the
 * matching model menu item, rebuilds the visible tab set by detaching pages and reattaching the
 * model's own, and refills the AT command, TCP mode and, for some models, GPS lists. Each branch
 * locks the model group box and disables the buttons that talk to the device, so the user has to
 * enter configuration mode again after a change. With no radio button checked, the method only
 * shows a prompt, after tabPage11 has already been attached.
 */
namespace P200Config {
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Ymodemu;

    public partial class Form1 : Form {
        /// <summary>
        /// The radio buttons are tested from 1 to 8 and only the first checked one is acted on.
        /// Every branch repeats the same skeleton with per-model differences, so a change to a
        /// shared step has to be made in all eight branches. Controls a branch does not mention
        /// keep whatever state the designer or an earlier confirmation left them in. Examples are
        /// groupBox6, groupBox_GPS and the GPS combo boxes in several branches.
        /// </summary>
        private void mode_sure_button_Click(object sender, EventArgs e) {
            // tabPage11 is attached before any radio button is checked and no detach list below
            // names it. It therefore stays in the tab control for every model, and also when the
            // user picked nothing and the prompt is shown.
            this.tabPage11.Parent = this.tabControl1;
            if (this.radioButton1.Checked) {
                // Disabling the model group box keeps the radio buttons from changing after a
                // confirmation. No line in this method enables it again.
                this.配置模式groupBox1.Enabled = false;
                // The enter-configuration button follows the caption of the open/close button.
                // While it still reads 打开串口, entering configuration mode stays disabled, and any
                // other caption enables it. This matches the help text below, where the port is
                // opened before entering configuration mode.
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                // The communication-mode, read-configuration and send-AT buttons are disabled in
                // every branch. After a model change they stay unavailable until other code turns
                // them back on.
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                // The status bar text names the selected model and is rewritten in each branch.
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P222(NBIoT+GPS)";
                // The devicemodel codes do not follow radio button order. radioButton1 gives 0,
                // radioButton3 gives 1, radioButton2 and radioButton5 both give 2, radioButton4
                // gives 3, and radioButton6 to radioButton8 give 5, 6 and 7. The value 4 is
                // assigned by no branch here.
                this.devicemodel = 0;
                // modify_baudrate is called right after devicemodel is set in every branch, so any
                // use it makes of devicemodel sees the new model rather than the previous one.
                this.modify_baudrate();
                // Each branch checks exactly one of the eight model menu items and clears the
                // other seven, so the menu mirrors the radio button. Here the checked item is
                // dTU模块ToolStripMenuItem.
                this.dTU模块ToolStripMenuItem.Checked = true;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = false;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = false;
                // The menu strip, groupBox3, groupBox4 and the information group are enabled in
                // every branch. A confirmed model is what makes them usable.
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                this.groupBox2.Visible = true;
                this.groupBox6.Visible = true;
                // Every page except tabPage11 is detached first, and the reattach lines that
                // follow append pages in the order they are assigned. Those lines therefore decide
                // both which tabs the model shows and their order. tabPage4, tabPage7 and
                // tabPage12 are detached in every branch and reattached in none.
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                this.tabPage13.Parent = null;
                // For this model the tabs after tabPage11 are tabPage5, tabPage1, tabPage2 and
                // tabPage6. tabPage6 is reattached only here and in the radioButton3 branch.
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                this.tabPage6.Parent = this.tabControl1;
                // The command list is emptied, Getatorder fills it, and the model-specific
                // commands are appended after whatever it adds. Getatorder has to run after Clear
                // and before these Add calls, or the entries would be lost or duplicated.
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                // These three location-related commands are what this model adds on top of the
                // Getatorder list. The radioButton3 branch appends the same three.
                this.order_comboBox.Items.Add("AT+MDSAPBR=1,（设置定位信息查询指令）");
                this.order_comboBox.Items.Add("AT+MDGPS=1,（设置定位信息输出格式）");
                this.order_comboBox.Items.Add("AT+MDGTRANS=（GPS定位信息输出接口）");
                // The call-related label, combo box and button and 透传checkBox1 are hidden for this
                // model. The second login packet, second address and port controls and both COM
                // setting controls are shown. Every branch makes this same set of choices.
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                // 注册包2checkBox1 is hidden while the rest of the second-login-packet controls stay
                // visible. Every branch leaves it hidden.
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                // groupBox_GPS stays hidden in this branch even though the GPS lists are rebuilt
                // below.
                this.groupBox_GPS.Visible = false;
                // Obtainfileinfor runs only in the radioButton1, radioButton4 and radioButton7
                // branches. Here it comes after the fixed controls are set and before the lists
                // are rebuilt.
                Obtainfileinfor();
                // Tcp_mode_comboBox1 gets the same four entries in every branch. Clear drops any
                // earlier selection and no branch sets a new one.
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.gps_mode_comboBox1.Items.Clear();
                // These are the six sentence types offered for this model. The radioButton3 branch
                // uses a list that differs in the third and sixth entries.
                this.gps_mode_comboBox1.Items.AddRange(new object[] { "GNRMC", "GPGSV", "GNGSA", "GNVTG", "GNGGA", "GLGLL" });
                this.gps_trans_comboBox2.Items.Clear();
                this.gps_trans_comboBox2.Items.AddRange(new object[] { "COM1", "COM2", "TCP1", "TCP2", "TCP1 & TCP2", "关闭" });
                // Selected once the lists are refilled, which clears any earlier selection.
                this.gps_mode_comboBox1.SelectedIndex = 0;
                // Index 3 picks the fourth entry just added, TCP2.
                this.gps_trans_comboBox2.SelectedIndex = 3;
                // Every branch writes the same help text. It gives these steps: connect and power
                // the module, pick and confirm a mode, choose the port settings, open the port and
                // enter configuration mode, read the current configuration, then configure. It
                // warns that without an OK reply to entering configuration mode the device cannot
                // be configured.
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton2.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P211(GPRS)";
                // After the shared steps, this branch differs from radioButton1 in its code, its
                // menu item, its tabs and its lack of extra commands.
                this.devicemodel = 2;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = true;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = false;
                // For this model the Getatorder entries are the whole command list, and nothing is
                // appended after them.
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                // groupBox6 is not touched here, so it keeps its previous visibility. The
                // radioButton5, radioButton6 and radioButton8 branches leave it alone too.
                this.groupBox2.Visible = true;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage13.Parent = null;
                this.tabPage12.Parent = null;
                // This model shows tabPage5, tabPage1, tabPage2 and tabPage3 after tabPage11, with
                // tabPage3 where radioButton1 shows tabPage6.
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                this.tabPage3.Parent = this.tabControl1;
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                // groupBox_GPS and both GPS combo boxes are left as they were when this model is
                // chosen, and Obtainfileinfor is not called.
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton3.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P212(GPRS+GPS)";
                // This branch matches radioButton1 except for code 1, its menu item, the extra
                // tabPage3 and a different GPS sentence list.
                this.devicemodel = 1;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = true;
                this.p211双485ToolStripMenuItem.Checked = false;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = false;
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                this.groupBox2.Visible = true;
                this.groupBox6.Visible = true;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                // The tabs after tabPage11 are tabPage5, tabPage1, tabPage2, tabPage6 and
                // tabPage3, in that order.
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                this.tabPage6.Parent = this.tabControl1;
                this.tabPage3.Parent = this.tabControl1;
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                this.order_comboBox.Items.Add("AT+MDSAPBR=1,（设置定位信息查询指令）");
                this.order_comboBox.Items.Add("AT+MDGPS=1,（设置定位信息输出格式）");
                this.order_comboBox.Items.Add("AT+MDGTRANS=（GPS定位信息输出接口）");
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                // This visibility is overridden a few lines below, where the same checkbox is
                // hidden again, so the later assignment is the one that holds.
                this.注册包2checkBox1.Visible = true;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                // groupBox6 was already shown earlier in this branch, so this second assignment
                // changes nothing.
                this.groupBox6.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.gps_mode_comboBox1.Items.Clear();
                this.gps_mode_comboBox1.Items.AddRange(new object[] { "GNRMC", "GPGSV", "GLGSA", "GNVTG", "GNGGA", "GLGSV" });
                // Unlike the radioButton1 branch, only gps_mode_comboBox1 gets a selection after
                // its refill. gps_trans_comboBox2 is refilled below with no item selected.
                this.gps_mode_comboBox1.SelectedIndex = 0;
                this.gps_trans_comboBox2.Items.Clear();
                this.gps_trans_comboBox2.Items.AddRange(new object[] { "COM1", "COM2", "TCP1", "TCP2", "TCP1 & TCP2", "关闭" });
                this.groupBox_GPS.Visible = false;
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton4.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P221(NBIoT)";
                // This branch uses code 3, checks p231ToolStripMenuItem, and keeps the Getatorder
                // list without additions.
                this.devicemodel = 3;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = false;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = true;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = false;
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                this.groupBox6.Visible = true;
                this.groupBox2.Visible = true;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                // Only tabPage5, tabPage1 and tabPage2 are reattached after tabPage11 for this
                // model.
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                this.groupBox_GPS.Visible = false;
                // The GPS lists are not refilled in this branch, so these selections apply to
                // whatever items the boxes already hold. gps_trans_comboBox2 needs at least four
                // items, or setting index 3 throws ArgumentOutOfRangeException.
                this.gps_mode_comboBox1.SelectedIndex = 0;
                this.gps_trans_comboBox2.SelectedIndex = 3;
                // Obtainfileinfor runs after the GPS selections here, the same position it has in
                // the radioButton7 branch.
                Obtainfileinfor();
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton5.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P401(4G全网通)";
                // This branch uses the same devicemodel value (2) as the radioButton2 branch.
                // Anything keyed on devicemodel handles the two models the same way.
                this.devicemodel = 2;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = false;
                // p4014GToolStripMenuItem is the checked menu item, even though the code is shared
                // with radioButton2.
                this.p4014GToolStripMenuItem.Checked = true;
                this.p231ToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = false;
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                this.groupBox2.Visible = true;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                // After tabPage11, this model shows tabPage5, tabPage1, tabPage2 and tabPage3 plus
                // tabPage13.
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                this.tabPage3.Parent = this.tabControl1;
                // tabPage13 is attached only in this branch. The radioButton1, radioButton2,
                // radioButton6, radioButton7 and radioButton8 branches detach it explicitly. The
                // radioButton3 and radioButton4 branches never touch it, so there it keeps whatever
                // state an earlier confirmation left.
                this.tabPage13.Parent = this.tabControl1;
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                // Per their captions, the three appended commands set the location query, the SIM
                // card APN and a server-triggered module restart.
                this.order_comboBox.Items.Add("AT+MDSAPBR=1,（设置定位信息查询指令）");
                this.order_comboBox.Items.Add("AT+MDAPN=1,（设置SIM卡APN）");
                this.order_comboBox.Items.Add("AT+MDRESTART=1,（设置服务器重启模块指令）");
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton6.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P241(WiFi)";
                // This branch uses code 5 and checks p241ToolStripMenuItem.
                this.devicemodel = 5;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = false;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = true;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = false;
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                this.groupBox2.Visible = true;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                this.tabPage13.Parent = null;
                // tabPage8 is reattached only in this branch and comes first, so it sits directly
                // after tabPage11 and ahead of tabPage5, tabPage1 and tabPage2.
                this.tabPage8.Parent = this.tabControl1;
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                // Two entries follow the Getatorder list, for the name and the password of the
                // network to join.
                this.order_comboBox.Items.Add("AT+MDWFSSID=1,（设置要连接的wifi的名称）");
                this.order_comboBox.Items.Add("AT+MDWFPWD=1,（设置要连接的wifi的密码）");
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton7.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P231(LoRa)";
                // This branch uses code 6 and checks p231LoraToolStripMenuItem.
                this.devicemodel = 6;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = false;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = false;
                this.p231LoraToolStripMenuItem.Checked = true;
                this.p251ToolStripMenuItem.Checked = false;
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                // groupBox6 is shown for this model, as in the radioButton1, radioButton3 and
                // radioButton4 branches.
                this.groupBox6.Visible = true;
                this.groupBox2.Visible = true;
                // This list is built without Getatorder, so only these seven commands are offered:
                // work mode, send and receive addresses, spreading factor, bandwidth, wake time
                // and transmit power.
                this.order_comboBox.Items.Clear();
                this.order_comboBox.Items.Add("AT+MDWORKM=1,（设置工作模式）");
                this.order_comboBox.Items.Add("AT+MDTXADDR=1,（设置发送数据地址）");
                this.order_comboBox.Items.Add("AT+MDRXADDR=1,（设置接收数据地址）");
                this.order_comboBox.Items.Add("AT+MDSPFA=1,（设置扩频因子）");
                this.order_comboBox.Items.Add("AT+MDSGBW=1,（设置带宽）");
                this.order_comboBox.Items.Add("AT+MDWAKETI=1,（设置唤醒时间）");
                this.order_comboBox.Items.Add("AT+MDPOWR=1,（设置发射功率）");
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                this.tabPage13.Parent = null;
                // Only tabPage9 is reattached for LoRa, so apart from tabPage11 it is the only tab
                // shown.
                this.tabPage9.Parent = this.tabControl1;
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                this.groupBox_GPS.Visible = false;
                // As in the radioButton4 branch, the GPS lists are not refilled first, so
                // gps_trans_comboBox2 must already hold at least four items for index 3 to be
                // accepted.
                this.gps_mode_comboBox1.SelectedIndex = 0;
                this.gps_trans_comboBox2.SelectedIndex = 3;
                // Obtainfileinfor is called here after the GPS selections are set.
                Obtainfileinfor();
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else if (this.radioButton8.Checked) {
                this.配置模式groupBox1.Enabled = false;
                if (this.打开关闭button.Text == "打开串口")
                    this.进入配置模式button.Enabled = false;
                else
                    this.进入配置模式button.Enabled = true;
                this.进入通讯模式button.Enabled = false;
                this.获取当前配置button.Enabled = false;
                this.Send_AT_order_button.Enabled = false;
                this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具——P251(网口)";
                // This branch uses code 7 and checks p251ToolStripMenuItem.
                this.devicemodel = 7;
                this.modify_baudrate();
                this.dTU模块ToolStripMenuItem.Checked = false;
                this.mC8616ToolStripMenuItem.Checked = false;
                this.p211双485ToolStripMenuItem.Checked = false;
                this.p4014GToolStripMenuItem.Checked = false;
                this.p231ToolStripMenuItem.Checked = false;
                this.p241ToolStripMenuItem.Checked = false;
                this.p231LoraToolStripMenuItem.Checked = false;
                this.p251ToolStripMenuItem.Checked = true;
                this.menuStrip1.Enabled = true;
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.配置信息groupBox2.Enabled = true;
                this.groupBox2.Visible = true;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
                this.tabPage4.Parent = null;
                this.tabPage6.Parent = null;
                this.tabPage5.Parent = null;
                this.tabPage7.Parent = null;
                this.tabPage8.Parent = null;
                this.tabPage9.Parent = null;
                this.tabPage10.Parent = null;
                this.tabPage12.Parent = null;
                this.tabPage13.Parent = null;
                this.tabPage5.Parent = this.tabControl1;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = this.tabControl1;
                // tabPage10 is reattached only in this branch and appears after tabPage5, tabPage1
                // and tabPage2.
                this.tabPage10.Parent = this.tabControl1;
                this.order_comboBox.Items.Clear();
                this.Getatorder();
                // A single network-port parameter command is appended after the Getatorder list.
                this.order_comboBox.Items.Add("AT+MDIPCFG=1,（设置网口参数）");
                this.注册包2label29.Visible = true;
                this.注册包2textBox1.Visible = true;
                this.注册包2checkBox1.Visible = false;
                this.Login_pack_button2.Visible = true;
                this.地址2label30.Visible = true;
                this.addr2_textBox1.Visible = true;
                this.Addr_port_button2.Visible = true;
                this.端口号2label25.Visible = true;
                this.port2_textBox1.Visible = true;
                this.com1_seting.Visible = true;
                this.com2_seting.Visible = true;
                this.打电话label25.Visible = false;
                this.打电话与否comboBox1.Visible = false;
                this.透传checkBox1.Visible = false;
                this.打电话与否配置button1.Visible = false;
                this.Tcp_mode_comboBox1.Items.Clear();
                this.Tcp_mode_comboBox1.Items.AddRange(new object[] { "COM1单链路透传", "COM2单链路透传", "双链路模式", "ModbusRTU两主一从模式" });
                this.配置信息textBox1.Text = "一般操作流程：\r\n1、串口连接、模块上电；\r\n2、选择设备要使用的配置模式，点击确定；\r\n3、选择当前设备对应的串口号、波特率、数据位、停止位、校验位；；\r\n4、打开串口，待指示灯亮起点击进入配置模式；\r\n5、获取当前配置；\r\n6、配置设备信息；\r\n注意：点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、校验位是否正确！\r\n";
            } else {
                // With no model checked, nothing else changes. The model group box is not
                // disabled, the other buttons keep their state, and tabPage11 has already been
                // attached above.
                MessageBox.Show("请选择一种设备模式！");
            }
        }
    }
}
