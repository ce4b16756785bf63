using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace P200Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds every control and wires its event handlers; layout stays suspended until the end.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.模式选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p211双485ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mC8616ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p231ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dTU模块ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p231LoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p241ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p251ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p4014GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.时间设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.禁用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设备升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p211双485使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p221GPRSGPS使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p231使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dTU使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p231Lora使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p241使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p251使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p4014G使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.mode_sure_button = new System.Windows.Forms.Button();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.time_groupbox = new System.Windows.Forms.GroupBox();
            this.label_timer = new System.Windows.Forms.Label();
            this.time_config = new System.Windows.Forms.Button();
            this.time_search = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.timebox = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.透传checkBox1 = new System.Windows.Forms.CheckBox();
            this.Tcp_mode_comboBox1 = new System.Windows.Forms.ComboBox();
            this.打电话与否配置button1 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.打电话与否comboBox1 = new System.Windows.Forms.ComboBox();
            this.链路模式配置button1 = new System.Windows.Forms.Button();
            this.打电话label25 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.com2_ppi = new System.Windows.Forms.ComboBox();
            this.com2_Parity = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.com2_BaudRate = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.com2_DataBits = new System.Windows.Forms.ComboBox();
            this.com2_seting = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.com2_StopBits = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.com1_ppi = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.com1_DataBits = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.com1_StopBits = new System.Windows.Forms.ComboBox();
            this.com1_seting = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.com1_BaudRate = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.com1_Parity = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.port2_textBox1 = new System.Windows.Forms.TextBox();
            this.Heart_pack_button2 = new System.Windows.Forms.Button();
            this.端口号2label25 = new System.Windows.Forms.Label();
            this.Heart_beat_button2 = new System.Windows.Forms.Button();
            this.Addr_port_button2 = new System.Windows.Forms.Button();
            this.Login_pack_button2 = new System.Windows.Forms.Button();
            this.心跳包2textBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.addr2_textBox1 = new System.Windows.Forms.TextBox();
            this.地址2label30 = new System.Windows.Forms.Label();
            this.注册包2checkBox1 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.注册包2textBox1 = new System.Windows.Forms.TextBox();
            this.心跳时间2textBox1 = new System.Windows.Forms.TextBox();
            this.注册包2label29 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.心跳时间textBox1 = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.登录包textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Heart_beat_button1 = new System.Windows.Forms.Button();
            this.端口号1_label15 = new System.Windows.Forms.Label();
            this.port_textBox1 = new System.Windows.Forms.TextBox();
            this.addr_textBox1 = new System.Windows.Forms.TextBox();
            this.登录包checkBox1 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Addr_port_button1 = new System.Windows.Forms.Button();
            this.心跳包textBox1 = new System.Windows.Forms.TextBox();
            this.心跳包checkBox1 = new System.Windows.Forms.CheckBox();
            this.Login_pack_button1 = new System.Windows.Forms.Button();
            this.Heart_pack_button1 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.GPS_mode_groupBox7 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.gps_flag_button4 = new System.Windows.Forms.Button();
            this.gps_trans_button3 = new System.Windows.Forms.Button();
            this.gps_wait_button2 = new System.Windows.Forms.Button();
            this.gps_mode_button1 = new System.Windows.Forms.Button();
            this.gps_flag_textBox2 = new System.Windows.Forms.TextBox();
            this.Gps_wait_textBox1 = new System.Windows.Forms.TextBox();
            this.gps_trans_comboBox2 = new System.Windows.Forms.ComboBox();
            this.gps_mode_comboBox1 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label72 = new System.Windows.Forms.Label();
            this.apn_textBox = new System.Windows.Forms.TextBox();
            this.设置APN参数button1 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.设置扬声器音量button1 = new System.Windows.Forms.Button();
            this.设置音频通道button1 = new System.Windows.Forms.Button();
            this.设置音频音量button1 = new System.Windows.Forms.Button();
            this.音频音量trackBar1 = new System.Windows.Forms.TrackBar();
            this.音频通道trackBar1 = new System.Windows.Forms.TrackBar();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.扬声器音量trackBar1 = new System.Windows.Forms.TrackBar();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.wakeup = new System.Windows.Forms.TextBox();
            this.wakeup_config = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.power = new System.Windows.Forms.TextBox();
            this.power_config = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.bandwith = new System.Windows.Forms.TextBox();
            this.bandwith_config = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.extend_effect = new System.Windows.Forms.TextBox();
            this.extend_effect_config = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.rx_addr = new System.Windows.Forms.TextBox();
            this.rx_addr_config = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.tx_addr = new System.Windows.Forms.TextBox();
            this.tx_addr_config = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.work_mode_config = new System.Windows.Forms.Button();
            this.work_comboBox = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.manul_groupBox = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.manul_button = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.ipAddressControl3 = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl2 = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl1 = new IPAddressControlLib.IPAddressControl();
            this.mode_groupBox = new System.Windows.Forms.GroupBox();
            this.auto_button = new System.Windows.Forms.Button();
            this.label62 = new System.Windows.Forms.Label();
            this.mode_comboBox = new System.Windows.Forms.ComboBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.passwd_button = new System.Windows.Forms.Button();
            this.passwd_textBox = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.恢复出厂button = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.downloadButton = new System.Windows.Forms.Button();
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.Restart_textBox = new System.Windows.Forms.TextBox();
            this.Restart_button = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.LSB_button = new System.Windows.Forms.Button();
            this.LSB_textBox = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.配置模式groupBox1 = new System.Windows.Forms.GroupBox();
            this.配置信息groupBox2 = new System.Windows.Forms.GroupBox();
            this.order_comboBox = new System.Windows.Forms.ComboBox();
            this.Send_Msg_textBox = new System.Windows.Forms.RichTextBox();
            this.配置信息textBox1 = new System.Windows.Forms.RichTextBox();
            this.清空信息label = new System.Windows.Forms.Button();
            this.Send_AT_order_button = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.校验位comboBox1 = new System.Windows.Forms.ComboBox();
            this.停止位comboBox1 = new System.Windows.Forms.ComboBox();
            this.数据位comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.波特率comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.串口号comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.获取当前配置button = new System.Windows.Forms.Button();
            this.进入通讯模式button = new System.Windows.Forms.Button();
            this.进入配置模式button = new System.Windows.Forms.Button();
            this.打开关闭button = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.time_groupbox.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.GPS_mode_groupBox7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.音频音量trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.音频通道trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.扬声器音量trackBar1)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.manul_groupBox.SuspendLayout();
            this.mode_groupBox.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.配置模式groupBox1.SuspendLayout();
            this.配置信息groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.帮助ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(772, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.模式选择ToolStripMenuItem,
            this.时间设置ToolStripMenuItem,
            this.设备升级ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.toolStripMenuItem1.Text = "开始";
            // 
            // 模式选择ToolStripMenuItem
            // 
            this.模式选择ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p211双485ToolStripMenuItem,
            this.mC8616ToolStripMenuItem,
            this.p231ToolStripMenuItem,
            this.dTU模块ToolStripMenuItem,
            this.p231LoraToolStripMenuItem,
            this.p241ToolStripMenuItem,
            this.p251ToolStripMenuItem,
            this.p4014GToolStripMenuItem});
            this.模式选择ToolStripMenuItem.Name = "模式选择ToolStripMenuItem";
            this.模式选择ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.模式选择ToolStripMenuItem.Text = "模式选择";
            // 
            // p211双485ToolStripMenuItem
            // 
            this.p211双485ToolStripMenuItem.Name = "p211双485ToolStripMenuItem";
            this.p211双485ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.p211双485ToolStripMenuItem.Text = "P211(GPRS)";
            this.p211双485ToolStripMenuItem.Click += new System.EventHandler(this.p211双485ToolStripMenuItem_Click);
            // 
            // mC8616ToolStripMenuItem
            // 
            this.mC8616ToolStripMenuItem.Name = "mC8616ToolStripMenuItem";
            this.mC8616ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.mC8616ToolStripMenuItem.Text = "P212(GPRS+GPS)";
            this.mC8616ToolStripMenuItem.Click += new System.EventHandler(this.mC8616ToolStripMenuItem_Click);
            // 
            // p231ToolStripMenuItem
            // 
            this.p231ToolStripMenuItem.Name = "p231ToolStripMenuItem";
            this.p231ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.p231ToolStripMenuItem.Text = "P221(NBIoT)";
            this.p231ToolStripMenuItem.Click += new System.EventHandler(this.p231ToolStripMenuItem_Click);
            // 
            // dTU模块ToolStripMenuItem
            // 
            this.dTU模块ToolStripMenuItem.Name = "dTU模块ToolStripMenuItem";
            this.dTU模块ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.dTU模块ToolStripMenuItem.Text = "P222(NBIoT+GPS)";
            this.dTU模块ToolStripMenuItem.Click += new System.EventHandler(this.dTU模块ToolStripMenuItem_Click);
            // 
            // p231LoraToolStripMenuItem
            // 
            this.p231LoraToolStripMenuItem.Name = "p231LoraToolStripMenuItem";
            this.p231LoraToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.p231LoraToolStripMenuItem.Text = "P231(LoRa)";
            this.p231LoraToolStripMenuItem.Click += new System.EventHandler(this.p231LoraToolStripMenuItem_Click);
            // 
            // p241ToolStripMenuItem
            // 
            this.p241ToolStripMenuItem.Name = "p241ToolStripMenuItem";
            this.p241ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.p241ToolStripMenuItem.Text = "P241(WiFi)";
            this.p241ToolStripMenuItem.Click += new System.EventHandler(this.p241ToolStripMenuItem_Click);
            // 
            // p251ToolStripMenuItem
            // 
            this.p251ToolStripMenuItem.Name = "p251ToolStripMenuItem";
            this.p251ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.p251ToolStripMenuItem.Text = "P251(网口)";
            this.p251ToolStripMenuItem.Click += new System.EventHandler(this.p251ToolStripMenuItem_Click);
            // 
            // p4014GToolStripMenuItem
            // 
            this.p4014GToolStripMenuItem.Name = "p4014GToolStripMenuItem";
            this.p4014GToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.p4014GToolStripMenuItem.Text = "P401(4G)";
            this.p4014GToolStripMenuItem.Click += new System.EventHandler(this.p4014GToolStripMenuItem_Click);
            // 
            // 时间设置ToolStripMenuItem
            // 
            this.时间设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.启用ToolStripMenuItem,
            this.禁用ToolStripMenuItem});
            this.时间设置ToolStripMenuItem.Name = "时间设置ToolStripMenuItem";
            this.时间设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.时间设置ToolStripMenuItem.Text = "时间设置";
            // 
            // 启用ToolStripMenuItem
            // 
            this.启用ToolStripMenuItem.Name = "启用ToolStripMenuItem";
            this.启用ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.启用ToolStripMenuItem.Text = "启用";
            this.启用ToolStripMenuItem.Click += new System.EventHandler(this.use_ToolStripMenuItem_Click);
            // 
            // 禁用ToolStripMenuItem
            // 
            this.禁用ToolStripMenuItem.Name = "禁用ToolStripMenuItem";
            this.禁用ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.禁用ToolStripMenuItem.Text = "禁用";
            this.禁用ToolStripMenuItem.Click += new System.EventHandler(this.ban_ToolStripMenuItem_Click);
            // 
            // 设备升级ToolStripMenuItem
            // 
            this.设备升级ToolStripMenuItem.Name = "设备升级ToolStripMenuItem";
            this.设备升级ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.设备升级ToolStripMenuItem.Text = "设备升级";
            this.设备升级ToolStripMenuItem.Click += new System.EventHandler(this.设备升级ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p211双485使用说明ToolStripMenuItem,
            this.p221GPRSGPS使用说明ToolStripMenuItem,
            this.p231使用说明ToolStripMenuItem,
            this.dTU使用说明ToolStripMenuItem,
            this.p231Lora使用说明ToolStripMenuItem,
            this.p241使用说明ToolStripMenuItem,
            this.p251使用说明ToolStripMenuItem,
            this.p4014G使用说明ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // p211双485使用说明ToolStripMenuItem
            // 
            this.p211双485使用说明ToolStripMenuItem.Name = "p211双485使用说明ToolStripMenuItem";
            this.p211双485使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p211双485使用说明ToolStripMenuItem.Text = "P211(GPRS)使用说明";
            this.p211双485使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p211双485使用说明ToolStripMenuItem_Click);
            // 
            // p221GPRSGPS使用说明ToolStripMenuItem
            // 
            this.p221GPRSGPS使用说明ToolStripMenuItem.Name = "p221GPRSGPS使用说明ToolStripMenuItem";
            this.p221GPRSGPS使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p221GPRSGPS使用说明ToolStripMenuItem.Text = "P212(GPRS+GPS)使用说明";
            this.p221GPRSGPS使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p221GPRSGPS使用说明ToolStripMenuItem_Click);
            // 
            // p231使用说明ToolStripMenuItem
            // 
            this.p231使用说明ToolStripMenuItem.Name = "p231使用说明ToolStripMenuItem";
            this.p231使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p231使用说明ToolStripMenuItem.Text = "P221(NBIoT)使用说明";
            this.p231使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p231使用说明ToolStripMenuItem_Click);
            // 
            // dTU使用说明ToolStripMenuItem
            // 
            this.dTU使用说明ToolStripMenuItem.Name = "dTU使用说明ToolStripMenuItem";
            this.dTU使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.dTU使用说明ToolStripMenuItem.Text = "P222(NBIoT+GPS)使用说明";
            this.dTU使用说明ToolStripMenuItem.Click += new System.EventHandler(this.dTU使用说明ToolStripMenuItem_Click);
            // 
            // p231Lora使用说明ToolStripMenuItem
            // 
            this.p231Lora使用说明ToolStripMenuItem.Name = "p231Lora使用说明ToolStripMenuItem";
            this.p231Lora使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p231Lora使用说明ToolStripMenuItem.Text = "P231(LoRa)使用说明";
            this.p231Lora使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p231Lora使用说明ToolStripMenuItem_Click);
            // 
            // p241使用说明ToolStripMenuItem
            // 
            this.p241使用说明ToolStripMenuItem.Name = "p241使用说明ToolStripMenuItem";
            this.p241使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p241使用说明ToolStripMenuItem.Text = "P241(WiFi)使用说明";
            this.p241使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p241使用说明ToolStripMenuItem_Click);
            // 
            // p251使用说明ToolStripMenuItem
            // 
            this.p251使用说明ToolStripMenuItem.Name = "p251使用说明ToolStripMenuItem";
            this.p251使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p251使用说明ToolStripMenuItem.Text = "P251(网口)使用说明";
            this.p251使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p251使用说明ToolStripMenuItem_Click);
            // 
            // p4014G使用说明ToolStripMenuItem
            // 
            this.p4014G使用说明ToolStripMenuItem.Name = "p4014G使用说明ToolStripMenuItem";
            this.p4014G使用说明ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.p4014G使用说明ToolStripMenuItem.Text = "P401(4G)使用说明";
            this.p4014G使用说明ToolStripMenuItem.Click += new System.EventHandler(this.p4014G使用说明ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Location = new System.Drawing.Point(6, 15);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(364, 430);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox7);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(356, 404);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "模式选择";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton8);
            this.groupBox7.Controls.Add(this.radioButton7);
            this.groupBox7.Controls.Add(this.radioButton6);
            this.groupBox7.Controls.Add(this.mode_sure_button);
            this.groupBox7.Controls.Add(this.radioButton5);
            this.groupBox7.Controls.Add(this.radioButton4);
            this.groupBox7.Controls.Add(this.radioButton3);
            this.groupBox7.Controls.Add(this.radioButton2);
            this.groupBox7.Controls.Add(this.radioButton1);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Location = new System.Drawing.Point(3, 17);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(350, 249);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "模式选择";
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(191, 128);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(83, 16);
            this.radioButton8.TabIndex = 9;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "P251(网口)";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(191, 62);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(83, 16);
            this.radioButton7.TabIndex = 8;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "P231(LoRa)";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(191, 93);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(83, 16);
            this.radioButton6.TabIndex = 7;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "P241(WiFi)";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // mode_sure_button
            // 
            this.mode_sure_button.Location = new System.Drawing.Point(233, 209);
            this.mode_sure_button.Name = "mode_sure_button";
            this.mode_sure_button.Size = new System.Drawing.Size(75, 23);
            this.mode_sure_button.TabIndex = 6;
            this.mode_sure_button.Text = "确定";
            this.mode_sure_button.UseVisualStyleBackColor = true;
            this.mode_sure_button.Click += new System.EventHandler(this.mode_sure_button_Click);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(191, 160);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(71, 16);
            this.radioButton5.TabIndex = 5;
            this.radioButton5.Text = "P401(4G)";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(37, 127);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(89, 16);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Text = "P221(NBIoT)";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(37, 95);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(107, 16);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "P212(GPRS+GPS)";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(37, 62);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(83, 16);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "P211(GPRS)";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(37, 160);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(113, 16);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "P222(NBIoT+GPS)";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(35, 31);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(137, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "请选择你要使用的模式：";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.time_groupbox);
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(356, 404);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "常用设置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // time_groupbox
            // 
            this.time_groupbox.Controls.Add(this.label_timer);
            this.time_groupbox.Controls.Add(this.time_config);
            this.time_groupbox.Controls.Add(this.time_search);
            this.time_groupbox.Controls.Add(this.label38);
            this.time_groupbox.Controls.Add(this.timebox);
            this.time_groupbox.Location = new System.Drawing.Point(3, 249);
            this.time_groupbox.Name = "time_groupbox";
            this.time_groupbox.Size = new System.Drawing.Size(349, 149);
            this.time_groupbox.TabIndex = 17;
            this.time_groupbox.TabStop = false;
            this.time_groupbox.Text = "时间设置";
            // 
            // label_timer
            // 
            this.label_timer.AutoSize = true;
            this.label_timer.Location = new System.Drawing.Point(76, 92);
            this.label_timer.Name = "label_timer";
            this.label_timer.Size = new System.Drawing.Size(47, 12);
            this.label_timer.TabIndex = 6;
            this.label_timer.Text = "label39";
            // 
            // time_config
            // 
            this.time_config.Location = new System.Drawing.Point(232, 87);
            this.time_config.Name = "time_config";
            this.time_config.Size = new System.Drawing.Size(103, 23);
            this.time_config.TabIndex = 5;
            this.time_config.Text = "配置为当前时间";
            this.time_config.UseVisualStyleBackColor = true;
            this.time_config.Click += new System.EventHandler(this.time_config_Click);
            // 
            // time_search
            // 
            this.time_search.Location = new System.Drawing.Point(253, 40);
            this.time_search.Name = "time_search";
            this.time_search.Size = new System.Drawing.Size(58, 23);
            this.time_search.TabIndex = 2;
            this.time_search.Text = "查询";
            this.time_search.UseVisualStyleBackColor = true;
            this.time_search.Click += new System.EventHandler(this.time_search_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(23, 44);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 12);
            this.label38.TabIndex = 1;
            this.label38.Text = "当前时间：";
            // 
            // timebox
            // 
            this.timebox.Location = new System.Drawing.Point(94, 40);
            this.timebox.Name = "timebox";
            this.timebox.Size = new System.Drawing.Size(133, 21);
            this.timebox.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.label39);
            this.groupBox6.Controls.Add(this.透传checkBox1);
            this.groupBox6.Controls.Add(this.Tcp_mode_comboBox1);
            this.groupBox6.Controls.Add(this.打电话与否配置button1);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.打电话与否comboBox1);
            this.groupBox6.Controls.Add(this.链路模式配置button1);
            this.groupBox6.Controls.Add(this.打电话label25);
            this.groupBox6.Location = new System.Drawing.Point(3, 17);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(349, 226);
            this.groupBox6.TabIndex = 16;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "链路透传配置";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(13, 180);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(311, 36);
            this.label42.TabIndex = 19;
            this.label42.Text = "ModbusRTU两主一从模式（该模式下COM1口连接ModbusRTU\r\n从站，COM2口连接ModbusRTU主站，同时云平台服务器可以\r\n作为ModbusRTU主站）";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(13, 157);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(341, 12);
            this.label41.TabIndex = 18;
            this.label41.Text = "双链接透传（该模式下COM1和COM2分别对应各自的服务器连接）";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(13, 135);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(317, 12);
            this.label40.TabIndex = 17;
            this.label40.Text = "COM2单链路透传（COM2与TCP2配置服务器连接，COM1禁用）";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(13, 112);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(317, 12);
            this.label39.TabIndex = 16;
            this.label39.Text = "COM1单链路透传（COM1与TCP1配置服务器连接，COM2禁用）";
            // 
            // 透传checkBox1
            // 
            this.透传checkBox1.AutoSize = true;
            this.透传checkBox1.Checked = true;
            this.透传checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.透传checkBox1.Location = new System.Drawing.Point(170, 77);
            this.透传checkBox1.Name = "透传checkBox1";
            this.透传checkBox1.Size = new System.Drawing.Size(48, 16);
            this.透传checkBox1.TabIndex = 13;
            this.透传checkBox1.Text = "透传";
            this.透传checkBox1.UseVisualStyleBackColor = true;
            // 
            // Tcp_mode_comboBox1
            // 
            this.Tcp_mode_comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tcp_mode_comboBox1.FormattingEnabled = true;
            this.Tcp_mode_comboBox1.Items.AddRange(new object[] {
            "COM1单链路透传",
            "COM2单链路透传",
            "双链路模式",
            "Modbus两主一从模式"});
            this.Tcp_mode_comboBox1.Location = new System.Drawing.Point(94, 24);
            this.Tcp_mode_comboBox1.Name = "Tcp_mode_comboBox1";
            this.Tcp_mode_comboBox1.Size = new System.Drawing.Size(121, 20);
            this.Tcp_mode_comboBox1.TabIndex = 11;
            this.Tcp_mode_comboBox1.SelectedIndexChanged += new System.EventHandler(this.Tcp_mode_comboBox1_SelectedIndexChanged);
            this.Tcp_mode_comboBox1.SelectionChangeCommitted += new System.EventHandler(this.Tcp_mode_comboBox1_SelectionChangeCommitted);
            // 
            // 打电话与否配置button1
            // 
            this.打电话与否配置button1.Location = new System.Drawing.Point(253, 70);
            this.打电话与否配置button1.Name = "打电话与否配置button1";
            this.打电话与否配置button1.Size = new System.Drawing.Size(58, 23);
            this.打电话与否配置button1.TabIndex = 15;
            this.打电话与否配置button1.Text = "配置";
            this.打电话与否配置button1.UseVisualStyleBackColor = true;
            this.打电话与否配置button1.Click += new System.EventHandler(this.打电话与否配置button1_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(23, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 10;
            this.label24.Text = "TCP模式：";
            // 
            // 打电话与否comboBox1
            // 
            this.打电话与否comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.打电话与否comboBox1.FormattingEnabled = true;
            this.打电话与否comboBox1.Items.AddRange(new object[] {
            "允许",
            "不允许"});
            this.打电话与否comboBox1.Location = new System.Drawing.Point(94, 73);
            this.打电话与否comboBox1.Name = "打电话与否comboBox1";
            this.打电话与否comboBox1.Size = new System.Drawing.Size(70, 20);
            this.打电话与否comboBox1.TabIndex = 14;
            // 
            // 链路模式配置button1
            // 
            this.链路模式配置button1.Location = new System.Drawing.Point(253, 22);
            this.链路模式配置button1.Name = "链路模式配置button1";
            this.链路模式配置button1.Size = new System.Drawing.Size(58, 23);
            this.链路模式配置button1.TabIndex = 12;
            this.链路模式配置button1.Text = "配置";
            this.链路模式配置button1.UseVisualStyleBackColor = true;
            this.链路模式配置button1.Click += new System.EventHandler(this.链路模式配置button1_Click);
            // 
            // 打电话label25
            // 
            this.打电话label25.AutoSize = true;
            this.打电话label25.Location = new System.Drawing.Point(23, 75);
            this.打电话label25.Name = "打电话label25";
            this.打电话label25.Size = new System.Drawing.Size(53, 12);
            this.打电话label25.TabIndex = 13;
            this.打电话label25.Text = "打电话：";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox10);
            this.tabPage1.Controls.Add(this.groupBox9);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(356, 404);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "用户串口";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox14);
            this.groupBox10.Controls.Add(this.com2_Parity);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Controls.Add(this.com2_BaudRate);
            this.groupBox10.Controls.Add(this.label29);
            this.groupBox10.Controls.Add(this.label7);
            this.groupBox10.Controls.Add(this.com2_DataBits);
            this.groupBox10.Controls.Add(this.com2_seting);
            this.groupBox10.Controls.Add(this.label8);
            this.groupBox10.Controls.Add(this.com2_StopBits);
            this.groupBox10.Location = new System.Drawing.Point(4, 207);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(349, 191);
            this.groupBox10.TabIndex = 17;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "COM2";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.com2_ppi);
            this.groupBox14.Location = new System.Drawing.Point(22, 104);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(307, 51);
            this.groupBox14.TabIndex = 22;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "西门子PPI支持";
            // 
            // com2_ppi
            // 
            this.com2_ppi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com2_ppi.FormattingEnabled = true;
            this.com2_ppi.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.com2_ppi.Location = new System.Drawing.Point(95, 20);
            this.com2_ppi.Name = "com2_ppi";
            this.com2_ppi.Size = new System.Drawing.Size(121, 20);
            this.com2_ppi.TabIndex = 0;
            this.com2_ppi.SelectedIndexChanged += new System.EventHandler(this.com2_ppi_SelectedIndexChanged);
            // 
            // com2_Parity
            // 
            this.com2_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com2_Parity.FormattingEnabled = true;
            this.com2_Parity.Items.AddRange(new object[] {
            "None(无)",
            "Odd(奇)",
            "Even(偶)"});
            this.com2_Parity.Location = new System.Drawing.Point(250, 19);
            this.com2_Parity.Name = "com2_Parity";
            this.com2_Parity.Size = new System.Drawing.Size(78, 20);
            this.com2_Parity.TabIndex = 16;
            this.com2_Parity.SelectedIndexChanged += new System.EventHandler(this.com2_Parity_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 23);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 17;
            this.label30.Text = "波特率：";
            // 
            // com2_BaudRate
            // 
            this.com2_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com2_BaudRate.FormattingEnabled = true;
            this.com2_BaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200",
            "230400"});
            this.com2_BaudRate.Location = new System.Drawing.Point(85, 19);
            this.com2_BaudRate.Name = "com2_BaudRate";
            this.com2_BaudRate.Size = new System.Drawing.Size(78, 20);
            this.com2_BaudRate.TabIndex = 18;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(185, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 15;
            this.label29.Text = "校验位：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "数据位：";
            // 
            // com2_DataBits
            // 
            this.com2_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com2_DataBits.FormattingEnabled = true;
            this.com2_DataBits.Items.AddRange(new object[] {
            "8",
            "7"});
            this.com2_DataBits.Location = new System.Drawing.Point(85, 49);
            this.com2_DataBits.Name = "com2_DataBits";
            this.com2_DataBits.Size = new System.Drawing.Size(78, 20);
            this.com2_DataBits.TabIndex = 11;
            this.com2_DataBits.SelectedIndexChanged += new System.EventHandler(this.com2_DataBits_SelectedIndexChanged);
            // 
            // com2_seting
            // 
            this.com2_seting.Location = new System.Drawing.Point(146, 75);
            this.com2_seting.Name = "com2_seting";
            this.com2_seting.Size = new System.Drawing.Size(58, 23);
            this.com2_seting.TabIndex = 14;
            this.com2_seting.Text = "配置";
            this.com2_seting.UseVisualStyleBackColor = true;
            this.com2_seting.Visible = false;
            this.com2_seting.Click += new System.EventHandler(this.com2_seting_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(185, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "停止位：";
            // 
            // com2_StopBits
            // 
            this.com2_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com2_StopBits.FormattingEnabled = true;
            this.com2_StopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.com2_StopBits.Location = new System.Drawing.Point(250, 48);
            this.com2_StopBits.Name = "com2_StopBits";
            this.com2_StopBits.Size = new System.Drawing.Size(78, 20);
            this.com2_StopBits.TabIndex = 12;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox5);
            this.groupBox9.Controls.Add(this.label73);
            this.groupBox9.Controls.Add(this.com1_DataBits);
            this.groupBox9.Controls.Add(this.label74);
            this.groupBox9.Controls.Add(this.com1_StopBits);
            this.groupBox9.Controls.Add(this.com1_seting);
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.com1_BaudRate);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.com1_Parity);
            this.groupBox9.Location = new System.Drawing.Point(4, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(349, 195);
            this.groupBox9.TabIndex = 15;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "COM1";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.com1_ppi);
            this.groupBox5.Location = new System.Drawing.Point(21, 116);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(307, 51);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "西门子PPI支持";
            // 
            // com1_ppi
            // 
            this.com1_ppi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com1_ppi.FormattingEnabled = true;
            this.com1_ppi.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.com1_ppi.Location = new System.Drawing.Point(95, 20);
            this.com1_ppi.Name = "com1_ppi";
            this.com1_ppi.Size = new System.Drawing.Size(121, 20);
            this.com1_ppi.TabIndex = 0;
            this.com1_ppi.SelectedIndexChanged += new System.EventHandler(this.com1_ppi_SelectedIndexChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(19, 55);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(53, 12);
            this.label73.TabIndex = 17;
            this.label73.Text = "数据位：";
            // 
            // com1_DataBits
            // 
            this.com1_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com1_DataBits.FormattingEnabled = true;
            this.com1_DataBits.Items.AddRange(new object[] {
            "8",
            "7"});
            this.com1_DataBits.Location = new System.Drawing.Point(85, 51);
            this.com1_DataBits.Name = "com1_DataBits";
            this.com1_DataBits.Size = new System.Drawing.Size(78, 20);
            this.com1_DataBits.TabIndex = 19;
            this.com1_DataBits.SelectedIndexChanged += new System.EventHandler(this.com1_DataBits_SelectedIndexChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(184, 53);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(53, 12);
            this.label74.TabIndex = 18;
            this.label74.Text = "停止位：";
            // 
            // com1_StopBits
            // 
            this.com1_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com1_StopBits.FormattingEnabled = true;
            this.com1_StopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.com1_StopBits.Location = new System.Drawing.Point(250, 50);
            this.com1_StopBits.Name = "com1_StopBits";
            this.com1_StopBits.Size = new System.Drawing.Size(78, 20);
            this.com1_StopBits.TabIndex = 20;
            // 
            // com1_seting
            // 
            this.com1_seting.Location = new System.Drawing.Point(146, 87);
            this.com1_seting.Name = "com1_seting";
            this.com1_seting.Size = new System.Drawing.Size(58, 23);
            this.com1_seting.TabIndex = 16;
            this.com1_seting.Text = "配置";
            this.com1_seting.UseVisualStyleBackColor = true;
            this.com1_seting.Click += new System.EventHandler(this.com1_seting_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "波特率：";
            // 
            // com1_BaudRate
            // 
            this.com1_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com1_BaudRate.FormattingEnabled = true;
            this.com1_BaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200",
            "230400"});
            this.com1_BaudRate.Location = new System.Drawing.Point(85, 21);
            this.com1_BaudRate.Name = "com1_BaudRate";
            this.com1_BaudRate.Size = new System.Drawing.Size(78, 20);
            this.com1_BaudRate.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(184, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "校验位：";
            // 
            // com1_Parity
            // 
            this.com1_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com1_Parity.FormattingEnabled = true;
            this.com1_Parity.Items.AddRange(new object[] {
            "None(无)",
            "Odd(奇)",
            "Even(偶)"});
            this.com1_Parity.Location = new System.Drawing.Point(250, 21);
            this.com1_Parity.Name = "com1_Parity";
            this.com1_Parity.Size = new System.Drawing.Size(78, 20);
            this.com1_Parity.TabIndex = 13;
            this.com1_Parity.SelectedIndexChanged += new System.EventHandler(this.com1_Parity_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(356, 404);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "服务器设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label75);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.port2_textBox1);
            this.groupBox2.Controls.Add(this.Heart_pack_button2);
            this.groupBox2.Controls.Add(this.端口号2label25);
            this.groupBox2.Controls.Add(this.Heart_beat_button2);
            this.groupBox2.Controls.Add(this.Addr_port_button2);
            this.groupBox2.Controls.Add(this.Login_pack_button2);
            this.groupBox2.Controls.Add(this.心跳包2textBox);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.addr2_textBox1);
            this.groupBox2.Controls.Add(this.地址2label30);
            this.groupBox2.Controls.Add(this.注册包2checkBox1);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.注册包2textBox1);
            this.groupBox2.Controls.Add(this.心跳时间2textBox1);
            this.groupBox2.Controls.Add(this.注册包2label29);
            this.groupBox2.Location = new System.Drawing.Point(4, 207);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(349, 191);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TCP/IP2";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(281, 150);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(58, 23);
            this.button3.TabIndex = 40;
            this.button3.Text = "配置";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(162, 156);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 39;
            this.label16.Text = "秒";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(2, 156);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(95, 12);
            this.label75.TabIndex = 37;
            this.label75.Text = "服务器超时重连:";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(104, 152);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(52, 21);
            this.textBox3.TabIndex = 38;
            this.textBox3.Text = "35";
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(123, 92);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(17, 12);
            this.label34.TabIndex = 36;
            this.label34.Text = "秒";
            // 
            // port2_textBox1
            // 
            this.port2_textBox1.Location = new System.Drawing.Point(242, 120);
            this.port2_textBox1.Name = "port2_textBox1";
            this.port2_textBox1.Size = new System.Drawing.Size(35, 21);
            this.port2_textBox1.TabIndex = 35;
            this.port2_textBox1.Text = "3003";
            this.port2_textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // Heart_pack_button2
            // 
            this.Heart_pack_button2.Location = new System.Drawing.Point(281, 55);
            this.Heart_pack_button2.Name = "Heart_pack_button2";
            this.Heart_pack_button2.Size = new System.Drawing.Size(58, 23);
            this.Heart_pack_button2.TabIndex = 26;
            this.Heart_pack_button2.Text = "配置";
            this.Heart_pack_button2.UseVisualStyleBackColor = true;
            this.Heart_pack_button2.Click += new System.EventHandler(this.button1_Click);
            // 
            // 端口号2label25
            // 
            this.端口号2label25.AutoSize = true;
            this.端口号2label25.Location = new System.Drawing.Point(213, 126);
            this.端口号2label25.Name = "端口号2label25";
            this.端口号2label25.Size = new System.Drawing.Size(29, 12);
            this.端口号2label25.TabIndex = 34;
            this.端口号2label25.Text = "端口";
            // 
            // Heart_beat_button2
            // 
            this.Heart_beat_button2.Location = new System.Drawing.Point(281, 89);
            this.Heart_beat_button2.Name = "Heart_beat_button2";
            this.Heart_beat_button2.Size = new System.Drawing.Size(58, 23);
            this.Heart_beat_button2.TabIndex = 30;
            this.Heart_beat_button2.Text = "配置";
            this.Heart_beat_button2.UseVisualStyleBackColor = true;
            this.Heart_beat_button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Addr_port_button2
            // 
            this.Addr_port_button2.Location = new System.Drawing.Point(281, 121);
            this.Addr_port_button2.Name = "Addr_port_button2";
            this.Addr_port_button2.Size = new System.Drawing.Size(58, 23);
            this.Addr_port_button2.TabIndex = 33;
            this.Addr_port_button2.Text = "配置";
            this.Addr_port_button2.UseVisualStyleBackColor = true;
            this.Addr_port_button2.Click += new System.EventHandler(this.地址端口配置2button1_Click);
            // 
            // Login_pack_button2
            // 
            this.Login_pack_button2.Location = new System.Drawing.Point(281, 21);
            this.Login_pack_button2.Name = "Login_pack_button2";
            this.Login_pack_button2.Size = new System.Drawing.Size(58, 23);
            this.Login_pack_button2.TabIndex = 23;
            this.Login_pack_button2.Text = "配置";
            this.Login_pack_button2.UseVisualStyleBackColor = true;
            this.Login_pack_button2.Click += new System.EventHandler(this.注册包2button1_Click);
            // 
            // 心跳包2textBox
            // 
            this.心跳包2textBox.Location = new System.Drawing.Point(65, 56);
            this.心跳包2textBox.Name = "心跳包2textBox";
            this.心跳包2textBox.Size = new System.Drawing.Size(146, 21);
            this.心跳包2textBox.TabIndex = 25;
            this.心跳包2textBox.Text = "ping";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 93);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 22;
            this.label14.Text = "心跳时间:";
            // 
            // addr2_textBox1
            // 
            this.addr2_textBox1.Location = new System.Drawing.Point(65, 120);
            this.addr2_textBox1.Name = "addr2_textBox1";
            this.addr2_textBox1.Size = new System.Drawing.Size(146, 21);
            this.addr2_textBox1.TabIndex = 32;
            this.addr2_textBox1.Text = "dtu-cloud.example";
            // 
            // 地址2label30
            // 
            this.地址2label30.AutoSize = true;
            this.地址2label30.Location = new System.Drawing.Point(17, 123);
            this.地址2label30.Name = "地址2label30";
            this.地址2label30.Size = new System.Drawing.Size(35, 12);
            this.地址2label30.TabIndex = 31;
            this.地址2label30.Text = "地址:";
            // 
            // 注册包2checkBox1
            // 
            this.注册包2checkBox1.AutoSize = true;
            this.注册包2checkBox1.Location = new System.Drawing.Point(215, 26);
            this.注册包2checkBox1.Name = "注册包2checkBox1";
            this.注册包2checkBox1.Size = new System.Drawing.Size(60, 16);
            this.注册包2checkBox1.TabIndex = 22;
            this.注册包2checkBox1.Text = "16进制";
            this.注册包2checkBox1.UseVisualStyleBackColor = true;
            this.注册包2checkBox1.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 60);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 12);
            this.label25.TabIndex = 24;
            this.label25.Text = "心跳包:";
            // 
            // 注册包2textBox1
            // 
            this.注册包2textBox1.Location = new System.Drawing.Point(65, 24);
            this.注册包2textBox1.Name = "注册包2textBox1";
            this.注册包2textBox1.Size = new System.Drawing.Size(146, 21);
            this.注册包2textBox1.TabIndex = 21;
            this.注册包2textBox1.Text = "connect xxxxxx";
            // 
            // 心跳时间2textBox1
            // 
            this.心跳时间2textBox1.Location = new System.Drawing.Point(65, 89);
            this.心跳时间2textBox1.Name = "心跳时间2textBox1";
            this.心跳时间2textBox1.Size = new System.Drawing.Size(52, 21);
            this.心跳时间2textBox1.TabIndex = 23;
            this.心跳时间2textBox1.Text = "35";
            this.心跳时间2textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.心跳时间2textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // 注册包2label29
            // 
            this.注册包2label29.AutoSize = true;
            this.注册包2label29.Location = new System.Drawing.Point(14, 27);
            this.注册包2label29.Name = "注册包2label29";
            this.注册包2label29.Size = new System.Drawing.Size(41, 12);
            this.注册包2label29.TabIndex = 20;
            this.注册包2label29.Text = "登录包";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.心跳时间textBox1);
            this.groupBox1.Controls.Add(this.label77);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.登录包textBox1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.Heart_beat_button1);
            this.groupBox1.Controls.Add(this.端口号1_label15);
            this.groupBox1.Controls.Add(this.port_textBox1);
            this.groupBox1.Controls.Add(this.addr_textBox1);
            this.groupBox1.Controls.Add(this.登录包checkBox1);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.Addr_port_button1);
            this.groupBox1.Controls.Add(this.心跳包textBox1);
            this.groupBox1.Controls.Add(this.心跳包checkBox1);
            this.groupBox1.Controls.Add(this.Login_pack_button1);
            this.groupBox1.Controls.Add(this.Heart_pack_button1);
            this.groupBox1.Location = new System.Drawing.Point(4, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 186);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TCP/IP1";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(285, 149);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(58, 23);
            this.button4.TabIndex = 44;
            this.button4.Text = "配置";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(124, 86);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(17, 12);
            this.label33.TabIndex = 31;
            this.label33.Text = "秒";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(166, 155);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(17, 12);
            this.label76.TabIndex = 43;
            this.label76.Text = "秒";
            // 
            // 心跳时间textBox1
            // 
            this.心跳时间textBox1.Location = new System.Drawing.Point(65, 83);
            this.心跳时间textBox1.Name = "心跳时间textBox1";
            this.心跳时间textBox1.Size = new System.Drawing.Size(52, 21);
            this.心跳时间textBox1.TabIndex = 17;
            this.心跳时间textBox1.Text = "15";
            this.心跳时间textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.心跳时间textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(6, 155);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(95, 12);
            this.label77.TabIndex = 41;
            this.label77.Text = "服务器超时重连:";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(108, 151);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(52, 21);
            this.textBox4.TabIndex = 42;
            this.textBox4.Text = "35";
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "心跳时间:";
            // 
            // 登录包textBox1
            // 
            this.登录包textBox1.Location = new System.Drawing.Point(65, 23);
            this.登录包textBox1.Name = "登录包textBox1";
            this.登录包textBox1.Size = new System.Drawing.Size(146, 21);
            this.登录包textBox1.TabIndex = 11;
            this.登录包textBox1.Text = "connect xxxxxx";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "登录包:";
            // 
            // Heart_beat_button1
            // 
            this.Heart_beat_button1.Location = new System.Drawing.Point(283, 83);
            this.Heart_beat_button1.Name = "Heart_beat_button1";
            this.Heart_beat_button1.Size = new System.Drawing.Size(58, 23);
            this.Heart_beat_button1.TabIndex = 29;
            this.Heart_beat_button1.Text = "配置";
            this.Heart_beat_button1.UseVisualStyleBackColor = true;
            this.Heart_beat_button1.Click += new System.EventHandler(this.心跳等待自动配置button1_Click);
            // 
            // 端口号1_label15
            // 
            this.端口号1_label15.AutoSize = true;
            this.端口号1_label15.Location = new System.Drawing.Point(213, 120);
            this.端口号1_label15.Name = "端口号1_label15";
            this.端口号1_label15.Size = new System.Drawing.Size(29, 12);
            this.端口号1_label15.TabIndex = 24;
            this.端口号1_label15.Text = "端口";
            // 
            // port_textBox1
            // 
            this.port_textBox1.Location = new System.Drawing.Point(242, 117);
            this.port_textBox1.Name = "port_textBox1";
            this.port_textBox1.Size = new System.Drawing.Size(35, 21);
            this.port_textBox1.TabIndex = 25;
            this.port_textBox1.Text = "3003";
            this.port_textBox1.TextChanged += new System.EventHandler(this.port_textBox1_TextChanged);
            this.port_textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // addr_textBox1
            // 
            this.addr_textBox1.Location = new System.Drawing.Point(65, 117);
            this.addr_textBox1.Name = "addr_textBox1";
            this.addr_textBox1.Size = new System.Drawing.Size(146, 21);
            this.addr_textBox1.TabIndex = 21;
            this.addr_textBox1.Text = "dtu-cloud.example";
            // 
            // 登录包checkBox1
            // 
            this.登录包checkBox1.AutoSize = true;
            this.登录包checkBox1.Location = new System.Drawing.Point(217, 25);
            this.登录包checkBox1.Name = "登录包checkBox1";
            this.登录包checkBox1.Size = new System.Drawing.Size(60, 16);
            this.登录包checkBox1.TabIndex = 12;
            this.登录包checkBox1.Text = "16进制";
            this.登录包checkBox1.UseVisualStyleBackColor = true;
            this.登录包checkBox1.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 120);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "地址:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "心跳包:";
            // 
            // Addr_port_button1
            // 
            this.Addr_port_button1.Location = new System.Drawing.Point(283, 115);
            this.Addr_port_button1.Name = "Addr_port_button1";
            this.Addr_port_button1.Size = new System.Drawing.Size(58, 23);
            this.Addr_port_button1.TabIndex = 30;
            this.Addr_port_button1.Text = "配置";
            this.Addr_port_button1.UseVisualStyleBackColor = true;
            this.Addr_port_button1.Click += new System.EventHandler(this.地址端口配置button1_Click);
            // 
            // 心跳包textBox1
            // 
            this.心跳包textBox1.Location = new System.Drawing.Point(65, 53);
            this.心跳包textBox1.Name = "心跳包textBox1";
            this.心跳包textBox1.Size = new System.Drawing.Size(146, 21);
            this.心跳包textBox1.TabIndex = 14;
            this.心跳包textBox1.Text = "ping";
            // 
            // 心跳包checkBox1
            // 
            this.心跳包checkBox1.AutoSize = true;
            this.心跳包checkBox1.Location = new System.Drawing.Point(217, 56);
            this.心跳包checkBox1.Name = "心跳包checkBox1";
            this.心跳包checkBox1.Size = new System.Drawing.Size(60, 16);
            this.心跳包checkBox1.TabIndex = 15;
            this.心跳包checkBox1.Text = "16进制";
            this.心跳包checkBox1.UseVisualStyleBackColor = true;
            this.心跳包checkBox1.Visible = false;
            // 
            // Login_pack_button1
            // 
            this.Login_pack_button1.Location = new System.Drawing.Point(283, 21);
            this.Login_pack_button1.Name = "Login_pack_button1";
            this.Login_pack_button1.Size = new System.Drawing.Size(58, 23);
            this.Login_pack_button1.TabIndex = 18;
            this.Login_pack_button1.Text = "配置";
            this.Login_pack_button1.UseVisualStyleBackColor = true;
            this.Login_pack_button1.Click += new System.EventHandler(this.登录包配置button1_Click);
            // 
            // Heart_pack_button1
            // 
            this.Heart_pack_button1.Location = new System.Drawing.Point(283, 52);
            this.Heart_pack_button1.Name = "Heart_pack_button1";
            this.Heart_pack_button1.Size = new System.Drawing.Size(58, 23);
            this.Heart_pack_button1.TabIndex = 19;
            this.Heart_pack_button1.Text = "配置";
            this.Heart_pack_button1.UseVisualStyleBackColor = true;
            this.Heart_pack_button1.Click += new System.EventHandler(this.心跳包配置button1_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.GPS_mode_groupBox7);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(356, 404);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "GPS模块";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // GPS_mode_groupBox7
            // 
            this.GPS_mode_groupBox7.Controls.Add(this.label35);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_flag_button4);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_trans_button3);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_wait_button2);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_mode_button1);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_flag_textBox2);
            this.GPS_mode_groupBox7.Controls.Add(this.Gps_wait_textBox1);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_trans_comboBox2);
            this.GPS_mode_groupBox7.Controls.Add(this.gps_mode_comboBox1);
            this.GPS_mode_groupBox7.Controls.Add(this.label31);
            this.GPS_mode_groupBox7.Controls.Add(this.label28);
            this.GPS_mode_groupBox7.Controls.Add(this.label27);
            this.GPS_mode_groupBox7.Controls.Add(this.label26);
            this.GPS_mode_groupBox7.Location = new System.Drawing.Point(3, 10);
            this.GPS_mode_groupBox7.Name = "GPS_mode_groupBox7";
            this.GPS_mode_groupBox7.Size = new System.Drawing.Size(350, 204);
            this.GPS_mode_groupBox7.TabIndex = 0;
            this.GPS_mode_groupBox7.TabStop = false;
            this.GPS_mode_groupBox7.Text = "GPS模式";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(218, 81);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 32;
            this.label35.Text = "秒";
            // 
            // gps_flag_button4
            // 
            this.gps_flag_button4.Location = new System.Drawing.Point(264, 154);
            this.gps_flag_button4.Name = "gps_flag_button4";
            this.gps_flag_button4.Size = new System.Drawing.Size(63, 23);
            this.gps_flag_button4.TabIndex = 11;
            this.gps_flag_button4.Text = "配置";
            this.gps_flag_button4.UseVisualStyleBackColor = true;
            this.gps_flag_button4.Click += new System.EventHandler(this.gps_flag_button4_Click);
            // 
            // gps_trans_button3
            // 
            this.gps_trans_button3.Location = new System.Drawing.Point(264, 114);
            this.gps_trans_button3.Name = "gps_trans_button3";
            this.gps_trans_button3.Size = new System.Drawing.Size(63, 23);
            this.gps_trans_button3.TabIndex = 10;
            this.gps_trans_button3.Text = "配置";
            this.gps_trans_button3.UseVisualStyleBackColor = true;
            this.gps_trans_button3.Click += new System.EventHandler(this.gps_trans_button3_Click);
            // 
            // gps_wait_button2
            // 
            this.gps_wait_button2.Location = new System.Drawing.Point(264, 75);
            this.gps_wait_button2.Name = "gps_wait_button2";
            this.gps_wait_button2.Size = new System.Drawing.Size(63, 23);
            this.gps_wait_button2.TabIndex = 9;
            this.gps_wait_button2.Text = "配置";
            this.gps_wait_button2.UseVisualStyleBackColor = true;
            this.gps_wait_button2.Click += new System.EventHandler(this.gps_wait_button2_Click);
            // 
            // gps_mode_button1
            // 
            this.gps_mode_button1.Location = new System.Drawing.Point(264, 32);
            this.gps_mode_button1.Name = "gps_mode_button1";
            this.gps_mode_button1.Size = new System.Drawing.Size(63, 23);
            this.gps_mode_button1.TabIndex = 8;
            this.gps_mode_button1.Text = "配置";
            this.gps_mode_button1.UseVisualStyleBackColor = true;
            this.gps_mode_button1.Click += new System.EventHandler(this.gps_mode_button1_Click);
            // 
            // gps_flag_textBox2
            // 
            this.gps_flag_textBox2.Location = new System.Drawing.Point(134, 156);
            this.gps_flag_textBox2.Name = "gps_flag_textBox2";
            this.gps_flag_textBox2.Size = new System.Drawing.Size(99, 21);
            this.gps_flag_textBox2.TabIndex = 7;
            // 
            // Gps_wait_textBox1
            // 
            this.Gps_wait_textBox1.Location = new System.Drawing.Point(158, 77);
            this.Gps_wait_textBox1.Name = "Gps_wait_textBox1";
            this.Gps_wait_textBox1.Size = new System.Drawing.Size(57, 21);
            this.Gps_wait_textBox1.TabIndex = 6;
            this.Gps_wait_textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gps_trans_comboBox2
            // 
            this.gps_trans_comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gps_trans_comboBox2.FormattingEnabled = true;
            this.gps_trans_comboBox2.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "TCP1",
            "TCP2",
            "TCP1&TCP2",
            "关闭"});
            this.gps_trans_comboBox2.Location = new System.Drawing.Point(108, 117);
            this.gps_trans_comboBox2.Name = "gps_trans_comboBox2";
            this.gps_trans_comboBox2.Size = new System.Drawing.Size(121, 20);
            this.gps_trans_comboBox2.TabIndex = 5;
            // 
            // gps_mode_comboBox1
            // 
            this.gps_mode_comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gps_mode_comboBox1.FormattingEnabled = true;
            this.gps_mode_comboBox1.Items.AddRange(new object[] {
            "GNRMC",
            "GPGSV",
            "GNGSA",
            "GNVTG",
            "GNGGA",
            "GLGLL"});
            this.gps_mode_comboBox1.Location = new System.Drawing.Point(85, 36);
            this.gps_mode_comboBox1.Name = "gps_mode_comboBox1";
            this.gps_mode_comboBox1.Size = new System.Drawing.Size(121, 20);
            this.gps_mode_comboBox1.TabIndex = 4;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(30, 160);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(107, 12);
            this.label31.TabIndex = 3;
            this.label31.Text = "GPS发送查询指令：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(30, 120);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "GPS定时发送：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(30, 80);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(131, 12);
            this.label27.TabIndex = 1;
            this.label27.Text = "GPS定时发送时间间隔：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(30, 40);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 12);
            this.label26.TabIndex = 0;
            this.label26.Text = "GPS模式：";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label72);
            this.tabPage3.Controls.Add(this.apn_textBox);
            this.tabPage3.Controls.Add(this.设置APN参数button1);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(356, 404);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "APN设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(23, 45);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(29, 12);
            this.label72.TabIndex = 22;
            this.label72.Text = "APN:";
            // 
            // apn_textBox
            // 
            this.apn_textBox.Location = new System.Drawing.Point(59, 42);
            this.apn_textBox.Name = "apn_textBox";
            this.apn_textBox.Size = new System.Drawing.Size(118, 21);
            this.apn_textBox.TabIndex = 21;
            // 
            // 设置APN参数button1
            // 
            this.设置APN参数button1.Location = new System.Drawing.Point(219, 41);
            this.设置APN参数button1.Name = "设置APN参数button1";
            this.设置APN参数button1.Size = new System.Drawing.Size(95, 23);
            this.设置APN参数button1.TabIndex = 20;
            this.设置APN参数button1.Text = "设置APN参数";
            this.设置APN参数button1.UseVisualStyleBackColor = true;
            this.设置APN参数button1.Click += new System.EventHandler(this.设置APN参数button1_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(21, 219);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(0, 12);
            this.label23.TabIndex = 17;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(45, 166);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(0, 12);
            this.label19.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(33, 117);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(0, 12);
            this.label18.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(33, 46);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0, 12);
            this.label17.TabIndex = 10;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.设置扬声器音量button1);
            this.tabPage4.Controls.Add(this.设置音频通道button1);
            this.tabPage4.Controls.Add(this.设置音频音量button1);
            this.tabPage4.Controls.Add(this.音频音量trackBar1);
            this.tabPage4.Controls.Add(this.音频通道trackBar1);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.扬声器音量trackBar1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(356, 404);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "音频设置";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // 设置扬声器音量button1
            // 
            this.设置扬声器音量button1.Location = new System.Drawing.Point(275, 58);
            this.设置扬声器音量button1.Name = "设置扬声器音量button1";
            this.设置扬声器音量button1.Size = new System.Drawing.Size(58, 23);
            this.设置扬声器音量button1.TabIndex = 17;
            this.设置扬声器音量button1.Text = "配置";
            this.设置扬声器音量button1.UseVisualStyleBackColor = true;
            this.设置扬声器音量button1.Click += new System.EventHandler(this.设置扬声器音量button1_Click);
            // 
            // 设置音频通道button1
            // 
            this.设置音频通道button1.Location = new System.Drawing.Point(275, 133);
            this.设置音频通道button1.Name = "设置音频通道button1";
            this.设置音频通道button1.Size = new System.Drawing.Size(58, 23);
            this.设置音频通道button1.TabIndex = 16;
            this.设置音频通道button1.Text = "配置";
            this.设置音频通道button1.UseVisualStyleBackColor = true;
            this.设置音频通道button1.Click += new System.EventHandler(this.设置音频通道button1_Click);
            // 
            // 设置音频音量button1
            // 
            this.设置音频音量button1.Location = new System.Drawing.Point(275, 211);
            this.设置音频音量button1.Name = "设置音频音量button1";
            this.设置音频音量button1.Size = new System.Drawing.Size(58, 23);
            this.设置音频音量button1.TabIndex = 15;
            this.设置音频音量button1.Text = "配置";
            this.设置音频音量button1.UseVisualStyleBackColor = true;
            this.设置音频音量button1.Click += new System.EventHandler(this.设置音频音量button1_Click);
            // 
            // 音频音量trackBar1
            // 
            this.音频音量trackBar1.BackColor = System.Drawing.Color.White;
            this.音频音量trackBar1.Location = new System.Drawing.Point(112, 211);
            this.音频音量trackBar1.Margin = new System.Windows.Forms.Padding(2);
            this.音频音量trackBar1.Maximum = 255;
            this.音频音量trackBar1.Name = "音频音量trackBar1";
            this.音频音量trackBar1.Size = new System.Drawing.Size(126, 45);
            this.音频音量trackBar1.SmallChange = 10;
            this.音频音量trackBar1.TabIndex = 14;
            this.音频音量trackBar1.TickFrequency = 15;
            this.音频音量trackBar1.Value = 10;
            // 
            // 音频通道trackBar1
            // 
            this.音频通道trackBar1.BackColor = System.Drawing.Color.White;
            this.音频通道trackBar1.LargeChange = 1;
            this.音频通道trackBar1.Location = new System.Drawing.Point(112, 133);
            this.音频通道trackBar1.Margin = new System.Windows.Forms.Padding(2);
            this.音频通道trackBar1.Maximum = 2;
            this.音频通道trackBar1.Name = "音频通道trackBar1";
            this.音频通道trackBar1.Size = new System.Drawing.Size(126, 45);
            this.音频通道trackBar1.TabIndex = 13;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(41, 211);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(0, 12);
            this.label22.TabIndex = 12;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(41, 133);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(0, 12);
            this.label21.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(29, 58);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 12);
            this.label20.TabIndex = 10;
            // 
            // 扬声器音量trackBar1
            // 
            this.扬声器音量trackBar1.BackColor = System.Drawing.Color.White;
            this.扬声器音量trackBar1.Location = new System.Drawing.Point(112, 58);
            this.扬声器音量trackBar1.Margin = new System.Windows.Forms.Padding(2);
            this.扬声器音量trackBar1.Maximum = 6;
            this.扬声器音量trackBar1.Name = "扬声器音量trackBar1";
            this.扬声器音量trackBar1.Size = new System.Drawing.Size(126, 45);
            this.扬声器音量trackBar1.TabIndex = 0;
            this.扬声器音量trackBar1.Value = 1;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox8);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(356, 404);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "路由设置";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button7);
            this.groupBox8.Controls.Add(this.button2);
            this.groupBox8.Controls.Add(this.textBox2);
            this.groupBox8.Controls.Add(this.textBox1);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Location = new System.Drawing.Point(3, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(350, 178);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "无线路由设置";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(251, 88);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(62, 23);
            this.button7.TabIndex = 5;
            this.button7.Text = "配置";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(251, 41);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(62, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "配置";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(109, 90);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 21);
            this.textBox2.TabIndex = 3;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(109, 43);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(26, 95);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(89, 12);
            this.label37.TabIndex = 1;
            this.label37.Text = "无线路由密码：";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(26, 46);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 12);
            this.label36.TabIndex = 0;
            this.label36.Text = "无线路由名称：";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox11);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(356, 404);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "LORA配置";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label61);
            this.groupBox11.Controls.Add(this.label60);
            this.groupBox11.Controls.Add(this.label59);
            this.groupBox11.Controls.Add(this.label58);
            this.groupBox11.Controls.Add(this.label57);
            this.groupBox11.Controls.Add(this.label56);
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.label54);
            this.groupBox11.Controls.Add(this.wakeup);
            this.groupBox11.Controls.Add(this.wakeup_config);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Controls.Add(this.power);
            this.groupBox11.Controls.Add(this.power_config);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Controls.Add(this.bandwith);
            this.groupBox11.Controls.Add(this.bandwith_config);
            this.groupBox11.Controls.Add(this.label51);
            this.groupBox11.Controls.Add(this.extend_effect);
            this.groupBox11.Controls.Add(this.extend_effect_config);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.rx_addr);
            this.groupBox11.Controls.Add(this.rx_addr_config);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.tx_addr);
            this.groupBox11.Controls.Add(this.tx_addr_config);
            this.groupBox11.Controls.Add(this.label48);
            this.groupBox11.Controls.Add(this.work_mode_config);
            this.groupBox11.Controls.Add(this.work_comboBox);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Location = new System.Drawing.Point(2, 18);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(351, 383);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "基本设置";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(131, 265);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(77, 12);
            this.label61.TabIndex = 29;
            this.label61.Text = "(区间：5-20)";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(79, 219);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(71, 12);
            this.label60.TabIndex = 28;
            this.label60.Text = "(区间：0-9)";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(107, 169);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(77, 12);
            this.label59.TabIndex = 27;
            this.label59.Text = "(区间：7-12)";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(129, 124);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(89, 12);
            this.label58.TabIndex = 26;
            this.label58.Text = "(区间：1-9999)";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(129, 77);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(89, 12);
            this.label57.TabIndex = 25;
            this.label57.Text = "(区间：1-9999)";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(150, 313);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(101, 12);
            this.label56.TabIndex = 24;
            this.label56.Text = "(区间：250-1500)";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(127, 313);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(23, 12);
            this.label55.TabIndex = 23;
            this.label55.Text = "dBm";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(107, 266);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(23, 12);
            this.label54.TabIndex = 22;
            this.label54.Text = "dBm";
            // 
            // wakeup
            // 
            this.wakeup.Location = new System.Drawing.Point(88, 308);
            this.wakeup.Name = "wakeup";
            this.wakeup.Size = new System.Drawing.Size(38, 21);
            this.wakeup.TabIndex = 21;
            // 
            // wakeup_config
            // 
            this.wakeup_config.Location = new System.Drawing.Point(265, 306);
            this.wakeup_config.Name = "wakeup_config";
            this.wakeup_config.Size = new System.Drawing.Size(59, 23);
            this.wakeup_config.TabIndex = 20;
            this.wakeup_config.Text = "配置";
            this.wakeup_config.UseVisualStyleBackColor = true;
            this.wakeup_config.Click += new System.EventHandler(this.wakeup_config_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 312);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(89, 12);
            this.label53.TabIndex = 19;
            this.label53.Text = "模块唤醒间隔：";
            // 
            // power
            // 
            this.power.Location = new System.Drawing.Point(68, 262);
            this.power.Name = "power";
            this.power.Size = new System.Drawing.Size(39, 21);
            this.power.TabIndex = 18;
            // 
            // power_config
            // 
            this.power_config.Location = new System.Drawing.Point(265, 260);
            this.power_config.Name = "power_config";
            this.power_config.Size = new System.Drawing.Size(59, 23);
            this.power_config.TabIndex = 17;
            this.power_config.Text = "配置";
            this.power_config.UseVisualStyleBackColor = true;
            this.power_config.Click += new System.EventHandler(this.power_config_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(3, 265);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(65, 12);
            this.label52.TabIndex = 16;
            this.label52.Text = "发射功率：";
            // 
            // bandwith
            // 
            this.bandwith.Location = new System.Drawing.Point(41, 215);
            this.bandwith.Name = "bandwith";
            this.bandwith.Size = new System.Drawing.Size(35, 21);
            this.bandwith.TabIndex = 15;
            // 
            // bandwith_config
            // 
            this.bandwith_config.Location = new System.Drawing.Point(265, 211);
            this.bandwith_config.Name = "bandwith_config";
            this.bandwith_config.Size = new System.Drawing.Size(59, 23);
            this.bandwith_config.TabIndex = 14;
            this.bandwith_config.Text = "配置";
            this.bandwith_config.UseVisualStyleBackColor = true;
            this.bandwith_config.Click += new System.EventHandler(this.bandwith_config_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(4, 218);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(41, 12);
            this.label51.TabIndex = 13;
            this.label51.Text = "带宽：";
            // 
            // extend_effect
            // 
            this.extend_effect.Location = new System.Drawing.Point(67, 165);
            this.extend_effect.Name = "extend_effect";
            this.extend_effect.Size = new System.Drawing.Size(37, 21);
            this.extend_effect.TabIndex = 12;
            // 
            // extend_effect_config
            // 
            this.extend_effect_config.Location = new System.Drawing.Point(265, 164);
            this.extend_effect_config.Name = "extend_effect_config";
            this.extend_effect_config.Size = new System.Drawing.Size(59, 23);
            this.extend_effect_config.TabIndex = 11;
            this.extend_effect_config.Text = "配置";
            this.extend_effect_config.UseVisualStyleBackColor = true;
            this.extend_effect_config.Click += new System.EventHandler(this.extend_effect_config_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(4, 169);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(65, 12);
            this.label50.TabIndex = 10;
            this.label50.Text = "扩频因子：";
            // 
            // rx_addr
            // 
            this.rx_addr.Location = new System.Drawing.Point(89, 119);
            this.rx_addr.Name = "rx_addr";
            this.rx_addr.Size = new System.Drawing.Size(37, 21);
            this.rx_addr.TabIndex = 9;
            // 
            // rx_addr_config
            // 
            this.rx_addr_config.Location = new System.Drawing.Point(265, 118);
            this.rx_addr_config.Name = "rx_addr_config";
            this.rx_addr_config.Size = new System.Drawing.Size(59, 23);
            this.rx_addr_config.TabIndex = 8;
            this.rx_addr_config.Text = "配置";
            this.rx_addr_config.UseVisualStyleBackColor = true;
            this.rx_addr_config.Click += new System.EventHandler(this.rx_addr_config_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(3, 122);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(89, 12);
            this.label49.TabIndex = 7;
            this.label49.Text = "接收数据地址：";
            // 
            // tx_addr
            // 
            this.tx_addr.Location = new System.Drawing.Point(89, 74);
            this.tx_addr.Name = "tx_addr";
            this.tx_addr.Size = new System.Drawing.Size(37, 21);
            this.tx_addr.TabIndex = 6;
            // 
            // tx_addr_config
            // 
            this.tx_addr_config.Location = new System.Drawing.Point(265, 72);
            this.tx_addr_config.Name = "tx_addr_config";
            this.tx_addr_config.Size = new System.Drawing.Size(59, 23);
            this.tx_addr_config.TabIndex = 5;
            this.tx_addr_config.Text = "配置";
            this.tx_addr_config.UseVisualStyleBackColor = true;
            this.tx_addr_config.Click += new System.EventHandler(this.tx_addr_config_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(3, 77);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(89, 12);
            this.label48.TabIndex = 3;
            this.label48.Text = "发送数据地址：";
            // 
            // work_mode_config
            // 
            this.work_mode_config.Location = new System.Drawing.Point(265, 27);
            this.work_mode_config.Name = "work_mode_config";
            this.work_mode_config.Size = new System.Drawing.Size(59, 23);
            this.work_mode_config.TabIndex = 2;
            this.work_mode_config.Text = "配置";
            this.work_mode_config.UseVisualStyleBackColor = true;
            this.work_mode_config.Click += new System.EventHandler(this.work_mode_config_Click);
            // 
            // work_comboBox
            // 
            this.work_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.work_comboBox.FormattingEnabled = true;
            this.work_comboBox.Items.AddRange(new object[] {
            "普通模式",
            "低功耗模式"});
            this.work_comboBox.Location = new System.Drawing.Point(63, 28);
            this.work_comboBox.Name = "work_comboBox";
            this.work_comboBox.Size = new System.Drawing.Size(87, 20);
            this.work_comboBox.TabIndex = 1;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(3, 31);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(65, 12);
            this.label47.TabIndex = 0;
            this.label47.Text = "工作模式：";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.manul_groupBox);
            this.tabPage10.Controls.Add(this.mode_groupBox);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(356, 404);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "网络设置";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // manul_groupBox
            // 
            this.manul_groupBox.Controls.Add(this.label69);
            this.manul_groupBox.Controls.Add(this.label68);
            this.manul_groupBox.Controls.Add(this.label67);
            this.manul_groupBox.Controls.Add(this.label66);
            this.manul_groupBox.Controls.Add(this.label15);
            this.manul_groupBox.Controls.Add(this.manul_button);
            this.manul_groupBox.Controls.Add(this.label65);
            this.manul_groupBox.Controls.Add(this.label64);
            this.manul_groupBox.Controls.Add(this.label63);
            this.manul_groupBox.Controls.Add(this.ipAddressControl3);
            this.manul_groupBox.Controls.Add(this.ipAddressControl2);
            this.manul_groupBox.Controls.Add(this.ipAddressControl1);
            this.manul_groupBox.Location = new System.Drawing.Point(3, 94);
            this.manul_groupBox.Name = "manul_groupBox";
            this.manul_groupBox.Size = new System.Drawing.Size(350, 286);
            this.manul_groupBox.TabIndex = 1;
            this.manul_groupBox.TabStop = false;
            this.manul_groupBox.Text = "网络模式自动配置";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Crimson;
            this.label69.Location = new System.Drawing.Point(33, 265);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(269, 12);
            this.label69.TabIndex = 11;
            this.label69.Text = "说明：提示仅供参考，具体视实际网络情况而定！";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label68.Location = new System.Drawing.Point(92, 217);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(131, 12);
            this.label68.TabIndex = 10;
            this.label68.Text = "网关示例：192.168.1.1";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label67.Location = new System.Drawing.Point(68, 192);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(167, 12);
            this.label67.TabIndex = 9;
            this.label67.Text = "子网掩码示例：255.255.255.0";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label66.Location = new System.Drawing.Point(81, 165);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(155, 12);
            this.label66.TabIndex = 8;
            this.label66.Text = "IP地址示例：192.168.1.120";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label15.Location = new System.Drawing.Point(38, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "提示：";
            // 
            // manul_button
            // 
            this.manul_button.Location = new System.Drawing.Point(253, 73);
            this.manul_button.Name = "manul_button";
            this.manul_button.Size = new System.Drawing.Size(58, 23);
            this.manul_button.TabIndex = 6;
            this.manul_button.Text = "配置";
            this.manul_button.UseVisualStyleBackColor = true;
            this.manul_button.Click += new System.EventHandler(this.manul_button_Click);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(57, 119);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(41, 12);
            this.label65.TabIndex = 5;
            this.label65.Text = "网关：";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(33, 80);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(65, 12);
            this.label64.TabIndex = 4;
            this.label64.Text = "子网掩码：";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(45, 40);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(53, 12);
            this.label63.TabIndex = 3;
            this.label63.Text = "IP地址：";
            // 
            // ipAddressControl3
            // 
            this.ipAddressControl3.AllowInternalTab = false;
            this.ipAddressControl3.AutoHeight = true;
            this.ipAddressControl3.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl3.Location = new System.Drawing.Point(108, 115);
            this.ipAddressControl3.MinimumSize = new System.Drawing.Size(93, 21);
            this.ipAddressControl3.Name = "ipAddressControl3";
            this.ipAddressControl3.ReadOnly = false;
            this.ipAddressControl3.Size = new System.Drawing.Size(93, 21);
            this.ipAddressControl3.TabIndex = 2;
            this.ipAddressControl3.Text = "...";
            // 
            // ipAddressControl2
            // 
            this.ipAddressControl2.AllowInternalTab = false;
            this.ipAddressControl2.AutoHeight = true;
            this.ipAddressControl2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl2.Location = new System.Drawing.Point(108, 76);
            this.ipAddressControl2.MinimumSize = new System.Drawing.Size(93, 21);
            this.ipAddressControl2.Name = "ipAddressControl2";
            this.ipAddressControl2.ReadOnly = false;
            this.ipAddressControl2.Size = new System.Drawing.Size(93, 21);
            this.ipAddressControl2.TabIndex = 1;
            this.ipAddressControl2.Text = "...";
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.AllowInternalTab = false;
            this.ipAddressControl1.AutoHeight = true;
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl1.Location = new System.Drawing.Point(108, 36);
            this.ipAddressControl1.MinimumSize = new System.Drawing.Size(93, 21);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new System.Drawing.Size(93, 21);
            this.ipAddressControl1.TabIndex = 0;
            this.ipAddressControl1.Text = "...";
            // 
            // mode_groupBox
            // 
            this.mode_groupBox.Controls.Add(this.auto_button);
            this.mode_groupBox.Controls.Add(this.label62);
            this.mode_groupBox.Controls.Add(this.mode_comboBox);
            this.mode_groupBox.Location = new System.Drawing.Point(3, 8);
            this.mode_groupBox.Name = "mode_groupBox";
            this.mode_groupBox.Size = new System.Drawing.Size(350, 72);
            this.mode_groupBox.TabIndex = 0;
            this.mode_groupBox.TabStop = false;
            this.mode_groupBox.Text = "网络模式选择";
            // 
            // auto_button
            // 
            this.auto_button.Location = new System.Drawing.Point(257, 24);
            this.auto_button.Name = "auto_button";
            this.auto_button.Size = new System.Drawing.Size(58, 23);
            this.auto_button.TabIndex = 2;
            this.auto_button.Text = "配置";
            this.auto_button.UseVisualStyleBackColor = true;
            this.auto_button.Click += new System.EventHandler(this.auto_button_Click);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(41, 31);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(65, 12);
            this.label62.TabIndex = 1;
            this.label62.Text = "当前模式：";
            // 
            // mode_comboBox
            // 
            this.mode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mode_comboBox.FormattingEnabled = true;
            this.mode_comboBox.Items.AddRange(new object[] {
            "自动配置",
            "手动配置"});
            this.mode_comboBox.Location = new System.Drawing.Point(108, 26);
            this.mode_comboBox.Name = "mode_comboBox";
            this.mode_comboBox.Size = new System.Drawing.Size(80, 20);
            this.mode_comboBox.TabIndex = 0;
            this.mode_comboBox.SelectionChangeCommitted += new System.EventHandler(this.mode_comboBox_SelectionChangeCommitted);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.groupBox12);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(356, 404);
            this.tabPage11.TabIndex = 11;
            this.tabPage11.Text = "密码设置";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button6);
            this.groupBox12.Controls.Add(this.label71);
            this.groupBox12.Controls.Add(this.passwd_button);
            this.groupBox12.Controls.Add(this.passwd_textBox);
            this.groupBox12.Controls.Add(this.label70);
            this.groupBox12.Location = new System.Drawing.Point(3, 7);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(350, 166);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "用户设置密码";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(119, 128);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(96, 23);
            this.button6.TabIndex = 4;
            this.button6.Text = "清除用户密码";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(80, 93);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(137, 12);
            this.label71.TabIndex = 3;
            this.label71.Text = "（密码设置位数：5~12）";
            // 
            // passwd_button
            // 
            this.passwd_button.Location = new System.Drawing.Point(260, 51);
            this.passwd_button.Name = "passwd_button";
            this.passwd_button.Size = new System.Drawing.Size(51, 23);
            this.passwd_button.TabIndex = 2;
            this.passwd_button.Text = "设置";
            this.passwd_button.UseVisualStyleBackColor = true;
            this.passwd_button.Click += new System.EventHandler(this.passwd_button_Click);
            // 
            // passwd_textBox
            // 
            this.passwd_textBox.Location = new System.Drawing.Point(95, 53);
            this.passwd_textBox.Name = "passwd_textBox";
            this.passwd_textBox.Size = new System.Drawing.Size(101, 21);
            this.passwd_textBox.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(24, 57);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(65, 12);
            this.label70.TabIndex = 0;
            this.label70.Text = "设置密码：";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.groupBox17);
            this.tabPage12.Controls.Add(this.groupBox13);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(356, 404);
            this.tabPage12.TabIndex = 12;
            this.tabPage12.Text = "升级设备";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label46);
            this.groupBox17.Controls.Add(this.恢复出厂button);
            this.groupBox17.Location = new System.Drawing.Point(3, 266);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(350, 135);
            this.groupBox17.TabIndex = 1;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "波特率恢复出厂配置";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 63);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(335, 60);
            this.label46.TabIndex = 1;
            this.label46.Text = "提示：\r\n\r\n    1. 点击“波特率恢复出厂”按钮后，请重新给模块上电！\r\n\r\n  " +
    "  2. 恢复后的波特率为：115200，8，NONE，1。\r\n";
            // 
            // 恢复出厂button
            // 
            this.恢复出厂button.Location = new System.Drawing.Point(119, 31);
            this.恢复出厂button.Name = "恢复出厂button";
            this.恢复出厂button.Size = new System.Drawing.Size(99, 23);
            this.恢复出厂button.TabIndex = 0;
            this.恢复出厂button.Text = "波特率恢复出厂";
            this.恢复出厂button.UseVisualStyleBackColor = true;
            this.恢复出厂button.Click += new System.EventHandler(this.恢复出厂button_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label45);
            this.groupBox13.Controls.Add(this.downloadButton);
            this.groupBox13.Controls.Add(this.DownloadProgressBar);
            this.groupBox13.Controls.Add(this.button1);
            this.groupBox13.Controls.Add(this.pathTextBox);
            this.groupBox13.Location = new System.Drawing.Point(3, 14);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(350, 246);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "设备升级";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(7, 139);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(287, 96);
            this.label45.TabIndex = 4;
            this.label45.Text = "提示：\r\n     1.请确保串口号选择正确！\r\n\r\n     2.点击“选择程序”按钮，选择固件所在位置。\r\n\r\n     3.点击“开始下" +
    "载”按钮。\r\n\r\n     4.重新给模块上电。";
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(270, 94);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(64, 23);
            this.downloadButton.TabIndex = 3;
            this.downloadButton.Text = "开始下载";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Location = new System.Drawing.Point(32, 94);
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(213, 23);
            this.DownloadProgressBar.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(270, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "选择程序";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(32, 36);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(213, 21);
            this.pathTextBox.TabIndex = 0;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.groupBox16);
            this.tabPage13.Controls.Add(this.groupBox15);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(356, 404);
            this.tabPage13.TabIndex = 13;
            this.tabPage13.Text = "其它指令";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.Restart_textBox);
            this.groupBox16.Controls.Add(this.Restart_button);
            this.groupBox16.Controls.Add(this.label44);
            this.groupBox16.Location = new System.Drawing.Point(12, 120);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(332, 100);
            this.groupBox16.TabIndex = 1;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "模块远程重启指令配置";
            // 
            // Restart_textBox
            // 
            this.Restart_textBox.Location = new System.Drawing.Point(97, 48);
            this.Restart_textBox.Name = "Restart_textBox";
            this.Restart_textBox.Size = new System.Drawing.Size(100, 21);
            this.Restart_textBox.TabIndex = 2;
            // 
            // Restart_button
            // 
            this.Restart_button.Location = new System.Drawing.Point(233, 48);
            this.Restart_button.Name = "Restart_button";
            this.Restart_button.Size = new System.Drawing.Size(75, 23);
            this.Restart_button.TabIndex = 1;
            this.Restart_button.Text = "配置";
            this.Restart_button.UseVisualStyleBackColor = true;
            this.Restart_button.Click += new System.EventHandler(this.Restart_button_Click);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(28, 51);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 0;
            this.label44.Text = "指令配置";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.LSB_button);
            this.groupBox15.Controls.Add(this.LSB_textBox);
            this.groupBox15.Controls.Add(this.label43);
            this.groupBox15.Location = new System.Drawing.Point(12, 14);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(332, 100);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "基站定位查询指令配置";
            // 
            // LSB_button
            // 
            this.LSB_button.Location = new System.Drawing.Point(233, 36);
            this.LSB_button.Name = "LSB_button";
            this.LSB_button.Size = new System.Drawing.Size(75, 23);
            this.LSB_button.TabIndex = 2;
            this.LSB_button.Text = "配置";
            this.LSB_button.UseVisualStyleBackColor = true;
            this.LSB_button.Click += new System.EventHandler(this.LSB_button_Click);
            // 
            // LSB_textBox
            // 
            this.LSB_textBox.Location = new System.Drawing.Point(97, 38);
            this.LSB_textBox.Name = "LSB_textBox";
            this.LSB_textBox.Size = new System.Drawing.Size(100, 21);
            this.LSB_textBox.TabIndex = 1;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(28, 41);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 12);
            this.label43.TabIndex = 0;
            this.label43.Text = "指令配置";
            // 
            // 配置模式groupBox1
            // 
            this.配置模式groupBox1.Controls.Add(this.tabControl1);
            this.配置模式groupBox1.Location = new System.Drawing.Point(0, 126);
            this.配置模式groupBox1.Name = "配置模式groupBox1";
            this.配置模式groupBox1.Size = new System.Drawing.Size(375, 451);
            this.配置模式groupBox1.TabIndex = 3;
            this.配置模式groupBox1.TabStop = false;
            // 
            // 配置信息groupBox2
            // 
            this.配置信息groupBox2.Controls.Add(this.order_comboBox);
            this.配置信息groupBox2.Controls.Add(this.Send_Msg_textBox);
            this.配置信息groupBox2.Controls.Add(this.配置信息textBox1);
            this.配置信息groupBox2.Controls.Add(this.清空信息label);
            this.配置信息groupBox2.Controls.Add(this.Send_AT_order_button);
            this.配置信息groupBox2.Location = new System.Drawing.Point(381, 141);
            this.配置信息groupBox2.Name = "配置信息groupBox2";
            this.配置信息groupBox2.Size = new System.Drawing.Size(389, 436);
            this.配置信息groupBox2.TabIndex = 4;
            this.配置信息groupBox2.TabStop = false;
            this.配置信息groupBox2.Text = "配置信息";
            // 
            // order_comboBox
            // 
            this.order_comboBox.FormattingEnabled = true;
            this.order_comboBox.IntegralHeight = false;
            this.order_comboBox.Location = new System.Drawing.Point(7, 410);
            this.order_comboBox.Name = "order_comboBox";
            this.order_comboBox.Size = new System.Drawing.Size(291, 20);
            this.order_comboBox.TabIndex = 12;
            this.order_comboBox.SelectedIndexChanged += new System.EventHandler(this.order_comboBox_SelectedIndexChanged);
            // 
            // Send_Msg_textBox
            // 
            this.Send_Msg_textBox.Location = new System.Drawing.Point(6, 351);
            this.Send_Msg_textBox.Name = "Send_Msg_textBox";
            this.Send_Msg_textBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.Send_Msg_textBox.Size = new System.Drawing.Size(373, 51);
            this.Send_Msg_textBox.TabIndex = 11;
            this.Send_Msg_textBox.Text = "AT指令手动输入框...";
            this.Send_Msg_textBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Send_Msg_textBox_MouseDown);
            // 
            // 配置信息textBox1
            // 
            this.配置信息textBox1.Location = new System.Drawing.Point(6, 26);
            this.配置信息textBox1.Name = "配置信息textBox1";
            this.配置信息textBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.配置信息textBox1.Size = new System.Drawing.Size(373, 326);
            this.配置信息textBox1.TabIndex = 10;
            this.配置信息textBox1.Text = "一般操作流程：\n1、串口连接、模块上电；\n2、选择设备要使用的配置模式，点击确定；\n3、选择当前设备对应" +
    "的串口号、波特率、数据位、停止位、校验位；\n4、打开串口，待指示灯亮起点击进入配置模式；\n5、获取当前配置\n6、配置设" +
    "备信息\n\n注意：\n\n  点击进入配置模式后，如果不返回“OK”，则证明配置失败，无法对设备进行配置；需要检查串口号、波特率、" +
    "校验位是否正确！";
            // 
            // 清空信息label
            // 
            this.清空信息label.BackColor = System.Drawing.SystemColors.Control;
            this.清空信息label.ForeColor = System.Drawing.Color.Maroon;
            this.清空信息label.Location = new System.Drawing.Point(273, 0);
            this.清空信息label.Name = "清空信息label";
            this.清空信息label.Size = new System.Drawing.Size(75, 23);
            this.清空信息label.TabIndex = 9;
            this.清空信息label.Text = "清空信息";
            this.清空信息label.UseVisualStyleBackColor = false;
            this.清空信息label.Click += new System.EventHandler(this.清空信息label_Click);
            // 
            // Send_AT_order_button
            // 
            this.Send_AT_order_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Send_AT_order_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Send_AT_order_button.Location = new System.Drawing.Point(304, 407);
            this.Send_AT_order_button.Name = "Send_AT_order_button";
            this.Send_AT_order_button.Size = new System.Drawing.Size(75, 23);
            this.Send_AT_order_button.TabIndex = 7;
            this.Send_AT_order_button.Text = "手动发送";
            this.Send_AT_order_button.UseVisualStyleBackColor = true;
            this.Send_AT_order_button.Click += new System.EventHandler(this.手动发送AT指令button2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.校验位comboBox1);
            this.groupBox3.Controls.Add(this.停止位comboBox1);
            this.groupBox3.Controls.Add(this.数据位comboBox1);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.波特率comboBox1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.串口号comboBox1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(0, 23);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(375, 92);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(279, 56);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 10;
            this.button5.Text = "扫描串口";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // 校验位comboBox1
            // 
            this.校验位comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.校验位comboBox1.FormattingEnabled = true;
            this.校验位comboBox1.ItemHeight = 12;
            this.校验位comboBox1.Items.AddRange(new object[] {
            "None(无)",
            "Odd(奇)",
            "Even(偶)"});
            this.校验位comboBox1.Location = new System.Drawing.Point(185, 58);
            this.校验位comboBox1.Name = "校验位comboBox1";
            this.校验位comboBox1.Size = new System.Drawing.Size(67, 20);
            this.校验位comboBox1.TabIndex = 9;
            this.校验位comboBox1.SelectionChangeCommitted += new System.EventHandler(this.校验位comboBox1_SelectionChangeCommitted);
            // 
            // 停止位comboBox1
            // 
            this.停止位comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.停止位comboBox1.FormattingEnabled = true;
            this.停止位comboBox1.Items.AddRange(new object[] {
            "1",
            "2"});
            this.停止位comboBox1.Location = new System.Drawing.Point(61, 58);
            this.停止位comboBox1.Name = "停止位comboBox1";
            this.停止位comboBox1.Size = new System.Drawing.Size(50, 20);
            this.停止位comboBox1.TabIndex = 8;
            // 
            // 数据位comboBox1
            // 
            this.数据位comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.数据位comboBox1.FormattingEnabled = true;
            this.数据位comboBox1.Items.AddRange(new object[] {
            "8",
            "7"});
            this.数据位comboBox1.Location = new System.Drawing.Point(311, 23);
            this.数据位comboBox1.Name = "数据位comboBox1";
            this.数据位comboBox1.Size = new System.Drawing.Size(55, 20);
            this.数据位comboBox1.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(132, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "校验位:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "停止位:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(262, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "数据位:";
            // 
            // 波特率comboBox1
            // 
            this.波特率comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.波特率comboBox1.FormattingEnabled = true;
            this.波特率comboBox1.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "43000",
            "56000",
            "57600",
            "115200",
            "128000",
            "230400",
            "256000"});
            this.波特率comboBox1.Location = new System.Drawing.Point(185, 23);
            this.波特率comboBox1.Name = "波特率comboBox1";
            this.波特率comboBox1.Size = new System.Drawing.Size(67, 20);
            this.波特率comboBox1.TabIndex = 3;
            this.波特率comboBox1.SelectedIndexChanged += new System.EventHandler(this.波特率comboBox1_SelectedIndexChanged);
            this.波特率comboBox1.SelectionChangeCommitted += new System.EventHandler(this.波特率comboBox1_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "波特率:";
            // 
            // 串口号comboBox1
            // 
            this.串口号comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.串口号comboBox1.FormattingEnabled = true;
            this.串口号comboBox1.Location = new System.Drawing.Point(61, 23);
            this.串口号comboBox1.Name = "串口号comboBox1";
            this.串口号comboBox1.Size = new System.Drawing.Size(59, 20);
            this.串口号comboBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "串口号:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 579);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(772, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(165, 17);
            this.toolStripStatusLabel1.Text = "欢迎使用创恒DTU配置工具！";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.获取当前配置button);
            this.groupBox4.Controls.Add(this.进入通讯模式button);
            this.groupBox4.Controls.Add(this.进入配置模式button);
            this.groupBox4.Controls.Add(this.打开关闭button);
            this.groupBox4.Location = new System.Drawing.Point(381, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(386, 92);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            // 
            // 获取当前配置button
            // 
            this.获取当前配置button.Location = new System.Drawing.Point(58, 56);
            this.获取当前配置button.Name = "获取当前配置button";
            this.获取当前配置button.Size = new System.Drawing.Size(91, 23);
            this.获取当前配置button.TabIndex = 3;
            this.获取当前配置button.Text = "获取当前配置";
            this.获取当前配置button.UseVisualStyleBackColor = true;
            this.获取当前配置button.Click += new System.EventHandler(this.获取当前配置button_Click);
            // 
            // 进入通讯模式button
            // 
            this.进入通讯模式button.ForeColor = System.Drawing.Color.BlueViolet;
            this.进入通讯模式button.Location = new System.Drawing.Point(199, 55);
            this.进入通讯模式button.Name = "进入通讯模式button";
            this.进入通讯模式button.Size = new System.Drawing.Size(91, 23);
            this.进入通讯模式button.TabIndex = 2;
            this.进入通讯模式button.Text = "进入通讯模式";
            this.进入通讯模式button.UseVisualStyleBackColor = true;
            this.进入通讯模式button.Click += new System.EventHandler(this.进入通讯模式button_Click);
            // 
            // 进入配置模式button
            // 
            this.进入配置模式button.ForeColor = System.Drawing.Color.BlueViolet;
            this.进入配置模式button.Location = new System.Drawing.Point(199, 20);
            this.进入配置模式button.Name = "进入配置模式button";
            this.进入配置模式button.Size = new System.Drawing.Size(91, 23);
            this.进入配置模式button.TabIndex = 1;
            this.进入配置模式button.Text = "进入配置模式";
            this.进入配置模式button.UseVisualStyleBackColor = true;
            this.进入配置模式button.Click += new System.EventHandler(this.进入配置模式button_Click);
            // 
            // 打开关闭button
            // 
            this.打开关闭button.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.打开关闭button.ForeColor = System.Drawing.Color.Blue;
            this.打开关闭button.Location = new System.Drawing.Point(58, 20);
            this.打开关闭button.Name = "打开关闭button";
            this.打开关闭button.Size = new System.Drawing.Size(91, 23);
            this.打开关闭button.TabIndex = 0;
            this.打开关闭button.Text = "打开串口";
            this.打开关闭button.UseVisualStyleBackColor = true;
            this.打开关闭button.Click += new System.EventHandler(this.打开关闭button_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 601);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.配置信息groupBox2);
            this.Controls.Add(this.配置模式groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创恒DTU配置工具";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.time_groupbox.ResumeLayout(false);
            this.time_groupbox.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.GPS_mode_groupBox7.ResumeLayout(false);
            this.GPS_mode_groupBox7.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.音频音量trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.音频通道trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.扬声器音量trackBar1)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.manul_groupBox.ResumeLayout(false);
            this.manul_groupBox.PerformLayout();
            this.mode_groupBox.ResumeLayout(false);
            this.mode_groupBox.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.配置模式groupBox1.ResumeLayout(false);
            this.配置信息groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
