/*
 * Builds a fixed-layout settings window out of four group boxes docked to the top. Those boxes
 * hold the SMS password and time zone, a grid of per-number options for three authorization
 * numbers, two monitor numbers, and the SMS tracking number, interval and report count.
 * InitializeComponent creates every control, suspends layout on each container, sets sizes, limits
 * and parent links, then resumes layout so positions are computed once. The entered values live
 * only in the controls. Check boxes whose names end in 1, 2 or 3 sit in grid columns 1 to 3, under
 * txtAuthPhone1 to txtAuthPhone3.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GPSLog
{
    /// <summary>
    /// Holds no state beyond its controls; every field below is private and created by
    /// InitializeComponent.
    /// </summary>
    public class FrmSMSSettings : Form
    {
        /// <summary>
        /// Designer container for non-visual components; it is disposed only when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construction sets no values after InitializeComponent, so every check box starts
        /// unchecked, every text box starts empty and each NumericUpDown starts at 0, which lies
        /// inside all four of their ranges.
        /// </summary>
        public FrmSMSSettings()
        {
            // Must run first, since every control field is null until this call creates it.
            InitializeComponent();
        }

        /// <summary>
        /// True when called through Dispose(), false from the finalizer, where managed objects must
        /// not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null test is needed because nothing in InitializeComponent assigns components.
            // Calling Dispose on it without the test would throw NullReferenceException.
            if (disposing && (components != null)) components.Dispose();
            // The base call disposes the child controls added to Controls, so they need no
            // separate disposal here.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The four group boxes are docked Top and added in reverse order, because the last docked
        /// control is placed topmost. That stacks gboxSMSSettings at y=0, gboxAuth at 42,
        /// gboxMonitor at 492 and gBoxSMSTrack at 530. Moving an Add call changes this vertical
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.gBoxSMSTrack = new System.Windows.Forms.GroupBox();
            this.cmbSMSReportTimes = new System.Windows.Forms.ComboBox();
            this.btnWriteSMSTrack = new System.Windows.Forms.Button();
            this.lblSMSTrackNO = new System.Windows.Forms.Label();
            this.lblminutes2 = new System.Windows.Forms.Label();
            this.numSMSInterval = new System.Windows.Forms.NumericUpDown();
            this.txtSMSTrackNO = new System.Windows.Forms.TextBox();
            this.lblSMSTrackInterval = new System.Windows.Forms.Label();
            this.lblSMSReportTimes = new System.Windows.Forms.Label();
            this.gboxMonitor = new System.Windows.Forms.GroupBox();
            this.txtMonitorNO2 = new System.Windows.Forms.TextBox();
            this.btnWriteMonitor = new System.Windows.Forms.Button();
            this.lblMonitorNumber = new System.Windows.Forms.Label();
            this.txtMonitorNO1 = new System.Windows.Forms.TextBox();
            this.gboxAuth = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAuthPhone = new System.Windows.Forms.Label();
            this.txtAuthPhone1 = new System.Windows.Forms.TextBox();
            this.txtAuthPhone2 = new System.Windows.Forms.TextBox();
            this.txtAuthPhone3 = new System.Windows.Forms.TextBox();
            this.panSMSAuthMain = new System.Windows.Forms.Panel();
            this.tabpanelSMSMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnterSleepAlarm3 = new System.Windows.Forms.CheckBox();
            this.chkExitSleepAlarm3 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnterSleepAlarm2 = new System.Windows.Forms.CheckBox();
            this.chkExitSleepAlarm2 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnterSleepAlarm1 = new System.Windows.Forms.CheckBox();
            this.chkExitSleepAlarm1 = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblExitSleepAlarm = new System.Windows.Forms.Label();
            this.lblEnterSleepAlarm = new System.Windows.Forms.Label();
            this.txtExitSleep = new System.Windows.Forms.TextBox();
            this.txtEnterSleep = new System.Windows.Forms.TextBox();
            this.lblSleepAlarm = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.numSMSMaxSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblKm = new System.Windows.Forms.Label();
            this.lblMaxSpeed = new System.Windows.Forms.Label();
            this.txtSpeedAlarm = new System.Windows.Forms.TextBox();
            this.lblSpeedAlarm = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtPowerLow = new System.Windows.Forms.TextBox();
            this.lblLowPower = new System.Windows.Forms.Label();
            this.lblSOS = new System.Windows.Forms.Label();
            this.chkCallWhenSOS1 = new System.Windows.Forms.CheckBox();
            this.chkCallWhenSOS2 = new System.Windows.Forms.CheckBox();
            this.chkCallWhenSOS3 = new System.Windows.Forms.CheckBox();
            this.lblRejectPhoneCall = new System.Windows.Forms.Label();
            this.chkRejectCall1 = new System.Windows.Forms.CheckBox();
            this.chkRejectCall2 = new System.Windows.Forms.CheckBox();
            this.chkRejectCall3 = new System.Windows.Forms.CheckBox();
            this.lblAutoPhoneCall = new System.Windows.Forms.Label();
            this.chkAutoAnswer1 = new System.Windows.Forms.CheckBox();
            this.chkAutoAnswer2 = new System.Windows.Forms.CheckBox();
            this.chkAutoAnswer3 = new System.Windows.Forms.CheckBox();
            this.lblCallForLocation = new System.Windows.Forms.Label();
            this.chkCallForLocation1 = new System.Windows.Forms.CheckBox();
            this.chkCallForLocation2 = new System.Windows.Forms.CheckBox();
            this.chkCallForLocation3 = new System.Windows.Forms.CheckBox();
            this.chkSOSAlarm1 = new System.Windows.Forms.CheckBox();
            this.chkSOSAlarm2 = new System.Windows.Forms.CheckBox();
            this.chkSOSAlarm3 = new System.Windows.Forms.CheckBox();
            this.chkLowPower2 = new System.Windows.Forms.CheckBox();
            this.chkLowPower1 = new System.Windows.Forms.CheckBox();
            this.chkSpeedAlarm2 = new System.Windows.Forms.CheckBox();
            this.chkSpeedAlarm3 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblExitGPSBlind = new System.Windows.Forms.Label();
            this.lblEnterGPSBlind = new System.Windows.Forms.Label();
            this.txtExitGPSBlind = new System.Windows.Forms.TextBox();
            this.txtEnterGPSBlind = new System.Windows.Forms.TextBox();
            this.lblGPSBlind = new System.Windows.Forms.Label();
            this.chkSpeedAlarm1 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnterGPSBlind1 = new System.Windows.Forms.CheckBox();
            this.chkExitGPSBlind1 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnterGPSBlind2 = new System.Windows.Forms.CheckBox();
            this.chkExitGPSBlind2 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnterGPSBlind3 = new System.Windows.Forms.CheckBox();
            this.chkExitGPSBlind3 = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.numSMSDistanceInterval = new System.Windows.Forms.NumericUpDown();
            this.lblDistanceShow = new System.Windows.Forms.Label();
            this.lblmeter = new System.Windows.Forms.Label();
            this.lblDiatance = new System.Windows.Forms.Label();
            this.txtDistance = new System.Windows.Forms.TextBox();
            this.lblDistanceInterval = new System.Windows.Forms.Label();
            this.chkDistanceInterval1 = new System.Windows.Forms.CheckBox();
            this.chkDistanceInterval2 = new System.Windows.Forms.CheckBox();
            this.chkDistanceInterval3 = new System.Windows.Forms.CheckBox();
            this.chkReboot1 = new System.Windows.Forms.CheckBox();
            this.chkReboot2 = new System.Windows.Forms.CheckBox();
            this.chkReboot3 = new System.Windows.Forms.CheckBox();
            this.panSOSAlarm = new System.Windows.Forms.Panel();
            this.txtSOSAlarm = new System.Windows.Forms.TextBox();
            this.lblSOSAlarm = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtReboot = new System.Windows.Forms.TextBox();
            this.lblReboot = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblExitGeoFenceAlarm = new System.Windows.Forms.Label();
            this.lblEnterGeoFence = new System.Windows.Forms.Label();
            this.lblGeoFenceAlarm = new System.Windows.Forms.Label();
            this.txtExitGeoFence = new System.Windows.Forms.TextBox();
            this.txtEnterGeoFence = new System.Windows.Forms.TextBox();
            this.chkLowPower3 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkExitGEOFence1 = new System.Windows.Forms.CheckBox();
            this.chkEnterGEOFence1 = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkExitGEOFence2 = new System.Windows.Forms.CheckBox();
            this.chkEnterGEOFence2 = new System.Windows.Forms.CheckBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.chkExitGEOFence3 = new System.Windows.Forms.CheckBox();
            this.chkEnterGEOFence3 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnWriteAuth = new System.Windows.Forms.Button();
            this.gboxSMSSettings = new System.Windows.Forms.GroupBox();
            this.btnWriteSMS = new System.Windows.Forms.Button();
            this.numSMSTimeZone = new System.Windows.Forms.NumericUpDown();
            this.txtSMSPassword = new System.Windows.Forms.TextBox();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblSMSTimeZone = new System.Windows.Forms.Label();
            this.lblSMSPassword = new System.Windows.Forms.Label();
            this.gBoxSMSTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSInterval)).BeginInit();
            this.gboxMonitor.SuspendLayout();
            this.gboxAuth.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panSMSAuthMain.SuspendLayout();
            this.tabpanelSMSMain.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSMaxSpeed)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSDistanceInterval)).BeginInit();
            this.panSOSAlarm.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel23.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gboxSMSSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSTimeZone)).BeginInit();
            this.SuspendLayout();
            // 
            // gBoxSMSTrack
            // 
            this.gBoxSMSTrack.Controls.Add(this.cmbSMSReportTimes);
            this.gBoxSMSTrack.Controls.Add(this.btnWriteSMSTrack);
            this.gBoxSMSTrack.Controls.Add(this.lblSMSTrackNO);
            this.gBoxSMSTrack.Controls.Add(this.lblminutes2);
            this.gBoxSMSTrack.Controls.Add(this.numSMSInterval);
            this.gBoxSMSTrack.Controls.Add(this.txtSMSTrackNO);
            this.gBoxSMSTrack.Controls.Add(this.lblSMSTrackInterval);
            this.gBoxSMSTrack.Controls.Add(this.lblSMSReportTimes);
            this.gBoxSMSTrack.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBoxSMSTrack.Location = new System.Drawing.Point(0, 530);
            this.gBoxSMSTrack.Name = "gBoxSMSTrack";
            this.gBoxSMSTrack.Size = new System.Drawing.Size(855, 66);
            this.gBoxSMSTrack.TabIndex = 14;
            this.gBoxSMSTrack.TabStop = false;
            // 
            // cmbSMSReportTimes
            // 
            this.cmbSMSReportTimes.FormattingEnabled = true;
            this.cmbSMSReportTimes.Location = new System.Drawing.Point(736, 13);
            this.cmbSMSReportTimes.Name = "cmbSMSReportTimes";
            this.cmbSMSReportTimes.Size = new System.Drawing.Size(121, 20);
            this.cmbSMSReportTimes.TabIndex = 3;
            // 
            // btnWriteSMSTrack
            // 
            this.btnWriteSMSTrack.Location = new System.Drawing.Point(736, 39);
            this.btnWriteSMSTrack.Name = "btnWriteSMSTrack";
            this.btnWriteSMSTrack.Size = new System.Drawing.Size(134, 23);
            this.btnWriteSMSTrack.TabIndex = 0;
            this.btnWriteSMSTrack.Text = "Write";
            this.btnWriteSMSTrack.UseVisualStyleBackColor = true;
            // 
            // lblSMSTrackNO
            // 
            this.lblSMSTrackNO.AutoSize = true;
            this.lblSMSTrackNO.Location = new System.Drawing.Point(30, 18);
            this.lblSMSTrackNO.Name = "lblSMSTrackNO";
            this.lblSMSTrackNO.Size = new System.Drawing.Size(83, 12);
            this.lblSMSTrackNO.TabIndex = 0;
            this.lblSMSTrackNO.Text = "SMS Track NO.";
            // 
            // lblminutes2
            // 
            this.lblminutes2.AutoSize = true;
            this.lblminutes2.Location = new System.Drawing.Point(548, 17);
            this.lblminutes2.Name = "lblminutes2";
            this.lblminutes2.Size = new System.Drawing.Size(47, 12);
            this.lblminutes2.TabIndex = 0;
            this.lblminutes2.Text = "minutes";
            // 
            // numSMSInterval
            // 
            this.numSMSInterval.Location = new System.Drawing.Point(459, 14);
            this.numSMSInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSMSInterval.Name = "numSMSInterval";
            this.numSMSInterval.Size = new System.Drawing.Size(81, 21);
            this.numSMSInterval.TabIndex = 2;
            // 
            // txtSMSTrackNO
            // 
            this.txtSMSTrackNO.Location = new System.Drawing.Point(154, 15);
            this.txtSMSTrackNO.MaxLength = 16;
            this.txtSMSTrackNO.Name = "txtSMSTrackNO";
            this.txtSMSTrackNO.Size = new System.Drawing.Size(161, 21);
            this.txtSMSTrackNO.TabIndex = 1;
            // 
            // lblSMSTrackInterval
            // 
            this.lblSMSTrackInterval.AutoSize = true;
            this.lblSMSTrackInterval.Location = new System.Drawing.Point(337, 17);
            this.lblSMSTrackInterval.Name = "lblSMSTrackInterval";
            this.lblSMSTrackInterval.Size = new System.Drawing.Size(119, 12);
            this.lblSMSTrackInterval.TabIndex = 0;
            this.lblSMSTrackInterval.Text = "SMS Report Interval";
            // 
            // lblSMSReportTimes
            // 
            this.lblSMSReportTimes.AutoSize = true;
            this.lblSMSReportTimes.Location = new System.Drawing.Point(622, 17);
            this.lblSMSReportTimes.Name = "lblSMSReportTimes";
            this.lblSMSReportTimes.Size = new System.Drawing.Size(107, 12);
            this.lblSMSReportTimes.TabIndex = 0;
            this.lblSMSReportTimes.Text = "Auto Report Times";
            // 
            // gboxMonitor
            // 
            this.gboxMonitor.Controls.Add(this.txtMonitorNO2);
            this.gboxMonitor.Controls.Add(this.btnWriteMonitor);
            this.gboxMonitor.Controls.Add(this.lblMonitorNumber);
            this.gboxMonitor.Controls.Add(this.txtMonitorNO1);
            this.gboxMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxMonitor.Location = new System.Drawing.Point(0, 492);
            this.gboxMonitor.Name = "gboxMonitor";
            this.gboxMonitor.Size = new System.Drawing.Size(855, 38);
            this.gboxMonitor.TabIndex = 12;
            this.gboxMonitor.TabStop = false;
            // 
            // txtMonitorNO2
            // 
            this.txtMonitorNO2.Location = new System.Drawing.Point(340, 12);
            this.txtMonitorNO2.MaxLength = 16;
            this.txtMonitorNO2.Name = "txtMonitorNO2";
            this.txtMonitorNO2.Size = new System.Drawing.Size(161, 21);
            this.txtMonitorNO2.TabIndex = 1;
            // 
            // btnWriteMonitor
            // 
            this.btnWriteMonitor.Location = new System.Drawing.Point(736, 10);
            this.btnWriteMonitor.Name = "btnWriteMonitor";
            this.btnWriteMonitor.Size = new System.Drawing.Size(134, 23);
            this.btnWriteMonitor.TabIndex = 0;
            this.btnWriteMonitor.Text = "Write";
            this.btnWriteMonitor.UseVisualStyleBackColor = true;
            // 
            // lblMonitorNumber
            // 
            this.lblMonitorNumber.AutoSize = true;
            this.lblMonitorNumber.Location = new System.Drawing.Point(27, 14);
            this.lblMonitorNumber.Name = "lblMonitorNumber";
            this.lblMonitorNumber.Size = new System.Drawing.Size(107, 12);
            this.lblMonitorNumber.TabIndex = 0;
            this.lblMonitorNumber.Text = "Monitor Phone NO.";
            // 
            // txtMonitorNO1
            // 
            this.txtMonitorNO1.Location = new System.Drawing.Point(154, 11);
            this.txtMonitorNO1.MaxLength = 16;
            this.txtMonitorNO1.Name = "txtMonitorNO1";
            this.txtMonitorNO1.Size = new System.Drawing.Size(161, 21);
            this.txtMonitorNO1.TabIndex = 1;
            // 
            // gboxAuth
            // 
            this.gboxAuth.Controls.Add(this.flowLayoutPanel1);
            this.gboxAuth.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxAuth.Location = new System.Drawing.Point(0, 42);
            this.gboxAuth.Name = "gboxAuth";
            this.gboxAuth.Size = new System.Drawing.Size(855, 450);
            this.gboxAuth.TabIndex = 11;
            this.gboxAuth.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel1.Controls.Add(this.panSMSAuthMain);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(849, 430);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.Controls.Add(this.lblAuthPhone, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAuthPhone1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAuthPhone2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAuthPhone3, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(872, 28);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAuthPhone
            // 
            this.lblAuthPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAuthPhone.AutoSize = true;
            this.lblAuthPhone.Location = new System.Drawing.Point(100, 8);
            this.lblAuthPhone.Margin = new System.Windows.Forms.Padding(100, 0, 3, 0);
            this.lblAuthPhone.Name = "lblAuthPhone";
            this.lblAuthPhone.Size = new System.Drawing.Size(83, 12);
            this.lblAuthPhone.TabIndex = 0;
            this.lblAuthPhone.Text = "Authorization";
            // 
            // txtAuthPhone1
            // 
            this.txtAuthPhone1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAuthPhone1.Location = new System.Drawing.Point(361, 3);
            this.txtAuthPhone1.MaxLength = 16;
            this.txtAuthPhone1.Name = "txtAuthPhone1";
            this.txtAuthPhone1.Size = new System.Drawing.Size(127, 21);
            this.txtAuthPhone1.TabIndex = 1;
            // 
            // txtAuthPhone2
            // 
            this.txtAuthPhone2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAuthPhone2.Location = new System.Drawing.Point(511, 3);
            this.txtAuthPhone2.MaxLength = 16;
            this.txtAuthPhone2.Name = "txtAuthPhone2";
            this.txtAuthPhone2.Size = new System.Drawing.Size(127, 21);
            this.txtAuthPhone2.TabIndex = 1;
            // 
            // txtAuthPhone3
            // 
            this.txtAuthPhone3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAuthPhone3.Location = new System.Drawing.Point(661, 3);
            this.txtAuthPhone3.MaxLength = 16;
            this.txtAuthPhone3.Name = "txtAuthPhone3";
            this.txtAuthPhone3.Size = new System.Drawing.Size(127, 21);
            this.txtAuthPhone3.TabIndex = 1;
            // 
            // panSMSAuthMain
            // 
            this.panSMSAuthMain.Controls.Add(this.tabpanelSMSMain);
            this.panSMSAuthMain.Location = new System.Drawing.Point(3, 37);
            this.panSMSAuthMain.Name = "panSMSAuthMain";
            this.panSMSAuthMain.Size = new System.Drawing.Size(869, 356);
            this.panSMSAuthMain.TabIndex = 3;
            // 
            // tabpanelSMSMain
            // 
            this.tabpanelSMSMain.AutoScroll = true;
            this.tabpanelSMSMain.ColumnCount = 5;
            this.tabpanelSMSMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tabpanelSMSMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tabpanelSMSMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tabpanelSMSMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tabpanelSMSMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabpanelSMSMain.Controls.Add(this.tableLayoutPanel7, 3, 8);
            this.tabpanelSMSMain.Controls.Add(this.tableLayoutPanel6, 2, 8);
            this.tabpanelSMSMain.Controls.Add(this.tableLayoutPanel5, 1, 8);
            this.tabpanelSMSMain.Controls.Add(this.panel5, 0, 8);
            this.tabpanelSMSMain.Controls.Add(this.panel3, 0, 6);
            this.tabpanelSMSMain.Controls.Add(this.panel2, 0, 5);
            this.tabpanelSMSMain.Controls.Add(this.lblSOS, 0, 0);
            this.tabpanelSMSMain.Controls.Add(this.chkCallWhenSOS1, 1, 0);
            this.tabpanelSMSMain.Controls.Add(this.chkCallWhenSOS2, 2, 0);
            this.tabpanelSMSMain.Controls.Add(this.chkCallWhenSOS3, 3, 0);
            this.tabpanelSMSMain.Controls.Add(this.lblRejectPhoneCall, 0, 1);
            this.tabpanelSMSMain.Controls.Add(this.chkRejectCall1, 1, 1);
            this.tabpanelSMSMain.Controls.Add(this.chkRejectCall2, 2, 1);
            this.tabpanelSMSMain.Controls.Add(this.chkRejectCall3, 3, 1);
            this.tabpanelSMSMain.Controls.Add(this.lblAutoPhoneCall, 0, 2);
            this.tabpanelSMSMain.Controls.Add(this.chkAutoAnswer1, 1, 2);
            this.tabpanelSMSMain.Controls.Add(this.chkAutoAnswer2, 2, 2);
            this.tabpanelSMSMain.Controls.Add(this.chkAutoAnswer3, 3, 2);
            this.tabpanelSMSMain.Controls.Add(this.lblCallForLocation, 0, 3);
            this.tabpanelSMSMain.Controls.Add(this.chkCallForLocation1, 1, 3);
            this.tabpanelSMSMain.Controls.Add(this.chkCallForLocation2, 2, 3);
            this.tabpanelSMSMain.Controls.Add(this.chkCallForLocation3, 3, 3);
            this.tabpanelSMSMain.Controls.Add(this.chkSOSAlarm1, 1, 4);
            this.tabpanelSMSMain.Controls.Add(this.chkSOSAlarm2, 2, 4);
            this.tabpanelSMSMain.Controls.Add(this.chkSOSAlarm3, 3, 4);
            this.tabpanelSMSMain.Controls.Add(this.chkLowPower2, 2, 5);
            this.tabpanelSMSMain.Controls.Add(this.chkLowPower1, 1, 5);
            this.tabpanelSMSMain.Controls.Add(this.chkSpeedAlarm2, 2, 6);
            this.tabpanelSMSMain.Controls.Add(this.chkSpeedAlarm3, 3, 6);
            this.tabpanelSMSMain.Controls.Add(this.panel4, 0, 7);
            this.tabpanelSMSMain.Controls.Add(this.chkSpeedAlarm1, 1, 6);
            this.tabpanelSMSMain.Controls.Add(this.tableLayoutPanel4, 1, 7);
            this.tabpanelSMSMain.Controls.Add(this.tableLayoutPanel8, 2, 7);
            this.tabpanelSMSMain.Controls.Add(this.tableLayoutPanel9, 3, 7);
            this.tabpanelSMSMain.Controls.Add(this.panel6, 0, 9);
            this.tabpanelSMSMain.Controls.Add(this.chkDistanceInterval1, 1, 9);
            this.tabpanelSMSMain.Controls.Add(this.chkDistanceInterval2, 2, 9);
            this.tabpanelSMSMain.Controls.Add(this.chkDistanceInterval3, 3, 9);
            this.tabpanelSMSMain.Controls.Add(this.chkReboot1, 1, 10);
            this.tabpanelSMSMain.Controls.Add(this.chkReboot2, 2, 10);
            this.tabpanelSMSMain.Controls.Add(this.chkReboot3, 3, 10);
            this.tabpanelSMSMain.Controls.Add(this.panSOSAlarm, 0, 4);
            this.tabpanelSMSMain.Controls.Add(this.panel9, 0, 10);
            this.tabpanelSMSMain.Controls.Add(this.panel7, 0, 11);
            this.tabpanelSMSMain.Controls.Add(this.chkLowPower3, 3, 5);
            this.tabpanelSMSMain.Controls.Add(this.panel1, 1, 11);
            this.tabpanelSMSMain.Controls.Add(this.panel8, 2, 11);
            this.tabpanelSMSMain.Controls.Add(this.panel23, 3, 11);
            this.tabpanelSMSMain.Location = new System.Drawing.Point(2, -6);
            this.tabpanelSMSMain.Name = "tabpanelSMSMain";
            this.tabpanelSMSMain.RowCount = 12;
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tabpanelSMSMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tabpanelSMSMain.Size = new System.Drawing.Size(867, 359);
            this.tabpanelSMSMain.TabIndex = 7;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.chkEnterSleepAlarm3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.chkExitSleepAlarm3, 0, 1);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(653, 368);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.07692F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.92308F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(144, 55);
            this.tableLayoutPanel7.TabIndex = 9;
            // 
            // chkEnterSleepAlarm3
            // 
            this.chkEnterSleepAlarm3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterSleepAlarm3.AutoSize = true;
            this.chkEnterSleepAlarm3.Location = new System.Drawing.Point(64, 6);
            this.chkEnterSleepAlarm3.Name = "chkEnterSleepAlarm3";
            this.chkEnterSleepAlarm3.Size = new System.Drawing.Size(15, 14);
            this.chkEnterSleepAlarm3.TabIndex = 0;
            this.chkEnterSleepAlarm3.UseVisualStyleBackColor = true;
            // 
            // chkExitSleepAlarm3
            // 
            this.chkExitSleepAlarm3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitSleepAlarm3.AutoSize = true;
            this.chkExitSleepAlarm3.Location = new System.Drawing.Point(64, 33);
            this.chkExitSleepAlarm3.Name = "chkExitSleepAlarm3";
            this.chkExitSleepAlarm3.Size = new System.Drawing.Size(15, 14);
            this.chkExitSleepAlarm3.TabIndex = 0;
            this.chkExitSleepAlarm3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.chkEnterSleepAlarm2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.chkExitSleepAlarm2, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(503, 368);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.07692F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.92308F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(144, 55);
            this.tableLayoutPanel6.TabIndex = 8;
            // 
            // chkEnterSleepAlarm2
            // 
            this.chkEnterSleepAlarm2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterSleepAlarm2.AutoSize = true;
            this.chkEnterSleepAlarm2.Location = new System.Drawing.Point(64, 6);
            this.chkEnterSleepAlarm2.Name = "chkEnterSleepAlarm2";
            this.chkEnterSleepAlarm2.Size = new System.Drawing.Size(15, 14);
            this.chkEnterSleepAlarm2.TabIndex = 0;
            this.chkEnterSleepAlarm2.UseVisualStyleBackColor = true;
            // 
            // chkExitSleepAlarm2
            // 
            this.chkExitSleepAlarm2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitSleepAlarm2.AutoSize = true;
            this.chkExitSleepAlarm2.Location = new System.Drawing.Point(64, 33);
            this.chkExitSleepAlarm2.Name = "chkExitSleepAlarm2";
            this.chkExitSleepAlarm2.Size = new System.Drawing.Size(15, 14);
            this.chkExitSleepAlarm2.TabIndex = 0;
            this.chkExitSleepAlarm2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.chkEnterSleepAlarm1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkExitSleepAlarm1, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(353, 368);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.07692F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.92308F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(144, 55);
            this.tableLayoutPanel5.TabIndex = 7;
            // 
            // chkEnterSleepAlarm1
            // 
            this.chkEnterSleepAlarm1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterSleepAlarm1.AutoSize = true;
            this.chkEnterSleepAlarm1.Location = new System.Drawing.Point(64, 6);
            this.chkEnterSleepAlarm1.Name = "chkEnterSleepAlarm1";
            this.chkEnterSleepAlarm1.Size = new System.Drawing.Size(15, 14);
            this.chkEnterSleepAlarm1.TabIndex = 0;
            this.chkEnterSleepAlarm1.UseVisualStyleBackColor = true;
            // 
            // chkExitSleepAlarm1
            // 
            this.chkExitSleepAlarm1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitSleepAlarm1.AutoSize = true;
            this.chkExitSleepAlarm1.Location = new System.Drawing.Point(64, 33);
            this.chkExitSleepAlarm1.Name = "chkExitSleepAlarm1";
            this.chkExitSleepAlarm1.Size = new System.Drawing.Size(15, 14);
            this.chkExitSleepAlarm1.TabIndex = 0;
            this.chkExitSleepAlarm1.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblExitSleepAlarm);
            this.panel5.Controls.Add(this.lblEnterSleepAlarm);
            this.panel5.Controls.Add(this.txtExitSleep);
            this.panel5.Controls.Add(this.txtEnterSleep);
            this.panel5.Controls.Add(this.lblSleepAlarm);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 341);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(344, 82);
            this.panel5.TabIndex = 6;
            // 
            // lblExitSleepAlarm
            // 
            this.lblExitSleepAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExitSleepAlarm.AutoSize = true;
            this.lblExitSleepAlarm.Location = new System.Drawing.Point(56, 57);
            this.lblExitSleepAlarm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblExitSleepAlarm.Name = "lblExitSleepAlarm";
            this.lblExitSleepAlarm.Size = new System.Drawing.Size(65, 12);
            this.lblExitSleepAlarm.TabIndex = 0;
            this.lblExitSleepAlarm.Text = "Exit Alarm";
            // 
            // lblEnterSleepAlarm
            // 
            this.lblEnterSleepAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEnterSleepAlarm.AutoSize = true;
            this.lblEnterSleepAlarm.Location = new System.Drawing.Point(56, 35);
            this.lblEnterSleepAlarm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblEnterSleepAlarm.Name = "lblEnterSleepAlarm";
            this.lblEnterSleepAlarm.Size = new System.Drawing.Size(71, 12);
            this.lblEnterSleepAlarm.TabIndex = 0;
            this.lblEnterSleepAlarm.Text = "Enter Alarm";
            // 
            // txtExitSleep
            // 
            this.txtExitSleep.Location = new System.Drawing.Point(146, 53);
            this.txtExitSleep.MaxLength = 16;
            this.txtExitSleep.Name = "txtExitSleep";
            this.txtExitSleep.Size = new System.Drawing.Size(142, 21);
            this.txtExitSleep.TabIndex = 1;
            // 
            // txtEnterSleep
            // 
            this.txtEnterSleep.Location = new System.Drawing.Point(146, 29);
            this.txtEnterSleep.MaxLength = 16;
            this.txtEnterSleep.Name = "txtEnterSleep";
            this.txtEnterSleep.Size = new System.Drawing.Size(142, 21);
            this.txtEnterSleep.TabIndex = 1;
            // 
            // lblSleepAlarm
            // 
            this.lblSleepAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSleepAlarm.AutoSize = true;
            this.lblSleepAlarm.Location = new System.Drawing.Point(17, 10);
            this.lblSleepAlarm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblSleepAlarm.Name = "lblSleepAlarm";
            this.lblSleepAlarm.Size = new System.Drawing.Size(71, 12);
            this.lblSleepAlarm.TabIndex = 0;
            this.lblSleepAlarm.Text = "Sleep Alarm";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.numSMSMaxSpeed);
            this.panel3.Controls.Add(this.lblKm);
            this.panel3.Controls.Add(this.lblMaxSpeed);
            this.panel3.Controls.Add(this.txtSpeedAlarm);
            this.panel3.Controls.Add(this.lblSpeedAlarm);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 196);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(344, 57);
            this.panel3.TabIndex = 3;
            // 
            // numSMSMaxSpeed
            // 
            this.numSMSMaxSpeed.Location = new System.Drawing.Point(146, 33);
            this.numSMSMaxSpeed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSMSMaxSpeed.Name = "numSMSMaxSpeed";
            this.numSMSMaxSpeed.Size = new System.Drawing.Size(69, 21);
            this.numSMSMaxSpeed.TabIndex = 2;
            // 
            // lblKm
            // 
            this.lblKm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKm.AutoSize = true;
            this.lblKm.Location = new System.Drawing.Point(213, 37);
            this.lblKm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblKm.Name = "lblKm";
            this.lblKm.Size = new System.Drawing.Size(29, 12);
            this.lblKm.TabIndex = 0;
            this.lblKm.Text = "Km/h";
            // 
            // lblMaxSpeed
            // 
            this.lblMaxSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxSpeed.AutoSize = true;
            this.lblMaxSpeed.Location = new System.Drawing.Point(56, 36);
            this.lblMaxSpeed.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblMaxSpeed.Name = "lblMaxSpeed";
            this.lblMaxSpeed.Size = new System.Drawing.Size(59, 12);
            this.lblMaxSpeed.TabIndex = 0;
            this.lblMaxSpeed.Text = "Max Speed";
            // 
            // txtSpeedAlarm
            // 
            this.txtSpeedAlarm.Location = new System.Drawing.Point(146, 7);
            this.txtSpeedAlarm.MaxLength = 16;
            this.txtSpeedAlarm.Name = "txtSpeedAlarm";
            this.txtSpeedAlarm.Size = new System.Drawing.Size(141, 21);
            this.txtSpeedAlarm.TabIndex = 1;
            // 
            // lblSpeedAlarm
            // 
            this.lblSpeedAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpeedAlarm.AutoSize = true;
            this.lblSpeedAlarm.Location = new System.Drawing.Point(17, 7);
            this.lblSpeedAlarm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblSpeedAlarm.Name = "lblSpeedAlarm";
            this.lblSpeedAlarm.Size = new System.Drawing.Size(89, 12);
            this.lblSpeedAlarm.TabIndex = 0;
            this.lblSpeedAlarm.Text = "Speeding Alarm";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtPowerLow);
            this.panel2.Controls.Add(this.lblLowPower);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 158);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 32);
            this.panel2.TabIndex = 2;
            // 
            // txtPowerLow
            // 
            this.txtPowerLow.Location = new System.Drawing.Point(145, 5);
            this.txtPowerLow.MaxLength = 16;
            this.txtPowerLow.Name = "txtPowerLow";
            this.txtPowerLow.Size = new System.Drawing.Size(142, 21);
            this.txtPowerLow.TabIndex = 1;
            // 
            // lblLowPower
            // 
            this.lblLowPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLowPower.AutoSize = true;
            this.lblLowPower.Location = new System.Drawing.Point(17, 8);
            this.lblLowPower.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblLowPower.Name = "lblLowPower";
            this.lblLowPower.Size = new System.Drawing.Size(95, 12);
            this.lblLowPower.TabIndex = 0;
            this.lblLowPower.Text = "Power Low Alarm";
            // 
            // lblSOS
            // 
            this.lblSOS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSOS.AutoSize = true;
            this.lblSOS.Location = new System.Drawing.Point(20, 9);
            this.lblSOS.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.lblSOS.Name = "lblSOS";
            this.lblSOS.Size = new System.Drawing.Size(83, 12);
            this.lblSOS.TabIndex = 0;
            this.lblSOS.Text = "Call when SOS";
            // 
            // chkCallWhenSOS1
            // 
            this.chkCallWhenSOS1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCallWhenSOS1.AutoSize = true;
            this.chkCallWhenSOS1.Location = new System.Drawing.Point(417, 8);
            this.chkCallWhenSOS1.Name = "chkCallWhenSOS1";
            this.chkCallWhenSOS1.Size = new System.Drawing.Size(15, 14);
            this.chkCallWhenSOS1.TabIndex = 0;
            this.chkCallWhenSOS1.UseVisualStyleBackColor = true;
            // 
            // chkCallWhenSOS2
            // 
            this.chkCallWhenSOS2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCallWhenSOS2.AutoSize = true;
            this.chkCallWhenSOS2.Location = new System.Drawing.Point(567, 8);
            this.chkCallWhenSOS2.Name = "chkCallWhenSOS2";
            this.chkCallWhenSOS2.Size = new System.Drawing.Size(15, 14);
            this.chkCallWhenSOS2.TabIndex = 0;
            this.chkCallWhenSOS2.UseVisualStyleBackColor = true;
            // 
            // chkCallWhenSOS3
            // 
            this.chkCallWhenSOS3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCallWhenSOS3.AutoSize = true;
            this.chkCallWhenSOS3.Location = new System.Drawing.Point(717, 8);
            this.chkCallWhenSOS3.Name = "chkCallWhenSOS3";
            this.chkCallWhenSOS3.Size = new System.Drawing.Size(15, 14);
            this.chkCallWhenSOS3.TabIndex = 0;
            this.chkCallWhenSOS3.UseVisualStyleBackColor = true;
            // 
            // lblRejectPhoneCall
            // 
            this.lblRejectPhoneCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRejectPhoneCall.AutoSize = true;
            this.lblRejectPhoneCall.Location = new System.Drawing.Point(20, 39);
            this.lblRejectPhoneCall.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.lblRejectPhoneCall.Name = "lblRejectPhoneCall";
            this.lblRejectPhoneCall.Size = new System.Drawing.Size(125, 12);
            this.lblRejectPhoneCall.TabIndex = 0;
            this.lblRejectPhoneCall.Text = "Reject Incoming Call";
            // 
            // chkRejectCall1
            // 
            this.chkRejectCall1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRejectCall1.AutoSize = true;
            this.chkRejectCall1.Location = new System.Drawing.Point(417, 38);
            this.chkRejectCall1.Name = "chkRejectCall1";
            this.chkRejectCall1.Size = new System.Drawing.Size(15, 14);
            this.chkRejectCall1.TabIndex = 0;
            this.chkRejectCall1.UseVisualStyleBackColor = true;
            // 
            // chkRejectCall2
            // 
            this.chkRejectCall2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRejectCall2.AutoSize = true;
            this.chkRejectCall2.Location = new System.Drawing.Point(567, 38);
            this.chkRejectCall2.Name = "chkRejectCall2";
            this.chkRejectCall2.Size = new System.Drawing.Size(15, 14);
            this.chkRejectCall2.TabIndex = 0;
            this.chkRejectCall2.UseVisualStyleBackColor = true;
            // 
            // chkRejectCall3
            // 
            this.chkRejectCall3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRejectCall3.AutoSize = true;
            this.chkRejectCall3.Location = new System.Drawing.Point(717, 38);
            this.chkRejectCall3.Name = "chkRejectCall3";
            this.chkRejectCall3.Size = new System.Drawing.Size(15, 14);
            this.chkRejectCall3.TabIndex = 0;
            this.chkRejectCall3.UseVisualStyleBackColor = true;
            // 
            // lblAutoPhoneCall
            // 
            this.lblAutoPhoneCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoPhoneCall.AutoSize = true;
            this.lblAutoPhoneCall.Location = new System.Drawing.Point(20, 69);
            this.lblAutoPhoneCall.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.lblAutoPhoneCall.Name = "lblAutoPhoneCall";
            this.lblAutoPhoneCall.Size = new System.Drawing.Size(155, 12);
            this.lblAutoPhoneCall.TabIndex = 0;
            this.lblAutoPhoneCall.Text = "Auto Answer Incoming Call";
            // 
            // chkAutoAnswer1
            // 
            this.chkAutoAnswer1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAutoAnswer1.AutoSize = true;
            this.chkAutoAnswer1.Location = new System.Drawing.Point(417, 68);
            this.chkAutoAnswer1.Name = "chkAutoAnswer1";
            this.chkAutoAnswer1.Size = new System.Drawing.Size(15, 14);
            this.chkAutoAnswer1.TabIndex = 0;
            this.chkAutoAnswer1.UseVisualStyleBackColor = true;
            // 
            // chkAutoAnswer2
            // 
            this.chkAutoAnswer2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAutoAnswer2.AutoSize = true;
            this.chkAutoAnswer2.Location = new System.Drawing.Point(567, 68);
            this.chkAutoAnswer2.Name = "chkAutoAnswer2";
            this.chkAutoAnswer2.Size = new System.Drawing.Size(15, 14);
            this.chkAutoAnswer2.TabIndex = 0;
            this.chkAutoAnswer2.UseVisualStyleBackColor = true;
            // 
            // chkAutoAnswer3
            // 
            this.chkAutoAnswer3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAutoAnswer3.AutoSize = true;
            this.chkAutoAnswer3.Location = new System.Drawing.Point(717, 68);
            this.chkAutoAnswer3.Name = "chkAutoAnswer3";
            this.chkAutoAnswer3.Size = new System.Drawing.Size(15, 14);
            this.chkAutoAnswer3.TabIndex = 0;
            this.chkAutoAnswer3.UseVisualStyleBackColor = true;
            // 
            // lblCallForLocation
            // 
            this.lblCallForLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCallForLocation.AutoSize = true;
            this.lblCallForLocation.Location = new System.Drawing.Point(20, 99);
            this.lblCallForLocation.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.lblCallForLocation.Name = "lblCallForLocation";
            this.lblCallForLocation.Size = new System.Drawing.Size(173, 12);
            this.lblCallForLocation.TabIndex = 0;
            this.lblCallForLocation.Text = "Call for SMS Location Report";
            // 
            // chkCallForLocation1
            // 
            this.chkCallForLocation1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCallForLocation1.AutoSize = true;
            this.chkCallForLocation1.Location = new System.Drawing.Point(417, 98);
            this.chkCallForLocation1.Name = "chkCallForLocation1";
            this.chkCallForLocation1.Size = new System.Drawing.Size(15, 14);
            this.chkCallForLocation1.TabIndex = 0;
            this.chkCallForLocation1.UseVisualStyleBackColor = true;
            // 
            // chkCallForLocation2
            // 
            this.chkCallForLocation2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCallForLocation2.AutoSize = true;
            this.chkCallForLocation2.Location = new System.Drawing.Point(567, 98);
            this.chkCallForLocation2.Name = "chkCallForLocation2";
            this.chkCallForLocation2.Size = new System.Drawing.Size(15, 14);
            this.chkCallForLocation2.TabIndex = 0;
            this.chkCallForLocation2.UseVisualStyleBackColor = true;
            // 
            // chkCallForLocation3
            // 
            this.chkCallForLocation3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCallForLocation3.AutoSize = true;
            this.chkCallForLocation3.Location = new System.Drawing.Point(717, 98);
            this.chkCallForLocation3.Name = "chkCallForLocation3";
            this.chkCallForLocation3.Size = new System.Drawing.Size(15, 14);
            this.chkCallForLocation3.TabIndex = 0;
            this.chkCallForLocation3.UseVisualStyleBackColor = true;
            // 
            // chkSOSAlarm1
            // 
            this.chkSOSAlarm1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSOSAlarm1.AutoSize = true;
            this.chkSOSAlarm1.Location = new System.Drawing.Point(417, 130);
            this.chkSOSAlarm1.Name = "chkSOSAlarm1";
            this.chkSOSAlarm1.Size = new System.Drawing.Size(15, 14);
            this.chkSOSAlarm1.TabIndex = 0;
            this.chkSOSAlarm1.UseVisualStyleBackColor = true;
            // 
            // chkSOSAlarm2
            // 
            this.chkSOSAlarm2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSOSAlarm2.AutoSize = true;
            this.chkSOSAlarm2.Location = new System.Drawing.Point(567, 130);
            this.chkSOSAlarm2.Name = "chkSOSAlarm2";
            this.chkSOSAlarm2.Size = new System.Drawing.Size(15, 14);
            this.chkSOSAlarm2.TabIndex = 0;
            this.chkSOSAlarm2.UseVisualStyleBackColor = true;
            // 
            // chkSOSAlarm3
            // 
            this.chkSOSAlarm3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSOSAlarm3.AutoSize = true;
            this.chkSOSAlarm3.Location = new System.Drawing.Point(717, 130);
            this.chkSOSAlarm3.Name = "chkSOSAlarm3";
            this.chkSOSAlarm3.Size = new System.Drawing.Size(15, 14);
            this.chkSOSAlarm3.TabIndex = 0;
            this.chkSOSAlarm3.UseVisualStyleBackColor = true;
            // 
            // chkLowPower2
            // 
            this.chkLowPower2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkLowPower2.AutoSize = true;
            this.chkLowPower2.Location = new System.Drawing.Point(567, 167);
            this.chkLowPower2.Name = "chkLowPower2";
            this.chkLowPower2.Size = new System.Drawing.Size(15, 14);
            this.chkLowPower2.TabIndex = 0;
            this.chkLowPower2.UseVisualStyleBackColor = true;
            // 
            // chkLowPower1
            // 
            this.chkLowPower1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkLowPower1.AutoSize = true;
            this.chkLowPower1.Location = new System.Drawing.Point(417, 167);
            this.chkLowPower1.Name = "chkLowPower1";
            this.chkLowPower1.Size = new System.Drawing.Size(15, 14);
            this.chkLowPower1.TabIndex = 0;
            this.chkLowPower1.UseVisualStyleBackColor = true;
            // 
            // chkSpeedAlarm2
            // 
            this.chkSpeedAlarm2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSpeedAlarm2.AutoSize = true;
            this.chkSpeedAlarm2.Location = new System.Drawing.Point(567, 217);
            this.chkSpeedAlarm2.Name = "chkSpeedAlarm2";
            this.chkSpeedAlarm2.Size = new System.Drawing.Size(15, 14);
            this.chkSpeedAlarm2.TabIndex = 0;
            this.chkSpeedAlarm2.UseVisualStyleBackColor = true;
            // 
            // chkSpeedAlarm3
            // 
            this.chkSpeedAlarm3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSpeedAlarm3.AutoSize = true;
            this.chkSpeedAlarm3.Location = new System.Drawing.Point(717, 217);
            this.chkSpeedAlarm3.Name = "chkSpeedAlarm3";
            this.chkSpeedAlarm3.Size = new System.Drawing.Size(15, 14);
            this.chkSpeedAlarm3.TabIndex = 0;
            this.chkSpeedAlarm3.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblExitGPSBlind);
            this.panel4.Controls.Add(this.lblEnterGPSBlind);
            this.panel4.Controls.Add(this.txtExitGPSBlind);
            this.panel4.Controls.Add(this.txtEnterGPSBlind);
            this.panel4.Controls.Add(this.lblGPSBlind);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 259);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(344, 76);
            this.panel4.TabIndex = 4;
            // 
            // lblExitGPSBlind
            // 
            this.lblExitGPSBlind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExitGPSBlind.AutoSize = true;
            this.lblExitGPSBlind.Location = new System.Drawing.Point(56, 55);
            this.lblExitGPSBlind.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblExitGPSBlind.Name = "lblExitGPSBlind";
            this.lblExitGPSBlind.Size = new System.Drawing.Size(65, 12);
            this.lblExitGPSBlind.TabIndex = 0;
            this.lblExitGPSBlind.Text = "Exit Alarm";
            // 
            // lblEnterGPSBlind
            // 
            this.lblEnterGPSBlind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEnterGPSBlind.AutoSize = true;
            this.lblEnterGPSBlind.Location = new System.Drawing.Point(56, 33);
            this.lblEnterGPSBlind.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblEnterGPSBlind.Name = "lblEnterGPSBlind";
            this.lblEnterGPSBlind.Size = new System.Drawing.Size(71, 12);
            this.lblEnterGPSBlind.TabIndex = 0;
            this.lblEnterGPSBlind.Text = "Enter Alarm";
            // 
            // txtExitGPSBlind
            // 
            this.txtExitGPSBlind.Location = new System.Drawing.Point(147, 50);
            this.txtExitGPSBlind.MaxLength = 16;
            this.txtExitGPSBlind.Name = "txtExitGPSBlind";
            this.txtExitGPSBlind.Size = new System.Drawing.Size(141, 21);
            this.txtExitGPSBlind.TabIndex = 1;
            // 
            // txtEnterGPSBlind
            // 
            this.txtEnterGPSBlind.Location = new System.Drawing.Point(147, 27);
            this.txtEnterGPSBlind.MaxLength = 16;
            this.txtEnterGPSBlind.Name = "txtEnterGPSBlind";
            this.txtEnterGPSBlind.Size = new System.Drawing.Size(141, 21);
            this.txtEnterGPSBlind.TabIndex = 1;
            // 
            // lblGPSBlind
            // 
            this.lblGPSBlind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGPSBlind.AutoSize = true;
            this.lblGPSBlind.Location = new System.Drawing.Point(17, 16);
            this.lblGPSBlind.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblGPSBlind.Name = "lblGPSBlind";
            this.lblGPSBlind.Size = new System.Drawing.Size(95, 12);
            this.lblGPSBlind.TabIndex = 0;
            this.lblGPSBlind.Text = "GPS Blind Alarm";
            // 
            // chkSpeedAlarm1
            // 
            this.chkSpeedAlarm1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSpeedAlarm1.AutoSize = true;
            this.chkSpeedAlarm1.Location = new System.Drawing.Point(417, 217);
            this.chkSpeedAlarm1.Name = "chkSpeedAlarm1";
            this.chkSpeedAlarm1.Size = new System.Drawing.Size(15, 14);
            this.chkSpeedAlarm1.TabIndex = 0;
            this.chkSpeedAlarm1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.chkEnterGPSBlind1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.chkExitGPSBlind1, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(353, 286);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.07692F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.92308F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(144, 49);
            this.tableLayoutPanel4.TabIndex = 5;
            // 
            // chkEnterGPSBlind1
            // 
            this.chkEnterGPSBlind1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterGPSBlind1.AutoSize = true;
            this.chkEnterGPSBlind1.Location = new System.Drawing.Point(64, 4);
            this.chkEnterGPSBlind1.Name = "chkEnterGPSBlind1";
            this.chkEnterGPSBlind1.Size = new System.Drawing.Size(15, 14);
            this.chkEnterGPSBlind1.TabIndex = 0;
            this.chkEnterGPSBlind1.UseVisualStyleBackColor = true;
            // 
            // chkExitGPSBlind1
            // 
            this.chkExitGPSBlind1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitGPSBlind1.AutoSize = true;
            this.chkExitGPSBlind1.Location = new System.Drawing.Point(64, 29);
            this.chkExitGPSBlind1.Name = "chkExitGPSBlind1";
            this.chkExitGPSBlind1.Size = new System.Drawing.Size(15, 14);
            this.chkExitGPSBlind1.TabIndex = 0;
            this.chkExitGPSBlind1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.chkEnterGPSBlind2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.chkExitGPSBlind2, 0, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(503, 286);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.15385F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.84615F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(144, 49);
            this.tableLayoutPanel8.TabIndex = 5;
            // 
            // chkEnterGPSBlind2
            // 
            this.chkEnterGPSBlind2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterGPSBlind2.AutoSize = true;
            this.chkEnterGPSBlind2.Location = new System.Drawing.Point(64, 4);
            this.chkEnterGPSBlind2.Name = "chkEnterGPSBlind2";
            this.chkEnterGPSBlind2.Size = new System.Drawing.Size(15, 14);
            this.chkEnterGPSBlind2.TabIndex = 0;
            this.chkEnterGPSBlind2.UseVisualStyleBackColor = true;
            // 
            // chkExitGPSBlind2
            // 
            this.chkExitGPSBlind2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitGPSBlind2.AutoSize = true;
            this.chkExitGPSBlind2.Location = new System.Drawing.Point(64, 28);
            this.chkExitGPSBlind2.Name = "chkExitGPSBlind2";
            this.chkExitGPSBlind2.Size = new System.Drawing.Size(15, 14);
            this.chkExitGPSBlind2.TabIndex = 0;
            this.chkExitGPSBlind2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.chkEnterGPSBlind3, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.chkExitGPSBlind3, 0, 1);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(653, 286);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.15385F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.84615F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(144, 49);
            this.tableLayoutPanel9.TabIndex = 5;
            // 
            // chkEnterGPSBlind3
            // 
            this.chkEnterGPSBlind3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterGPSBlind3.AutoSize = true;
            this.chkEnterGPSBlind3.Location = new System.Drawing.Point(64, 4);
            this.chkEnterGPSBlind3.Name = "chkEnterGPSBlind3";
            this.chkEnterGPSBlind3.Size = new System.Drawing.Size(15, 14);
            this.chkEnterGPSBlind3.TabIndex = 0;
            this.chkEnterGPSBlind3.UseVisualStyleBackColor = true;
            // 
            // chkExitGPSBlind3
            // 
            this.chkExitGPSBlind3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitGPSBlind3.AutoSize = true;
            this.chkExitGPSBlind3.Location = new System.Drawing.Point(64, 28);
            this.chkExitGPSBlind3.Name = "chkExitGPSBlind3";
            this.chkExitGPSBlind3.Size = new System.Drawing.Size(15, 14);
            this.chkExitGPSBlind3.TabIndex = 0;
            this.chkExitGPSBlind3.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.numSMSDistanceInterval);
            this.panel6.Controls.Add(this.lblDistanceShow);
            this.panel6.Controls.Add(this.lblmeter);
            this.panel6.Controls.Add(this.lblDiatance);
            this.panel6.Controls.Add(this.txtDistance);
            this.panel6.Controls.Add(this.lblDistanceInterval);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 429);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(344, 73);
            this.panel6.TabIndex = 10;
            // 
            // numSMSDistanceInterval
            // 
            this.numSMSDistanceInterval.Location = new System.Drawing.Point(147, 22);
            this.numSMSDistanceInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSMSDistanceInterval.Name = "numSMSDistanceInterval";
            this.numSMSDistanceInterval.Size = new System.Drawing.Size(70, 21);
            this.numSMSDistanceInterval.TabIndex = 2;
            // 
            // lblDistanceShow
            // 
            this.lblDistanceShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDistanceShow.AutoSize = true;
            this.lblDistanceShow.Location = new System.Drawing.Point(71, 51);
            this.lblDistanceShow.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblDistanceShow.Name = "lblDistanceShow";
            this.lblDistanceShow.Size = new System.Drawing.Size(0, 12);
            this.lblDistanceShow.TabIndex = 0;
            // 
            // lblmeter
            // 
            this.lblmeter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblmeter.AutoSize = true;
            this.lblmeter.Location = new System.Drawing.Point(216, 30);
            this.lblmeter.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblmeter.Name = "lblmeter";
            this.lblmeter.Size = new System.Drawing.Size(11, 12);
            this.lblmeter.TabIndex = 0;
            this.lblmeter.Text = "m";
            // 
            // lblDiatance
            // 
            this.lblDiatance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDiatance.AutoSize = true;
            this.lblDiatance.Location = new System.Drawing.Point(56, 28);
            this.lblDiatance.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblDiatance.Name = "lblDiatance";
            this.lblDiatance.Size = new System.Drawing.Size(53, 12);
            this.lblDiatance.TabIndex = 0;
            this.lblDiatance.Text = "Distance";
            // 
            // txtDistance
            // 
            this.txtDistance.Location = new System.Drawing.Point(145, 49);
            this.txtDistance.MaxLength = 16;
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.Size = new System.Drawing.Size(142, 21);
            this.txtDistance.TabIndex = 1;
            // 
            // lblDistanceInterval
            // 
            this.lblDistanceInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDistanceInterval.AutoSize = true;
            this.lblDistanceInterval.Location = new System.Drawing.Point(17, 6);
            this.lblDistanceInterval.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblDistanceInterval.Name = "lblDistanceInterval";
            this.lblDistanceInterval.Size = new System.Drawing.Size(143, 12);
            this.lblDistanceInterval.TabIndex = 0;
            this.lblDistanceInterval.Text = "Distance Interval Alarm";
            // 
            // chkDistanceInterval1
            // 
            this.chkDistanceInterval1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDistanceInterval1.AutoSize = true;
            this.chkDistanceInterval1.Location = new System.Drawing.Point(417, 458);
            this.chkDistanceInterval1.Name = "chkDistanceInterval1";
            this.chkDistanceInterval1.Size = new System.Drawing.Size(15, 14);
            this.chkDistanceInterval1.TabIndex = 0;
            this.chkDistanceInterval1.UseVisualStyleBackColor = true;
            // 
            // chkDistanceInterval2
            // 
            this.chkDistanceInterval2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDistanceInterval2.AutoSize = true;
            this.chkDistanceInterval2.Location = new System.Drawing.Point(567, 458);
            this.chkDistanceInterval2.Name = "chkDistanceInterval2";
            this.chkDistanceInterval2.Size = new System.Drawing.Size(15, 14);
            this.chkDistanceInterval2.TabIndex = 0;
            this.chkDistanceInterval2.UseVisualStyleBackColor = true;
            // 
            // chkDistanceInterval3
            // 
            this.chkDistanceInterval3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDistanceInterval3.AutoSize = true;
            this.chkDistanceInterval3.Location = new System.Drawing.Point(717, 458);
            this.chkDistanceInterval3.Name = "chkDistanceInterval3";
            this.chkDistanceInterval3.Size = new System.Drawing.Size(15, 14);
            this.chkDistanceInterval3.TabIndex = 0;
            this.chkDistanceInterval3.UseVisualStyleBackColor = true;
            // 
            // chkReboot1
            // 
            this.chkReboot1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkReboot1.AutoSize = true;
            this.chkReboot1.Location = new System.Drawing.Point(417, 517);
            this.chkReboot1.Name = "chkReboot1";
            this.chkReboot1.Size = new System.Drawing.Size(15, 14);
            this.chkReboot1.TabIndex = 0;
            this.chkReboot1.UseVisualStyleBackColor = true;
            // 
            // chkReboot2
            // 
            this.chkReboot2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkReboot2.AutoSize = true;
            this.chkReboot2.Location = new System.Drawing.Point(567, 517);
            this.chkReboot2.Name = "chkReboot2";
            this.chkReboot2.Size = new System.Drawing.Size(15, 14);
            this.chkReboot2.TabIndex = 0;
            this.chkReboot2.UseVisualStyleBackColor = true;
            // 
            // chkReboot3
            // 
            this.chkReboot3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkReboot3.AutoSize = true;
            this.chkReboot3.Location = new System.Drawing.Point(717, 517);
            this.chkReboot3.Name = "chkReboot3";
            this.chkReboot3.Size = new System.Drawing.Size(15, 14);
            this.chkReboot3.TabIndex = 0;
            this.chkReboot3.UseVisualStyleBackColor = true;
            // 
            // panSOSAlarm
            // 
            this.panSOSAlarm.Controls.Add(this.txtSOSAlarm);
            this.panSOSAlarm.Controls.Add(this.lblSOSAlarm);
            this.panSOSAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSOSAlarm.Location = new System.Drawing.Point(3, 123);
            this.panSOSAlarm.Name = "panSOSAlarm";
            this.panSOSAlarm.Size = new System.Drawing.Size(344, 29);
            this.panSOSAlarm.TabIndex = 1;
            // 
            // txtSOSAlarm
            // 
            this.txtSOSAlarm.Location = new System.Drawing.Point(145, 5);
            this.txtSOSAlarm.MaxLength = 16;
            this.txtSOSAlarm.Name = "txtSOSAlarm";
            this.txtSOSAlarm.Size = new System.Drawing.Size(143, 21);
            this.txtSOSAlarm.TabIndex = 1;
            // 
            // lblSOSAlarm
            // 
            this.lblSOSAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSOSAlarm.AutoSize = true;
            this.lblSOSAlarm.Location = new System.Drawing.Point(17, 8);
            this.lblSOSAlarm.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblSOSAlarm.Name = "lblSOSAlarm";
            this.lblSOSAlarm.Size = new System.Drawing.Size(59, 12);
            this.lblSOSAlarm.TabIndex = 0;
            this.lblSOSAlarm.Text = "SOS Alarm";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.txtReboot);
            this.panel9.Controls.Add(this.lblReboot);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 508);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(344, 32);
            this.panel9.TabIndex = 1;
            // 
            // txtReboot
            // 
            this.txtReboot.Location = new System.Drawing.Point(145, 4);
            this.txtReboot.MaxLength = 16;
            this.txtReboot.Name = "txtReboot";
            this.txtReboot.Size = new System.Drawing.Size(142, 21);
            this.txtReboot.TabIndex = 1;
            // 
            // lblReboot
            // 
            this.lblReboot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReboot.AutoSize = true;
            this.lblReboot.Location = new System.Drawing.Point(17, 6);
            this.lblReboot.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblReboot.Name = "lblReboot";
            this.lblReboot.Size = new System.Drawing.Size(41, 12);
            this.lblReboot.TabIndex = 0;
            this.lblReboot.Text = "Reboot";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblExitGeoFenceAlarm);
            this.panel7.Controls.Add(this.lblEnterGeoFence);
            this.panel7.Controls.Add(this.lblGeoFenceAlarm);
            this.panel7.Controls.Add(this.txtExitGeoFence);
            this.panel7.Controls.Add(this.txtEnterGeoFence);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 546);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(344, 69);
            this.panel7.TabIndex = 11;
            // 
            // lblExitGeoFenceAlarm
            // 
            this.lblExitGeoFenceAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExitGeoFenceAlarm.AutoSize = true;
            this.lblExitGeoFenceAlarm.Location = new System.Drawing.Point(56, 47);
            this.lblExitGeoFenceAlarm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblExitGeoFenceAlarm.Name = "lblExitGeoFenceAlarm";
            this.lblExitGeoFenceAlarm.Size = new System.Drawing.Size(65, 12);
            this.lblExitGeoFenceAlarm.TabIndex = 0;
            this.lblExitGeoFenceAlarm.Text = "Exit Alarm";
            // 
            // lblEnterGeoFence
            // 
            this.lblEnterGeoFence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEnterGeoFence.AutoSize = true;
            this.lblEnterGeoFence.Location = new System.Drawing.Point(56, 23);
            this.lblEnterGeoFence.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblEnterGeoFence.Name = "lblEnterGeoFence";
            this.lblEnterGeoFence.Size = new System.Drawing.Size(71, 12);
            this.lblEnterGeoFence.TabIndex = 0;
            this.lblEnterGeoFence.Text = "Enter Alarm";
            // 
            // lblGeoFenceAlarm
            // 
            this.lblGeoFenceAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGeoFenceAlarm.AutoSize = true;
            this.lblGeoFenceAlarm.Location = new System.Drawing.Point(20, 3);
            this.lblGeoFenceAlarm.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.lblGeoFenceAlarm.Name = "lblGeoFenceAlarm";
            this.lblGeoFenceAlarm.Size = new System.Drawing.Size(95, 12);
            this.lblGeoFenceAlarm.TabIndex = 0;
            this.lblGeoFenceAlarm.Text = "GEO Fence Alarm";
            // 
            // txtExitGeoFence
            // 
            this.txtExitGeoFence.Location = new System.Drawing.Point(144, 45);
            this.txtExitGeoFence.MaxLength = 16;
            this.txtExitGeoFence.Name = "txtExitGeoFence";
            this.txtExitGeoFence.Size = new System.Drawing.Size(142, 21);
            this.txtExitGeoFence.TabIndex = 1;
            // 
            // txtEnterGeoFence
            // 
            this.txtEnterGeoFence.Location = new System.Drawing.Point(144, 21);
            this.txtEnterGeoFence.MaxLength = 16;
            this.txtEnterGeoFence.Name = "txtEnterGeoFence";
            this.txtEnterGeoFence.Size = new System.Drawing.Size(142, 21);
            this.txtEnterGeoFence.TabIndex = 1;
            // 
            // chkLowPower3
            // 
            this.chkLowPower3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkLowPower3.AutoSize = true;
            this.chkLowPower3.Location = new System.Drawing.Point(717, 167);
            this.chkLowPower3.Name = "chkLowPower3";
            this.chkLowPower3.Size = new System.Drawing.Size(15, 14);
            this.chkLowPower3.TabIndex = 0;
            this.chkLowPower3.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkExitGEOFence1);
            this.panel1.Controls.Add(this.chkEnterGEOFence1);
            this.panel1.Location = new System.Drawing.Point(353, 546);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(144, 69);
            this.panel1.TabIndex = 12;
            // 
            // chkExitGEOFence1
            // 
            this.chkExitGEOFence1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitGEOFence1.AutoSize = true;
            this.chkExitGEOFence1.Location = new System.Drawing.Point(64, 48);
            this.chkExitGEOFence1.Name = "chkExitGEOFence1";
            this.chkExitGEOFence1.Size = new System.Drawing.Size(15, 14);
            this.chkExitGEOFence1.TabIndex = 0;
            this.chkExitGEOFence1.UseVisualStyleBackColor = true;
            // 
            // chkEnterGEOFence1
            // 
            this.chkEnterGEOFence1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterGEOFence1.AutoSize = true;
            this.chkEnterGEOFence1.Location = new System.Drawing.Point(64, 25);
            this.chkEnterGEOFence1.Name = "chkEnterGEOFence1";
            this.chkEnterGEOFence1.Size = new System.Drawing.Size(15, 14);
            this.chkEnterGEOFence1.TabIndex = 0;
            this.chkEnterGEOFence1.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chkExitGEOFence2);
            this.panel8.Controls.Add(this.chkEnterGEOFence2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(503, 546);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(144, 69);
            this.panel8.TabIndex = 12;
            // 
            // chkExitGEOFence2
            // 
            this.chkExitGEOFence2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitGEOFence2.AutoSize = true;
            this.chkExitGEOFence2.Location = new System.Drawing.Point(64, 48);
            this.chkExitGEOFence2.Name = "chkExitGEOFence2";
            this.chkExitGEOFence2.Size = new System.Drawing.Size(15, 14);
            this.chkExitGEOFence2.TabIndex = 0;
            this.chkExitGEOFence2.UseVisualStyleBackColor = true;
            // 
            // chkEnterGEOFence2
            // 
            this.chkEnterGEOFence2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterGEOFence2.AutoSize = true;
            this.chkEnterGEOFence2.Location = new System.Drawing.Point(64, 24);
            this.chkEnterGEOFence2.Name = "chkEnterGEOFence2";
            this.chkEnterGEOFence2.Size = new System.Drawing.Size(15, 14);
            this.chkEnterGEOFence2.TabIndex = 0;
            this.chkEnterGEOFence2.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.chkExitGEOFence3);
            this.panel23.Controls.Add(this.chkEnterGEOFence3);
            this.panel23.Location = new System.Drawing.Point(653, 546);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(144, 69);
            this.panel23.TabIndex = 12;
            // 
            // chkExitGEOFence3
            // 
            this.chkExitGEOFence3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkExitGEOFence3.AutoSize = true;
            this.chkExitGEOFence3.Location = new System.Drawing.Point(64, 45);
            this.chkExitGEOFence3.Name = "chkExitGEOFence3";
            this.chkExitGEOFence3.Size = new System.Drawing.Size(15, 14);
            this.chkExitGEOFence3.TabIndex = 0;
            this.chkExitGEOFence3.UseVisualStyleBackColor = true;
            // 
            // chkEnterGEOFence3
            // 
            this.chkEnterGEOFence3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnterGEOFence3.AutoSize = true;
            this.chkEnterGEOFence3.Location = new System.Drawing.Point(64, 24);
            this.chkEnterGEOFence3.Name = "chkEnterGEOFence3";
            this.chkEnterGEOFence3.Size = new System.Drawing.Size(15, 14);
            this.chkEnterGEOFence3.TabIndex = 0;
            this.chkEnterGEOFence3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel3.Controls.Add(this.btnWriteAuth, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 399);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(866, 29);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // btnWriteAuth
            // 
            this.btnWriteAuth.Location = new System.Drawing.Point(732, 3);
            this.btnWriteAuth.Name = "btnWriteAuth";
            this.btnWriteAuth.Size = new System.Drawing.Size(134, 23);
            this.btnWriteAuth.TabIndex = 0;
            this.btnWriteAuth.Text = "Write";
            this.btnWriteAuth.UseVisualStyleBackColor = true;
            // 
            // gboxSMSSettings
            // 
            this.gboxSMSSettings.Controls.Add(this.btnWriteSMS);
            this.gboxSMSSettings.Controls.Add(this.numSMSTimeZone);
            this.gboxSMSSettings.Controls.Add(this.txtSMSPassword);
            this.gboxSMSSettings.Controls.Add(this.lblMinutes);
            this.gboxSMSSettings.Controls.Add(this.lblSMSTimeZone);
            this.gboxSMSSettings.Controls.Add(this.lblSMSPassword);
            this.gboxSMSSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxSMSSettings.Location = new System.Drawing.Point(0, 0);
            this.gboxSMSSettings.Name = "gboxSMSSettings";
            this.gboxSMSSettings.Size = new System.Drawing.Size(855, 42);
            this.gboxSMSSettings.TabIndex = 13;
            this.gboxSMSSettings.TabStop = false;
            // 
            // btnWriteSMS
            // 
            this.btnWriteSMS.Location = new System.Drawing.Point(733, 13);
            this.btnWriteSMS.Name = "btnWriteSMS";
            this.btnWriteSMS.Size = new System.Drawing.Size(134, 23);
            this.btnWriteSMS.TabIndex = 3;
            this.btnWriteSMS.Text = "Write";
            this.btnWriteSMS.UseVisualStyleBackColor = true;
            // 
            // numSMSTimeZone
            // 
            this.numSMSTimeZone.Location = new System.Drawing.Point(461, 14);
            this.numSMSTimeZone.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numSMSTimeZone.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numSMSTimeZone.Name = "numSMSTimeZone";
            this.numSMSTimeZone.Size = new System.Drawing.Size(81, 21);
            this.numSMSTimeZone.TabIndex = 2;
            // 
            // txtSMSPassword
            // 
            this.txtSMSPassword.Location = new System.Drawing.Point(154, 14);
            this.txtSMSPassword.MaxLength = 6;
            this.txtSMSPassword.Name = "txtSMSPassword";
            this.txtSMSPassword.Size = new System.Drawing.Size(161, 21);
            this.txtSMSPassword.TabIndex = 1;
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(548, 20);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(47, 12);
            this.lblMinutes.TabIndex = 0;
            this.lblMinutes.Text = "minutes";
            // 
            // lblSMSTimeZone
            // 
            this.lblSMSTimeZone.AutoSize = true;
            this.lblSMSTimeZone.Location = new System.Drawing.Point(337, 16);
            this.lblSMSTimeZone.Name = "lblSMSTimeZone";
            this.lblSMSTimeZone.Size = new System.Drawing.Size(77, 12);
            this.lblSMSTimeZone.TabIndex = 0;
            this.lblSMSTimeZone.Text = "SMS TimeZone";
            // 
            // lblSMSPassword
            // 
            this.lblSMSPassword.AutoSize = true;
            this.lblSMSPassword.Location = new System.Drawing.Point(30, 17);
            this.lblSMSPassword.Name = "lblSMSPassword";
            this.lblSMSPassword.Size = new System.Drawing.Size(77, 12);
            this.lblSMSPassword.TabIndex = 0;
            this.lblSMSPassword.Text = "SMS Password";
            // 
            // FrmSMSSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 584);
            this.Controls.Add(this.gBoxSMSTrack);
            this.Controls.Add(this.gboxMonitor);
            this.Controls.Add(this.gboxAuth);
            this.Controls.Add(this.gboxSMSSettings);
            this.Name = "FrmSMSSettings";
            this.Text = "Form2";
            this.gBoxSMSTrack.ResumeLayout(false);
            this.gBoxSMSTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSInterval)).EndInit();
            this.gboxMonitor.ResumeLayout(false);
            this.gboxMonitor.PerformLayout();
            this.gboxAuth.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panSMSAuthMain.ResumeLayout(false);
            this.tabpanelSMSMain.ResumeLayout(false);
            this.tabpanelSMSMain.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSMaxSpeed)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSDistanceInterval)).EndInit();
            this.panSOSAlarm.ResumeLayout(false);
            this.panSOSAlarm.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.gboxSMSSettings.ResumeLayout(false);
            this.gboxSMSSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSTimeZone)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Its controls are placed by absolute Location inside the box. Stacked below the others,
        /// it starts at 42+450+38 = 530.
        /// </summary>
        private System.Windows.Forms.GroupBox gBoxSMSTrack;
        /// <summary>
        /// No items are added here, so the list starts empty.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSMSReportTimes;
        /// <summary>
        /// TabIndex 0 makes Tab reach this button before txtSMSTrackNO (1), numSMSInterval (2) and
        /// cmbSMSReportTimes (3). Labels also have 0 but take no focus.
        /// </summary>
        private System.Windows.Forms.Button btnWriteSMSTrack;
        private System.Windows.Forms.Label lblSMSTrackNO;
        /// <summary>
        /// Placed just right of numSMSInterval, whose right edge is 459+81 = 540, leaving an
        /// 8-pixel gap at x=548.
        /// </summary>
        private System.Windows.Forms.Label lblminutes2;
        /// <summary>
        /// Whole minutes from 0 to 65535; Minimum is left at the default 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSMSInterval;
        private System.Windows.Forms.TextBox txtSMSTrackNO;
        private System.Windows.Forms.Label lblSMSTrackInterval;
        private System.Windows.Forms.Label lblSMSReportTimes;
        private System.Windows.Forms.GroupBox gboxMonitor;
        /// <summary>
        /// It shares TabIndex 1 with txtMonitorNO1, so TabIndex alone does not order these two
        /// boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtMonitorNO2;
        private System.Windows.Forms.Button btnWriteMonitor;
        private System.Windows.Forms.Label lblMonitorNumber;
        private System.Windows.Forms.TextBox txtMonitorNO1;
        /// <summary>
        /// Its child flowLayoutPanel1 fills the area inside the border: 855-6 = 849 wide and 450-20
        /// = 430 high, starting at (3,17).
        /// </summary>
        private System.Windows.Forms.GroupBox gboxAuth;
        /// <summary>
        /// Each of the three children is 866 to 872 pixels wide, more than this panel's 849, so
        /// each wraps onto its own line. The top of each child is the previous bottom plus 3+3
        /// margin: y=3, then 3+28+6 = 37, then 37+356+6 = 399.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Its columns of 350, 150, 150, 150 and 72 sum to its 872-pixel width. The first four
        /// match tabpanelSMSMain, so each number box sits above its column of check boxes.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The 100-pixel left margin, applied by the table layout, places it at x=100. Anchor Left
        /// centres it vertically: (28-12)/2 = 8.
        /// </summary>
        private System.Windows.Forms.Label lblAuthPhone;
        /// <summary>
        /// Each authorization number takes at most 16 characters, as do the other phone-number text
        /// boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtAuthPhone1;
        /// <summary>
        /// Anchor None centres a 127-wide box in a 150-wide column: 500 + (150-127)/2 = 511, just
        /// as txtAuthPhone1 lands at 350+11 = 361.
        /// </summary>
        private System.Windows.Forms.TextBox txtAuthPhone2;
        private System.Windows.Forms.TextBox txtAuthPhone3;
        /// <summary>
        /// tabpanelSMSMain sits at (2,-6) inside this panel, so its top 6 pixels lie outside the
        /// panel's client area.
        /// </summary>
        private System.Windows.Forms.Panel panSMSAuthMain;
        /// <summary>
        /// Twelve fixed-height rows: call options in rows 0 to 3, then SOS, low power, speeding,
        /// GPS blind, sleep, distance, reboot and geo-fence. The row heights add up to 618 pixels
        /// against a height of 359, so AutoScroll shows a scroll bar. A new row also needs a
        /// RowStyle and a higher RowCount.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabpanelSMSMain;
        /// <summary>
        /// Each nested two-row table stacks an enter check box over an exit check box for one
        /// number in the sleep row. Its 30-pixel top margin lines it up with the enter and exit
        /// text boxes in column 0.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Centred in a 144-wide single column, the box lands at x = (144-15)/2 = 64.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnterSleepAlarm3;
        private System.Windows.Forms.CheckBox chkExitSleepAlarm3;
        /// <summary>
        /// Dock Fill sizes it to its cell less its margins: 150-3-3 = 144 wide and row 8's 88-30-3
        /// = 55 high. tableLayoutPanel7 gets the same size from its fixed Size alone.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.CheckBox chkEnterSleepAlarm2;
        private System.Windows.Forms.CheckBox chkExitSleepAlarm2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox chkEnterSleepAlarm1;
        private System.Windows.Forms.CheckBox chkExitSleepAlarm1;
        /// <summary>
        /// Fills column 0 of row 8: 350-6 = 344 by 88-6 = 82. Rows 0 to 7 sum to 30·4+35+38+63+82 =
        /// 338, plus a 3-pixel margin, which gives y=341.
        /// </summary>
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblExitSleepAlarm;
        private System.Windows.Forms.Label lblEnterSleepAlarm;
        private System.Windows.Forms.TextBox txtExitSleep;
        private System.Windows.Forms.TextBox txtEnterSleep;
        /// <summary>
        /// Inside a plain Panel the 50-pixel Margin has no effect, so Location x=17 decides where
        /// it sits.
        /// </summary>
        private System.Windows.Forms.Label lblSleepAlarm;
        /// <summary>
        /// Row 6 is 63 high, so the panel is 57 high, at y = 120+35+38+3 = 196.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Whole km/h from 0 to 255.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSMSMaxSpeed;
        /// <summary>
        /// Shows the unit for numSMSMaxSpeed, which spans x=146 to 215.
        /// </summary>
        private System.Windows.Forms.Label lblKm;
        private System.Windows.Forms.Label lblMaxSpeed;
        private System.Windows.Forms.TextBox txtSpeedAlarm;
        private System.Windows.Forms.Label lblSpeedAlarm;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtPowerLow;
        private System.Windows.Forms.Label lblLowPower;
        /// <summary>
        /// The 20-pixel margin sets x=20, and vertical centring in a 30-pixel row gives (30-12)/2 =
        /// 9.
        /// </summary>
        private System.Windows.Forms.Label lblSOS;
        /// <summary>
        /// Column 1 spans 350 to 500, so centring gives 350 + (150-15)/2 = 417 and y = (30-14)/2 =
        /// 8. Columns 2 and 3 give 567 and 717.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCallWhenSOS1;
        private System.Windows.Forms.CheckBox chkCallWhenSOS2;
        private System.Windows.Forms.CheckBox chkCallWhenSOS3;
        private System.Windows.Forms.Label lblRejectPhoneCall;
        private System.Windows.Forms.CheckBox chkRejectCall1;
        private System.Windows.Forms.CheckBox chkRejectCall2;
        private System.Windows.Forms.CheckBox chkRejectCall3;
        private System.Windows.Forms.Label lblAutoPhoneCall;
        private System.Windows.Forms.CheckBox chkAutoAnswer1;
        private System.Windows.Forms.CheckBox chkAutoAnswer2;
        private System.Windows.Forms.CheckBox chkAutoAnswer3;
        private System.Windows.Forms.Label lblCallForLocation;
        private System.Windows.Forms.CheckBox chkCallForLocation1;
        private System.Windows.Forms.CheckBox chkCallForLocation2;
        private System.Windows.Forms.CheckBox chkCallForLocation3;
        /// <summary>
        /// Row 4 starts at 120 and is 35 high, so y = 120 + (35-14)/2 = 130.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSOSAlarm1;
        private System.Windows.Forms.CheckBox chkSOSAlarm2;
        private System.Windows.Forms.CheckBox chkSOSAlarm3;
        /// <summary>
        /// Being added before chkLowPower1 does not matter, because Controls.Add sets each cell
        /// explicitly.
        /// </summary>
        private System.Windows.Forms.CheckBox chkLowPower2;
        private System.Windows.Forms.CheckBox chkLowPower1;
        /// <summary>
        /// Row 6 starts at 193 and is 63 high, so y = 193 + (63-14)/2 = 217.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSpeedAlarm2;
        private System.Windows.Forms.CheckBox chkSpeedAlarm3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblExitGPSBlind;
        private System.Windows.Forms.Label lblEnterGPSBlind;
        private System.Windows.Forms.TextBox txtExitGPSBlind;
        private System.Windows.Forms.TextBox txtEnterGPSBlind;
        private System.Windows.Forms.Label lblGPSBlind;
        private System.Windows.Forms.CheckBox chkSpeedAlarm1;
        /// <summary>
        /// The 30-pixel top margin puts it at 256+30 = 286 and leaves 82-30-3 = 49 pixels of
        /// height.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox chkEnterGPSBlind1;
        private System.Windows.Forms.CheckBox chkExitGPSBlind1;
        /// <summary>
        /// Its row split of 46.15/53.85 differs from tableLayoutPanel4's 48.08/51.92. As a result,
        /// its exit box sits at y=28 rather than 29.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.CheckBox chkEnterGPSBlind2;
        private System.Windows.Forms.CheckBox chkExitGPSBlind2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.CheckBox chkEnterGPSBlind3;
        private System.Windows.Forms.CheckBox chkExitGPSBlind3;
        /// <summary>
        /// Row 9 is 79 high, giving 73 here, at y = 120+35+38+63+82+88+3 = 429.
        /// </summary>
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Whole metres from 0 to 65535.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSMSDistanceInterval;
        /// <summary>
        /// Starts with no text and zero width, so it shows nothing until Text is set.
        /// </summary>
        private System.Windows.Forms.Label lblDistanceShow;
        private System.Windows.Forms.Label lblmeter;
        private System.Windows.Forms.Label lblDiatance;
        /// <summary>
        /// Placed below numSMSDistanceInterval; lblDistanceShow sits at its left on almost the same
        /// line (y=51 against 49).
        /// </summary>
        private System.Windows.Forms.TextBox txtDistance;
        private System.Windows.Forms.Label lblDistanceInterval;
        /// <summary>
        /// Row 9 starts at 426, so y = 426 + (79-14)/2 = 458.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDistanceInterval1;
        private System.Windows.Forms.CheckBox chkDistanceInterval2;
        private System.Windows.Forms.CheckBox chkDistanceInterval3;
        /// <summary>
        /// Row 10 starts at 505 and is 38 high, so y = 505 + (38-14)/2 = 517.
        /// </summary>
        private System.Windows.Forms.CheckBox chkReboot1;
        private System.Windows.Forms.CheckBox chkReboot2;
        private System.Windows.Forms.CheckBox chkReboot3;
        private System.Windows.Forms.Panel panSOSAlarm;
        private System.Windows.Forms.TextBox txtSOSAlarm;
        private System.Windows.Forms.Label lblSOSAlarm;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox txtReboot;
        private System.Windows.Forms.Label lblReboot;
        /// <summary>
        /// Fills row 11, the last and 75 high, at y = 505+38+3 = 546 with a height of 69.
        /// </summary>
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblExitGeoFenceAlarm;
        private System.Windows.Forms.Label lblEnterGeoFence;
        private System.Windows.Forms.Label lblGeoFenceAlarm;
        private System.Windows.Forms.TextBox txtExitGeoFence;
        private System.Windows.Forms.TextBox txtEnterGeoFence;
        private System.Windows.Forms.CheckBox chkLowPower3;
        /// <summary>
        /// Unlike the sleep and GPS-blind rows, the geo-fence rows use plain panels with fixed
        /// check box positions instead of nested tables.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkExitGEOFence1;
        private System.Windows.Forms.CheckBox chkEnterGEOFence1;
        /// <summary>
        /// Only this geo-fence panel docks to fill its cell. panel1 and panel23 reach the same
        /// 144×69 through a fixed Size.
        /// </summary>
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox chkExitGEOFence2;
        private System.Windows.Forms.CheckBox chkEnterGEOFence2;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.CheckBox chkExitGEOFence3;
        private System.Windows.Forms.CheckBox chkEnterGEOFence3;
        /// <summary>
        /// Its columns sum to 600+129+153 = 882, more than its 866 width. btnWriteAuth in column 2
        /// still starts at 729+3 = 732.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnWriteAuth;
        private System.Windows.Forms.GroupBox gboxSMSSettings;
        /// <summary>
        /// Unlike the other three Write buttons, which use TabIndex 0, this one has TabIndex 3, so
        /// Tab reaches it after txtSMSPassword (1) and numSMSTimeZone (2).
        /// </summary>
        private System.Windows.Forms.Button btnWriteSMS;
        /// <summary>
        /// Accepts any Int32 value, from -2147483648 to 2147483647, in whole steps; the label
        /// beside it reads minutes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSMSTimeZone;
        /// <summary>
        /// At most 6 characters; the text box is not masked.
        /// </summary>
        private System.Windows.Forms.TextBox txtSMSPassword;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblSMSTimeZone;
        private System.Windows.Forms.Label lblSMSPassword;
    }
}
