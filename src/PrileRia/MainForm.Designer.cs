using System;
using System.Windows.Forms;

namespace PrileRia {
    partial class MainForm : Form {
        private System.Windows.Forms.Label lb_Break_Output;
        private System.Windows.Forms.Label lb_Break_Input;
        private System.Windows.Forms.Label lb_Break_OutputLimit;
        private System.Windows.Forms.PictureBox pb_Break_Output;
        private System.Windows.Forms.PictureBox pb_Break_Adjustment;
        private System.Windows.Forms.PictureBox pb_Break_Input;
        private System.Windows.Forms.RadioButton rb_Break_MultiPoint;
        private System.Windows.Forms.RadioButton rb_Break_OnePoint;
        private System.Windows.Forms.RadioButton rb_Break_Exponential;
        private System.Windows.Forms.RadioButton rb_Break_Linear;
        private System.Windows.Forms.NumericUpDown nud_Break_MPvalue;
        private System.Windows.Forms.NumericUpDown nud_Break_MPindex;
        private System.Windows.Forms.NumericUpDown nud_Break_OPoffset;
        private System.Windows.Forms.NumericUpDown nup_Break_ExpValue;
        private System.Windows.Forms.NumericUpDown nud_Break_OPvalue;
        private System.Windows.Forms.NumericUpDown nud_Break_outputlimit;
        private System.Windows.Forms.Button bt_FWUpdate;
        private System.Windows.Forms.Button bt_ResetDefault;
        private System.Windows.Forms.Button bt_SaveFile;
        private System.Windows.Forms.Button bt_LoadFile;
        private System.Windows.Forms.Button bt_SavePedal;
        private System.Windows.Forms.Button bt_LoadPedal;
        private System.Windows.Forms.GroupBox gb_Throttle;
        private System.Windows.Forms.GroupBox gb_Throttle_Adjustment;
        private System.Windows.Forms.Label lb_Throttle_Output;
        private System.Windows.Forms.Label lb_Throttle_Input;
        private System.Windows.Forms.PictureBox pb_Throttle_Output;
        private System.Windows.Forms.PictureBox pb_Throttle_Adjustment;
        private System.Windows.Forms.PictureBox pb_Throttle_Input;
        private System.Windows.Forms.RadioButton rb_Throttle_MultiPoint;
        private System.Windows.Forms.RadioButton rb_Throttle_OnePoint;
        private System.Windows.Forms.RadioButton rb_Throttle_Exponential;
        private System.Windows.Forms.RadioButton rb_Throttle_Linear;
        private System.Windows.Forms.NumericUpDown nud_Throttle_MPvalue;
        private System.Windows.Forms.NumericUpDown nud_Throttle_MPindex;
        private System.Windows.Forms.NumericUpDown nud_Throttle_OPoffset;
        private System.Windows.Forms.NumericUpDown nup_Throttle_ExpValue;
        private System.Windows.Forms.NumericUpDown nud_Throttle_OPvalue;
        private System.Windows.Forms.GroupBox gb_ThrottleCalibration;
        private System.Windows.Forms.Button bt_Throttle_PressHit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nud_Throttle_enddead;
        private System.Windows.Forms.NumericUpDown nud_Throttle_startdead;
        private System.Windows.Forms.Button bt_Throttle_RestHit;
        private System.Windows.Forms.PictureBox pb_Throttle_Deadzone;
        private System.Windows.Forms.GroupBox gb_Clutch;
        private System.Windows.Forms.GroupBox gb_Clutch_Adjustment;
        private System.Windows.Forms.Label lb_Clutch_Output;
        private System.Windows.Forms.Label lb_Clutch_Input;
        private System.Windows.Forms.PictureBox pb_Clutch_Output;
        private System.Windows.Forms.PictureBox pb_Clutch_Adjustment;
        private System.Windows.Forms.PictureBox pb_Clutch_Input;
        private System.Windows.Forms.RadioButton rb_Clutch_MultiPoint;
        private System.Windows.Forms.RadioButton rb_Clutch_OnePoint;
        private System.Windows.Forms.RadioButton rb_Clutch_Exponential;
        private System.Windows.Forms.RadioButton rb_Clutch_Linear;
        private System.Windows.Forms.NumericUpDown nud_Clutch_MPvalue;
        private System.Windows.Forms.NumericUpDown nud_Clutch_MPindex;
        private System.Windows.Forms.NumericUpDown nud_Clutch_OPoffset;
        private System.Windows.Forms.NumericUpDown nup_Clutch_ExpValue;
        private System.Windows.Forms.NumericUpDown nud_Clutch_OPvalue;
        private System.Windows.Forms.GroupBox gb_ClutchCalibration;
        private System.Windows.Forms.Button bt_Clutch_PressHit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nud_Clutch_enddead;
        private System.Windows.Forms.NumericUpDown nud_Clutch_startdead;
        private System.Windows.Forms.Button bt_Clutch_RestHit;
        private System.Windows.Forms.PictureBox pb_Clutch_Deadzone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bt_refdev;
        private bool UpdateGUIConfig = false;
        private bool NeedRedrawClutch = false;
        private bool NeedRedrawBreak = false;
        private bool NeedRedrawThrottle = false;
        private System.Windows.Forms.OpenFileDialog ofd_fw;
        private System.Windows.Forms.SaveFileDialog sfd_config;
        private System.Windows.Forms.Button bt_FWinfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button bt_keys;
        private System.Windows.Forms.Timer timer_joyproc;
        private System.Windows.Forms.Button bt_showactualconfig;
        private System.Windows.Forms.OpenFileDialog ofd_config;
        private System.Windows.Forms.Timer timer_communication;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.TabControl tc_Family;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tc_Product;
        private System.Windows.Forms.TabPage tp_Product;
        private System.Windows.Forms.GroupBox gb_Break;
        private System.Windows.Forms.GroupBox gb_Break_Adjustment;
        private System.Windows.Forms.GroupBox gb_BreakCalibration;
        private System.Windows.Forms.PictureBox pb_Break_Deadzone;
        private System.Windows.Forms.Label lb_Break_enddead;
        private System.Windows.Forms.Label lb_Break_startdead;
        private System.Windows.Forms.NumericUpDown nud_Break_enddead;
        private System.Windows.Forms.NumericUpDown nud_Break_startdead;
        private System.Windows.Forms.Button bt_Break_RestHit;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null) {
                        components.Dispose();
                    }
                } finally {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.timer_communication = new System.Windows.Forms.Timer(this.components);
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.tc_Family = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tc_Product = new System.Windows.Forms.TabControl();
            this.tp_Product = new System.Windows.Forms.TabPage();
            this.bt_FWinfo = new System.Windows.Forms.Button();
            this.gb_Throttle = new System.Windows.Forms.GroupBox();
            this.gb_Throttle_Adjustment = new System.Windows.Forms.GroupBox();
            this.lb_Throttle_Output = new System.Windows.Forms.Label();
            this.lb_Throttle_Input = new System.Windows.Forms.Label();
            this.pb_Throttle_Output = new System.Windows.Forms.PictureBox();
            this.pb_Throttle_Adjustment = new System.Windows.Forms.PictureBox();
            this.pb_Throttle_Input = new System.Windows.Forms.PictureBox();
            this.rb_Throttle_MultiPoint = new System.Windows.Forms.RadioButton();
            this.rb_Throttle_OnePoint = new System.Windows.Forms.RadioButton();
            this.rb_Throttle_Exponential = new System.Windows.Forms.RadioButton();
            this.rb_Throttle_Linear = new System.Windows.Forms.RadioButton();
            this.nud_Throttle_MPvalue = new System.Windows.Forms.NumericUpDown();
            this.nud_Throttle_MPindex = new System.Windows.Forms.NumericUpDown();
            this.nud_Throttle_OPoffset = new System.Windows.Forms.NumericUpDown();
            this.nup_Throttle_ExpValue = new System.Windows.Forms.NumericUpDown();
            this.nud_Throttle_OPvalue = new System.Windows.Forms.NumericUpDown();
            this.gb_ThrottleCalibration = new System.Windows.Forms.GroupBox();
            this.bt_Throttle_PressHit = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nud_Throttle_enddead = new System.Windows.Forms.NumericUpDown();
            this.nud_Throttle_startdead = new System.Windows.Forms.NumericUpDown();
            this.bt_Throttle_RestHit = new System.Windows.Forms.Button();
            this.pb_Throttle_Deadzone = new System.Windows.Forms.PictureBox();
            this.gb_Clutch = new System.Windows.Forms.GroupBox();
            this.gb_Clutch_Adjustment = new System.Windows.Forms.GroupBox();
            this.lb_Clutch_Output = new System.Windows.Forms.Label();
            this.lb_Clutch_Input = new System.Windows.Forms.Label();
            this.pb_Clutch_Output = new System.Windows.Forms.PictureBox();
            this.pb_Clutch_Adjustment = new System.Windows.Forms.PictureBox();
            this.pb_Clutch_Input = new System.Windows.Forms.PictureBox();
            this.rb_Clutch_MultiPoint = new System.Windows.Forms.RadioButton();
            this.rb_Clutch_OnePoint = new System.Windows.Forms.RadioButton();
            this.rb_Clutch_Exponential = new System.Windows.Forms.RadioButton();
            this.rb_Clutch_Linear = new System.Windows.Forms.RadioButton();
            this.nud_Clutch_MPvalue = new System.Windows.Forms.NumericUpDown();
            this.nud_Clutch_MPindex = new System.Windows.Forms.NumericUpDown();
            this.nud_Clutch_OPoffset = new System.Windows.Forms.NumericUpDown();
            this.nup_Clutch_ExpValue = new System.Windows.Forms.NumericUpDown();
            this.nud_Clutch_OPvalue = new System.Windows.Forms.NumericUpDown();
            this.gb_ClutchCalibration = new System.Windows.Forms.GroupBox();
            this.bt_Clutch_PressHit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nud_Clutch_enddead = new System.Windows.Forms.NumericUpDown();
            this.nud_Clutch_startdead = new System.Windows.Forms.NumericUpDown();
            this.bt_Clutch_RestHit = new System.Windows.Forms.Button();
            this.pb_Clutch_Deadzone = new System.Windows.Forms.PictureBox();
            this.bt_FWUpdate = new System.Windows.Forms.Button();
            this.bt_ResetDefault = new System.Windows.Forms.Button();
            this.bt_SaveFile = new System.Windows.Forms.Button();
            this.bt_LoadFile = new System.Windows.Forms.Button();
            this.bt_SavePedal = new System.Windows.Forms.Button();
            this.bt_LoadPedal = new System.Windows.Forms.Button();
            this.gb_Break = new System.Windows.Forms.GroupBox();
            this.gb_Break_Adjustment = new System.Windows.Forms.GroupBox();
            this.lb_Break_Output = new System.Windows.Forms.Label();
            this.lb_Break_Input = new System.Windows.Forms.Label();
            this.lb_Break_OutputLimit = new System.Windows.Forms.Label();
            this.pb_Break_Output = new System.Windows.Forms.PictureBox();
            this.pb_Break_Adjustment = new System.Windows.Forms.PictureBox();
            this.pb_Break_Input = new System.Windows.Forms.PictureBox();
            this.rb_Break_MultiPoint = new System.Windows.Forms.RadioButton();
            this.rb_Break_OnePoint = new System.Windows.Forms.RadioButton();
            this.rb_Break_Exponential = new System.Windows.Forms.RadioButton();
            this.rb_Break_Linear = new System.Windows.Forms.RadioButton();
            this.nud_Break_MPvalue = new System.Windows.Forms.NumericUpDown();
            this.nud_Break_MPindex = new System.Windows.Forms.NumericUpDown();
            this.nud_Break_OPoffset = new System.Windows.Forms.NumericUpDown();
            this.nup_Break_ExpValue = new System.Windows.Forms.NumericUpDown();
            this.nud_Break_OPvalue = new System.Windows.Forms.NumericUpDown();
            this.nud_Break_outputlimit = new System.Windows.Forms.NumericUpDown();
            this.gb_BreakCalibration = new System.Windows.Forms.GroupBox();
            this.lb_Break_enddead = new System.Windows.Forms.Label();
            this.lb_Break_startdead = new System.Windows.Forms.Label();
            this.nud_Break_enddead = new System.Windows.Forms.NumericUpDown();
            this.nud_Break_startdead = new System.Windows.Forms.NumericUpDown();
            this.bt_Break_RestHit = new System.Windows.Forms.Button();
            this.pb_Break_Deadzone = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.bt_refdev = new System.Windows.Forms.Button();
            this.ofd_fw = new System.Windows.Forms.OpenFileDialog();
            this.sfd_config = new System.Windows.Forms.SaveFileDialog();
            this.ofd_config = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bt_keys = new System.Windows.Forms.Button();
            this.timer_joyproc = new System.Windows.Forms.Timer(this.components);
            this.bt_showactualconfig = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.tc_Family.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Product.SuspendLayout();
            this.tp_Product.SuspendLayout();
            this.gb_Throttle.SuspendLayout();
            this.gb_Throttle_Adjustment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Output)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Adjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_MPvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_MPindex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_OPoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Throttle_ExpValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_OPvalue)).BeginInit();
            this.gb_ThrottleCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_enddead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_startdead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Deadzone)).BeginInit();
            this.gb_Clutch.SuspendLayout();
            this.gb_Clutch_Adjustment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Output)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Adjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_MPvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_MPindex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_OPoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Clutch_ExpValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_OPvalue)).BeginInit();
            this.gb_ClutchCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_enddead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_startdead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Deadzone)).BeginInit();
            this.gb_Break.SuspendLayout();
            this.gb_Break_Adjustment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Output)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Adjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_MPvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_MPindex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_OPoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Break_ExpValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_OPvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_outputlimit)).BeginInit();
            this.gb_BreakCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_enddead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_startdead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Deadzone)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_communication
            // 
            this.timer_communication.Enabled = true;
            this.timer_communication.Interval = 10;
            this.timer_communication.Tick += new System.EventHandler(this.timer_communication_Tick);
            // 
            // pb_logo
            // 
            this.pb_logo.Location = new System.Drawing.Point(4, -1);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(345, 92);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_logo.TabIndex = 3;
            this.pb_logo.TabStop = false;
            // 
            // tc_Family
            // 
            this.tc_Family.Controls.Add(this.tabPage1);
            this.tc_Family.Location = new System.Drawing.Point(-3, 97);
            this.tc_Family.Name = "tc_Family";
            this.tc_Family.SelectedIndex = 0;
            this.tc_Family.Size = new System.Drawing.Size(1263, 638);
            this.tc_Family.TabIndex = 5;
            this.tc_Family.TabStop = false;
            this.tc_Family.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tc_Product);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1255, 612);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Pedal Unit";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tc_Product
            // 
            this.tc_Product.Controls.Add(this.tp_Product);
            this.tc_Product.Location = new System.Drawing.Point(-1, 6);
            this.tc_Product.Name = "tc_Product";
            this.tc_Product.SelectedIndex = 0;
            this.tc_Product.Size = new System.Drawing.Size(1260, 628);
            this.tc_Product.TabIndex = 0;
            this.tc_Product.TabStop = false;
            this.tc_Product.SelectedIndexChanged += new System.EventHandler(this.tc_Product_SelectedIndexChanged);
            // 
            // tp_Product
            // 
            this.tp_Product.Controls.Add(this.bt_FWinfo);
            this.tp_Product.Controls.Add(this.gb_Throttle);
            this.tp_Product.Controls.Add(this.gb_Clutch);
            this.tp_Product.Controls.Add(this.bt_FWUpdate);
            this.tp_Product.Controls.Add(this.bt_ResetDefault);
            this.tp_Product.Controls.Add(this.bt_SaveFile);
            this.tp_Product.Controls.Add(this.bt_LoadFile);
            this.tp_Product.Controls.Add(this.bt_SavePedal);
            this.tp_Product.Controls.Add(this.bt_LoadPedal);
            this.tp_Product.Controls.Add(this.gb_Break);
            this.tp_Product.Location = new System.Drawing.Point(4, 22);
            this.tp_Product.Name = "tp_Product";
            this.tp_Product.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Product.Size = new System.Drawing.Size(1252, 602);
            this.tp_Product.TabIndex = 0;
            this.tp_Product.Text = "ProPedal";
            this.tp_Product.UseVisualStyleBackColor = true;
            // 
            // bt_FWinfo
            // 
            this.bt_FWinfo.Enabled = false;
            this.bt_FWinfo.Location = new System.Drawing.Point(1075, 23);
            this.bt_FWinfo.Name = "bt_FWinfo";
            this.bt_FWinfo.Size = new System.Drawing.Size(156, 53);
            this.bt_FWinfo.TabIndex = 51;
            this.bt_FWinfo.Text = "HW Version:\r\n--Build Num--\r\n--Build Data--";
            this.bt_FWinfo.UseVisualStyleBackColor = true;
            // 
            // gb_Throttle
            // 
            this.gb_Throttle.Controls.Add(this.gb_Throttle_Adjustment);
            this.gb_Throttle.Controls.Add(this.gb_ThrottleCalibration);
            this.gb_Throttle.Location = new System.Drawing.Point(831, 82);
            this.gb_Throttle.Name = "gb_Throttle";
            this.gb_Throttle.Size = new System.Drawing.Size(400, 496);
            this.gb_Throttle.TabIndex = 50;
            this.gb_Throttle.TabStop = false;
            this.gb_Throttle.Text = "Throttle";
            // 
            // gb_Throttle_Adjustment
            // 
            this.gb_Throttle_Adjustment.Controls.Add(this.lb_Throttle_Output);
            this.gb_Throttle_Adjustment.Controls.Add(this.lb_Throttle_Input);
            this.gb_Throttle_Adjustment.Controls.Add(this.pb_Throttle_Output);
            this.gb_Throttle_Adjustment.Controls.Add(this.pb_Throttle_Adjustment);
            this.gb_Throttle_Adjustment.Controls.Add(this.pb_Throttle_Input);
            this.gb_Throttle_Adjustment.Controls.Add(this.rb_Throttle_MultiPoint);
            this.gb_Throttle_Adjustment.Controls.Add(this.rb_Throttle_OnePoint);
            this.gb_Throttle_Adjustment.Controls.Add(this.rb_Throttle_Exponential);
            this.gb_Throttle_Adjustment.Controls.Add(this.rb_Throttle_Linear);
            this.gb_Throttle_Adjustment.Controls.Add(this.nud_Throttle_MPvalue);
            this.gb_Throttle_Adjustment.Controls.Add(this.nud_Throttle_MPindex);
            this.gb_Throttle_Adjustment.Controls.Add(this.nud_Throttle_OPoffset);
            this.gb_Throttle_Adjustment.Controls.Add(this.nup_Throttle_ExpValue);
            this.gb_Throttle_Adjustment.Controls.Add(this.nud_Throttle_OPvalue);
            this.gb_Throttle_Adjustment.Location = new System.Drawing.Point(6, 192);
            this.gb_Throttle_Adjustment.Name = "gb_Throttle_Adjustment";
            this.gb_Throttle_Adjustment.Size = new System.Drawing.Size(388, 297);
            this.gb_Throttle_Adjustment.TabIndex = 1;
            this.gb_Throttle_Adjustment.TabStop = false;
            this.gb_Throttle_Adjustment.Text = "Adjustment";
            // 
            // lb_Throttle_Output
            // 
            this.lb_Throttle_Output.AutoSize = true;
            this.lb_Throttle_Output.Location = new System.Drawing.Point(340, 275);
            this.lb_Throttle_Output.Name = "lb_Throttle_Output";
            this.lb_Throttle_Output.Size = new System.Drawing.Size(39, 13);
            this.lb_Throttle_Output.TabIndex = 15;
            this.lb_Throttle_Output.Text = "Output";
            // 
            // lb_Throttle_Input
            // 
            this.lb_Throttle_Input.AutoSize = true;
            this.lb_Throttle_Input.Location = new System.Drawing.Point(209, 58);
            this.lb_Throttle_Input.Name = "lb_Throttle_Input";
            this.lb_Throttle_Input.Size = new System.Drawing.Size(31, 13);
            this.lb_Throttle_Input.TabIndex = 14;
            this.lb_Throttle_Input.Text = "Input";
            // 
            // pb_Throttle_Output
            // 
            this.pb_Throttle_Output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Throttle_Output.Location = new System.Drawing.Point(347, 75);
            this.pb_Throttle_Output.Name = "pb_Throttle_Output";
            this.pb_Throttle_Output.Size = new System.Drawing.Size(29, 199);
            this.pb_Throttle_Output.TabIndex = 12;
            this.pb_Throttle_Output.TabStop = false;
            this.pb_Throttle_Output.Tag = "THROTTLE";
            this.pb_Throttle_Output.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Output_Paint);
            // 
            // pb_Throttle_Adjustment
            // 
            this.pb_Throttle_Adjustment.Location = new System.Drawing.Point(123, 75);
            this.pb_Throttle_Adjustment.Name = "pb_Throttle_Adjustment";
            this.pb_Throttle_Adjustment.Size = new System.Drawing.Size(210, 209);
            this.pb_Throttle_Adjustment.TabIndex = 11;
            this.pb_Throttle_Adjustment.TabStop = false;
            this.pb_Throttle_Adjustment.Tag = "THROTTLE";
            this.pb_Throttle_Adjustment.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Adjustment_Paint);
            // 
            // pb_Throttle_Input
            // 
            this.pb_Throttle_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Throttle_Input.Location = new System.Drawing.Point(133, 27);
            this.pb_Throttle_Input.Name = "pb_Throttle_Input";
            this.pb_Throttle_Input.Size = new System.Drawing.Size(200, 25);
            this.pb_Throttle_Input.TabIndex = 10;
            this.pb_Throttle_Input.TabStop = false;
            this.pb_Throttle_Input.Tag = "THROTTLE";
            this.pb_Throttle_Input.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Input_Paint);
            // 
            // rb_Throttle_MultiPoint
            // 
            this.rb_Throttle_MultiPoint.AutoSize = true;
            this.rb_Throttle_MultiPoint.Location = new System.Drawing.Point(24, 205);
            this.rb_Throttle_MultiPoint.Name = "rb_Throttle_MultiPoint";
            this.rb_Throttle_MultiPoint.Size = new System.Drawing.Size(74, 17);
            this.rb_Throttle_MultiPoint.TabIndex = 61;
            this.rb_Throttle_MultiPoint.TabStop = true;
            this.rb_Throttle_MultiPoint.Tag = "THROTTLE";
            this.rb_Throttle_MultiPoint.Text = "Multi Point";
            this.rb_Throttle_MultiPoint.UseVisualStyleBackColor = true;
            this.rb_Throttle_MultiPoint.CheckedChanged += new System.EventHandler(this.rb_MultiPoint_CheckedChanged);
            // 
            // rb_Throttle_OnePoint
            // 
            this.rb_Throttle_OnePoint.AutoSize = true;
            this.rb_Throttle_OnePoint.Location = new System.Drawing.Point(24, 121);
            this.rb_Throttle_OnePoint.Name = "rb_Throttle_OnePoint";
            this.rb_Throttle_OnePoint.Size = new System.Drawing.Size(72, 17);
            this.rb_Throttle_OnePoint.TabIndex = 58;
            this.rb_Throttle_OnePoint.TabStop = true;
            this.rb_Throttle_OnePoint.Tag = "THROTTLE";
            this.rb_Throttle_OnePoint.Text = "One Point";
            this.rb_Throttle_OnePoint.UseVisualStyleBackColor = true;
            this.rb_Throttle_OnePoint.CheckedChanged += new System.EventHandler(this.rb_OnePoint_CheckedChanged);
            // 
            // rb_Throttle_Exponential
            // 
            this.rb_Throttle_Exponential.AutoSize = true;
            this.rb_Throttle_Exponential.Location = new System.Drawing.Point(23, 55);
            this.rb_Throttle_Exponential.Name = "rb_Throttle_Exponential";
            this.rb_Throttle_Exponential.Size = new System.Drawing.Size(80, 17);
            this.rb_Throttle_Exponential.TabIndex = 56;
            this.rb_Throttle_Exponential.TabStop = true;
            this.rb_Throttle_Exponential.Tag = "THROTTLE";
            this.rb_Throttle_Exponential.Text = "Exponential";
            this.rb_Throttle_Exponential.UseVisualStyleBackColor = true;
            this.rb_Throttle_Exponential.CheckedChanged += new System.EventHandler(this.rb_Exponential_CheckedChanged);
            // 
            // rb_Throttle_Linear
            // 
            this.rb_Throttle_Linear.AutoSize = true;
            this.rb_Throttle_Linear.Checked = true;
            this.rb_Throttle_Linear.Location = new System.Drawing.Point(23, 32);
            this.rb_Throttle_Linear.Name = "rb_Throttle_Linear";
            this.rb_Throttle_Linear.Size = new System.Drawing.Size(54, 17);
            this.rb_Throttle_Linear.TabIndex = 55;
            this.rb_Throttle_Linear.TabStop = true;
            this.rb_Throttle_Linear.Tag = "THROTTLE";
            this.rb_Throttle_Linear.Text = "Linear";
            this.rb_Throttle_Linear.UseVisualStyleBackColor = true;
            this.rb_Throttle_Linear.CheckedChanged += new System.EventHandler(this.rb_Linear_CheckedChanged);
            // 
            // nud_Throttle_MPvalue
            // 
            this.nud_Throttle_MPvalue.DecimalPlaces = 1;
            this.nud_Throttle_MPvalue.Location = new System.Drawing.Point(35, 254);
            this.nud_Throttle_MPvalue.Name = "nud_Throttle_MPvalue";
            this.nud_Throttle_MPvalue.Size = new System.Drawing.Size(61, 20);
            this.nud_Throttle_MPvalue.TabIndex = 63;
            this.nud_Throttle_MPvalue.Tag = "THROTTLE";
            this.nud_Throttle_MPvalue.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_Throttle_MPvalue.ValueChanged += new System.EventHandler(this.nud_MPvalue_ValueChanged);
            // 
            // nud_Throttle_MPindex
            // 
            this.nud_Throttle_MPindex.Location = new System.Drawing.Point(35, 228);
            this.nud_Throttle_MPindex.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nud_Throttle_MPindex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Throttle_MPindex.Name = "nud_Throttle_MPindex";
            this.nud_Throttle_MPindex.Size = new System.Drawing.Size(61, 20);
            this.nud_Throttle_MPindex.TabIndex = 62;
            this.nud_Throttle_MPindex.Tag = "THROTTLE";
            this.nud_Throttle_MPindex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Throttle_MPindex.ValueChanged += new System.EventHandler(this.nud_MPindex_ValueChanged);
            // 
            // nud_Throttle_OPoffset
            // 
            this.nud_Throttle_OPoffset.DecimalPlaces = 1;
            this.nud_Throttle_OPoffset.Location = new System.Drawing.Point(35, 170);
            this.nud_Throttle_OPoffset.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.nud_Throttle_OPoffset.Minimum = new decimal(new int[] { 49, 0, 0, -2147483648 });
            this.nud_Throttle_OPoffset.Name = "nud_Throttle_OPoffset";
            this.nud_Throttle_OPoffset.Size = new System.Drawing.Size(61, 20);
            this.nud_Throttle_OPoffset.TabIndex = 60;
            this.nud_Throttle_OPoffset.Tag = "THROTTLE";
            this.nud_Throttle_OPoffset.ValueChanged += new System.EventHandler(this.nud_OPoffset_ValueChanged);
            // 
            // nup_Throttle_ExpValue
            // 
            this.nup_Throttle_ExpValue.DecimalPlaces = 1;
            this.nup_Throttle_ExpValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nup_Throttle_ExpValue.Location = new System.Drawing.Point(34, 78);
            this.nup_Throttle_ExpValue.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nup_Throttle_ExpValue.Minimum = new decimal(new int[] { 32, 0, 0, -2147483648 });
            this.nup_Throttle_ExpValue.Name = "nup_Throttle_ExpValue";
            this.nup_Throttle_ExpValue.Size = new System.Drawing.Size(61, 20);
            this.nup_Throttle_ExpValue.TabIndex = 57;
            this.nup_Throttle_ExpValue.Tag = "THROTTLE";
            this.nup_Throttle_ExpValue.ValueChanged += new System.EventHandler(this.nup_ExpValue_ValueChanged);
            // 
            // nud_Throttle_OPvalue
            // 
            this.nud_Throttle_OPvalue.DecimalPlaces = 1;
            this.nud_Throttle_OPvalue.Location = new System.Drawing.Point(35, 144);
            this.nud_Throttle_OPvalue.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.nud_Throttle_OPvalue.Minimum = new decimal(new int[] { 49, 0, 0, -2147483648 });
            this.nud_Throttle_OPvalue.Name = "nud_Throttle_OPvalue";
            this.nud_Throttle_OPvalue.Size = new System.Drawing.Size(61, 20);
            this.nud_Throttle_OPvalue.TabIndex = 59;
            this.nud_Throttle_OPvalue.Tag = "THROTTLE";
            this.nud_Throttle_OPvalue.ValueChanged += new System.EventHandler(this.nud_OPvalue_ValueChanged);
            // 
            // gb_ThrottleCalibration
            // 
            this.gb_ThrottleCalibration.Controls.Add(this.bt_Throttle_PressHit);
            this.gb_ThrottleCalibration.Controls.Add(this.label8);
            this.gb_ThrottleCalibration.Controls.Add(this.label9);
            this.gb_ThrottleCalibration.Controls.Add(this.nud_Throttle_enddead);
            this.gb_ThrottleCalibration.Controls.Add(this.nud_Throttle_startdead);
            this.gb_ThrottleCalibration.Controls.Add(this.bt_Throttle_RestHit);
            this.gb_ThrottleCalibration.Controls.Add(this.pb_Throttle_Deadzone);
            this.gb_ThrottleCalibration.Location = new System.Drawing.Point(6, 19);
            this.gb_ThrottleCalibration.Name = "gb_ThrottleCalibration";
            this.gb_ThrottleCalibration.Size = new System.Drawing.Size(388, 167);
            this.gb_ThrottleCalibration.TabIndex = 0;
            this.gb_ThrottleCalibration.TabStop = false;
            this.gb_ThrottleCalibration.Text = "Calibration";
            // 
            // bt_Throttle_PressHit
            // 
            this.bt_Throttle_PressHit.Location = new System.Drawing.Point(6, 81);
            this.bt_Throttle_PressHit.Name = "bt_Throttle_PressHit";
            this.bt_Throttle_PressHit.Size = new System.Drawing.Size(376, 23);
            this.bt_Throttle_PressHit.TabIndex = 52;
            this.bt_Throttle_PressHit.Tag = "THROTTLE";
            this.bt_Throttle_PressHit.Text = "Press pedal all to way down and hit this button";
            this.bt_Throttle_PressHit.UseVisualStyleBackColor = true;
            this.bt_Throttle_PressHit.Click += new System.EventHandler(this.bt_PressHit_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(247, 142);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Endpoint Deadzone";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Startpoint Deadzone";
            // 
            // nud_Throttle_enddead
            // 
            this.nud_Throttle_enddead.DecimalPlaces = 3;
            this.nud_Throttle_enddead.Location = new System.Drawing.Point(252, 116);
            this.nud_Throttle_enddead.Name = "nud_Throttle_enddead";
            this.nud_Throttle_enddead.Size = new System.Drawing.Size(130, 20);
            this.nud_Throttle_enddead.TabIndex = 54;
            this.nud_Throttle_enddead.Tag = "THROTTLE";
            this.nud_Throttle_enddead.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_Throttle_enddead.ValueChanged += new System.EventHandler(this.nud_enddead_ValueChanged);
            // 
            // nud_Throttle_startdead
            // 
            this.nud_Throttle_startdead.DecimalPlaces = 3;
            this.nud_Throttle_startdead.Location = new System.Drawing.Point(6, 116);
            this.nud_Throttle_startdead.Name = "nud_Throttle_startdead";
            this.nud_Throttle_startdead.Size = new System.Drawing.Size(130, 20);
            this.nud_Throttle_startdead.TabIndex = 53;
            this.nud_Throttle_startdead.Tag = "THROTTLE";
            this.nud_Throttle_startdead.ValueChanged += new System.EventHandler(this.nud_startdead_ValueChanged);
            // 
            // bt_Throttle_RestHit
            // 
            this.bt_Throttle_RestHit.Location = new System.Drawing.Point(6, 52);
            this.bt_Throttle_RestHit.Name = "bt_Throttle_RestHit";
            this.bt_Throttle_RestHit.Size = new System.Drawing.Size(376, 23);
            this.bt_Throttle_RestHit.TabIndex = 51;
            this.bt_Throttle_RestHit.Tag = "THROTTLE";
            this.bt_Throttle_RestHit.Text = "Set pedal to rest position and hit this button";
            this.bt_Throttle_RestHit.UseVisualStyleBackColor = true;
            this.bt_Throttle_RestHit.Click += new System.EventHandler(this.bt_RestHit_Click);
            // 
            // pb_Throttle_Deadzone
            // 
            this.pb_Throttle_Deadzone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Throttle_Deadzone.Location = new System.Drawing.Point(6, 19);
            this.pb_Throttle_Deadzone.Name = "pb_Throttle_Deadzone";
            this.pb_Throttle_Deadzone.Size = new System.Drawing.Size(376, 27);
            this.pb_Throttle_Deadzone.TabIndex = 0;
            this.pb_Throttle_Deadzone.TabStop = false;
            this.pb_Throttle_Deadzone.Tag = "THROTTLE";
            this.pb_Throttle_Deadzone.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Deadzone_Paint);
            // 
            // gb_Clutch
            // 
            this.gb_Clutch.Controls.Add(this.gb_Clutch_Adjustment);
            this.gb_Clutch.Controls.Add(this.gb_ClutchCalibration);
            this.gb_Clutch.Location = new System.Drawing.Point(19, 82);
            this.gb_Clutch.Name = "gb_Clutch";
            this.gb_Clutch.Size = new System.Drawing.Size(400, 496);
            this.gb_Clutch.TabIndex = 10;
            this.gb_Clutch.TabStop = false;
            this.gb_Clutch.Text = "Clutch";
            // 
            // gb_Clutch_Adjustment
            // 
            this.gb_Clutch_Adjustment.Controls.Add(this.lb_Clutch_Output);
            this.gb_Clutch_Adjustment.Controls.Add(this.lb_Clutch_Input);
            this.gb_Clutch_Adjustment.Controls.Add(this.pb_Clutch_Output);
            this.gb_Clutch_Adjustment.Controls.Add(this.pb_Clutch_Adjustment);
            this.gb_Clutch_Adjustment.Controls.Add(this.pb_Clutch_Input);
            this.gb_Clutch_Adjustment.Controls.Add(this.rb_Clutch_MultiPoint);
            this.gb_Clutch_Adjustment.Controls.Add(this.rb_Clutch_OnePoint);
            this.gb_Clutch_Adjustment.Controls.Add(this.rb_Clutch_Exponential);
            this.gb_Clutch_Adjustment.Controls.Add(this.rb_Clutch_Linear);
            this.gb_Clutch_Adjustment.Controls.Add(this.nud_Clutch_MPvalue);
            this.gb_Clutch_Adjustment.Controls.Add(this.nud_Clutch_MPindex);
            this.gb_Clutch_Adjustment.Controls.Add(this.nud_Clutch_OPoffset);
            this.gb_Clutch_Adjustment.Controls.Add(this.nup_Clutch_ExpValue);
            this.gb_Clutch_Adjustment.Controls.Add(this.nud_Clutch_OPvalue);
            this.gb_Clutch_Adjustment.Location = new System.Drawing.Point(6, 192);
            this.gb_Clutch_Adjustment.Name = "gb_Clutch_Adjustment";
            this.gb_Clutch_Adjustment.Size = new System.Drawing.Size(388, 297);
            this.gb_Clutch_Adjustment.TabIndex = 1;
            this.gb_Clutch_Adjustment.TabStop = false;
            this.gb_Clutch_Adjustment.Text = "Adjustment";
            // 
            // lb_Clutch_Output
            // 
            this.lb_Clutch_Output.AutoSize = true;
            this.lb_Clutch_Output.Location = new System.Drawing.Point(340, 275);
            this.lb_Clutch_Output.Name = "lb_Clutch_Output";
            this.lb_Clutch_Output.Size = new System.Drawing.Size(39, 13);
            this.lb_Clutch_Output.TabIndex = 15;
            this.lb_Clutch_Output.Text = "Output";
            // 
            // lb_Clutch_Input
            // 
            this.lb_Clutch_Input.AutoSize = true;
            this.lb_Clutch_Input.Location = new System.Drawing.Point(209, 58);
            this.lb_Clutch_Input.Name = "lb_Clutch_Input";
            this.lb_Clutch_Input.Size = new System.Drawing.Size(31, 13);
            this.lb_Clutch_Input.TabIndex = 14;
            this.lb_Clutch_Input.Text = "Input";
            // 
            // pb_Clutch_Output
            // 
            this.pb_Clutch_Output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Clutch_Output.Location = new System.Drawing.Point(347, 75);
            this.pb_Clutch_Output.Name = "pb_Clutch_Output";
            this.pb_Clutch_Output.Size = new System.Drawing.Size(29, 199);
            this.pb_Clutch_Output.TabIndex = 12;
            this.pb_Clutch_Output.TabStop = false;
            this.pb_Clutch_Output.Tag = "CLUTCH";
            this.pb_Clutch_Output.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Output_Paint);
            // 
            // pb_Clutch_Adjustment
            // 
            this.pb_Clutch_Adjustment.Location = new System.Drawing.Point(123, 75);
            this.pb_Clutch_Adjustment.Name = "pb_Clutch_Adjustment";
            this.pb_Clutch_Adjustment.Size = new System.Drawing.Size(210, 209);
            this.pb_Clutch_Adjustment.TabIndex = 11;
            this.pb_Clutch_Adjustment.TabStop = false;
            this.pb_Clutch_Adjustment.Tag = "CLUTCH";
            this.pb_Clutch_Adjustment.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Adjustment_Paint);
            // 
            // pb_Clutch_Input
            // 
            this.pb_Clutch_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Clutch_Input.Location = new System.Drawing.Point(133, 27);
            this.pb_Clutch_Input.Name = "pb_Clutch_Input";
            this.pb_Clutch_Input.Size = new System.Drawing.Size(200, 25);
            this.pb_Clutch_Input.TabIndex = 10;
            this.pb_Clutch_Input.TabStop = false;
            this.pb_Clutch_Input.Tag = "CLUTCH";
            this.pb_Clutch_Input.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Input_Paint);
            // 
            // rb_Clutch_MultiPoint
            // 
            this.rb_Clutch_MultiPoint.AutoSize = true;
            this.rb_Clutch_MultiPoint.Location = new System.Drawing.Point(24, 205);
            this.rb_Clutch_MultiPoint.Name = "rb_Clutch_MultiPoint";
            this.rb_Clutch_MultiPoint.Size = new System.Drawing.Size(74, 17);
            this.rb_Clutch_MultiPoint.TabIndex = 15;
            this.rb_Clutch_MultiPoint.TabStop = true;
            this.rb_Clutch_MultiPoint.Tag = "CLUTCH";
            this.rb_Clutch_MultiPoint.Text = "Multi Point";
            this.rb_Clutch_MultiPoint.UseVisualStyleBackColor = true;
            this.rb_Clutch_MultiPoint.CheckedChanged += new System.EventHandler(this.rb_MultiPoint_CheckedChanged);
            // 
            // rb_Clutch_OnePoint
            // 
            this.rb_Clutch_OnePoint.AutoSize = true;
            this.rb_Clutch_OnePoint.Location = new System.Drawing.Point(24, 121);
            this.rb_Clutch_OnePoint.Name = "rb_Clutch_OnePoint";
            this.rb_Clutch_OnePoint.Size = new System.Drawing.Size(72, 17);
            this.rb_Clutch_OnePoint.TabIndex = 15;
            this.rb_Clutch_OnePoint.TabStop = true;
            this.rb_Clutch_OnePoint.Tag = "CLUTCH";
            this.rb_Clutch_OnePoint.Text = "One Point";
            this.rb_Clutch_OnePoint.UseVisualStyleBackColor = true;
            this.rb_Clutch_OnePoint.CheckedChanged += new System.EventHandler(this.rb_OnePoint_CheckedChanged);
            // 
            // rb_Clutch_Exponential
            // 
            this.rb_Clutch_Exponential.AutoSize = true;
            this.rb_Clutch_Exponential.Location = new System.Drawing.Point(23, 55);
            this.rb_Clutch_Exponential.Name = "rb_Clutch_Exponential";
            this.rb_Clutch_Exponential.Size = new System.Drawing.Size(80, 17);
            this.rb_Clutch_Exponential.TabIndex = 15;
            this.rb_Clutch_Exponential.TabStop = true;
            this.rb_Clutch_Exponential.Tag = "CLUTCH";
            this.rb_Clutch_Exponential.Text = "Exponential";
            this.rb_Clutch_Exponential.UseVisualStyleBackColor = true;
            this.rb_Clutch_Exponential.CheckedChanged += new System.EventHandler(this.rb_Exponential_CheckedChanged);
            // 
            // rb_Clutch_Linear
            // 
            this.rb_Clutch_Linear.AutoSize = true;
            this.rb_Clutch_Linear.Checked = true;
            this.rb_Clutch_Linear.Location = new System.Drawing.Point(23, 32);
            this.rb_Clutch_Linear.Name = "rb_Clutch_Linear";
            this.rb_Clutch_Linear.Size = new System.Drawing.Size(54, 17);
            this.rb_Clutch_Linear.TabIndex = 15;
            this.rb_Clutch_Linear.TabStop = true;
            this.rb_Clutch_Linear.Tag = "CLUTCH";
            this.rb_Clutch_Linear.Text = "Linear";
            this.rb_Clutch_Linear.UseVisualStyleBackColor = true;
            this.rb_Clutch_Linear.CheckedChanged += new System.EventHandler(this.rb_Linear_CheckedChanged);
            // 
            // nud_Clutch_MPvalue
            // 
            this.nud_Clutch_MPvalue.DecimalPlaces = 1;
            this.nud_Clutch_MPvalue.Location = new System.Drawing.Point(35, 254);
            this.nud_Clutch_MPvalue.Name = "nud_Clutch_MPvalue";
            this.nud_Clutch_MPvalue.Size = new System.Drawing.Size(61, 20);
            this.nud_Clutch_MPvalue.TabIndex = 23;
            this.nud_Clutch_MPvalue.Tag = "CLUTCH";
            this.nud_Clutch_MPvalue.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_Clutch_MPvalue.ValueChanged += new System.EventHandler(this.nud_MPvalue_ValueChanged);
            // 
            // nud_Clutch_MPindex
            // 
            this.nud_Clutch_MPindex.Location = new System.Drawing.Point(35, 228);
            this.nud_Clutch_MPindex.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nud_Clutch_MPindex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Clutch_MPindex.Name = "nud_Clutch_MPindex";
            this.nud_Clutch_MPindex.Size = new System.Drawing.Size(61, 20);
            this.nud_Clutch_MPindex.TabIndex = 22;
            this.nud_Clutch_MPindex.Tag = "CLUTCH";
            this.nud_Clutch_MPindex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Clutch_MPindex.ValueChanged += new System.EventHandler(this.nud_MPindex_ValueChanged);
            // 
            // nud_Clutch_OPoffset
            // 
            this.nud_Clutch_OPoffset.DecimalPlaces = 1;
            this.nud_Clutch_OPoffset.Location = new System.Drawing.Point(35, 170);
            this.nud_Clutch_OPoffset.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.nud_Clutch_OPoffset.Minimum = new decimal(new int[] { 49, 0, 0, -2147483648 });
            this.nud_Clutch_OPoffset.Name = "nud_Clutch_OPoffset";
            this.nud_Clutch_OPoffset.Size = new System.Drawing.Size(61, 20);
            this.nud_Clutch_OPoffset.TabIndex = 20;
            this.nud_Clutch_OPoffset.Tag = "CLUTCH";
            this.nud_Clutch_OPoffset.ValueChanged += new System.EventHandler(this.nud_OPoffset_ValueChanged);
            // 
            // nup_Clutch_ExpValue
            // 
            this.nup_Clutch_ExpValue.DecimalPlaces = 1;
            this.nup_Clutch_ExpValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nup_Clutch_ExpValue.Location = new System.Drawing.Point(34, 78);
            this.nup_Clutch_ExpValue.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nup_Clutch_ExpValue.Minimum = new decimal(new int[] { 32, 0, 0, -2147483648 });
            this.nup_Clutch_ExpValue.Name = "nup_Clutch_ExpValue";
            this.nup_Clutch_ExpValue.Size = new System.Drawing.Size(61, 20);
            this.nup_Clutch_ExpValue.TabIndex = 17;
            this.nup_Clutch_ExpValue.Tag = "CLUTCH";
            this.nup_Clutch_ExpValue.ValueChanged += new System.EventHandler(this.nup_ExpValue_ValueChanged);
            // 
            // nud_Clutch_OPvalue
            // 
            this.nud_Clutch_OPvalue.DecimalPlaces = 1;
            this.nud_Clutch_OPvalue.Location = new System.Drawing.Point(35, 144);
            this.nud_Clutch_OPvalue.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.nud_Clutch_OPvalue.Minimum = new decimal(new int[] { 49, 0, 0, -2147483648 });
            this.nud_Clutch_OPvalue.Name = "nud_Clutch_OPvalue";
            this.nud_Clutch_OPvalue.Size = new System.Drawing.Size(61, 20);
            this.nud_Clutch_OPvalue.TabIndex = 19;
            this.nud_Clutch_OPvalue.Tag = "CLUTCH";
            this.nud_Clutch_OPvalue.ValueChanged += new System.EventHandler(this.nud_OPvalue_ValueChanged);
            // 
            // gb_ClutchCalibration
            // 
            this.gb_ClutchCalibration.Controls.Add(this.bt_Clutch_PressHit);
            this.gb_ClutchCalibration.Controls.Add(this.label5);
            this.gb_ClutchCalibration.Controls.Add(this.label6);
            this.gb_ClutchCalibration.Controls.Add(this.nud_Clutch_enddead);
            this.gb_ClutchCalibration.Controls.Add(this.nud_Clutch_startdead);
            this.gb_ClutchCalibration.Controls.Add(this.bt_Clutch_RestHit);
            this.gb_ClutchCalibration.Controls.Add(this.pb_Clutch_Deadzone);
            this.gb_ClutchCalibration.Location = new System.Drawing.Point(6, 19);
            this.gb_ClutchCalibration.Name = "gb_ClutchCalibration";
            this.gb_ClutchCalibration.Size = new System.Drawing.Size(388, 167);
            this.gb_ClutchCalibration.TabIndex = 0;
            this.gb_ClutchCalibration.TabStop = false;
            this.gb_ClutchCalibration.Text = "Calibration";
            // 
            // bt_Clutch_PressHit
            // 
            this.bt_Clutch_PressHit.Location = new System.Drawing.Point(6, 81);
            this.bt_Clutch_PressHit.Name = "bt_Clutch_PressHit";
            this.bt_Clutch_PressHit.Size = new System.Drawing.Size(376, 23);
            this.bt_Clutch_PressHit.TabIndex = 12;
            this.bt_Clutch_PressHit.Tag = "CLUTCH";
            this.bt_Clutch_PressHit.Text = "Press pedal all to way down and hit this button";
            this.bt_Clutch_PressHit.UseVisualStyleBackColor = true;
            this.bt_Clutch_PressHit.Click += new System.EventHandler(this.bt_PressHit_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(247, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Endpoint Deadzone";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Startpoint Deadzone";
            // 
            // nud_Clutch_enddead
            // 
            this.nud_Clutch_enddead.DecimalPlaces = 3;
            this.nud_Clutch_enddead.Location = new System.Drawing.Point(252, 116);
            this.nud_Clutch_enddead.Name = "nud_Clutch_enddead";
            this.nud_Clutch_enddead.Size = new System.Drawing.Size(130, 20);
            this.nud_Clutch_enddead.TabIndex = 14;
            this.nud_Clutch_enddead.Tag = "CLUTCH";
            this.nud_Clutch_enddead.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_Clutch_enddead.ValueChanged += new System.EventHandler(this.nud_enddead_ValueChanged);
            // 
            // nud_Clutch_startdead
            // 
            this.nud_Clutch_startdead.DecimalPlaces = 3;
            this.nud_Clutch_startdead.Location = new System.Drawing.Point(6, 116);
            this.nud_Clutch_startdead.Name = "nud_Clutch_startdead";
            this.nud_Clutch_startdead.Size = new System.Drawing.Size(130, 20);
            this.nud_Clutch_startdead.TabIndex = 13;
            this.nud_Clutch_startdead.Tag = "CLUTCH";
            this.nud_Clutch_startdead.ValueChanged += new System.EventHandler(this.nud_startdead_ValueChanged);
            // 
            // bt_Clutch_RestHit
            // 
            this.bt_Clutch_RestHit.Location = new System.Drawing.Point(6, 52);
            this.bt_Clutch_RestHit.Name = "bt_Clutch_RestHit";
            this.bt_Clutch_RestHit.Size = new System.Drawing.Size(376, 23);
            this.bt_Clutch_RestHit.TabIndex = 11;
            this.bt_Clutch_RestHit.Tag = "CLUTCH";
            this.bt_Clutch_RestHit.Text = "Set pedal to rest position and hit this button";
            this.bt_Clutch_RestHit.UseVisualStyleBackColor = true;
            this.bt_Clutch_RestHit.Click += new System.EventHandler(this.bt_RestHit_Click);
            // 
            // pb_Clutch_Deadzone
            // 
            this.pb_Clutch_Deadzone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Clutch_Deadzone.Location = new System.Drawing.Point(6, 19);
            this.pb_Clutch_Deadzone.Name = "pb_Clutch_Deadzone";
            this.pb_Clutch_Deadzone.Size = new System.Drawing.Size(376, 27);
            this.pb_Clutch_Deadzone.TabIndex = 0;
            this.pb_Clutch_Deadzone.TabStop = false;
            this.pb_Clutch_Deadzone.Tag = "CLUTCH";
            this.pb_Clutch_Deadzone.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Deadzone_Paint);
            // 
            // bt_FWUpdate
            // 
            this.bt_FWUpdate.Location = new System.Drawing.Point(899, 23);
            this.bt_FWUpdate.Name = "bt_FWUpdate";
            this.bt_FWUpdate.Size = new System.Drawing.Size(170, 53);
            this.bt_FWUpdate.TabIndex = 6;
            this.bt_FWUpdate.Text = "Firmware update";
            this.bt_FWUpdate.UseVisualStyleBackColor = true;
            this.bt_FWUpdate.Click += new System.EventHandler(this.bt_FWUpdate_Click);
            // 
            // bt_ResetDefault
            // 
            this.bt_ResetDefault.Location = new System.Drawing.Point(723, 23);
            this.bt_ResetDefault.Name = "bt_ResetDefault";
            this.bt_ResetDefault.Size = new System.Drawing.Size(170, 53);
            this.bt_ResetDefault.TabIndex = 5;
            this.bt_ResetDefault.Text = "Reset to default";
            this.bt_ResetDefault.UseVisualStyleBackColor = true;
            this.bt_ResetDefault.Click += new System.EventHandler(this.bt_ResetDefault_Click);
            // 
            // bt_SaveFile
            // 
            this.bt_SaveFile.Location = new System.Drawing.Point(547, 23);
            this.bt_SaveFile.Name = "bt_SaveFile";
            this.bt_SaveFile.Size = new System.Drawing.Size(170, 53);
            this.bt_SaveFile.TabIndex = 4;
            this.bt_SaveFile.Text = "Save settings to file";
            this.bt_SaveFile.UseVisualStyleBackColor = true;
            this.bt_SaveFile.Click += new System.EventHandler(this.bt_SaveFile_Click);
            // 
            // bt_LoadFile
            // 
            this.bt_LoadFile.Location = new System.Drawing.Point(371, 23);
            this.bt_LoadFile.Name = "bt_LoadFile";
            this.bt_LoadFile.Size = new System.Drawing.Size(170, 53);
            this.bt_LoadFile.TabIndex = 3;
            this.bt_LoadFile.Text = "Load settings from file";
            this.bt_LoadFile.UseVisualStyleBackColor = true;
            this.bt_LoadFile.Click += new System.EventHandler(this.bt_LoadFile_Click);
            // 
            // bt_SavePedal
            // 
            this.bt_SavePedal.Location = new System.Drawing.Point(195, 23);
            this.bt_SavePedal.Name = "bt_SavePedal";
            this.bt_SavePedal.Size = new System.Drawing.Size(170, 53);
            this.bt_SavePedal.TabIndex = 2;
            this.bt_SavePedal.Text = "Save setting to Pedal";
            this.bt_SavePedal.UseVisualStyleBackColor = true;
            this.bt_SavePedal.Click += new System.EventHandler(this.bt_SavePedal_Click);
            // 
            // bt_LoadPedal
            // 
            this.bt_LoadPedal.Location = new System.Drawing.Point(19, 23);
            this.bt_LoadPedal.Name = "bt_LoadPedal";
            this.bt_LoadPedal.Size = new System.Drawing.Size(170, 53);
            this.bt_LoadPedal.TabIndex = 1;
            this.bt_LoadPedal.Text = "Load setting from Pedal";
            this.bt_LoadPedal.UseVisualStyleBackColor = true;
            this.bt_LoadPedal.Click += new System.EventHandler(this.bt_LoadPedal_Click);
            // 
            // gb_Break
            // 
            this.gb_Break.Controls.Add(this.gb_Break_Adjustment);
            this.gb_Break.Controls.Add(this.gb_BreakCalibration);
            this.gb_Break.Location = new System.Drawing.Point(425, 82);
            this.gb_Break.Name = "gb_Break";
            this.gb_Break.Size = new System.Drawing.Size(400, 496);
            this.gb_Break.TabIndex = 30;
            this.gb_Break.TabStop = false;
            this.gb_Break.Text = "Brake";
            // 
            // gb_Break_Adjustment
            // 
            this.gb_Break_Adjustment.Controls.Add(this.lb_Break_Output);
            this.gb_Break_Adjustment.Controls.Add(this.lb_Break_Input);
            this.gb_Break_Adjustment.Controls.Add(this.lb_Break_OutputLimit);
            this.gb_Break_Adjustment.Controls.Add(this.pb_Break_Output);
            this.gb_Break_Adjustment.Controls.Add(this.pb_Break_Adjustment);
            this.gb_Break_Adjustment.Controls.Add(this.pb_Break_Input);
            this.gb_Break_Adjustment.Controls.Add(this.rb_Break_MultiPoint);
            this.gb_Break_Adjustment.Controls.Add(this.rb_Break_OnePoint);
            this.gb_Break_Adjustment.Controls.Add(this.rb_Break_Exponential);
            this.gb_Break_Adjustment.Controls.Add(this.rb_Break_Linear);
            this.gb_Break_Adjustment.Controls.Add(this.nud_Break_MPvalue);
            this.gb_Break_Adjustment.Controls.Add(this.nud_Break_MPindex);
            this.gb_Break_Adjustment.Controls.Add(this.nud_Break_OPoffset);
            this.gb_Break_Adjustment.Controls.Add(this.nup_Break_ExpValue);
            this.gb_Break_Adjustment.Controls.Add(this.nud_Break_OPvalue);
            this.gb_Break_Adjustment.Controls.Add(this.nud_Break_outputlimit);
            this.gb_Break_Adjustment.Location = new System.Drawing.Point(6, 161);
            this.gb_Break_Adjustment.Name = "gb_Break_Adjustment";
            this.gb_Break_Adjustment.Size = new System.Drawing.Size(388, 328);
            this.gb_Break_Adjustment.TabIndex = 1;
            this.gb_Break_Adjustment.TabStop = false;
            this.gb_Break_Adjustment.Text = "Adjustment";
            // 
            // lb_Break_Output
            // 
            this.lb_Break_Output.AutoSize = true;
            this.lb_Break_Output.Location = new System.Drawing.Point(340, 310);
            this.lb_Break_Output.Name = "lb_Break_Output";
            this.lb_Break_Output.Size = new System.Drawing.Size(39, 13);
            this.lb_Break_Output.TabIndex = 15;
            this.lb_Break_Output.Text = "Output";
            // 
            // lb_Break_Input
            // 
            this.lb_Break_Input.AutoSize = true;
            this.lb_Break_Input.Location = new System.Drawing.Point(209, 93);
            this.lb_Break_Input.Name = "lb_Break_Input";
            this.lb_Break_Input.Size = new System.Drawing.Size(31, 13);
            this.lb_Break_Input.TabIndex = 14;
            this.lb_Break_Input.Text = "Input";
            // 
            // lb_Break_OutputLimit
            // 
            this.lb_Break_OutputLimit.AutoSize = true;
            this.lb_Break_OutputLimit.Location = new System.Drawing.Point(120, 22);
            this.lb_Break_OutputLimit.Name = "lb_Break_OutputLimit";
            this.lb_Break_OutputLimit.Size = new System.Drawing.Size(94, 13);
            this.lb_Break_OutputLimit.TabIndex = 13;
            this.lb_Break_OutputLimit.Text = "Brake Output Limit";
            // 
            // pb_Break_Output
            // 
            this.pb_Break_Output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Break_Output.Location = new System.Drawing.Point(347, 110);
            this.pb_Break_Output.Name = "pb_Break_Output";
            this.pb_Break_Output.Size = new System.Drawing.Size(29, 199);
            this.pb_Break_Output.TabIndex = 12;
            this.pb_Break_Output.TabStop = false;
            this.pb_Break_Output.Tag = "BREAK";
            this.pb_Break_Output.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Output_Paint);
            // 
            // pb_Break_Adjustment
            // 
            this.pb_Break_Adjustment.Location = new System.Drawing.Point(123, 110);
            this.pb_Break_Adjustment.Name = "pb_Break_Adjustment";
            this.pb_Break_Adjustment.Size = new System.Drawing.Size(210, 209);
            this.pb_Break_Adjustment.TabIndex = 11;
            this.pb_Break_Adjustment.TabStop = false;
            this.pb_Break_Adjustment.Tag = "BREAK";
            this.pb_Break_Adjustment.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Adjustment_Paint);
            // 
            // pb_Break_Input
            // 
            this.pb_Break_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Break_Input.Location = new System.Drawing.Point(133, 62);
            this.pb_Break_Input.Name = "pb_Break_Input";
            this.pb_Break_Input.Size = new System.Drawing.Size(200, 25);
            this.pb_Break_Input.TabIndex = 10;
            this.pb_Break_Input.TabStop = false;
            this.pb_Break_Input.Tag = "BREAK";
            this.pb_Break_Input.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Input_Paint);
            // 
            // rb_Break_MultiPoint
            // 
            this.rb_Break_MultiPoint.AutoSize = true;
            this.rb_Break_MultiPoint.Location = new System.Drawing.Point(24, 240);
            this.rb_Break_MultiPoint.Name = "rb_Break_MultiPoint";
            this.rb_Break_MultiPoint.Size = new System.Drawing.Size(74, 17);
            this.rb_Break_MultiPoint.TabIndex = 41;
            this.rb_Break_MultiPoint.TabStop = true;
            this.rb_Break_MultiPoint.Tag = "BREAK";
            this.rb_Break_MultiPoint.Text = "Multi Point";
            this.rb_Break_MultiPoint.UseVisualStyleBackColor = true;
            this.rb_Break_MultiPoint.CheckedChanged += new System.EventHandler(this.rb_MultiPoint_CheckedChanged);
            // 
            // rb_Break_OnePoint
            // 
            this.rb_Break_OnePoint.AutoSize = true;
            this.rb_Break_OnePoint.Location = new System.Drawing.Point(24, 156);
            this.rb_Break_OnePoint.Name = "rb_Break_OnePoint";
            this.rb_Break_OnePoint.Size = new System.Drawing.Size(72, 17);
            this.rb_Break_OnePoint.TabIndex = 38;
            this.rb_Break_OnePoint.TabStop = true;
            this.rb_Break_OnePoint.Tag = "BREAK";
            this.rb_Break_OnePoint.Text = "One Point";
            this.rb_Break_OnePoint.UseVisualStyleBackColor = true;
            this.rb_Break_OnePoint.CheckedChanged += new System.EventHandler(this.rb_OnePoint_CheckedChanged);
            // 
            // rb_Break_Exponential
            // 
            this.rb_Break_Exponential.AutoSize = true;
            this.rb_Break_Exponential.Location = new System.Drawing.Point(23, 90);
            this.rb_Break_Exponential.Name = "rb_Break_Exponential";
            this.rb_Break_Exponential.Size = new System.Drawing.Size(80, 17);
            this.rb_Break_Exponential.TabIndex = 36;
            this.rb_Break_Exponential.TabStop = true;
            this.rb_Break_Exponential.Tag = "BREAK";
            this.rb_Break_Exponential.Text = "Exponential";
            this.rb_Break_Exponential.UseVisualStyleBackColor = true;
            this.rb_Break_Exponential.CheckedChanged += new System.EventHandler(this.rb_Exponential_CheckedChanged);
            // 
            // rb_Break_Linear
            // 
            this.rb_Break_Linear.AutoSize = true;
            this.rb_Break_Linear.Checked = true;
            this.rb_Break_Linear.Location = new System.Drawing.Point(23, 67);
            this.rb_Break_Linear.Name = "rb_Break_Linear";
            this.rb_Break_Linear.Size = new System.Drawing.Size(54, 17);
            this.rb_Break_Linear.TabIndex = 35;
            this.rb_Break_Linear.TabStop = true;
            this.rb_Break_Linear.Tag = "BREAK";
            this.rb_Break_Linear.Text = "Linear";
            this.rb_Break_Linear.UseVisualStyleBackColor = true;
            this.rb_Break_Linear.CheckedChanged += new System.EventHandler(this.rb_Linear_CheckedChanged);
            // 
            // nud_Break_MPvalue
            // 
            this.nud_Break_MPvalue.DecimalPlaces = 1;
            this.nud_Break_MPvalue.Location = new System.Drawing.Point(35, 289);
            this.nud_Break_MPvalue.Name = "nud_Break_MPvalue";
            this.nud_Break_MPvalue.Size = new System.Drawing.Size(61, 20);
            this.nud_Break_MPvalue.TabIndex = 43;
            this.nud_Break_MPvalue.Tag = "BREAK";
            this.nud_Break_MPvalue.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_Break_MPvalue.ValueChanged += new System.EventHandler(this.nud_MPvalue_ValueChanged);
            // 
            // nud_Break_MPindex
            // 
            this.nud_Break_MPindex.Location = new System.Drawing.Point(35, 263);
            this.nud_Break_MPindex.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nud_Break_MPindex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Break_MPindex.Name = "nud_Break_MPindex";
            this.nud_Break_MPindex.Size = new System.Drawing.Size(61, 20);
            this.nud_Break_MPindex.TabIndex = 42;
            this.nud_Break_MPindex.Tag = "BREAK";
            this.nud_Break_MPindex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Break_MPindex.ValueChanged += new System.EventHandler(this.nud_MPindex_ValueChanged);
            // 
            // nud_Break_OPoffset
            // 
            this.nud_Break_OPoffset.DecimalPlaces = 1;
            this.nud_Break_OPoffset.Location = new System.Drawing.Point(35, 205);
            this.nud_Break_OPoffset.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.nud_Break_OPoffset.Minimum = new decimal(new int[] { 49, 0, 0, -2147483648 });
            this.nud_Break_OPoffset.Name = "nud_Break_OPoffset";
            this.nud_Break_OPoffset.Size = new System.Drawing.Size(61, 20);
            this.nud_Break_OPoffset.TabIndex = 40;
            this.nud_Break_OPoffset.Tag = "BREAK";
            this.nud_Break_OPoffset.ValueChanged += new System.EventHandler(this.nud_OPoffset_ValueChanged);
            // 
            // nup_Break_ExpValue
            // 
            this.nup_Break_ExpValue.DecimalPlaces = 1;
            this.nup_Break_ExpValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nup_Break_ExpValue.Location = new System.Drawing.Point(34, 113);
            this.nup_Break_ExpValue.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nup_Break_ExpValue.Minimum = new decimal(new int[] { 32, 0, 0, -2147483648 });
            this.nup_Break_ExpValue.Name = "nup_Break_ExpValue";
            this.nup_Break_ExpValue.Size = new System.Drawing.Size(61, 20);
            this.nup_Break_ExpValue.TabIndex = 37;
            this.nup_Break_ExpValue.Tag = "BREAK";
            this.nup_Break_ExpValue.ValueChanged += new System.EventHandler(this.nup_ExpValue_ValueChanged);
            // 
            // nud_Break_OPvalue
            // 
            this.nud_Break_OPvalue.DecimalPlaces = 1;
            this.nud_Break_OPvalue.Location = new System.Drawing.Point(35, 179);
            this.nud_Break_OPvalue.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.nud_Break_OPvalue.Minimum = new decimal(new int[] { 49, 0, 0, -2147483648 });
            this.nud_Break_OPvalue.Name = "nud_Break_OPvalue";
            this.nud_Break_OPvalue.Size = new System.Drawing.Size(61, 20);
            this.nud_Break_OPvalue.TabIndex = 39;
            this.nud_Break_OPvalue.Tag = "BREAK";
            this.nud_Break_OPvalue.ValueChanged += new System.EventHandler(this.nud_OPvalue_ValueChanged);
            // 
            // nud_Break_outputlimit
            // 
            this.nud_Break_outputlimit.DecimalPlaces = 1;
            this.nud_Break_outputlimit.Location = new System.Drawing.Point(249, 19);
            this.nud_Break_outputlimit.Name = "nud_Break_outputlimit";
            this.nud_Break_outputlimit.Size = new System.Drawing.Size(100, 20);
            this.nud_Break_outputlimit.TabIndex = 34;
            this.nud_Break_outputlimit.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_Break_outputlimit.ValueChanged += new System.EventHandler(this.nud_Break_outputlimit_ValueChanged);
            // 
            // gb_BreakCalibration
            // 
            this.gb_BreakCalibration.Controls.Add(this.lb_Break_enddead);
            this.gb_BreakCalibration.Controls.Add(this.lb_Break_startdead);
            this.gb_BreakCalibration.Controls.Add(this.nud_Break_enddead);
            this.gb_BreakCalibration.Controls.Add(this.nud_Break_startdead);
            this.gb_BreakCalibration.Controls.Add(this.bt_Break_RestHit);
            this.gb_BreakCalibration.Controls.Add(this.pb_Break_Deadzone);
            this.gb_BreakCalibration.Location = new System.Drawing.Point(6, 19);
            this.gb_BreakCalibration.Name = "gb_BreakCalibration";
            this.gb_BreakCalibration.Size = new System.Drawing.Size(388, 136);
            this.gb_BreakCalibration.TabIndex = 0;
            this.gb_BreakCalibration.TabStop = false;
            this.gb_BreakCalibration.Text = "Calibration";
            // 
            // lb_Break_enddead
            // 
            this.lb_Break_enddead.AutoSize = true;
            this.lb_Break_enddead.Location = new System.Drawing.Point(247, 113);
            this.lb_Break_enddead.Name = "lb_Break_enddead";
            this.lb_Break_enddead.Size = new System.Drawing.Size(112, 13);
            this.lb_Break_enddead.TabIndex = 5;
            this.lb_Break_enddead.Text = "Maximum Brake Force";
            // 
            // lb_Break_startdead
            // 
            this.lb_Break_startdead.AutoSize = true;
            this.lb_Break_startdead.Location = new System.Drawing.Point(33, 113);
            this.lb_Break_startdead.Name = "lb_Break_startdead";
            this.lb_Break_startdead.Size = new System.Drawing.Size(104, 13);
            this.lb_Break_startdead.TabIndex = 4;
            this.lb_Break_startdead.Text = "Startpoint Deadzone";
            // 
            // nud_Break_enddead
            // 
            this.nud_Break_enddead.DecimalPlaces = 3;
            this.nud_Break_enddead.Location = new System.Drawing.Point(252, 87);
            this.nud_Break_enddead.Name = "nud_Break_enddead";
            this.nud_Break_enddead.Size = new System.Drawing.Size(130, 20);
            this.nud_Break_enddead.TabIndex = 33;
            this.nud_Break_enddead.Tag = "BREAK";
            this.nud_Break_enddead.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_Break_enddead.ValueChanged += new System.EventHandler(this.nud_enddead_ValueChanged);
            // 
            // nud_Break_startdead
            // 
            this.nud_Break_startdead.DecimalPlaces = 3;
            this.nud_Break_startdead.Location = new System.Drawing.Point(6, 87);
            this.nud_Break_startdead.Name = "nud_Break_startdead";
            this.nud_Break_startdead.Size = new System.Drawing.Size(130, 20);
            this.nud_Break_startdead.TabIndex = 32;
            this.nud_Break_startdead.Tag = "BREAK";
            this.nud_Break_startdead.ValueChanged += new System.EventHandler(this.nud_startdead_ValueChanged);
            // 
            // bt_Break_RestHit
            // 
            this.bt_Break_RestHit.Location = new System.Drawing.Point(6, 52);
            this.bt_Break_RestHit.Name = "bt_Break_RestHit";
            this.bt_Break_RestHit.Size = new System.Drawing.Size(376, 23);
            this.bt_Break_RestHit.TabIndex = 31;
            this.bt_Break_RestHit.Tag = "BREAK";
            this.bt_Break_RestHit.Text = "Set pedal to rest position and hit this button";
            this.bt_Break_RestHit.UseVisualStyleBackColor = true;
            this.bt_Break_RestHit.Click += new System.EventHandler(this.bt_RestHit_Click);
            // 
            // pb_Break_Deadzone
            // 
            this.pb_Break_Deadzone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Break_Deadzone.Location = new System.Drawing.Point(6, 19);
            this.pb_Break_Deadzone.Name = "pb_Break_Deadzone";
            this.pb_Break_Deadzone.Size = new System.Drawing.Size(376, 27);
            this.pb_Break_Deadzone.TabIndex = 0;
            this.pb_Break_Deadzone.TabStop = false;
            this.pb_Break_Deadzone.Tag = "BREAK";
            this.pb_Break_Deadzone.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_Deadzone_Paint);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(405, 351);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(506, 25);
            this.label10.TabIndex = 7;
            this.label10.Text = "Please connect a Welvelia device to computer.";
            // 
            // bt_refdev
            // 
            this.bt_refdev.Location = new System.Drawing.Point(1111, 12);
            this.bt_refdev.Name = "bt_refdev";
            this.bt_refdev.Size = new System.Drawing.Size(131, 34);
            this.bt_refdev.TabIndex = 0;
            this.bt_refdev.Text = "Refresh devices";
            this.bt_refdev.UseVisualStyleBackColor = true;
            this.bt_refdev.Click += new System.EventHandler(this.bt_refdev_Click);
            // 
            // ofd_fw
            // 
            this.ofd_fw.Filter = "bin (*.bin)|*.bin|All files (*.*)|*.*";
            // 
            // sfd_config
            // 
            this.sfd_config.Filter = "Config XML (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // ofd_config
            // 
            this.ofd_config.FileName = "*.xml";
            this.ofd_config.Filter = "Config XML (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1111, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "label1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bt_keys
            // 
            this.bt_keys.Location = new System.Drawing.Point(964, 12);
            this.bt_keys.Name = "bt_keys";
            this.bt_keys.Size = new System.Drawing.Size(141, 34);
            this.bt_keys.TabIndex = 9;
            this.bt_keys.Text = "Controls and Overlay configuration";
            this.bt_keys.UseVisualStyleBackColor = true;
            this.bt_keys.Click += new System.EventHandler(this.bt_keys_Click);
            // 
            // timer_joyproc
            // 
            this.timer_joyproc.Enabled = true;
            this.timer_joyproc.Interval = 10;
            this.timer_joyproc.Tick += new System.EventHandler(this.timer_joyproc_Tick);
            // 
            // bt_showactualconfig
            // 
            this.bt_showactualconfig.Location = new System.Drawing.Point(834, 12);
            this.bt_showactualconfig.Name = "bt_showactualconfig";
            this.bt_showactualconfig.Size = new System.Drawing.Size(124, 34);
            this.bt_showactualconfig.TabIndex = 10;
            this.bt_showactualconfig.Text = "Show Overlay";
            this.bt_showactualconfig.UseVisualStyleBackColor = true;
            this.bt_showactualconfig.Click += new System.EventHandler(this.bt_showactualconfig_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1254, 730);
            this.Controls.Add(this.bt_showactualconfig);
            this.Controls.Add(this.bt_keys);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_refdev);
            this.Controls.Add(this.tc_Family);
            this.Controls.Add(this.pb_logo);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Welvelia - SmartDrive - v2.0";
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.tc_Family.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Product.ResumeLayout(false);
            this.tp_Product.ResumeLayout(false);
            this.gb_Throttle.ResumeLayout(false);
            this.gb_Throttle_Adjustment.ResumeLayout(false);
            this.gb_Throttle_Adjustment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Output)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Adjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_MPvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_MPindex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_OPoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Throttle_ExpValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_OPvalue)).EndInit();
            this.gb_ThrottleCalibration.ResumeLayout(false);
            this.gb_ThrottleCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_enddead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Throttle_startdead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Throttle_Deadzone)).EndInit();
            this.gb_Clutch.ResumeLayout(false);
            this.gb_Clutch_Adjustment.ResumeLayout(false);
            this.gb_Clutch_Adjustment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Output)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Adjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_MPvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_MPindex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_OPoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Clutch_ExpValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_OPvalue)).EndInit();
            this.gb_ClutchCalibration.ResumeLayout(false);
            this.gb_ClutchCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_enddead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Clutch_startdead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Clutch_Deadzone)).EndInit();
            this.gb_Break.ResumeLayout(false);
            this.gb_Break_Adjustment.ResumeLayout(false);
            this.gb_Break_Adjustment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Output)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Adjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_MPvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_MPindex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_OPoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_Break_ExpValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_OPvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_outputlimit)).EndInit();
            this.gb_BreakCalibration.ResumeLayout(false);
            this.gb_BreakCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_enddead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Break_startdead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Break_Deadzone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
