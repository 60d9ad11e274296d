/*
 * Runs a Windows Forms test console for a terminal reached through one VelteVia.CCommands
 * instance. Most button handlers read the device address from txtIP and txtPort, call one
 * Commander method with the same trailing arguments (true, a millisecond timeout, 1), and show the
 * returned ResultCode in a message box. The constructor also passes two callbacks,
 * OnlineDataReceived and ServerModeDataReceived, which handle pushed records and server-mode
 * requests; server-mode replies are built from values typed into the Server Mode tab. Some
 * handlers share state: SampleData carries fingerprint bytes from Get FingerPrint to Send
 * FingerPrint New2, and the InOut Log boxes carry one downloaded record to Mark Record. The
 * firmware sub-tab chains invalidation, block upload, validation and reset, looping until the
 * device answers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SyrilinTest
{
    /// <summary>
    /// Holds each control as a field plus the Commander; device calls run inside click handlers on
    /// the UI thread, so the window blocks until each call returns.
    /// </summary>
    public class Form1 : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button button9;
        private TabPage tabPage2;
        /// <summary>
        /// Every handler converts this text with Convert.ToInt16; the designer disables the box, so
        /// the port stays at its initial text unless code changes it.
        /// </summary>
        public TextBox txtPort;
        /// <summary>
        /// Target address for all device calls and server-mode replies; button5_Click and
        /// button38_Click also split it into four bytes to ping the device.
        /// </summary>
        public TextBox txtIP;
        private Label label1;
        private Button button23;
        /// <summary>
        /// Holds the time as hh:mm:ss, whose parts are read and written as hex digits by the time
        /// buttons.
        /// </summary>
        private TextBox txtTime;
        private Button button56;
        private Button button55;
        /// <summary>
        /// Holds year/month/day-weekday with a four-digit year; button25_Click parses each part as
        /// hex.
        /// </summary>
        private TextBox txtDate;
        private Button button24;
        private Button button25;
        private Button button22;
        private Button button31;
        private Button button32;
        private ComboBox cmbCulture;
        private Button button30;
        private Button button29;
        private ComboBox cmbDateType;
        private Button button42;
        private TextBox txtPass;
        private Button button28;
        private Button button57;
        private Button button51;
        private Button button50;
        private Button button49;
        private Button button48;
        private Button button47;
        private Button button46;
        private Button button45;
        /// <summary>
        /// Filled with the entries returned by Get User List.
        /// </summary>
        public ListBox listBox3;
        private Button button52;
        private TextBox txtMessage;
        private Button button27;
        private Button button26;
        private TabPage tabPage3;
        /// <summary>
        /// Passed to GetLogData and GetRecordsCount as their first argument.
        /// </summary>
        private CheckBox chkOnlyUnmarked;
        private Button button59;
        private Button button58;
        /// <summary>
        /// Shows the record count and up to the last 15 downloaded log lines.
        /// </summary>
        private RichTextBox richTextBox1;
        private Button button19;
        private Button button36;
        private Button button13;
        private TextBox txtRegTo;
        private TextBox txtInOutDate;
        private TextBox txtInOutTime;
        /// <summary>
        /// The txtInOut boxes hold one log record's fields; button19_Click fills them from the
        /// first downloaded record and button58_Click reads them back.
        /// </summary>
        private TextBox txtInOutID;
        private Label label7;
        private Label label6;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox txtInOutReaderType;
        private TextBox txtInOutEntryType;
        private TabPage tabPage4;
        private Button button37;
        private Button button21;
        private Button button20;
        private Button button17;
        private Label label8;
        private Button button14;
        private Button button15;
        /// <summary>
        /// Holds the ID passed to GetFingerPrintData and DeleteFingerPrint.
        /// </summary>
        public TextBox txtCardID;
        private Button button16;
        public ListBox listBox1;
        private Button button43;
        public ListBox listBox2;
        private Button button1;
        private Button button2;
        private Button button3;
        /// <summary>
        /// Source text for Send Serial No; only its first 11 characters are sent.
        /// </summary>
        public TextBox textBox1;
        private Button button39;
        private Label label10;
        private TextBox txtDateFrom;
        /// <summary>
        /// When checked, log downloads and counts take their range from the From and To boxes
        /// instead of DateTime.MinValue to DateTime.MaxValue.
        /// </summary>
        private RadioButton rbThisDate;
        private RadioButton rbAnyDate;
        private GroupBox groupBox1;
        private Label label12;
        private TextBox txtDateTo;
        /// <summary>
        /// Shows the latest raw online record; written only through SetOnlineTextBox.
        /// </summary>
        private TextBox txtOnline;
        private Label label13;
        private TextBox txtUserMessage;
        private TextBox txtGroupMessage;
        private TabPage tabPage6;
        /// <summary>
        /// Server-mode request log, appended through AppendServerModeTextBox.
        /// </summary>
        private RichTextBox rtbServerMode;
        private CheckBox chbSM_Admin;
        private Label label14;
        /// <summary>
        /// The Server Mode tab's controls describe the single user the form answers for; each
        /// incoming request is compared against their current values.
        /// </summary>
        public TextBox txtSM_UserID;
        private CheckBox chbSM_Relay2;
        private CheckBox chbSM_Relay1;
        private CheckBox chbSM_Inactive;
        private ComboBox cmbSM_AuthType;
        private Button button6;
        private Label label18;
        public TextBox txtSM_Fingerprint;
        private Button button4;
        private Label label17;
        public TextBox txtSM_CardID;
        private Label label16;
        public TextBox txtSM_Name;
        private Label label15;
        public TextBox txtSM_Password;
        private Label label19;
        private GroupBox groupBox4;
        public TextBox txtUserID;
        private Label label20;
        private Label label21;
        private ComboBox cmbUserAuthType;
        private CheckBox chkUserRelay2;
        public TextBox txtUserPassword;
        private CheckBox chkUserRelay1;
        private Button button8;
        private CheckBox chkUserInactive;
        private Label label22;
        private CheckBox chkUserAdmin;
        private Button button10;
        private Label label23;
        public TextBox txtUserName;
        public TextBox txtUserFingerprint;
        private Label label24;
        public TextBox txtUserCardID;
        private Label label25;
        private GroupBox groupBox3;
        /// <summary>
        /// Duplicate-card rejection timeout as text; Convert.ToByte limits it to 0-255.
        /// </summary>
        private TextBox txtDupRejection;
        private Button button33;
        private Button button34;
        /// <summary>
        /// Raises timer1_Tick every 300 ms once enabled; the designer leaves Enabled at its default
        /// false.
        /// </summary>
        private Timer timer1;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        /// <summary>
        /// Firmware progress log written by button5_Click and button38_Click.
        /// </summary>
        private RichTextBox richTextBox3;
        private Button button38;
        /// <summary>
        /// Firmware upload percentage, kept within 0-100.
        /// </summary>
        private ProgressBar progressBar1;
        private Button button5;
        private CheckBox chkDayLight;
        private Button button11;
        private Button button12;
        private ComboBox cmbMifareCap;
        private ComboBox cmbMifareAuthType;
        private Label label9;
        private Label label5;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private RadioButton rbMifareFormatDec;
        private RadioButton rbMifareFormatHex;
        private TextBox txtMifareKey;
        private Label label11;
        private TextBox txtMifareDataLength;
        private TextBox txtMifareDataStart;
        private TextBox txtMifareBlock;
        private Label label26;
        private TextBox txtMifareSector;
        private Label label27;
        /// <summary>
        /// Chooses whether the Mifare buttons read and write the primary or the secondary layout
        /// setting.
        /// </summary>
        private ComboBox cmbMifareLayout;
        private Label label32;
        private Label label28;
        private Label label31;
        private Label label29;
        private Label label30;
        private Panel panel1;
        private RadioButton rbMifareKeyB;
        private RadioButton rbMifareKeyA;
        private Button button44;
        private Button button53;
        private Button button40;
        private Button button18;
        private Button button35;
        private Button button41;
        private Button button54;
        private Button button60;
        private Button button61;

        /// <summary>
        /// Created once in the constructor and used by the handlers and both callbacks; all device
        /// traffic goes through it.
        /// </summary>
        private VelteVia.CCommands Commander;
        /// <summary>
        /// Fingerprint bytes filled by button17_Click through a ref argument and sent by
        /// button37_Click; it starts as null.
        /// </summary>
        public byte[] SampleData;
        /// <summary>
        /// Set by button38_Click to the fixed firmware file name, resolved against the working
        /// directory, just before the file is opened.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Lets SetOnlineTextBox re-invoke itself on the UI thread through Control.Invoke.
        /// </summary>
        delegate void SetTextCallback(string text);
        /// <summary>
        /// Lets AppendServerModeTextBox re-invoke itself on the UI thread through Control.Invoke.
        /// </summary>
        delegate void AppendServerModeTextCallback(string text);

        /// <summary>
        /// Designer container that owns the timer component, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only for an explicit Dispose (disposing true), then
        /// lets Form release its controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-level tab layout (Terminal with Date And Time, System Settings, Device
        /// And Search and Firmware sub-tabs, then Users, InOut Log, Fingerprint and Server Mode),
        /// sets the default texts the handlers later parse, and hooks each Click event to its
        /// handler. Layout is suspended before children are added and resumed at the end, so
        /// positions are computed in one pass. The defaults matter: the time and date boxes hold
        /// the hex-digit formats the set buttons split, and txtPort is disabled, so its initial
        /// text is the port every call uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.button23 = new System.Windows.Forms.Button();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.button22 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.button55 = new System.Windows.Forms.Button();
            this.button56 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.button41 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.button60 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button44 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbMifareFormatDec = new System.Windows.Forms.RadioButton();
            this.rbMifareFormatHex = new System.Windows.Forms.RadioButton();
            this.txtMifareKey = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMifareDataLength = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMifareDataStart = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMifareBlock = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtMifareSector = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbMifareAuthType = new System.Windows.Forms.ComboBox();
            this.cmbMifareLayout = new System.Windows.Forms.ComboBox();
            this.cmbMifareCap = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbMifareKeyB = new System.Windows.Forms.RadioButton();
            this.rbMifareKeyA = new System.Windows.Forms.RadioButton();
            this.chkDayLight = new System.Windows.Forms.CheckBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.txtRegTo = new System.Windows.Forms.TextBox();
            this.txtDupRejection = new System.Windows.Forms.TextBox();
            this.cmbDateType = new System.Windows.Forms.ComboBox();
            this.button33 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.cmbCulture = new System.Windows.Forms.ComboBox();
            this.button32 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.button42 = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.button43 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.button39 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.button38 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbUserAuthType = new System.Windows.Forms.ComboBox();
            this.chkUserRelay2 = new System.Windows.Forms.CheckBox();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.chkUserRelay1 = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.chkUserInactive = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.chkUserAdmin = new System.Windows.Forms.CheckBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtUserFingerprint = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtUserCardID = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtGroupMessage = new System.Windows.Forms.TextBox();
            this.txtUserMessage = new System.Windows.Forms.TextBox();
            this.button52 = new System.Windows.Forms.Button();
            this.button57 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtOnline = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbThisDate = new System.Windows.Forms.RadioButton();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDateTo = new System.Windows.Forms.TextBox();
            this.rbAnyDate = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInOutReaderType = new System.Windows.Forms.TextBox();
            this.txtInOutEntryType = new System.Windows.Forms.TextBox();
            this.txtInOutID = new System.Windows.Forms.TextBox();
            this.txtInOutDate = new System.Windows.Forms.TextBox();
            this.txtInOutTime = new System.Windows.Forms.TextBox();
            this.chkOnlyUnmarked = new System.Windows.Forms.CheckBox();
            this.button59 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.button16 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtSM_UserID = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbSM_AuthType = new System.Windows.Forms.ComboBox();
            this.chbSM_Relay2 = new System.Windows.Forms.CheckBox();
            this.txtSM_Password = new System.Windows.Forms.TextBox();
            this.chbSM_Relay1 = new System.Windows.Forms.CheckBox();
            this.button6 = new System.Windows.Forms.Button();
            this.chbSM_Inactive = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chbSM_Admin = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSM_Name = new System.Windows.Forms.TextBox();
            this.txtSM_Fingerprint = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSM_CardID = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rtbServerMode = new System.Windows.Forms.RichTextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button61 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(0, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(939, 649);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(931, 623);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Terminal";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(925, 617);
            this.tabControl2.TabIndex = 107;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.button23);
            this.tabPage7.Controls.Add(this.txtTime);
            this.tabPage7.Controls.Add(this.button22);
            this.tabPage7.Controls.Add(this.button25);
            this.tabPage7.Controls.Add(this.button24);
            this.tabPage7.Controls.Add(this.txtDate);
            this.tabPage7.Controls.Add(this.button55);
            this.tabPage7.Controls.Add(this.button56);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(917, 591);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Date And Time";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(148, 46);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(126, 34);
            this.button23.TabIndex = 43;
            this.button23.Text = "Get Time";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(148, 20);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(126, 20);
            this.txtTime.TabIndex = 42;
            this.txtTime.Text = "10:15:00";
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(148, 86);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(126, 34);
            this.button22.TabIndex = 72;
            this.button22.Text = "Set Time";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(16, 86);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(126, 34);
            this.button25.TabIndex = 74;
            this.button25.Text = "Set Date";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(16, 46);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(126, 34);
            this.button24.TabIndex = 75;
            this.button24.Text = "Get Date";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(16, 20);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(126, 20);
            this.txtDate.TabIndex = 76;
            this.txtDate.Text = "2014/11/17-1";
            // 
            // button55
            // 
            this.button55.Location = new System.Drawing.Point(148, 126);
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(126, 34);
            this.button55.TabIndex = 77;
            this.button55.Text = "Set Current Time";
            this.button55.UseVisualStyleBackColor = true;
            this.button55.Click += new System.EventHandler(this.button55_Click);
            // 
            // button56
            // 
            this.button56.Location = new System.Drawing.Point(16, 126);
            this.button56.Name = "button56";
            this.button56.Size = new System.Drawing.Size(126, 34);
            this.button56.TabIndex = 78;
            this.button56.Text = "Set Current Date";
            this.button56.UseVisualStyleBackColor = true;
            this.button56.Click += new System.EventHandler(this.button56_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.button41);
            this.tabPage8.Controls.Add(this.button54);
            this.tabPage8.Controls.Add(this.button60);
            this.tabPage8.Controls.Add(this.button40);
            this.tabPage8.Controls.Add(this.button18);
            this.tabPage8.Controls.Add(this.button35);
            this.tabPage8.Controls.Add(this.groupBox2);
            this.tabPage8.Controls.Add(this.chkDayLight);
            this.tabPage8.Controls.Add(this.button11);
            this.tabPage8.Controls.Add(this.button12);
            this.tabPage8.Controls.Add(this.button29);
            this.tabPage8.Controls.Add(this.button13);
            this.tabPage8.Controls.Add(this.txtRegTo);
            this.tabPage8.Controls.Add(this.txtDupRejection);
            this.tabPage8.Controls.Add(this.cmbDateType);
            this.tabPage8.Controls.Add(this.button33);
            this.tabPage8.Controls.Add(this.button26);
            this.tabPage8.Controls.Add(this.button34);
            this.tabPage8.Controls.Add(this.button30);
            this.tabPage8.Controls.Add(this.cmbCulture);
            this.tabPage8.Controls.Add(this.button32);
            this.tabPage8.Controls.Add(this.button31);
            this.tabPage8.Controls.Add(this.button28);
            this.tabPage8.Controls.Add(this.txtPass);
            this.tabPage8.Controls.Add(this.button42);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(917, 591);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "System Settings";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // button41
            // 
            this.button41.Location = new System.Drawing.Point(443, 268);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(126, 34);
            this.button41.TabIndex = 126;
            this.button41.Text = "Turn Fingerprint OFF";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.button41_Click_1);
            // 
            // button54
            // 
            this.button54.Location = new System.Drawing.Point(443, 228);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(126, 34);
            this.button54.TabIndex = 124;
            this.button54.Text = "Turn Fingerprint ON";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // button60
            // 
            this.button60.Location = new System.Drawing.Point(443, 308);
            this.button60.Name = "button60";
            this.button60.Size = new System.Drawing.Size(126, 34);
            this.button60.TabIndex = 125;
            this.button60.Text = "Get Fingerprint Status";
            this.button60.UseVisualStyleBackColor = true;
            this.button60.Click += new System.EventHandler(this.button60_Click);
            // 
            // button40
            // 
            this.button40.Location = new System.Drawing.Point(443, 117);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(126, 34);
            this.button40.TabIndex = 123;
            this.button40.Text = "Turn RF Reader OFF";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.button40_Click_1);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(443, 77);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(126, 34);
            this.button18.TabIndex = 121;
            this.button18.Text = "Turn RF Reader ON";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click_1);
            // 
            // button35
            // 
            this.button35.Location = new System.Drawing.Point(443, 157);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(126, 34);
            this.button35.TabIndex = 122;
            this.button35.Text = "Get RF Reader Status";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click_1);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button44);
            this.groupBox2.Controls.Add(this.button53);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Location = new System.Drawing.Point(162, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 436);
            this.groupBox2.TabIndex = 119;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mifare Layout";
            // 
            // button44
            // 
            this.button44.Location = new System.Drawing.Point(20, 350);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(195, 34);
            this.button44.TabIndex = 134;
            this.button44.Text = "Set Mifare Layout";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.button44_Click);
            // 
            // button53
            // 
            this.button53.Location = new System.Drawing.Point(20, 390);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(195, 34);
            this.button53.TabIndex = 135;
            this.button53.Text = "Get Mifare Layout";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Click += new System.EventHandler(this.button53_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.48718F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.51282F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtMifareKey, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtMifareDataLength, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMifareDataStart, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMifareBlock, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label26, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtMifareSector, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label27, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbMifareAuthType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbMifareLayout, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbMifareCap, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label32, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.label28, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label31, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label29, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label30, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 27);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(195, 305);
            this.tableLayoutPanel1.TabIndex = 133;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbMifareFormatDec);
            this.panel2.Controls.Add(this.rbMifareFormatHex);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(79, 273);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(113, 29);
            this.panel2.TabIndex = 134;
            // 
            // rbMifareFormatDec
            // 
            this.rbMifareFormatDec.AutoSize = true;
            this.rbMifareFormatDec.Checked = true;
            this.rbMifareFormatDec.Location = new System.Drawing.Point(50, 3);
            this.rbMifareFormatDec.Name = "rbMifareFormatDec";
            this.rbMifareFormatDec.Size = new System.Drawing.Size(45, 17);
            this.rbMifareFormatDec.TabIndex = 132;
            this.rbMifareFormatDec.TabStop = true;
            this.rbMifareFormatDec.Text = "Dec";
            this.rbMifareFormatDec.UseVisualStyleBackColor = true;
            // 
            // rbMifareFormatHex
            // 
            this.rbMifareFormatHex.AutoSize = true;
            this.rbMifareFormatHex.Location = new System.Drawing.Point(0, 3);
            this.rbMifareFormatHex.Name = "rbMifareFormatHex";
            this.rbMifareFormatHex.Size = new System.Drawing.Size(44, 17);
            this.rbMifareFormatHex.TabIndex = 131;
            this.rbMifareFormatHex.Text = "Hex";
            this.rbMifareFormatHex.UseVisualStyleBackColor = true;
            // 
            // txtMifareKey
            // 
            this.txtMifareKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMifareKey.Location = new System.Drawing.Point(79, 243);
            this.txtMifareKey.Name = "txtMifareKey";
            this.txtMifareKey.Size = new System.Drawing.Size(113, 20);
            this.txtMifareKey.TabIndex = 136;
            this.txtMifareKey.Text = "FFFFFFFFFFFF";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 30);
            this.label11.TabIndex = 121;
            this.label11.Text = "Layout";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMifareDataLength
            // 
            this.txtMifareDataLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMifareDataLength.Location = new System.Drawing.Point(79, 213);
            this.txtMifareDataLength.Name = "txtMifareDataLength";
            this.txtMifareDataLength.Size = new System.Drawing.Size(113, 20);
            this.txtMifareDataLength.TabIndex = 135;
            this.txtMifareDataLength.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 30);
            this.label5.TabIndex = 116;
            this.label5.Text = "Capacity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMifareDataStart
            // 
            this.txtMifareDataStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMifareDataStart.Location = new System.Drawing.Point(79, 183);
            this.txtMifareDataStart.Name = "txtMifareDataStart";
            this.txtMifareDataStart.Size = new System.Drawing.Size(113, 20);
            this.txtMifareDataStart.TabIndex = 134;
            this.txtMifareDataStart.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 30);
            this.label9.TabIndex = 117;
            this.label9.Text = "Auth Type";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMifareBlock
            // 
            this.txtMifareBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMifareBlock.Location = new System.Drawing.Point(79, 123);
            this.txtMifareBlock.Name = "txtMifareBlock";
            this.txtMifareBlock.Size = new System.Drawing.Size(113, 20);
            this.txtMifareBlock.TabIndex = 130;
            this.txtMifareBlock.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Location = new System.Drawing.Point(3, 90);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 30);
            this.label26.TabIndex = 122;
            this.label26.Text = "Sector";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMifareSector
            // 
            this.txtMifareSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMifareSector.Location = new System.Drawing.Point(79, 93);
            this.txtMifareSector.Name = "txtMifareSector";
            this.txtMifareSector.Size = new System.Drawing.Size(113, 20);
            this.txtMifareSector.TabIndex = 129;
            this.txtMifareSector.Text = "2";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Location = new System.Drawing.Point(3, 120);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 30);
            this.label27.TabIndex = 123;
            this.label27.Text = "Block";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMifareAuthType
            // 
            this.cmbMifareAuthType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMifareAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMifareAuthType.FormattingEnabled = true;
            this.cmbMifareAuthType.Items.AddRange(new object[] {
            "MAD",
            "Serial",
            "Data"});
            this.cmbMifareAuthType.Location = new System.Drawing.Point(79, 63);
            this.cmbMifareAuthType.Name = "cmbMifareAuthType";
            this.cmbMifareAuthType.Size = new System.Drawing.Size(113, 21);
            this.cmbMifareAuthType.TabIndex = 113;
            // 
            // cmbMifareLayout
            // 
            this.cmbMifareLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMifareLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMifareLayout.FormattingEnabled = true;
            this.cmbMifareLayout.Items.AddRange(new object[] {
            "Primary",
            "Secondary"});
            this.cmbMifareLayout.Location = new System.Drawing.Point(79, 3);
            this.cmbMifareLayout.Name = "cmbMifareLayout";
            this.cmbMifareLayout.Size = new System.Drawing.Size(113, 21);
            this.cmbMifareLayout.TabIndex = 120;
            // 
            // cmbMifareCap
            // 
            this.cmbMifareCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMifareCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMifareCap.FormattingEnabled = true;
            this.cmbMifareCap.Items.AddRange(new object[] {
            "1K",
            "4K",
            "8K"});
            this.cmbMifareCap.Location = new System.Drawing.Point(79, 33);
            this.cmbMifareCap.Name = "cmbMifareCap";
            this.cmbMifareCap.Size = new System.Drawing.Size(113, 21);
            this.cmbMifareCap.TabIndex = 110;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Location = new System.Drawing.Point(3, 270);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 35);
            this.label32.TabIndex = 128;
            this.label32.Text = "Format";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Location = new System.Drawing.Point(3, 150);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 30);
            this.label28.TabIndex = 124;
            this.label28.Text = "Key Type";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Location = new System.Drawing.Point(3, 240);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(70, 30);
            this.label31.TabIndex = 127;
            this.label31.Text = "Key";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Location = new System.Drawing.Point(3, 180);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 30);
            this.label29.TabIndex = 125;
            this.label29.Text = "Data Start";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Location = new System.Drawing.Point(3, 210);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 30);
            this.label30.TabIndex = 126;
            this.label30.Text = "Data Length";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbMifareKeyB);
            this.panel1.Controls.Add(this.rbMifareKeyA);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(79, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(113, 24);
            this.panel1.TabIndex = 131;
            // 
            // rbMifareKeyB
            // 
            this.rbMifareKeyB.AutoSize = true;
            this.rbMifareKeyB.Checked = true;
            this.rbMifareKeyB.Location = new System.Drawing.Point(50, 3);
            this.rbMifareKeyB.Name = "rbMifareKeyB";
            this.rbMifareKeyB.Size = new System.Drawing.Size(32, 17);
            this.rbMifareKeyB.TabIndex = 132;
            this.rbMifareKeyB.TabStop = true;
            this.rbMifareKeyB.Text = "B";
            this.rbMifareKeyB.UseVisualStyleBackColor = true;
            // 
            // rbMifareKeyA
            // 
            this.rbMifareKeyA.AutoSize = true;
            this.rbMifareKeyA.Location = new System.Drawing.Point(0, 3);
            this.rbMifareKeyA.Name = "rbMifareKeyA";
            this.rbMifareKeyA.Size = new System.Drawing.Size(32, 17);
            this.rbMifareKeyA.TabIndex = 131;
            this.rbMifareKeyA.Text = "A";
            this.rbMifareKeyA.UseVisualStyleBackColor = true;
            // 
            // chkDayLight
            // 
            this.chkDayLight.AutoSize = true;
            this.chkDayLight.Location = new System.Drawing.Point(18, 352);
            this.chkDayLight.Name = "chkDayLight";
            this.chkDayLight.Size = new System.Drawing.Size(104, 17);
            this.chkDayLight.TabIndex = 109;
            this.chkDayLight.Text = "DayLight Saving";
            this.chkDayLight.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(16, 375);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(126, 34);
            this.button11.TabIndex = 107;
            this.button11.Text = "Set DayLight Saving";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(16, 415);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(126, 34);
            this.button12.TabIndex = 108;
            this.button12.Text = "Get DayLightSaving";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(15, 235);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(126, 34);
            this.button29.TabIndex = 80;
            this.button29.Text = "Set Date Type";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(740, 341);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(126, 34);
            this.button13.TabIndex = 96;
            this.button13.Text = "Registered To";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // txtRegTo
            // 
            this.txtRegTo.Location = new System.Drawing.Point(740, 314);
            this.txtRegTo.Name = "txtRegTo";
            this.txtRegTo.Size = new System.Drawing.Size(125, 20);
            this.txtRegTo.TabIndex = 97;
            this.txtRegTo.Text = "Unregistered";
            // 
            // txtDupRejection
            // 
            this.txtDupRejection.Location = new System.Drawing.Point(608, 196);
            this.txtDupRejection.Name = "txtDupRejection";
            this.txtDupRejection.Size = new System.Drawing.Size(126, 20);
            this.txtDupRejection.TabIndex = 106;
            this.txtDupRejection.Text = "60";
            // 
            // cmbDateType
            // 
            this.cmbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateType.FormattingEnabled = true;
            this.cmbDateType.Items.AddRange(new object[] {
            "Gregorian",
            "Persian"});
            this.cmbDateType.Location = new System.Drawing.Point(16, 208);
            this.cmbDateType.Name = "cmbDateType";
            this.cmbDateType.Size = new System.Drawing.Size(125, 21);
            this.cmbDateType.TabIndex = 79;
            // 
            // button33
            // 
            this.button33.Location = new System.Drawing.Point(608, 262);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(126, 34);
            this.button33.TabIndex = 105;
            this.button33.Text = "Get Dup Card Rejection Timeout";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(16, 25);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(126, 34);
            this.button26.TabIndex = 94;
            this.button26.Text = "Factory Default";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button34
            // 
            this.button34.Location = new System.Drawing.Point(608, 222);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(126, 34);
            this.button34.TabIndex = 104;
            this.button34.Text = "Set Dup Card Rejection Timeout";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(15, 275);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(126, 34);
            this.button30.TabIndex = 81;
            this.button30.Text = "Get Date Type";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // cmbCulture
            // 
            this.cmbCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCulture.FormattingEnabled = true;
            this.cmbCulture.Items.AddRange(new object[] {
            "English",
            "Persian"});
            this.cmbCulture.Location = new System.Drawing.Point(15, 81);
            this.cmbCulture.Name = "cmbCulture";
            this.cmbCulture.Size = new System.Drawing.Size(125, 21);
            this.cmbCulture.TabIndex = 82;
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(14, 108);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(126, 34);
            this.button32.TabIndex = 83;
            this.button32.Text = "Set Culture";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(14, 148);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(126, 34);
            this.button31.TabIndex = 84;
            this.button31.Text = "Get Culture";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(740, 222);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(126, 34);
            this.button28.TabIndex = 85;
            this.button28.Text = "Set Menu Password";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(740, 196);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(126, 20);
            this.txtPass.TabIndex = 86;
            this.txtPass.Text = "123";
            // 
            // button42
            // 
            this.button42.Location = new System.Drawing.Point(740, 262);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(126, 34);
            this.button42.TabIndex = 87;
            this.button42.Text = "Get Security Password";
            this.button42.UseVisualStyleBackColor = true;
            this.button42.Click += new System.EventHandler(this.button42_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.button43);
            this.tabPage9.Controls.Add(this.button9);
            this.tabPage9.Controls.Add(this.button36);
            this.tabPage9.Controls.Add(this.listBox2);
            this.tabPage9.Controls.Add(this.txtMessage);
            this.tabPage9.Controls.Add(this.button39);
            this.tabPage9.Controls.Add(this.button27);
            this.tabPage9.Controls.Add(this.button1);
            this.tabPage9.Controls.Add(this.textBox1);
            this.tabPage9.Controls.Add(this.button2);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(917, 591);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "Device And Search";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // button43
            // 
            this.button43.Location = new System.Drawing.Point(17, 38);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(329, 34);
            this.button43.TabIndex = 98;
            this.button43.Text = "Search Device";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(17, 334);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(126, 34);
            this.button9.TabIndex = 7;
            this.button9.Text = "Reset";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button36
            // 
            this.button36.Location = new System.Drawing.Point(17, 294);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(126, 34);
            this.button36.TabIndex = 95;
            this.button36.Text = "Show Database Icon";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(17, 79);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(329, 121);
            this.listBox2.TabIndex = 99;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(17, 228);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(125, 20);
            this.txtMessage.TabIndex = 93;
            this.txtMessage.Text = "Message";
            // 
            // button39
            // 
            this.button39.Location = new System.Drawing.Point(220, 254);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(126, 34);
            this.button39.TabIndex = 102;
            this.button39.Text = "Send Serial No";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(16, 254);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(126, 34);
            this.button27.TabIndex = 92;
            this.button27.Text = "Show Message";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(220, 294);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(126, 34);
            this.button1.TabIndex = 100;
            this.button1.Text = "Get Software Version";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(220, 228);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(126, 20);
            this.textBox1.TabIndex = 103;
            this.textBox1.Text = "96060TX0001";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(220, 334);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(126, 34);
            this.button2.TabIndex = 101;
            this.button2.Text = "Get Serial No";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.richTextBox3);
            this.tabPage10.Controls.Add(this.button38);
            this.tabPage10.Controls.Add(this.progressBar1);
            this.tabPage10.Controls.Add(this.button5);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(917, 591);
            this.tabPage10.TabIndex = 3;
            this.tabPage10.Text = "Firmware";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // richTextBox3
            // 
            this.richTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.richTextBox3.Location = new System.Drawing.Point(15, 173);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new System.Drawing.Size(290, 400);
            this.richTextBox3.TabIndex = 81;
            this.richTextBox3.Text = "";
            this.richTextBox3.WordWrap = false;
            // 
            // button38
            // 
            this.button38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button38.Location = new System.Drawing.Point(15, 78);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(290, 34);
            this.button38.TabIndex = 80;
            this.button38.Text = "Upload New Firmware";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(15, 118);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(290, 34);
            this.progressBar1.TabIndex = 79;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(15, 33);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(290, 34);
            this.button5.TabIndex = 78;
            this.button5.Text = "Invalidate Current Firmware";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.txtGroupMessage);
            this.tabPage2.Controls.Add(this.txtUserMessage);
            this.tabPage2.Controls.Add(this.button52);
            this.tabPage2.Controls.Add(this.button57);
            this.tabPage2.Controls.Add(this.button51);
            this.tabPage2.Controls.Add(this.button50);
            this.tabPage2.Controls.Add(this.button49);
            this.tabPage2.Controls.Add(this.button48);
            this.tabPage2.Controls.Add(this.button47);
            this.tabPage2.Controls.Add(this.button46);
            this.tabPage2.Controls.Add(this.button45);
            this.tabPage2.Controls.Add(this.listBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(931, 623);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Users";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtUserID);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.cmbUserAuthType);
            this.groupBox4.Controls.Add(this.chkUserRelay2);
            this.groupBox4.Controls.Add(this.txtUserPassword);
            this.groupBox4.Controls.Add(this.chkUserRelay1);
            this.groupBox4.Controls.Add(this.button8);
            this.groupBox4.Controls.Add(this.chkUserInactive);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.chkUserAdmin);
            this.groupBox4.Controls.Add(this.button10);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.txtUserName);
            this.groupBox4.Controls.Add(this.txtUserFingerprint);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.txtUserCardID);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Location = new System.Drawing.Point(23, 415);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(411, 200);
            this.groupBox4.TabIndex = 98;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "User Info";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(81, 51);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(73, 20);
            this.txtUserID.TabIndex = 79;
            this.txtUserID.Text = "1";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(220, 49);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 13);
            this.label20.TabIndex = 96;
            this.label20.Text = "Auth Mode";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(23, 54);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 13);
            this.label21.TabIndex = 80;
            this.label21.Text = "UserID";
            // 
            // cmbUserAuthType
            // 
            this.cmbUserAuthType.FormattingEnabled = true;
            this.cmbUserAuthType.Items.AddRange(new object[] {
            "_AT_CoFPoPW",
            "_AT_FP",
            "_AT_PW",
            "_AT_FPoPW",
            "_AT_FPaPW",
            "_AT_C",
            "_AT_CoFP",
            "_AT_CaFP",
            "_AT_CoPW",
            "_AT_CaPW",
            "_AT_CaFPaPW"});
            this.cmbUserAuthType.Location = new System.Drawing.Point(282, 46);
            this.cmbUserAuthType.Name = "cmbUserAuthType";
            this.cmbUserAuthType.Size = new System.Drawing.Size(123, 21);
            this.cmbUserAuthType.TabIndex = 95;
            this.cmbUserAuthType.Text = "_AT_CoFPoPW";
            // 
            // chkUserRelay2
            // 
            this.chkUserRelay2.AutoSize = true;
            this.chkUserRelay2.Location = new System.Drawing.Point(282, 157);
            this.chkUserRelay2.Name = "chkUserRelay2";
            this.chkUserRelay2.Size = new System.Drawing.Size(59, 17);
            this.chkUserRelay2.TabIndex = 84;
            this.chkUserRelay2.Text = "Relay2";
            this.chkUserRelay2.UseVisualStyleBackColor = true;
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.Location = new System.Drawing.Point(81, 77);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.Size = new System.Drawing.Size(73, 20);
            this.txtUserPassword.TabIndex = 85;
            this.txtUserPassword.Text = "1";
            // 
            // chkUserRelay1
            // 
            this.chkUserRelay1.AutoSize = true;
            this.chkUserRelay1.Location = new System.Drawing.Point(282, 134);
            this.chkUserRelay1.Name = "chkUserRelay1";
            this.chkUserRelay1.Size = new System.Drawing.Size(59, 17);
            this.chkUserRelay1.TabIndex = 83;
            this.chkUserRelay1.Text = "Relay1";
            this.chkUserRelay1.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(160, 155);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(97, 20);
            this.button8.TabIndex = 94;
            this.button8.Text = "Read Fingerprint";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // chkUserInactive
            // 
            this.chkUserInactive.AutoSize = true;
            this.chkUserInactive.Location = new System.Drawing.Point(282, 111);
            this.chkUserInactive.Name = "chkUserInactive";
            this.chkUserInactive.Size = new System.Drawing.Size(64, 17);
            this.chkUserInactive.TabIndex = 82;
            this.chkUserInactive.Text = "Inactive";
            this.chkUserInactive.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 80);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 13);
            this.label22.TabIndex = 86;
            this.label22.Text = "Password";
            // 
            // chkUserAdmin
            // 
            this.chkUserAdmin.AutoSize = true;
            this.chkUserAdmin.Location = new System.Drawing.Point(282, 88);
            this.chkUserAdmin.Name = "chkUserAdmin";
            this.chkUserAdmin.Size = new System.Drawing.Size(55, 17);
            this.chkUserAdmin.TabIndex = 81;
            this.chkUserAdmin.Text = "Admin";
            this.chkUserAdmin.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(160, 129);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(97, 20);
            this.button10.TabIndex = 91;
            this.button10.Text = "Read Card";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(23, 158);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 13);
            this.label23.TabIndex = 93;
            this.label23.Text = "Fingerprinrt";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(81, 103);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(73, 20);
            this.txtUserName.TabIndex = 87;
            this.txtUserName.Text = "علی";
            // 
            // txtUserFingerprint
            // 
            this.txtUserFingerprint.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtUserFingerprint.Enabled = false;
            this.txtUserFingerprint.Location = new System.Drawing.Point(81, 155);
            this.txtUserFingerprint.Name = "txtUserFingerprint";
            this.txtUserFingerprint.Size = new System.Drawing.Size(73, 20);
            this.txtUserFingerprint.TabIndex = 92;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(23, 106);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 13);
            this.label24.TabIndex = 88;
            this.label24.Text = "Name";
            // 
            // txtUserCardID
            // 
            this.txtUserCardID.Location = new System.Drawing.Point(81, 129);
            this.txtUserCardID.Name = "txtUserCardID";
            this.txtUserCardID.Size = new System.Drawing.Size(73, 20);
            this.txtUserCardID.TabIndex = 89;
            this.txtUserCardID.Text = "25775612560";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(23, 132);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 13);
            this.label25.TabIndex = 90;
            this.label25.Text = "CardID";
            // 
            // txtGroupMessage
            // 
            this.txtGroupMessage.Location = new System.Drawing.Point(167, 334);
            this.txtGroupMessage.Name = "txtGroupMessage";
            this.txtGroupMessage.Size = new System.Drawing.Size(125, 20);
            this.txtGroupMessage.TabIndex = 95;
            this.txtGroupMessage.Text = "Message";
            // 
            // txtUserMessage
            // 
            this.txtUserMessage.Location = new System.Drawing.Point(23, 334);
            this.txtUserMessage.Name = "txtUserMessage";
            this.txtUserMessage.Size = new System.Drawing.Size(125, 20);
            this.txtUserMessage.TabIndex = 94;
            this.txtUserMessage.Text = "Message";
            // 
            // button52
            // 
            this.button52.Location = new System.Drawing.Point(167, 360);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(126, 34);
            this.button52.TabIndex = 62;
            this.button52.Text = "Add Group Message";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // button57
            // 
            this.button57.Location = new System.Drawing.Point(167, 240);
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(126, 34);
            this.button57.TabIndex = 59;
            this.button57.Text = "Delete All Users";
            this.button57.UseVisualStyleBackColor = true;
            this.button57.Click += new System.EventHandler(this.button57_Click);
            // 
            // button51
            // 
            this.button51.Location = new System.Drawing.Point(167, 280);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(126, 34);
            this.button51.TabIndex = 58;
            this.button51.Text = "Delete All User Meessages";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // button50
            // 
            this.button50.Location = new System.Drawing.Point(23, 360);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(126, 34);
            this.button50.TabIndex = 57;
            this.button50.Text = "Add User Message";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // button49
            // 
            this.button49.Location = new System.Drawing.Point(21, 280);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(126, 34);
            this.button49.TabIndex = 56;
            this.button49.Text = "Delete User";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // button48
            // 
            this.button48.Location = new System.Drawing.Point(21, 240);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(126, 34);
            this.button48.TabIndex = 55;
            this.button48.Text = "Add User";
            this.button48.UseVisualStyleBackColor = true;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // button47
            // 
            this.button47.Location = new System.Drawing.Point(21, 64);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(126, 34);
            this.button47.TabIndex = 53;
            this.button47.Text = "Get User";
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            // 
            // button46
            // 
            this.button46.Location = new System.Drawing.Point(167, 24);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(126, 34);
            this.button46.TabIndex = 52;
            this.button46.Text = "Get Users Count";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // button45
            // 
            this.button45.Location = new System.Drawing.Point(167, 64);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(126, 34);
            this.button45.TabIndex = 50;
            this.button45.Text = "Get User List";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(167, 104);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(126, 134);
            this.listBox3.TabIndex = 51;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button61);
            this.tabPage3.Controls.Add(this.txtOnline);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.txtInOutReaderType);
            this.tabPage3.Controls.Add(this.txtInOutEntryType);
            this.tabPage3.Controls.Add(this.txtInOutID);
            this.tabPage3.Controls.Add(this.txtInOutDate);
            this.tabPage3.Controls.Add(this.txtInOutTime);
            this.tabPage3.Controls.Add(this.chkOnlyUnmarked);
            this.tabPage3.Controls.Add(this.button59);
            this.tabPage3.Controls.Add(this.button58);
            this.tabPage3.Controls.Add(this.richTextBox1);
            this.tabPage3.Controls.Add(this.button19);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(931, 623);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "InOut Log";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtOnline
            // 
            this.txtOnline.Location = new System.Drawing.Point(6, 379);
            this.txtOnline.Name = "txtOnline";
            this.txtOnline.Size = new System.Drawing.Size(418, 20);
            this.txtOnline.TabIndex = 106;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 363);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 13);
            this.label13.TabIndex = 105;
            this.label13.Text = "Online Data";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbThisDate);
            this.groupBox1.Controls.Add(this.txtDateFrom);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtDateTo);
            this.groupBox1.Controls.Add(this.rbAnyDate);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 142);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date";
            // 
            // rbThisDate
            // 
            this.rbThisDate.AutoSize = true;
            this.rbThisDate.Location = new System.Drawing.Point(6, 53);
            this.rbThisDate.Name = "rbThisDate";
            this.rbThisDate.Size = new System.Drawing.Size(71, 17);
            this.rbThisDate.TabIndex = 95;
            this.rbThisDate.Text = "This Date";
            this.rbThisDate.UseVisualStyleBackColor = true;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(46, 82);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(82, 20);
            this.txtDateFrom.TabIndex = 91;
            this.txtDateFrom.Text = "2014/11/17";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 111);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 13);
            this.label12.TabIndex = 101;
            this.label12.Text = "To";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 92;
            this.label10.Text = "From";
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(46, 108);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(82, 20);
            this.txtDateTo.TabIndex = 100;
            this.txtDateTo.Text = "2014/11/17";
            // 
            // rbAnyDate
            // 
            this.rbAnyDate.AutoSize = true;
            this.rbAnyDate.Checked = true;
            this.rbAnyDate.Location = new System.Drawing.Point(6, 30);
            this.rbAnyDate.Name = "rbAnyDate";
            this.rbAnyDate.Size = new System.Drawing.Size(69, 17);
            this.rbAnyDate.TabIndex = 94;
            this.rbAnyDate.TabStop = true;
            this.rbAnyDate.Text = "Any Date";
            this.rbAnyDate.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(223, 525);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 89;
            this.label7.Text = "Reader Type";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(223, 499);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 88;
            this.label6.Text = "Entry Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(223, 473);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 87;
            this.label4.Text = "Time";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 447);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 86;
            this.label3.Text = "Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 421);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 85;
            this.label2.Text = "ID";
            // 
            // txtInOutReaderType
            // 
            this.txtInOutReaderType.Location = new System.Drawing.Point(298, 522);
            this.txtInOutReaderType.Name = "txtInOutReaderType";
            this.txtInOutReaderType.Size = new System.Drawing.Size(126, 20);
            this.txtInOutReaderType.TabIndex = 84;
            this.txtInOutReaderType.Text = "0x10";
            // 
            // txtInOutEntryType
            // 
            this.txtInOutEntryType.Location = new System.Drawing.Point(298, 496);
            this.txtInOutEntryType.Name = "txtInOutEntryType";
            this.txtInOutEntryType.Size = new System.Drawing.Size(126, 20);
            this.txtInOutEntryType.TabIndex = 83;
            this.txtInOutEntryType.Text = "0xED";
            // 
            // txtInOutID
            // 
            this.txtInOutID.Location = new System.Drawing.Point(298, 418);
            this.txtInOutID.Name = "txtInOutID";
            this.txtInOutID.Size = new System.Drawing.Size(126, 20);
            this.txtInOutID.TabIndex = 82;
            this.txtInOutID.Text = "1";
            // 
            // txtInOutDate
            // 
            this.txtInOutDate.Location = new System.Drawing.Point(298, 444);
            this.txtInOutDate.Name = "txtInOutDate";
            this.txtInOutDate.Size = new System.Drawing.Size(126, 20);
            this.txtInOutDate.TabIndex = 81;
            this.txtInOutDate.Text = "2014/11/17";
            // 
            // txtInOutTime
            // 
            this.txtInOutTime.Location = new System.Drawing.Point(298, 470);
            this.txtInOutTime.Name = "txtInOutTime";
            this.txtInOutTime.Size = new System.Drawing.Size(126, 20);
            this.txtInOutTime.TabIndex = 80;
            this.txtInOutTime.Text = "10:15:00";
            // 
            // chkOnlyUnmarked
            // 
            this.chkOnlyUnmarked.AutoSize = true;
            this.chkOnlyUnmarked.Location = new System.Drawing.Point(324, 141);
            this.chkOnlyUnmarked.Name = "chkOnlyUnmarked";
            this.chkOnlyUnmarked.Size = new System.Drawing.Size(100, 17);
            this.chkOnlyUnmarked.TabIndex = 79;
            this.chkOnlyUnmarked.Text = "Only UnMarked";
            this.chkOnlyUnmarked.UseVisualStyleBackColor = true;
            // 
            // button59
            // 
            this.button59.Location = new System.Drawing.Point(298, 60);
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(126, 34);
            this.button59.TabIndex = 78;
            this.button59.Text = "Get Records Count";
            this.button59.UseVisualStyleBackColor = true;
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // button58
            // 
            this.button58.Location = new System.Drawing.Point(226, 561);
            this.button58.Name = "button58";
            this.button58.Size = new System.Drawing.Size(198, 34);
            this.button58.TabIndex = 77;
            this.button58.Text = "Mark Record";
            this.button58.UseVisualStyleBackColor = true;
            this.button58.Click += new System.EventHandler(this.button58_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(6, 164);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(418, 175);
            this.richTextBox1.TabIndex = 76;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(298, 20);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(126, 34);
            this.button19.TabIndex = 75;
            this.button19.Text = "Download Log";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Controls.Add(this.button37);
            this.tabPage4.Controls.Add(this.button21);
            this.tabPage4.Controls.Add(this.button20);
            this.tabPage4.Controls.Add(this.button17);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.button14);
            this.tabPage4.Controls.Add(this.button15);
            this.tabPage4.Controls.Add(this.txtCardID);
            this.tabPage4.Controls.Add(this.button16);
            this.tabPage4.Controls.Add(this.listBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(931, 623);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Fingerprint";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(8, 473);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(126, 34);
            this.button3.TabIndex = 101;
            this.button3.Text = "Get Sensor Version";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button37
            // 
            this.button37.Location = new System.Drawing.Point(8, 433);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(126, 34);
            this.button37.TabIndex = 60;
            this.button37.Text = "Send FingerPrint New2";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Click += new System.EventHandler(this.button37_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(8, 353);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(126, 34);
            this.button21.TabIndex = 52;
            this.button21.Text = "Delete All FingerPrints";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(8, 313);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(126, 34);
            this.button20.TabIndex = 51;
            this.button20.Text = "Delete FingerPrint";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(8, 393);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(126, 34);
            this.button17.TabIndex = 50;
            this.button17.Text = "Get FingerPrint";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 290);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 49;
            this.label8.Text = "ID";
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(8, 27);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(126, 34);
            this.button14.TabIndex = 44;
            this.button14.Text = "Turn Off Auto Sense";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(8, 67);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(126, 34);
            this.button15.TabIndex = 45;
            this.button15.Text = "Turn On Auto Sense";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // txtCardID
            // 
            this.txtCardID.Location = new System.Drawing.Point(38, 287);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(96, 20);
            this.txtCardID.TabIndex = 48;
            this.txtCardID.Text = "1";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(8, 108);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(126, 34);
            this.button16.TabIndex = 46;
            this.button16.Text = "Get FingerPrint List";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(8, 148);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(126, 121);
            this.listBox1.TabIndex = 47;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Controls.Add(this.rtbServerMode);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(931, 623);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Server Mode";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtSM_UserID);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.cmbSM_AuthType);
            this.groupBox3.Controls.Add(this.chbSM_Relay2);
            this.groupBox3.Controls.Add(this.txtSM_Password);
            this.groupBox3.Controls.Add(this.chbSM_Relay1);
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.chbSM_Inactive);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.chbSM_Admin);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtSM_Name);
            this.groupBox3.Controls.Add(this.txtSM_Fingerprint);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtSM_CardID);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Location = new System.Drawing.Point(8, 291);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(411, 200);
            this.groupBox3.TabIndex = 97;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "User Info";
            // 
            // txtSM_UserID
            // 
            this.txtSM_UserID.Location = new System.Drawing.Point(81, 51);
            this.txtSM_UserID.Name = "txtSM_UserID";
            this.txtSM_UserID.Size = new System.Drawing.Size(73, 20);
            this.txtSM_UserID.TabIndex = 79;
            this.txtSM_UserID.Text = "1";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(220, 49);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 13);
            this.label19.TabIndex = 96;
            this.label19.Text = "Auth Mode";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(23, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 80;
            this.label14.Text = "UserID";
            // 
            // cmbSM_AuthType
            // 
            this.cmbSM_AuthType.FormattingEnabled = true;
            this.cmbSM_AuthType.Items.AddRange(new object[] {
            "_AT_CoFPoPW",
            "_AT_FP",
            "_AT_PW",
            "_AT_FPoPW",
            "_AT_FPaPW",
            "_AT_C",
            "_AT_CoFP",
            "_AT_CaFP",
            "_AT_CoPW",
            "_AT_CaPW",
            "_AT_CaFPaPW"});
            this.cmbSM_AuthType.Location = new System.Drawing.Point(282, 46);
            this.cmbSM_AuthType.Name = "cmbSM_AuthType";
            this.cmbSM_AuthType.Size = new System.Drawing.Size(123, 21);
            this.cmbSM_AuthType.TabIndex = 95;
            this.cmbSM_AuthType.Text = "_AT_CoFPoPW";
            // 
            // chbSM_Relay2
            // 
            this.chbSM_Relay2.AutoSize = true;
            this.chbSM_Relay2.Location = new System.Drawing.Point(282, 157);
            this.chbSM_Relay2.Name = "chbSM_Relay2";
            this.chbSM_Relay2.Size = new System.Drawing.Size(59, 17);
            this.chbSM_Relay2.TabIndex = 84;
            this.chbSM_Relay2.Text = "Relay2";
            this.chbSM_Relay2.UseVisualStyleBackColor = true;
            // 
            // txtSM_Password
            // 
            this.txtSM_Password.Location = new System.Drawing.Point(81, 77);
            this.txtSM_Password.Name = "txtSM_Password";
            this.txtSM_Password.Size = new System.Drawing.Size(73, 20);
            this.txtSM_Password.TabIndex = 85;
            this.txtSM_Password.Text = "1";
            // 
            // chbSM_Relay1
            // 
            this.chbSM_Relay1.AutoSize = true;
            this.chbSM_Relay1.Location = new System.Drawing.Point(282, 134);
            this.chbSM_Relay1.Name = "chbSM_Relay1";
            this.chbSM_Relay1.Size = new System.Drawing.Size(59, 17);
            this.chbSM_Relay1.TabIndex = 83;
            this.chbSM_Relay1.Text = "Relay1";
            this.chbSM_Relay1.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(160, 155);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(97, 20);
            this.button6.TabIndex = 94;
            this.button6.Text = "Read Fingerprint";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // chbSM_Inactive
            // 
            this.chbSM_Inactive.AutoSize = true;
            this.chbSM_Inactive.Location = new System.Drawing.Point(282, 111);
            this.chbSM_Inactive.Name = "chbSM_Inactive";
            this.chbSM_Inactive.Size = new System.Drawing.Size(64, 17);
            this.chbSM_Inactive.TabIndex = 82;
            this.chbSM_Inactive.Text = "Inactive";
            this.chbSM_Inactive.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(23, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 13);
            this.label15.TabIndex = 86;
            this.label15.Text = "Password";
            // 
            // chbSM_Admin
            // 
            this.chbSM_Admin.AutoSize = true;
            this.chbSM_Admin.Location = new System.Drawing.Point(282, 88);
            this.chbSM_Admin.Name = "chbSM_Admin";
            this.chbSM_Admin.Size = new System.Drawing.Size(55, 17);
            this.chbSM_Admin.TabIndex = 81;
            this.chbSM_Admin.Text = "Admin";
            this.chbSM_Admin.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(160, 129);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(97, 20);
            this.button4.TabIndex = 91;
            this.button4.Text = "Read Card";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(23, 158);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 13);
            this.label18.TabIndex = 93;
            this.label18.Text = "Fingerprinrt";
            // 
            // txtSM_Name
            // 
            this.txtSM_Name.Location = new System.Drawing.Point(81, 103);
            this.txtSM_Name.Name = "txtSM_Name";
            this.txtSM_Name.Size = new System.Drawing.Size(73, 20);
            this.txtSM_Name.TabIndex = 87;
            this.txtSM_Name.Text = "ali";
            // 
            // txtSM_Fingerprint
            // 
            this.txtSM_Fingerprint.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtSM_Fingerprint.Enabled = false;
            this.txtSM_Fingerprint.Location = new System.Drawing.Point(81, 155);
            this.txtSM_Fingerprint.Name = "txtSM_Fingerprint";
            this.txtSM_Fingerprint.Size = new System.Drawing.Size(73, 20);
            this.txtSM_Fingerprint.TabIndex = 92;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 88;
            this.label16.Text = "Name";
            // 
            // txtSM_CardID
            // 
            this.txtSM_CardID.Location = new System.Drawing.Point(81, 129);
            this.txtSM_CardID.Name = "txtSM_CardID";
            this.txtSM_CardID.Size = new System.Drawing.Size(73, 20);
            this.txtSM_CardID.TabIndex = 89;
            this.txtSM_CardID.Text = "25775612560";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 132);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.TabIndex = 90;
            this.label17.Text = "CardID";
            // 
            // rtbServerMode
            // 
            this.rtbServerMode.Location = new System.Drawing.Point(8, 31);
            this.rtbServerMode.Name = "rtbServerMode";
            this.rtbServerMode.Size = new System.Drawing.Size(411, 254);
            this.rtbServerMode.TabIndex = 78;
            this.rtbServerMode.Text = "";
            this.rtbServerMode.WordWrap = false;
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(883, 13);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(52, 20);
            this.txtPort.TabIndex = 5;
            this.txtPort.Text = "1000";
            // 
            // txtIP
            // 
            this.txtIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIP.Location = new System.Drawing.Point(751, 13);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(126, 20);
            this.txtIP.TabIndex = 4;
            this.txtIP.Text = "192.168.1.81";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(703, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "دستگاه";
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button61
            // 
            this.button61.Location = new System.Drawing.Point(21, 561);
            this.button61.Name = "button61";
            this.button61.Size = new System.Drawing.Size(179, 34);
            this.button61.TabIndex = 107;
            this.button61.Text = "Download All Logs (Recovery)";
            this.button61.UseVisualStyleBackColor = true;
            this.button61.Click += new System.EventHandler(this.button61_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 678);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "Syrilin Test";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Wires up the controls, then creates the Commander from the port box and the two
        /// callbacks.
        /// </summary>
        public Form1()
        {
            // Must run first because the Commander arguments below are read from txtPort's text.
            InitializeComponent();

            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than its creator; the callbacks read txtIP, txtPort and the Server Mode boxes
            // directly, while their text-box writes still go through Invoke.
            CheckForIllegalCrossThreadCalls = false;

            // Passes the port number minus one (999 with the default 1000) and the two callbacks;
            // Convert.ToInt16 throws FormatException if the port text is not numeric.
            Commander = new VelteVia.CCommands(Convert.ToInt16(txtPort.Text) - 1, OnlineDataReceived, ServerModeDataReceived);

            // A false is_initialized only produces a message; the form still opens and later calls
            // go to the same Commander.
            if (!Commander.is_initialized)
                MessageBox.Show("error : can not initialize SDK");
        }
        
        /// <summary>
        /// Answers server-mode requests. Each if block tests command on its own, logs the request,
        /// builds a clsUserInfo and replies through ServerModeSendResultToDevice with ok as the
        /// verdict; a command that matches no block gets no reply. Replies go to the address in
        /// txtIP and txtPort, not to DeviceIP. User fields always come from the Server Mode tab, so
        /// the form behaves like a one-user database.
        /// </summary>
        private void ServerModeDataReceived(byte[] Data, VelteVia.CUDP.ServerModeDataType DataType, ulong? PersonnelID, VelteVia.CUDP.ServerModeCommand command, string DeviceIP)
        {
            // ok starts false; a branch sets it true only when its check passes and sends it
            // unchanged otherwise.
            bool ok = false;
            VelteVia.clsUserInfo info;

            #region check usercard
            // Card-presence request: answered ok with an empty user record, with no check at all.
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_READ_CARD)
            {
                AppendServerModeTextBox(DeviceIP + ": " + command.ToString());
                info = new VelteVia.clsUserInfo();
                ok = true;
                Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
            }
            #endregion

            #region read card
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_GET_CARD_ID)
            {
                // Builds the card number from Data as a big-endian integer: bytes {0x01, 0x02,
                // 0x03} give (1*256+2)*256+3 = 66051. Beyond eight bytes the value wraps, since
                // long arithmetic is unchecked by default.
                long ID = 0;
                for (int i = 0; i < Data.Length; i++)
                    ID = ID * 256 + Data[i];
                AppendServerModeTextBox(DeviceIP + ": " + command.ToString());
                info = new VelteVia.clsUserInfo();
                // Only a card equal to txtSM_CardID gets the tab's user fields; any other card is
                // answered with an empty record and ok false.
                if (ID == Convert.ToInt64(txtSM_CardID.Text))
                {
                    info.PersonnelID = Convert.ToInt64(txtSM_UserID.Text);
                    info.IsAdmin = chbSM_Admin.Checked;
                    info.InActive = chbSM_Inactive.Checked;
                    info.Relay1 = chbSM_Relay1.Checked;
                    info.Relay2 = chbSM_Relay2.Checked;
                    info.Name = txtSM_Name.Text;
                    // Enum.Parse with ignoreCase maps the selected item text, such as _AT_FP, to
                    // the AuthenticationMode member of that name.
                    info.AuthenticationMode = (VelteVia.CUDP.AuthenticationMode)Enum.Parse(typeof(VelteVia.CUDP.AuthenticationMode), cmbSM_AuthType.SelectedItem.ToString(), true);
                    ok = true;
                }
                Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
            }
            #endregion

            #region verifypassword
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_VERIFY_PASSWORD)
            {
                // The password is checked only when the requested PersonnelID equals txtSM_UserID;
                // otherwise ok stays false.
                if ((long)PersonnelID.Value == Convert.ToInt64(txtSM_UserID.Text))
                {
                    ok = true;
                    byte[] pa = new byte[10];
                    // Fails at once when Data is longer than the 10-byte buffer or its length
                    // differs from the typed password.
                    if (Data.Length > pa.Length || Data.Length != txtSM_Password.Text.Length) ok = false;
                    for (int i = 0; i < Data.Length && i < pa.Length; i++)
                    {
                        pa[i] = Data[i];
                        // Each byte is compared with the digit value of the matching character,
                        // not its ASCII code: password "42" matches Data {4, 2}, while {0x34,
                        // 0x32} fails.
                        if (txtSM_Password.Text.Length > i && pa[i] != txtSM_Password.Text[i] - '0') ok = false;
                    }
                }
                AppendServerModeTextBox(DeviceIP + ": " + command.ToString());
                info = new VelteVia.clsUserInfo();
                Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
            }
            #endregion

            #region verifyminutiae
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_VERIFY_MINUTIAE)
            {
                // An empty minutiae buffer is only logged and gets no reply; any non-empty buffer
                // is accepted as a match for the tab's user.
                if (Data.Length > 0)
                {
                    // Logs the length, the first four bytes and the last byte in hex;
                    // Convert.ToString(b, 16) adds no leading zero, so 0x05 prints as 0x5.
                    AppendServerModeTextBox(DeviceIP + ": " + command.ToString() + " Minutiae Data (" + Data.Length + " bytes) = 0x" + Convert.ToString(Data[0], 16) + ",0x" + Convert.ToString(Data[1], 16) + ",0x" + Convert.ToString(Data[2], 16) + ",0x" + Convert.ToString(Data[3], 16) + " ... ,0x" + Convert.ToString(Data[Data.Length - 1], 16));

                    info = new VelteVia.clsUserInfo();
                    info.PersonnelID = Convert.ToInt64(txtSM_UserID.Text);
                    info.IsAdmin = chbSM_Admin.Checked;
                    info.InActive = chbSM_Inactive.Checked;
                    info.Relay1 = chbSM_Relay1.Checked;
                    info.Relay2 = chbSM_Relay2.Checked;
                    info.Name = txtSM_Name.Text;
                    info.AuthenticationMode = (VelteVia.CUDP.AuthenticationMode)Enum.Parse(typeof(VelteVia.CUDP.AuthenticationMode), cmbSM_AuthType.SelectedItem.ToString(), true);
                    ok = true;
                    Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
                }
                else
                    AppendServerModeTextBox(DeviceIP + ": " + command.ToString() + " Invalid Minutiae Length (" + Data.Length + " bytes)");
            }
            #endregion

            #region quickverifyminutiae
            // Quick minutiae verification is always answered ok with an empty record.
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_QUICK_VERIFY_MINUTIAE)
            {
                AppendServerModeTextBox(DeviceIP + ": " + command.ToString());
                info = new VelteVia.clsUserInfo();
                ok = true;
                Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
            }
            #endregion

            #region verifycard
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_VERIFY_CARD)
            {
                // Same big-endian card-number decoding as the _CMD_GET_CARD_ID branch.
                long ID = 0;
                for (int i = 0; i < Data.Length; i++)
                    ID = ID * 256 + Data[i];
                AppendServerModeTextBox(DeviceIP + ": " + command.ToString());
                info = new VelteVia.clsUserInfo();
                // Succeeds only when both the card number and the PersonnelID match the Server
                // Mode tab.
                if (ID == Convert.ToInt64(txtSM_CardID.Text) && (long)PersonnelID.Value == Convert.ToInt64(txtSM_UserID.Text)) ok = true; else ok = false;
                Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
            }
            #endregion

            #region getuserdata
            if (command == VelteVia.CUDP.ServerModeCommand._CMD_GET_USER_DATA)
            {
                AppendServerModeTextBox(DeviceIP + ": " + command.ToString());
                info = new VelteVia.clsUserInfo();
                // Returns the tab's user only for a matching PersonnelID; any other ID gets an
                // empty record with ok false.
                if ((long)PersonnelID.Value == Convert.ToInt64(txtSM_UserID.Text))
                {
                    info.PersonnelID = Convert.ToInt64(txtSM_UserID.Text);
                    info.IsAdmin = chbSM_Admin.Checked;
                    info.InActive = chbSM_Inactive.Checked;
                    info.Relay1 = chbSM_Relay1.Checked;
                    info.Relay2 = chbSM_Relay2.Checked;
                    info.Name = txtSM_Name.Text;
                    info.AuthenticationMode = (VelteVia.CUDP.AuthenticationMode)Enum.Parse(typeof(VelteVia.CUDP.AuthenticationMode), cmbSM_AuthType.SelectedItem.ToString(), true);
                    ok = true;
                }
                Commander.ServerModeSendResultToDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, command, ok, info);
            }
            #endregion
        }
        
        /// <summary>
        /// Shows each pushed record in txtOnline, parses it and passes its fields straight to
        /// MarkRecord; the result is stored in res but not checked.
        /// </summary>
        private void OnlineDataReceived(string Data, string DeviceIP)
        {
            SetOnlineTextBox(Data);

            long UserID;
            DateTime DateandTime = DateTime.MinValue;
            byte InOutEntryType, InOutReaderType;

            VelteVia.CUDP.ResultCode res;
            
            // The record is a run of double-quoted fields, so splitting on '"' puts values at odd
            // indexes: 1 user ID, 3 time, 5 date, 7 entry type, 9 reader type. For
            // "7","08:30:00","<date>","ED","10", index 7 is "ED" and index 9 is "10".
            UserID = Convert.ToInt64(Data.Split('"')[1]);
            // Date and time are joined as "date time" for parsing; on failure TryParse sets
            // DateandTime to DateTime.MinValue and MarkRecord is still called.
            DateTime.TryParse(Data.Split('"')[5] + " " + Data.Split('"')[3], out DateandTime);
            // Entry and reader types arrive as bare hex digits, so base 16 is used: "ED" becomes
            // 237 and "10" becomes 16.
            InOutEntryType = Convert.ToByte(Data.Split('"')[7], 16);
            InOutReaderType = Convert.ToByte(Data.Split('"')[9], 16);

            // Sends the same four values the record carries, as button58_Click does from the InOut
            // boxes.
            res = Commander.MarkRecord(UserID, DateandTime, InOutEntryType, InOutReaderType, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
        }
        
        /// <summary>
        /// InvokeRequired is true when called off the UI thread, so the method calls itself through
        /// Invoke and that second pass takes the else branch; Invoke waits until the box is
        /// updated.
        /// </summary>
        private void SetOnlineTextBox(string Data)
        {
            if (this.txtOnline.InvokeRequired)
            {
                SetTextCallback f = new SetTextCallback(SetOnlineTextBox);
                this.Invoke(f, new object[] { Data });
            }
            else
            {
                this.txtOnline.Text = Data;
            }
        }
        
        /// <summary>
        /// Uses the same Invoke self-call pattern as SetOnlineTextBox and appends one line per
        /// call.
        /// </summary>
        private void AppendServerModeTextBox(string Data)
        {
            if (this.rtbServerMode.InvokeRequired)
            {
                AppendServerModeTextCallback f = new AppendServerModeTextCallback(AppendServerModeTextBox);
                this.Invoke(f, new object[] { Data });
            }
            else
            {
                this.rtbServerMode.AppendText(Data + "\n");
            }
        }
        
        /// <summary>
        /// Reads the device clock into txtTime.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            int h = 0, m = 0, s = 0;
            VelteVia.CUDP.ResultCode res = Commander.GetTime(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref h, ref m, ref s);
            // The result is shown first; the box is then updated whether or not the call
            // succeeded.
            MessageBox.Show(res.ToString());
            // Values are printed in base 16, the same digit packing button22_Click and
            // button55_Click send: h = 0x10 shows as "10", not "16".
            txtTime.Text = Convert.ToString(h, 16) + ":" + Convert.ToString(m, 16) + ":" + Convert.ToString(s, 16);
        }
        
        /// <summary>
        /// Asks the device to reset; button38_Click uses the same call after a firmware upload.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.ResetHardware(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button24_Click(object sender, EventArgs e)
        {
            int y=0, m = 0, d = 0;
            VelteVia.CUDP.ResultCode res = Commander.GetDate(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref y, ref m, ref d);
            MessageBox.Show(res.ToString());
            // Writes txtDate's own year/month/day-weekday format: the two-digit year is
            // zero-padded and prefixed with "20", and the weekday suffix is fixed at 1.
            txtDate.Text = "20" + Convert.ToString(y, 16).PadLeft(2, '0') + "/" + Convert.ToString(m, 16) + "/" + Convert.ToString(d, 16) + "-1";
        }
        
        private void button25_Click(object sender, EventArgs e)
        {
            int y = 0, m = 0, d = 0, w = 0;
            
            // Needs a four-digit year, since Substring(2, 2) keeps its last two digits. Each part
            // is parsed as hex, so a typed "11" becomes 0x11 (17), the digit packing GetDate and
            // button56_Click also use.
            y = Convert.ToInt16(txtDate.Text.Split('/')[0].Substring(2, 2), 16);
            m = Convert.ToInt16(txtDate.Text.Split('/')[1], 16);
            d = Convert.ToInt16(txtDate.Text.Split('/')[2].Split('-')[0], 16);
            // The weekday follows the '-' after the day; a date without it makes the indexing
            // throw IndexOutOfRangeException.
            w = Convert.ToInt16(txtDate.Text.Split('/')[2].Split('-')[1], 16);

            VelteVia.CUDP.ResultCode res = Commander.SetDate(y, m, d, w, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button22_Click(object sender, EventArgs e)
        {
            int h = 0, m = 0, s = 0;
            
            // Splits "hh:mm:ss" and parses each part as hex, so "10:15:00" sends 0x10, 0x15, 0x00.
            h = Convert.ToInt16(txtTime.Text.Split(':')[0], 16);
            m = Convert.ToInt16(txtTime.Text.Split(':')[1], 16);
            s = Convert.ToInt16(txtTime.Text.Split(':')[2], 16);

            VelteVia.CUDP.ResultCode res = Commander.SetTime(h, m, s, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button56_Click(object sender, EventArgs e)
        {
            int y = 0, m = 0, d = 0, w = 0;

            // Converts the PC clock to the same packing: each decimal value is printed and read
            // back as hex, so day 25 becomes 0x25 (37). DayOfWeek runs from 0 for Sunday to 6.
            y = Convert.ToInt16((DateTime.Now.Year % 100).ToString(), 16);
            m = Convert.ToInt16((DateTime.Now.Month).ToString(), 16);
            d = Convert.ToInt16((DateTime.Now.Day).ToString(), 16);
            w = Convert.ToInt16(((int)DateTime.Now.DayOfWeek).ToString(), 16);

            VelteVia.CUDP.ResultCode res = Commander.SetDate(y, m, d, w, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button55_Click(object sender, EventArgs e)
        {
            int h = 0, m = 0, s = 0;

            // Same packing for the clock: minute 59 is sent as 0x59 (89).
            h = Convert.ToInt16((DateTime.Now.Hour).ToString(), 16);
            m = Convert.ToInt16((DateTime.Now.Minute).ToString(), 16);
            s = Convert.ToInt16((DateTime.Now.Second).ToString(), 16);

            VelteVia.CUDP.ResultCode res = Commander.SetTime(h, m, s, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        /// <summary>
        /// Culture goes as a one-byte setting; any text other than "English", including an empty
        /// selection, sends Persian.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            if (cmbCulture.Text == "English")
                setting[0] = (byte)VelteVia.CUDP.Culture.English;
            else
                setting[0] = (byte)VelteVia.CUDP.Culture.Persian;
            
            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.CultureValue, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            
            MessageBox.Show(res.ToString());
        }
        
        private void button31_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.Culture cult = VelteVia.CUDP.Culture.English;
            byte[] setting;
            VelteVia.CUDP.ResultCode res = Commander.GetSetting(VelteVia.CUDP.SystemVariable.CultureValue, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out setting);
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
            {
                // Only the first byte is read and cast; an undefined value prints as its number,
                // because Enum.ToString falls back to the numeric value.
                cult = (VelteVia.CUDP.Culture)setting[0];
                MessageBox.Show(res.ToString() + ": " + cult.ToString());
            }
            else
                MessageBox.Show(res.ToString());
        }
        
        private void button29_Click(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            // Any text other than "Gregorian", including an empty selection, sends Persian.
            if (cmbDateType.Text == "Gregorian")
                setting[0] = (byte)VelteVia.CUDP.DateType.Gregorian;
            else
                setting[0] = (byte)VelteVia.CUDP.DateType.Persian;

            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.DateTypeValue, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);

            MessageBox.Show(res.ToString());
        }

        private void button30_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.DateType dateType = VelteVia.CUDP.DateType.Gregorian;
            byte[] setting;
            VelteVia.CUDP.ResultCode res = Commander.GetSetting(VelteVia.CUDP.SystemVariable.DateTypeValue, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out setting);
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
            {
                // Same first-byte cast as the culture read, here into DateType.
                dateType = (VelteVia.CUDP.DateType)setting[0];
                MessageBox.Show(res.ToString() + ": " + dateType.ToString());
            }
            else
                MessageBox.Show(res.ToString());
        }

        /// <summary>
        /// Sends the password text exactly as typed.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.SetMenuPassword(txtPass.Text, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button42_Click(object sender, EventArgs e)
        {

        }

        private void button46_Click(object sender, EventArgs e)
        {
            // c is shown even after a failure and stays 0 if the call did not set it.
            int c = 0;
            VelteVia.CUDP.ResultCode res = Commander.GetUsersCount(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref c);
            MessageBox.Show(res.ToString());
            MessageBox.Show("Users Count: " + c.ToString());
        }

        private void button47_Click(object sender, EventArgs e)
        {
            // info is passed by ref and refilled by GetUserData.
            VelteVia.clsUserInfo info = new VelteVia.clsUserInfo();
            VelteVia.CUDP.ResultCode res = Commander.GetUserData(Convert.ToInt64(txtUserID.Text), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref info);
            // PersonnelID -1 is treated as user not found; the result code is shown afterward in
            // either case.
            if (info.PersonnelID == -1)
                MessageBox.Show("User Not Found");
            else
            {
                txtUserName.Text = info.Name;
                txtUserID.Text = info.PersonnelID.ToString();
                txtUserCardID.Text = info.RFID.ToString();
                txtUserFingerprint.Text = info.FPID.ToString();
                chkUserAdmin.Checked = info.IsAdmin;
                chkUserInactive.Checked = info.InActive;
                chkUserRelay1.Checked = info.Relay1;
                chkUserRelay2.Checked = info.Relay2;
                // Sets the combo text to the enum name, which matches the item strings.
                cmbUserAuthType.Text = info.AuthenticationMode.ToString();
            }
            MessageBox.Show(res.ToString());
        }
        
        private void button48_Click(object sender, EventArgs e)
        {
            VelteVia.clsUserInfo info = new VelteVia.clsUserInfo();
            info.PersonnelID = Convert.ToInt64(txtUserID.Text);
            // The fingerprint ID is copied from the user ID box, so the two always match for users
            // added here.
            info.FPID = Convert.ToInt64(txtUserID.Text);
            info.RFID = Convert.ToInt64(txtUserCardID.Text);
            info.IsAdmin = chkUserAdmin.Checked;
            info.InActive = chkUserInactive.Checked;
            info.Relay1 = chkUserRelay1.Checked;
            info.Relay2 = chkUserRelay2.Checked;
            info.Name = txtUserName.Text;
            // The password goes as ASCII bytes, so "12" becomes {0x31, 0x32}.
            info.Password = System.Text.Encoding.ASCII.GetBytes(txtUserPassword.Text);
            // Parses the chosen item name case-insensitively into AuthenticationMode.
            info.AuthenticationMode = (VelteVia.CUDP.AuthenticationMode)Enum.Parse(typeof(VelteVia.CUDP.AuthenticationMode), cmbUserAuthType.SelectedItem.ToString(), true);
            VelteVia.CUDP.ResultCode res = Commander.AddUserData(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, info);
            MessageBox.Show(res.ToString());
        }

        private void button49_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.DeleteUserData(Convert.ToInt64(txtUserID.Text), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button57_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.DeleteAllUsersData(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button45_Click(object sender, EventArgs e)
        {
            // Cleared before the call so entries never pile up across calls.
            listBox3.Items.Clear();
            List<string> list;
            VelteVia.CUDP.ResultCode res = Commander.GetUserList(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out list);
            MessageBox.Show(res.ToString());
            for (int i=0;i<list.Count;i++)
                listBox3.Items.Add(list[i]);
        }
        
        private void button50_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.AddUserMessage(Convert.ToInt64(txtUserID.Text), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, txtUserMessage.Text);
            MessageBox.Show(res.ToString());
        }
        
        private void button51_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.DeleteAllUserMessages(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button52_Click(object sender, EventArgs e)
        {
            // Every group message from this button uses fixed settings: active, repeated twice,
            // shown on hour change, speed 0 and five seconds between shows; only the text comes
            // from the form.
            VelteVia.clsGroupMessage gm = new VelteVia.clsGroupMessage();
            gm.IsActive = true;
            gm.Repeat = 2;
            gm.ShowOnHourChange = true;
            gm.Speed = 0;
            gm.TimeIntervalBetweenShowsInSeconds = 5;
            gm.Message = txtGroupMessage.Text;
            VelteVia.CUDP.ResultCode res = Commander.AddGroupMessage(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, gm);
            MessageBox.Show(res.ToString());
        }
        
        private void button27_Click(object sender, EventArgs e)
        {
            int timeout = 2;
            VelteVia.CUDP.ResultCode res = Commander.ShowMessage(txtMessage.Text, timeout, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button26_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.FactoryDefault(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button36_Click(object sender, EventArgs e)
        {
            byte timeout = 5;
            VelteVia.CUDP.ResultCode res = Commander.ShowDatabaseIcon(timeout, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button13_Click(object sender, EventArgs e)
        {
            VelteVia.CUDP.ResultCode res = Commander.SetRegisteredTo(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, txtRegTo.Text);
            MessageBox.Show(res.ToString());
        }

        /// <summary>
        /// Downloads log records, lists up to the last 15, copies the first record into the InOut
        /// boxes and saves all of them to a file.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            // Any Date keeps the full MinValue to MaxValue range; This Date replaces both bounds,
            // and a box that fails to parse sets its bound to DateTime.MinValue.
            DateTime DateFrom = DateTime.MinValue;
            DateTime DateTo = DateTime.MaxValue;

            if (rbThisDate.Checked)
            {
                DateTime.TryParse(txtDateFrom.Text, out DateFrom);
                DateTime.TryParse(txtDateTo.Text, out DateTo);
            }
            List<string> list;
            int lastDownloadedBlock;
            // Uses a 5000 timeout instead of the usual 2000 and passes 0 as the starting block.
            VelteVia.CUDP.ResultCode res = Commander.GetLogData(chkOnlyUnmarked.Checked, DateFrom, DateTo, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 5000, 1, out list, 0, out lastDownloadedBlock);
            MessageBox.Show(res.ToString());

            richTextBox1.Clear();
            richTextBox1.AppendText(list.Count.ToString() + " Records Found (last 15 records are listed)\n");

            // Starts 15 from the end when there are more than 15 records: with 40 records it lists
            // indexes 25 to 39; with 10 it lists all of them.
            for (int i = (list.Count - 15 > 0) ? list.Count - 15 : 0; i < list.Count; i++)
                richTextBox1.AppendText(list[i] + "\n");

            if (list.Count > 0)
            {
                // Fields follow the quoted layout parsed in OnlineDataReceived; the "0x" prefix is
                // harmless because Convert.ToByte with base 16 accepts it, so button58_Click can
                // read these boxes back.
                txtInOutID.Text = list[0].Split('"')[1];
                txtInOutTime.Text = list[0].Split('"')[3];
                txtInOutDate.Text = list[0].Split('"')[5];
                txtInOutEntryType.Text = "0x" + list[0].Split('"')[7];
                txtInOutReaderType.Text = "0x" + list[0].Split('"')[9];
            }
            
            // Overwrites inout.txt in the current working directory on each download.
            System.IO.File.WriteAllLines("inout.txt", list);
        }

        private void button58_Click(object sender, EventArgs e)
        {
            // Rebuilds the record key from the five InOut boxes; the type boxes are read as hex
            // with or without a "0x" prefix.
            long UserID = Convert.ToInt64(txtInOutID.Text);
            DateTime DateandTime = DateTime.MinValue;
            // An unparsable date or time leaves DateandTime at MinValue and the call still goes
            // out.
            DateTime.TryParse(txtInOutDate.Text + " " + txtInOutTime.Text, out DateandTime);
            byte InOutEntryType = Convert.ToByte(txtInOutEntryType.Text, 16);
            byte InOutReaderType = Convert.ToByte(txtInOutReaderType.Text, 16);
            VelteVia.CUDP.ResultCode res = Commander.MarkRecord(UserID, DateandTime, InOutEntryType, InOutReaderType, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button59_Click(object sender, EventArgs e)
        {
            long cnt = 0;
            DateTime DateFrom = DateTime.MinValue;
            DateTime DateTo = DateTime.MaxValue;

            // Same date-range rule as button19_Click.
            if (rbThisDate.Checked)
            {
                DateTime.TryParse(txtDateFrom.Text, out DateFrom);
                DateTime.TryParse(txtDateTo.Text, out DateTo);
            }

            VelteVia.CUDP.ResultCode res = Commander.GetRecordsCount(chkOnlyUnmarked.Checked, DateFrom, DateTo, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref cnt);
            MessageBox.Show(res.ToString());
            MessageBox.Show("Records Count: " + cnt.ToString());
        }
        
        /// <summary>
        /// Sends SampleData to the device with auto sense off during the upload; each helper call
        /// shows its own result, so three message boxes appear.
        /// </summary>
        private void button37_Click(object sender, EventArgs e)
        {
            // SampleData must already hold bytes from button17_Click.
            byte[] FpData = SampleData;
            button14_Click(null, null);

            VelteVia.CUDP.ResultCode res = Commander.SendFingerPrintDataNewDB(FpData, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());

            button15_Click(null, null);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // 0 turns the sensor's auto sense off; the other fingerprint handlers call this before
            // their device work.
            VelteVia.CUDP.ResultCode res = Commander.SetFingerPrintSensorAutoSense(0, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button15_Click(object sender, EventArgs e)
        {
            // 1 turns auto sense back on; the fingerprint handlers call this after their device
            // work.
            VelteVia.CUDP.ResultCode res = Commander.SetFingerPrintSensorAutoSense(1, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button16_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            List<string> list;
            
            VelteVia.CUDP.ResultCode res = Commander.GetFingerPrintList(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out list);
            MessageBox.Show(res.ToString());
            for (int i = 0; i < list.Count; i++)
                listBox1.Items.Add(list[i]);
        }
        
        private void button17_Click(object sender, EventArgs e)
        {
            button14_Click(null, null);

            // Auto sense is off during the read; the bytes land in SampleData through ref, ready
            // for button37_Click.
            VelteVia.CUDP.ResultCode res = Commander.GetFingerPrintData(Convert.ToInt64(txtCardID.Text), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref SampleData);
            MessageBox.Show(res.ToString());
            
            button15_Click(null, null);
        }

        private void button20_Click(object sender, EventArgs e)
        {
            button14_Click(null, null);
            // Waits one second between the auto-sense change and the delete, and again afterward,
            // blocking the UI thread each time.
            System.Threading.Thread.Sleep(1000);

            VelteVia.CUDP.ResultCode res = Commander.DeleteFingerPrint(Convert.ToInt64(txtCardID.Text), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
            System.Threading.Thread.Sleep(1000);
            button15_Click(null, null);
        }

        private void button21_Click(object sender, EventArgs e)
        {
            // Same off, pause, delete, pause, on sequence as button20_Click.
            button14_Click(null, null);
            System.Threading.Thread.Sleep(1000);

            VelteVia.CUDP.ResultCode res = Commander.DeleteAllFingerPrints(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
            System.Threading.Thread.Sleep(1000);
            button15_Click(null, null);
        }
        
        private void button43_Click(object sender, EventArgs e)
        {
            List<string> list;

            // Searches using the address in txtIP; listBox2 is cleared and refilled with the
            // returned entries.
            VelteVia.CUDP.ResultCode res = Commander.SearchDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out list);
            MessageBox.Show(res.ToString());

            listBox2.Items.Clear();
            for (int i = 0; i < list.Count; i++)
                listBox2.Items.Add(list[i]);
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            string version = "";
            
            VelteVia.CUDP.ResultCode res = Commander.GetSoftwareVersion(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref version);
            MessageBox.Show(res.ToString());
            MessageBox.Show("Syrilin Version: " + version);
        }
        
        private void button2_Click(object sender, EventArgs e)
        {
            string serial = "";
            
            VelteVia.CUDP.ResultCode res = Commander.GetSerialNumber(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref serial);
            MessageBox.Show(res.ToString());
            MessageBox.Show("Serial: " + serial);
        }
        
        private void button3_Click(object sender, EventArgs e)
        {
            string version = "";

            VelteVia.CUDP.ResultCode res = Commander.GetFingerprintSensorVersion(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref version);
            MessageBox.Show(res.ToString());
            MessageBox.Show("Sensor Version: " + version);
        }
        
        private void button39_Click(object sender, EventArgs e)
        {
            // A 50-byte zeroed buffer receives at most the first 11 characters as byte values:
            // "ABC" gives 0x41, 0x42, 0x43 followed by 47 zeros. A character above 255 makes
            // Convert.ToByte throw OverflowException.
            byte[] serial = new byte[50];
            int i;
            for (i = 0; i < 11 && i < textBox1.Text.Length; i++)
                serial[i] = Convert.ToByte(textBox1.Text[i]);
            VelteVia.CUDP.ResultCode res = Commander.SendSerialNo(serial, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        /// <summary>
        /// Invalidates the current firmware, then blocks until the device answers a ping and a
        /// SearchDevice succeeds, leaving it ready for button38_Click.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            richTextBox3.Text = "";
            
            VelteVia.CUDP.ResultCode res = Commander.InvalidateFirmware(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            // A failure is only reported; the waiting below still runs.
            if (res != VelteVia.CUDP.ResultCode._RES_OK)
                MessageBox.Show(res.ToString());
            else
            {
                richTextBox3.AppendText("Device Current Firmware Invalidated Successfully.\n");
                richTextBox3.AppendText("Waiting For Device ...\n");
            }
            // Repaints now because the loops below keep the UI thread busy.
            this.Refresh();
            
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            byte[] bs = new byte[4];
            // txtIP must be a dotted IPv4 address with four numeric parts from 0 to 255; otherwise
            // Convert.ToByte or the indexing throws.
            bs[0] = Convert.ToByte(txtIP.Text.Split('.')[0]);
            bs[1] = Convert.ToByte(txtIP.Text.Split('.')[1]);
            bs[2] = Convert.ToByte(txtIP.Text.Split('.')[2]);
            bs[3] = Convert.ToByte(txtIP.Text.Split('.')[3]);
            System.Net.IPAddress ip = new System.Net.IPAddress(bs);
            System.Net.NetworkInformation.PingReply reply = pingSender.Send(ip);
            // Pings with no attempt limit; DoEvents lets the window process messages between
            // attempts.
            while (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
            {
                reply = pingSender.Send(ip);
                richTextBox3.AppendText("Waiting For Device ...\n");
                this.Refresh();
                Application.DoEvents();
            }
            
            List<string> list;
            res = Commander.SearchDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out list);
            // Repeats SearchDevice until it returns OK, with no DoEvents call between attempts.
            while (res != VelteVia.CUDP.ResultCode._RES_OK)
            {
                richTextBox3.AppendText("Waiting For Device ...\n");
                res = Commander.SearchDevice(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out list);
            }
            richTextBox3.AppendText("Device Is Ready To Upload New Firmware.\n");
        }
        
        /// <summary>
        /// Uploads the firmware file in 1024-byte blocks, validates the upload with an XOR
        /// checksum, resets the device, waits for it to answer a ping and prints the new version.
        /// Each device step is retried until it returns OK.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            richTextBox3.AppendText("Firmware Uploading ...\n");
            // Snapshot of the log, so each block can rewrite the progress line instead of adding a
            // new one.
            string uploadLog = richTextBox3.Text;
            this.Refresh();
            progressBar1.Value = 0;
            FileName = "SyrilinARM.bin";
            System.IO.FileInfo fi = new System.IO.FileInfo(FileName);
            long totalLength = fi.Length;
            System.IO.FileStream fileStream = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(fileStream);
            System.Net.Sockets.UdpClient udpc = new System.Net.Sockets.UdpClient(txtIP.Text, Convert.ToInt16(txtPort.Text));
            byte[] fBuffer = new byte[1024];
            // The address sent with each block; it starts at 0x8000 (32768) and grows by 1024 per
            // block.
            long fCounter = 0x8000;
            int fBytesperBlock = 1024;
            int i;
            // Starts at 1 so the first loop test passes.
            int readcount = 1;
            
            VelteVia.CUDP.ResultCode res;

            byte checksum = 0;
            try
            {
                for (i = 0; readcount > 0; i++)
                {
                    // The buffer is refilled with 0xFF before each read, so a short last block is
                    // padded with 0xFF rather than leftover bytes.
                    for (int j = 0; j < fBuffer.Length; j++)
                        fBuffer[j] = 0xFF;
                    // The loop test runs before the read, so the pass that reads 0 bytes still
                    // sends an all-0xFF block. A 2500-byte file sends four blocks (1024, 1024, 452
                    // and 0 bytes read), and fCounter ends at 0x8000 + 4096 = 0x9000.
                    readcount = reader.Read(fBuffer, 0, fBytesperBlock);
                    res = Commander.FirmwareUpdate(fBuffer, fCounter, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
                    // Resends the same block at the same address until the device accepts it.
                    while (res != VelteVia.CUDP.ResultCode._RES_OK)
                        res = Commander.FirmwareUpdate(fBuffer, fCounter, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
                    // XORs all 1024 bytes of each block sent, padding included, so the checksum
                    // covers exactly what went to the device.
                    for (int j = 0; j < fBuffer.Length; j++)
                        checksum ^= fBuffer[j];

                    fCounter += fBytesperBlock;
                    if (progressBar1.Value < 100)
                        progressBar1.Value = (int)Math.Min(100, ((fCounter - 0x8000) * 100) / totalLength);
                    richTextBox3.Text = uploadLog;
                    // The shown count includes the 0x8000 start, so after the first block it reads
                    // 33792.
                    richTextBox3.AppendText(fCounter.ToString() + " bytes / " + totalLength.ToString() + "\n");
                    this.Refresh();
                }
            }
            finally
            {
                // The finally closes the reader, the file and the socket even if a read or send
                // throws.
                reader.Close();
                fileStream.Close();
                udpc.Close();
            }
            
            // Sends the checksum and the final fCounter, the address one past the last block.
            res = Commander.SendFirmwareValidation(checksum, fCounter, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            while (res != VelteVia.CUDP.ResultCode._RES_OK)
            {
                res = Commander.SendFirmwareValidation(checksum, fCounter, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
                richTextBox3.AppendText("Try To Validate New Firmware.\n");
                this.Refresh();
            }
            richTextBox3.AppendText("New Firmware Validated.\n");
            
            // Reset is requested only after validation has returned OK.
            res = Commander.ResetHardware(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            while (res != VelteVia.CUDP.ResultCode._RES_OK)
            {
                res = Commander.ResetHardware(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
                richTextBox3.AppendText("System Restarting ...\n");
                this.Refresh();
            }

            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            byte[] bs = new byte[4];
            bs[0] = Convert.ToByte(txtIP.Text.Split('.')[0]);
            bs[1] = Convert.ToByte(txtIP.Text.Split('.')[1]);
            bs[2] = Convert.ToByte(txtIP.Text.Split('.')[2]);
            bs[3] = Convert.ToByte(txtIP.Text.Split('.')[3]);
            System.Net.IPAddress ip = new System.Net.IPAddress(bs);
            // Waits for the restarted device the same way button5_Click does.
            System.Net.NetworkInformation.PingReply reply = pingSender.Send(ip);
            while (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
            {
                reply = pingSender.Send(ip);
                richTextBox3.AppendText("Waiting For Device ...\n");
                this.Refresh();
                Application.DoEvents();
            }
            
            string ver = "";
            res = Commander.GetSoftwareVersion(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref ver);
            // The version is printed only if the query succeeds; "Successful." is written in
            // either case.
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
            {
                richTextBox3.AppendText("New Version: " + ver + "\n");
            }
            richTextBox3.AppendText("Successful.\n");
        }
        
        private void button4_Click(object sender, EventArgs e)
        {

        }

        private void button34_Click(object sender, EventArgs e)
        {
            // Convert.ToByte limits the timeout text to 0-255 and throws outside that range.
            VelteVia.CUDP.ResultCode res = Commander.SetRejectDuplicateCardIDTimeout(Convert.ToByte(txtDupRejection.Text), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button33_Click(object sender, EventArgs e)
        {
            byte d = 0;
            VelteVia.CUDP.ResultCode res = Commander.GetRejectDuplicateCardIDTimeout(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, ref d);
            MessageBox.Show(res.ToString());
            // Shown even after a failure, when d stays 0 if the call did not set it.
            txtDupRejection.Text = d.ToString();
        }
        
        /// <summary>
        /// Each tick sends five status requests and discards every result, passing false and 10
        /// where the buttons pass true and 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            byte timeout = 5;
            int cnt = 0;
            string version = "";
            long records = 0;
            DateTime DateFrom = DateTime.MinValue;
            DateTime DateTo = DateTime.MaxValue;

            VelteVia.CUDP.ResultCode res;
            res = Commander.ShowDatabaseIcon(timeout, txtIP.Text, Convert.ToInt16(txtPort.Text), false, 2000, 10);
            res = Commander.GetUsersCount(txtIP.Text, Convert.ToInt16(txtPort.Text), false, 2000, 10, ref cnt);
            // Counts unmarked and then all records over the full range into the same variable, so
            // only the second count remains.
            res = Commander.GetRecordsCount(true, DateFrom, DateTo, txtIP.Text, Convert.ToInt16(txtPort.Text), false, 2000, 10, ref records);
            res = Commander.GetRecordsCount(false, DateFrom, DateTo, txtIP.Text, Convert.ToInt16(txtPort.Text), false, 2000, 10, ref records);
            res = Commander.GetSoftwareVersion(txtIP.Text, Convert.ToInt16(txtPort.Text), false, 2000, 10, ref version);
        }
        
        private void button11_Click(object sender, EventArgs e)
        {

        }
        
        private void button11_Click_1(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            // Convert.ToByte(bool) gives 1 when checked and 0 otherwise.
            setting[0] = Convert.ToByte(chkDayLight.Checked);
            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.DaylightSaving, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }
        
        private void button12_Click(object sender, EventArgs e)
        {
            byte[] setting;
            VelteVia.CUDP.ResultCode res = Commander.GetSetting(VelteVia.CUDP.SystemVariable.DaylightSaving, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out setting);
            // Shows the raw first byte rather than a named value.
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
                MessageBox.Show(res.ToString() + ": " + setting[0].ToString());
            else
                MessageBox.Show(res.ToString());
        }

        private void button18_Click(object sender, EventArgs e)
        {

        }

        private void button35_Click(object sender, EventArgs e)
        {

        }

        private void button40_Click(object sender, EventArgs e)
        {
        }

        private void button41_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects the Mifare controls into a clsMifareLayout, serializes it with GetByteArray and
        /// stores it under the primary or secondary layout setting.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {
            VelteVia.clsMifareLayout MifareLayout = new VelteVia.clsMifareLayout();
            VelteVia.CUDP.SystemVariable LayoutNo = VelteVia.CUDP.SystemVariable.MifareLayoutPrimary;

            #region Make MifareLayout

            // Any text other than "Primary", including an empty selection, targets the secondary
            // layout.
            if (cmbMifareLayout.Text == "Primary") LayoutNo = VelteVia.CUDP.SystemVariable.MifareLayoutPrimary; else LayoutNo = VelteVia.CUDP.SystemVariable.MifareLayoutSecondary;

            // Falls through to 8K for any text other than 1K or 4K, so an unselected combo writes
            // 8K.
            if (cmbMifareCap.Text == "1K") MifareLayout.Capacity = VelteVia.CUDP.MifareCapacity._1K; else
                if (cmbMifareCap.Text == "4K") MifareLayout.Capacity = VelteVia.CUDP.MifareCapacity._4K; else
                    MifareLayout.Capacity = VelteVia.CUDP.MifareCapacity._8K;

            // The MAD item maps to _ATH_MAF; anything other than MAD or Serial, including no
            // selection, writes _ATH_DATA.
            if (cmbMifareAuthType.Text == "MAD") MifareLayout.AuthType = VelteVia.CUDP.MifareAuthType._ATH_MAF; else
                if (cmbMifareAuthType.Text == "Serial") MifareLayout.AuthType = VelteVia.CUDP.MifareAuthType._ATH_SERIAL; else
                    MifareLayout.AuthType = VelteVia.CUDP.MifareAuthType._ATH_DATA;

            // Sector, block, data start and data length must each parse as a byte from 0 to 255.
            MifareLayout.Sector = Convert.ToByte(txtMifareSector.Text);
            MifareLayout.Block = Convert.ToByte(txtMifareBlock.Text);

            // Key B is the designer default; only an A selection changes it.
            if (rbMifareKeyA.Checked) MifareLayout.KeyType = VelteVia.CUDP.MifareKeyType._K_TYPE_A; else
                MifareLayout.KeyType = VelteVia.CUDP.MifareKeyType._K_TYPE_B;

            MifareLayout.DataStartIndex = Convert.ToByte(txtMifareDataStart.Text);
            MifareLayout.DataLength = Convert.ToByte(txtMifareDataLength.Text);
            // The key text goes as typed; any conversion happens inside GetByteArray.
            MifareLayout.KeyValue = txtMifareKey.Text;

            // Decimal is the designer default format; only a hex selection changes it.
            if (rbMifareFormatHex.Checked) MifareLayout.Format = VelteVia.CUDP.MifareFormat._F_HEX; else
                MifareLayout.Format = VelteVia.CUDP.MifareFormat._F_DECIMAL;

            #endregion

            VelteVia.CUDP.ResultCode res = Commander.SetSetting(LayoutNo, MifareLayout.GetByteArray(), txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        /// <summary>
        /// Reads the chosen layout setting and writes its fields back into the same controls, the
        /// reverse of button44_Click.
        /// </summary>
        private void button53_Click(object sender, EventArgs e)
        {
            byte[] setting;
            VelteVia.CUDP.SystemVariable LayoutNo = VelteVia.CUDP.SystemVariable.MifareLayoutPrimary;

            if (cmbMifareLayout.Text == "Primary") LayoutNo = VelteVia.CUDP.SystemVariable.MifareLayoutPrimary; else LayoutNo = VelteVia.CUDP.SystemVariable.MifareLayoutSecondary;

            VelteVia.CUDP.ResultCode res = Commander.GetSetting(LayoutNo, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out setting);
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
            {
                VelteVia.clsMifareLayout MifareLayout = new VelteVia.clsMifareLayout();
                // Decodes the raw setting bytes into the layout fields.
                MifareLayout.SetFromByteArray(setting);

                #region Make MifareLayout

                // A capacity or auth type with no matching branch leaves that combo unchanged.
                if (MifareLayout.Capacity == VelteVia.CUDP.MifareCapacity._1K) cmbMifareCap.Text = "1K"; else
                    if (MifareLayout.Capacity == VelteVia.CUDP.MifareCapacity._4K) cmbMifareCap.Text = "4K"; else
                        if (MifareLayout.Capacity == VelteVia.CUDP.MifareCapacity._8K) cmbMifareCap.Text = "8K";

                if (MifareLayout.AuthType == VelteVia.CUDP.MifareAuthType._ATH_MAF) cmbMifareAuthType.Text = "MAD"; else
                    if (MifareLayout.AuthType == VelteVia.CUDP.MifareAuthType._ATH_SERIAL) cmbMifareAuthType.Text = "Serial"; else
                        if (MifareLayout.AuthType == VelteVia.CUDP.MifareAuthType._ATH_DATA) cmbMifareAuthType.Text = "Data";

                txtMifareSector.Text = MifareLayout.Sector.ToString();
                txtMifareBlock.Text = MifareLayout.Block.ToString();

                // Any key type other than A selects B, and below, any format other than hex
                // selects Dec.
                if (MifareLayout.KeyType == VelteVia.CUDP.MifareKeyType._K_TYPE_A) rbMifareKeyA.Checked = true; else
                    rbMifareKeyB.Checked = true;

                txtMifareDataStart.Text = MifareLayout.DataStartIndex.ToString();
                txtMifareDataLength.Text = MifareLayout.DataLength.ToString();
                txtMifareKey.Text = MifareLayout.KeyValue;

                if (MifareLayout.Format == VelteVia.CUDP.MifareFormat._F_HEX) rbMifareFormatHex.Checked = true; else
                    rbMifareFormatDec.Checked = true;

                #endregion
            }
            else
                MessageBox.Show(res.ToString());
        }

        private void button18_Click_1(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            // The RF reader buttons write a one-byte RFReaderStatus value under RFReaderActive.
            setting[0] = (byte)VelteVia.CUDP.RFReaderStatus._RF_RD_ON;
            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.RFReaderActive, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button40_Click_1(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            setting[0] = (byte)VelteVia.CUDP.RFReaderStatus._RF_RD_OFF;
            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.RFReaderActive, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button35_Click_1(object sender, EventArgs e)
        {
            byte[] setting;
            VelteVia.CUDP.ResultCode res = Commander.GetSetting(VelteVia.CUDP.SystemVariable.RFReaderActive, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out setting);
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
            {
                // Shows the raw byte rather than the RFReaderStatus name.
                MessageBox.Show(res.ToString() + ": " + setting[0].ToString());
            }
            else
                MessageBox.Show(res.ToString());
        }

        private void button54_Click(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            // The fingerprint buttons write a one-byte FPReaderStatus value under OpticalModule.
            setting[0] = (byte)VelteVia.CUDP.FPReaderStatus._FP_RD_ON;
            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.OpticalModule, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button41_Click_1(object sender, EventArgs e)
        {
            byte[] setting = new byte[1];
            setting[0] = (byte)VelteVia.CUDP.FPReaderStatus._FP_RD_OFF;
            VelteVia.CUDP.ResultCode res = Commander.SetSetting(VelteVia.CUDP.SystemVariable.OpticalModule, setting, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1);
            MessageBox.Show(res.ToString());
        }

        private void button60_Click(object sender, EventArgs e)
        {
            byte[] setting;
            VelteVia.CUDP.ResultCode res = Commander.GetSetting(VelteVia.CUDP.SystemVariable.OpticalModule, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 2000, 1, out setting);
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
            {
                // Shows the raw byte rather than the FPReaderStatus name.
                MessageBox.Show(res.ToString() + ": " + setting[0].ToString());
            }
            else
                MessageBox.Show(res.ToString());
        }

        private void button8_Click(object sender, EventArgs e)
        {
            byte[] FpData;
            VelteVia.CUDP.ResultCode res;

            // Calls GetMinutiae and, only if it succeeded, GetImage into the same out variable, so
            // FpData ends as the image when both succeed and as the minutiae buffer otherwise.
            res = Commander.GetMinutiae(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 4000, 1, out FpData);
            if (res == VelteVia.CUDP.ResultCode._RES_OK)
                res = Commander.GetImage(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 4000, 1, out FpData);
            MessageBox.Show(res.ToString());

            // Shows only the byte count of the last returned buffer.
            txtUserFingerprint.Text = FpData.Length.ToString() + " bytes";
        }

        private void button10_Click(object sender, EventArgs e)
        {
            string CardID;
            VelteVia.CUDP.ResultCode res;

            // The card ID comes back as a string and replaces txtUserCardID, which button48_Click
            // later parses as a long.
            res = Commander.GetCardID(txtIP.Text, Convert.ToInt16(txtPort.Text), true, 4000, 1, out CardID);
            MessageBox.Show(res.ToString());

            txtUserCardID.Text = CardID;
        }

        /// <summary>
        /// Downloads the log in seven fixed windows of ten blocks, writes each window to its own
        /// file, then resets the window bounds.
        /// </summary>
        private void button61_Click(object sender, EventArgs e)
        {
            DateTime DateFrom = DateTime.MinValue;
            DateTime DateTo = DateTime.MaxValue;

            if (rbThisDate.Checked)
            {
                DateTime.TryParse(txtDateFrom.Text, out DateFrom);
                DateTime.TryParse(txtDateTo.Text, out DateTo);
            }
            List<string> list;
            for (int i = 0; i < 7; i++)
            {
                // The static recovery_start_block and recovery_end_block on CUDP set the block
                // window: i = 0 gives blocks 0-9 and i = 6 gives 60-69.
                VelteVia.CUDP.recovery_start_block = i * 10;
                VelteVia.CUDP.recovery_end_block = (i + 1) * 10 - 1;
                int lastDownloadedBlock;
                // Uses the same date range and filter as button19_Click; each window overwrites
                // inout-recovery-<i>.txt and its result code is not shown.
                VelteVia.CUDP.ResultCode res = Commander.GetLogData(chkOnlyUnmarked.Checked, DateFrom, DateTo, txtIP.Text, Convert.ToInt16(txtPort.Text), true, 5000, 1, out list, 0, out lastDownloadedBlock);
                System.IO.File.WriteAllLines("inout-recovery-" + i.ToString() + ".txt", list);
            }
            // Both bounds are static on CUDP and shared by every later GetLogData call, so they
            // are set back to -1 once all seven windows are done.
            VelteVia.CUDP.recovery_start_block = -1;
            VelteVia.CUDP.recovery_end_block = -1;
        }
    }
}
