/*
 * Builds a fixed settings window from Windows Forms controls. Eight group boxes, each docked to
 * the top, stack these panels from the top down: identity, LED and buzzer, power, storage, logging
 * interval, reset, port and updates. All setup happens in InitializeComponent, which the
 * constructor calls once. The class holds no logic beyond laying out and disposing its controls.
 */
namespace GPSLog
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.XPath;

    /// <summary>
    /// Every control field is assigned only inside InitializeComponent, so each one is null until
    /// the constructor's call to it returns.
    /// </summary>
    public class FrmTrackerSettings : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gboxUpdate;
        private System.Windows.Forms.Label lblUpdateInfo;
        /// <summary>
        /// radNoNeedAutoUpdate and radAutoUpdate share gboxUpdate as parent, so they exclude each
        /// other but not the sleep or connection choices; since neither starts checked, code
        /// reading them must handle both being false.
        /// </summary>
        private System.Windows.Forms.RadioButton radNoNeedAutoUpdate;
        private System.Windows.Forms.RadioButton radAutoUpdate;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.GroupBox gBoxCOMSettings;
        /// <summary>
        /// The DropDownList style lets the user pick only from Items, and no items are added here,
        /// so the list starts empty and SelectedItem stays null until code fills it.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbManaulCOM;
        /// <summary>
        /// radManualSetDevice and radAutoCheckDevice both have TabIndex 0 inside gBoxCOMSettings,
        /// so their tab order falls back to the order they were added.
        /// </summary>
        private System.Windows.Forms.RadioButton radManualSetDevice;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton radAutoCheckDevice;
        private System.Windows.Forms.GroupBox gboxFactory;
        private System.Windows.Forms.Button btnSyncParam;
        private System.Windows.Forms.Button btnFactory;
        private System.Windows.Forms.GroupBox gboxLogInterval;
        private System.Windows.Forms.Button btnWriteLog;
        /// <summary>
        /// Accepts 0 to 65535 seconds. The decimal Maximum is built from {65535,0,0,0} with scale
        /// zero, so every allowed value fits in an unsigned 16-bit number.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLogInterval;
        private System.Windows.Forms.Label lblLogInterval;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.GroupBox gboxFlashBuffer;
        /// <summary>
        /// btnClearSMS at y 78 lines up with progressBar1, the unnamed bar in the SMS row beside
        /// lblSMS.
        /// </summary>
        private System.Windows.Forms.Button btnClearSMS;
        private System.Windows.Forms.Button btnClearBuffer;
        /// <summary>
        /// lblBuffer, lblFlash and lblPower get no Text and a zero width, so they show nothing
        /// until code sets their Text; AutoSize then widens them.
        /// </summary>
        private System.Windows.Forms.Label lblBuffer;
        private System.Windows.Forms.Button btnClearFlash;
        private System.Windows.Forms.Label lblSMS;
        private System.Windows.Forms.Label lblBufferCap;
        private System.Windows.Forms.Label lblFlash;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Like proFlash, proPower and progressBar1, this bar keeps the ProgressBar defaults of
        /// Minimum 0, Maximum 100 and Value 0, so it starts empty.
        /// </summary>
        private System.Windows.Forms.ProgressBar proBuffer;
        private System.Windows.Forms.Label lblFlashCap;
        private System.Windows.Forms.ProgressBar proFlash;
        private System.Windows.Forms.GroupBox gboxPower;
        /// <summary>
        /// radNoSleep, radNormalSleep and radDeepSleep take tab stops 3, 4 and 5, matching their
        /// left-to-right placement.
        /// </summary>
        private System.Windows.Forms.RadioButton radDeepSleep;
        private System.Windows.Forms.RadioButton radNormalSleep;
        private System.Windows.Forms.RadioButton radNoSleep;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.ProgressBar proPower;
        private System.Windows.Forms.Label lblSleepMode;
        private System.Windows.Forms.Label lblPowerCap;
        private System.Windows.Forms.GroupBox gboxLEDBuzzer;
        private System.Windows.Forms.CheckBox chkBuzzerOff;
        private System.Windows.Forms.CheckBox chkLEDOff;
        private System.Windows.Forms.GroupBox gboxTracker;
        /// <summary>
        /// btnWriteName and btnWriteLog both read "Write", so only the group box around each one
        /// tells them apart on screen.
        /// </summary>
        private System.Windows.Forms.Button btnWriteName;
        private System.Windows.Forms.Label lblTrackerIMEI;
        private System.Windows.Forms.Label lblFirmwareVerCap;
        private System.Windows.Forms.Label lblTrackerName;
        /// <summary>
        /// Shows "-" until code sets a firmware version.
        /// </summary>
        private System.Windows.Forms.Label lblFirmwareVer;
        /// <summary>
        /// MaxLength limits only what the user types, so Text assigned from code is not cut to 15
        /// characters here, nor to 16 in txtTrackerName.
        /// </summary>
        private System.Windows.Forms.TextBox txtIMEI;
        private System.Windows.Forms.TextBox txtTrackerName;
        /// <summary>
        /// No Container is created in InitializeComponent, so this stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmTrackerSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the container's components only when disposing is true, then lets the base Form
        /// release its own handles and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are left alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs on every call, so the Form's own cleanup never depends on components being set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every group box and on the form until the end, so the properties
        /// are applied together. Docked controls are placed starting from the last one added:
        /// gboxTracker, added last, sits at y 0, and gboxUpdate, added first, sits lowest.
        /// Reversing the Add calls reverses the panels. Radio buttons group by parent box, so No
        /// Sleep and automatic checking start selected, while neither update choice does. txtIMEI
        /// is read-only, and typing in txtTrackerName stops at 16 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxUpdate = new System.Windows.Forms.GroupBox();
            this.lblUpdateInfo = new System.Windows.Forms.Label();
            this.radNoNeedAutoUpdate = new System.Windows.Forms.RadioButton();
            this.radAutoUpdate = new System.Windows.Forms.RadioButton();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.gBoxCOMSettings = new System.Windows.Forms.GroupBox();
            this.cmbManaulCOM = new System.Windows.Forms.ComboBox();
            this.radManualSetDevice = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.radAutoCheckDevice = new System.Windows.Forms.RadioButton();
            this.gboxFactory = new System.Windows.Forms.GroupBox();
            this.btnSyncParam = new System.Windows.Forms.Button();
            this.btnFactory = new System.Windows.Forms.Button();
            this.gboxLogInterval = new System.Windows.Forms.GroupBox();
            this.btnWriteLog = new System.Windows.Forms.Button();
            this.numLogInterval = new System.Windows.Forms.NumericUpDown();
            this.lblLogInterval = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.gboxFlashBuffer = new System.Windows.Forms.GroupBox();
            this.btnClearSMS = new System.Windows.Forms.Button();
            this.btnClearBuffer = new System.Windows.Forms.Button();
            this.lblBuffer = new System.Windows.Forms.Label();
            this.btnClearFlash = new System.Windows.Forms.Button();
            this.lblSMS = new System.Windows.Forms.Label();
            this.lblBufferCap = new System.Windows.Forms.Label();
            this.lblFlash = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.proBuffer = new System.Windows.Forms.ProgressBar();
            this.lblFlashCap = new System.Windows.Forms.Label();
            this.proFlash = new System.Windows.Forms.ProgressBar();
            this.gboxPower = new System.Windows.Forms.GroupBox();
            this.radDeepSleep = new System.Windows.Forms.RadioButton();
            this.radNormalSleep = new System.Windows.Forms.RadioButton();
            this.radNoSleep = new System.Windows.Forms.RadioButton();
            this.lblPower = new System.Windows.Forms.Label();
            this.proPower = new System.Windows.Forms.ProgressBar();
            this.lblSleepMode = new System.Windows.Forms.Label();
            this.lblPowerCap = new System.Windows.Forms.Label();
            this.gboxLEDBuzzer = new System.Windows.Forms.GroupBox();
            this.chkBuzzerOff = new System.Windows.Forms.CheckBox();
            this.chkLEDOff = new System.Windows.Forms.CheckBox();
            this.gboxTracker = new System.Windows.Forms.GroupBox();
            this.btnWriteName = new System.Windows.Forms.Button();
            this.lblTrackerIMEI = new System.Windows.Forms.Label();
            this.lblFirmwareVerCap = new System.Windows.Forms.Label();
            this.lblTrackerName = new System.Windows.Forms.Label();
            this.lblFirmwareVer = new System.Windows.Forms.Label();
            this.txtIMEI = new System.Windows.Forms.TextBox();
            this.txtTrackerName = new System.Windows.Forms.TextBox();
            this.gboxUpdate.SuspendLayout();
            this.gBoxCOMSettings.SuspendLayout();
            this.gboxFactory.SuspendLayout();
            this.gboxLogInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogInterval)).BeginInit();
            this.gboxFlashBuffer.SuspendLayout();
            this.gboxPower.SuspendLayout();
            this.gboxLEDBuzzer.SuspendLayout();
            this.gboxTracker.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxUpdate
            // 
            this.gboxUpdate.Controls.Add(this.lblUpdateInfo);
            this.gboxUpdate.Controls.Add(this.radNoNeedAutoUpdate);
            this.gboxUpdate.Controls.Add(this.radAutoUpdate);
            this.gboxUpdate.Controls.Add(this.btnUpgrade);
            this.gboxUpdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxUpdate.Location = new System.Drawing.Point(0, 513);
            this.gboxUpdate.Name = "gboxUpdate";
            this.gboxUpdate.Size = new System.Drawing.Size(867, 80);
            this.gboxUpdate.TabIndex = 12;
            this.gboxUpdate.TabStop = false;
            // 
            // lblUpdateInfo
            // 
            this.lblUpdateInfo.AutoSize = true;
            this.lblUpdateInfo.Location = new System.Drawing.Point(25, 14);
            this.lblUpdateInfo.Name = "lblUpdateInfo";
            this.lblUpdateInfo.Size = new System.Drawing.Size(143, 12);
            this.lblUpdateInfo.TabIndex = 11;
            this.lblUpdateInfo.Text = "Do you want to upgrade?";
            // 
            // radNoNeedAutoUpdate
            // 
            this.radNoNeedAutoUpdate.AutoSize = true;
            this.radNoNeedAutoUpdate.Location = new System.Drawing.Point(26, 54);
            this.radNoNeedAutoUpdate.Name = "radNoNeedAutoUpdate";
            this.radNoNeedAutoUpdate.Size = new System.Drawing.Size(143, 16);
            this.radNoNeedAutoUpdate.TabIndex = 10;
            this.radNoNeedAutoUpdate.TabStop = true;
            this.radNoNeedAutoUpdate.Text = "No. i don\'t need it.";
            this.radNoNeedAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // radAutoUpdate
            // 
            this.radAutoUpdate.AutoSize = true;
            this.radAutoUpdate.Location = new System.Drawing.Point(26, 32);
            this.radAutoUpdate.Name = "radAutoUpdate";
            this.radAutoUpdate.Size = new System.Drawing.Size(419, 16);
            this.radAutoUpdate.TabIndex = 10;
            this.radAutoUpdate.TabStop = true;
            this.radAutoUpdate.Text = "Yes, i would like to receive automatic updates about new features.";
            this.radAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(479, 45);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(125, 23);
            this.btnUpgrade.TabIndex = 9;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            // 
            // gBoxCOMSettings
            // 
            this.gBoxCOMSettings.Controls.Add(this.cmbManaulCOM);
            this.gBoxCOMSettings.Controls.Add(this.radManualSetDevice);
            this.gBoxCOMSettings.Controls.Add(this.btnSave);
            this.gBoxCOMSettings.Controls.Add(this.radAutoCheckDevice);
            this.gBoxCOMSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBoxCOMSettings.Location = new System.Drawing.Point(0, 461);
            this.gBoxCOMSettings.Name = "gBoxCOMSettings";
            this.gBoxCOMSettings.Size = new System.Drawing.Size(867, 52);
            this.gBoxCOMSettings.TabIndex = 13;
            this.gBoxCOMSettings.TabStop = false;
            // 
            // cmbManaulCOM
            // 
            this.cmbManaulCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManaulCOM.FormattingEnabled = true;
            this.cmbManaulCOM.Location = new System.Drawing.Point(354, 12);
            this.cmbManaulCOM.Name = "cmbManaulCOM";
            this.cmbManaulCOM.Size = new System.Drawing.Size(121, 20);
            this.cmbManaulCOM.TabIndex = 10;
            // 
            // radManualSetDevice
            // 
            this.radManualSetDevice.Location = new System.Drawing.Point(200, 16);
            this.radManualSetDevice.Name = "radManualSetDevice";
            this.radManualSetDevice.Size = new System.Drawing.Size(149, 16);
            this.radManualSetDevice.TabIndex = 0;
            this.radManualSetDevice.Text = "Set Device Connection";
            this.radManualSetDevice.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(479, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Confirm";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // radAutoCheckDevice
            // 
            this.radAutoCheckDevice.Checked = true;
            this.radAutoCheckDevice.Location = new System.Drawing.Point(27, 16);
            this.radAutoCheckDevice.Name = "radAutoCheckDevice";
            this.radAutoCheckDevice.Size = new System.Drawing.Size(173, 16);
            this.radAutoCheckDevice.TabIndex = 0;
            this.radAutoCheckDevice.TabStop = true;
            this.radAutoCheckDevice.Text = "Check Device Automaticlly";
            this.radAutoCheckDevice.UseVisualStyleBackColor = true;
            // 
            // gboxFactory
            // 
            this.gboxFactory.Controls.Add(this.btnSyncParam);
            this.gboxFactory.Controls.Add(this.btnFactory);
            this.gboxFactory.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxFactory.Location = new System.Drawing.Point(0, 420);
            this.gboxFactory.Name = "gboxFactory";
            this.gboxFactory.Size = new System.Drawing.Size(867, 41);
            this.gboxFactory.TabIndex = 14;
            this.gboxFactory.TabStop = false;
            // 
            // btnSyncParam
            // 
            this.btnSyncParam.Location = new System.Drawing.Point(26, 12);
            this.btnSyncParam.Name = "btnSyncParam";
            this.btnSyncParam.Size = new System.Drawing.Size(198, 23);
            this.btnSyncParam.TabIndex = 14;
            this.btnSyncParam.Text = "Syncornize Parameters";
            this.btnSyncParam.UseVisualStyleBackColor = true;
            // 
            // btnFactory
            // 
            this.btnFactory.Location = new System.Drawing.Point(246, 12);
            this.btnFactory.Name = "btnFactory";
            this.btnFactory.Size = new System.Drawing.Size(202, 23);
            this.btnFactory.TabIndex = 13;
            this.btnFactory.Text = "Factory";
            this.btnFactory.UseVisualStyleBackColor = true;
            // 
            // gboxLogInterval
            // 
            this.gboxLogInterval.Controls.Add(this.btnWriteLog);
            this.gboxLogInterval.Controls.Add(this.numLogInterval);
            this.gboxLogInterval.Controls.Add(this.lblLogInterval);
            this.gboxLogInterval.Controls.Add(this.lblSeconds);
            this.gboxLogInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxLogInterval.Location = new System.Drawing.Point(0, 359);
            this.gboxLogInterval.Name = "gboxLogInterval";
            this.gboxLogInterval.Size = new System.Drawing.Size(867, 61);
            this.gboxLogInterval.TabIndex = 15;
            this.gboxLogInterval.TabStop = false;
            // 
            // btnWriteLog
            // 
            this.btnWriteLog.Location = new System.Drawing.Point(330, 24);
            this.btnWriteLog.Name = "btnWriteLog";
            this.btnWriteLog.Size = new System.Drawing.Size(134, 23);
            this.btnWriteLog.TabIndex = 12;
            this.btnWriteLog.Text = "Write";
            this.btnWriteLog.UseVisualStyleBackColor = true;
            // 
            // numLogInterval
            // 
            this.numLogInterval.Location = new System.Drawing.Point(153, 24);
            this.numLogInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numLogInterval.Name = "numLogInterval";
            this.numLogInterval.Size = new System.Drawing.Size(84, 21);
            this.numLogInterval.TabIndex = 11;
            // 
            // lblLogInterval
            // 
            this.lblLogInterval.AutoSize = true;
            this.lblLogInterval.Location = new System.Drawing.Point(24, 26);
            this.lblLogInterval.Name = "lblLogInterval";
            this.lblLogInterval.Size = new System.Drawing.Size(77, 12);
            this.lblLogInterval.TabIndex = 2;
            this.lblLogInterval.Text = "Log Interval";
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(243, 28);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(47, 12);
            this.lblSeconds.TabIndex = 2;
            this.lblSeconds.Text = "seconds";
            // 
            // gboxFlashBuffer
            // 
            this.gboxFlashBuffer.Controls.Add(this.btnClearSMS);
            this.gboxFlashBuffer.Controls.Add(this.btnClearBuffer);
            this.gboxFlashBuffer.Controls.Add(this.lblBuffer);
            this.gboxFlashBuffer.Controls.Add(this.btnClearFlash);
            this.gboxFlashBuffer.Controls.Add(this.lblSMS);
            this.gboxFlashBuffer.Controls.Add(this.lblBufferCap);
            this.gboxFlashBuffer.Controls.Add(this.lblFlash);
            this.gboxFlashBuffer.Controls.Add(this.progressBar1);
            this.gboxFlashBuffer.Controls.Add(this.proBuffer);
            this.gboxFlashBuffer.Controls.Add(this.lblFlashCap);
            this.gboxFlashBuffer.Controls.Add(this.proFlash);
            this.gboxFlashBuffer.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxFlashBuffer.Location = new System.Drawing.Point(0, 239);
            this.gboxFlashBuffer.Name = "gboxFlashBuffer";
            this.gboxFlashBuffer.Size = new System.Drawing.Size(867, 120);
            this.gboxFlashBuffer.TabIndex = 11;
            this.gboxFlashBuffer.TabStop = false;
            // 
            // btnClearSMS
            // 
            this.btnClearSMS.Location = new System.Drawing.Point(464, 78);
            this.btnClearSMS.Name = "btnClearSMS";
            this.btnClearSMS.Size = new System.Drawing.Size(125, 23);
            this.btnClearSMS.TabIndex = 8;
            this.btnClearSMS.Text = "Clear SMS";
            this.btnClearSMS.UseVisualStyleBackColor = true;
            // 
            // btnClearBuffer
            // 
            this.btnClearBuffer.Location = new System.Drawing.Point(464, 49);
            this.btnClearBuffer.Name = "btnClearBuffer";
            this.btnClearBuffer.Size = new System.Drawing.Size(125, 23);
            this.btnClearBuffer.TabIndex = 7;
            this.btnClearBuffer.Text = "Clear Buffer";
            this.btnClearBuffer.UseVisualStyleBackColor = true;
            // 
            // lblBuffer
            // 
            this.lblBuffer.AutoSize = true;
            this.lblBuffer.Location = new System.Drawing.Point(349, 72);
            this.lblBuffer.Name = "lblBuffer";
            this.lblBuffer.Size = new System.Drawing.Size(0, 12);
            this.lblBuffer.TabIndex = 2;
            // 
            // btnClearFlash
            // 
            this.btnClearFlash.Location = new System.Drawing.Point(464, 20);
            this.btnClearFlash.Name = "btnClearFlash";
            this.btnClearFlash.Size = new System.Drawing.Size(125, 23);
            this.btnClearFlash.TabIndex = 6;
            this.btnClearFlash.Text = "Clear Flash";
            this.btnClearFlash.UseVisualStyleBackColor = true;
            // 
            // lblSMS
            // 
            this.lblSMS.AutoSize = true;
            this.lblSMS.Location = new System.Drawing.Point(24, 82);
            this.lblSMS.Name = "lblSMS";
            this.lblSMS.Size = new System.Drawing.Size(23, 12);
            this.lblSMS.TabIndex = 2;
            this.lblSMS.Text = "SMS";
            // 
            // lblBufferCap
            // 
            this.lblBufferCap.AutoSize = true;
            this.lblBufferCap.Location = new System.Drawing.Point(24, 49);
            this.lblBufferCap.Name = "lblBufferCap";
            this.lblBufferCap.Size = new System.Drawing.Size(41, 12);
            this.lblBufferCap.TabIndex = 2;
            this.lblBufferCap.Text = "Buffer";
            // 
            // lblFlash
            // 
            this.lblFlash.AutoSize = true;
            this.lblFlash.Location = new System.Drawing.Point(349, 34);
            this.lblFlash.Name = "lblFlash";
            this.lblFlash.Size = new System.Drawing.Size(0, 12);
            this.lblFlash.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(153, 78);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(189, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // proBuffer
            // 
            this.proBuffer.Location = new System.Drawing.Point(153, 49);
            this.proBuffer.Name = "proBuffer";
            this.proBuffer.Size = new System.Drawing.Size(189, 23);
            this.proBuffer.TabIndex = 3;
            // 
            // lblFlashCap
            // 
            this.lblFlashCap.AutoSize = true;
            this.lblFlashCap.Location = new System.Drawing.Point(24, 20);
            this.lblFlashCap.Name = "lblFlashCap";
            this.lblFlashCap.Size = new System.Drawing.Size(35, 12);
            this.lblFlashCap.TabIndex = 2;
            this.lblFlashCap.Text = "Flash";
            // 
            // proFlash
            // 
            this.proFlash.Location = new System.Drawing.Point(153, 20);
            this.proFlash.Name = "proFlash";
            this.proFlash.Size = new System.Drawing.Size(189, 23);
            this.proFlash.TabIndex = 3;
            // 
            // gboxPower
            // 
            this.gboxPower.Controls.Add(this.radDeepSleep);
            this.gboxPower.Controls.Add(this.radNormalSleep);
            this.gboxPower.Controls.Add(this.radNoSleep);
            this.gboxPower.Controls.Add(this.lblPower);
            this.gboxPower.Controls.Add(this.proPower);
            this.gboxPower.Controls.Add(this.lblSleepMode);
            this.gboxPower.Controls.Add(this.lblPowerCap);
            this.gboxPower.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxPower.Location = new System.Drawing.Point(0, 155);
            this.gboxPower.Name = "gboxPower";
            this.gboxPower.Size = new System.Drawing.Size(867, 84);
            this.gboxPower.TabIndex = 10;
            this.gboxPower.TabStop = false;
            // 
            // radDeepSleep
            // 
            this.radDeepSleep.AutoSize = true;
            this.radDeepSleep.Location = new System.Drawing.Point(494, 52);
            this.radDeepSleep.Name = "radDeepSleep";
            this.radDeepSleep.Size = new System.Drawing.Size(83, 16);
            this.radDeepSleep.TabIndex = 5;
            this.radDeepSleep.Text = "Deep Sleep";
            this.radDeepSleep.UseVisualStyleBackColor = true;
            // 
            // radNormalSleep
            // 
            this.radNormalSleep.AutoSize = true;
            this.radNormalSleep.Location = new System.Drawing.Point(314, 52);
            this.radNormalSleep.Name = "radNormalSleep";
            this.radNormalSleep.Size = new System.Drawing.Size(95, 16);
            this.radNormalSleep.TabIndex = 4;
            this.radNormalSleep.Text = "Normal Sleep";
            this.radNormalSleep.UseVisualStyleBackColor = true;
            // 
            // radNoSleep
            // 
            this.radNoSleep.AutoSize = true;
            this.radNoSleep.Checked = true;
            this.radNoSleep.Location = new System.Drawing.Point(153, 52);
            this.radNoSleep.Name = "radNoSleep";
            this.radNoSleep.Size = new System.Drawing.Size(71, 16);
            this.radNoSleep.TabIndex = 3;
            this.radNoSleep.TabStop = true;
            this.radNoSleep.Text = "No Sleep";
            this.radNoSleep.UseVisualStyleBackColor = true;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Location = new System.Drawing.Point(349, 34);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(0, 12);
            this.lblPower.TabIndex = 5;
            // 
            // proPower
            // 
            this.proPower.Location = new System.Drawing.Point(153, 17);
            this.proPower.Name = "proPower";
            this.proPower.Size = new System.Drawing.Size(189, 23);
            this.proPower.TabIndex = 3;
            // 
            // lblSleepMode
            // 
            this.lblSleepMode.AutoSize = true;
            this.lblSleepMode.Location = new System.Drawing.Point(24, 54);
            this.lblSleepMode.Name = "lblSleepMode";
            this.lblSleepMode.Size = new System.Drawing.Size(65, 12);
            this.lblSleepMode.TabIndex = 2;
            this.lblSleepMode.Text = "Sleep Mode";
            // 
            // lblPowerCap
            // 
            this.lblPowerCap.AutoSize = true;
            this.lblPowerCap.Location = new System.Drawing.Point(24, 17);
            this.lblPowerCap.Name = "lblPowerCap";
            this.lblPowerCap.Size = new System.Drawing.Size(35, 12);
            this.lblPowerCap.TabIndex = 2;
            this.lblPowerCap.Text = "Power";
            // 
            // gboxLEDBuzzer
            // 
            this.gboxLEDBuzzer.Controls.Add(this.chkBuzzerOff);
            this.gboxLEDBuzzer.Controls.Add(this.chkLEDOff);
            this.gboxLEDBuzzer.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxLEDBuzzer.Location = new System.Drawing.Point(0, 80);
            this.gboxLEDBuzzer.Name = "gboxLEDBuzzer";
            this.gboxLEDBuzzer.Size = new System.Drawing.Size(867, 75);
            this.gboxLEDBuzzer.TabIndex = 9;
            this.gboxLEDBuzzer.TabStop = false;
            // 
            // chkBuzzerOff
            // 
            this.chkBuzzerOff.AutoSize = true;
            this.chkBuzzerOff.Location = new System.Drawing.Point(27, 45);
            this.chkBuzzerOff.Name = "chkBuzzerOff";
            this.chkBuzzerOff.Size = new System.Drawing.Size(84, 16);
            this.chkBuzzerOff.TabIndex = 2;
            this.chkBuzzerOff.Text = "Buzzer Off";
            this.chkBuzzerOff.UseVisualStyleBackColor = true;
            // 
            // chkLEDOff
            // 
            this.chkLEDOff.AutoSize = true;
            this.chkLEDOff.Location = new System.Drawing.Point(27, 20);
            this.chkLEDOff.Name = "chkLEDOff";
            this.chkLEDOff.Size = new System.Drawing.Size(66, 16);
            this.chkLEDOff.TabIndex = 1;
            this.chkLEDOff.Text = "LED Off";
            this.chkLEDOff.UseVisualStyleBackColor = true;
            // 
            // gboxTracker
            // 
            this.gboxTracker.Controls.Add(this.btnWriteName);
            this.gboxTracker.Controls.Add(this.lblTrackerIMEI);
            this.gboxTracker.Controls.Add(this.lblFirmwareVerCap);
            this.gboxTracker.Controls.Add(this.lblTrackerName);
            this.gboxTracker.Controls.Add(this.lblFirmwareVer);
            this.gboxTracker.Controls.Add(this.txtIMEI);
            this.gboxTracker.Controls.Add(this.txtTrackerName);
            this.gboxTracker.Dock = System.Windows.Forms.DockStyle.Top;
            this.gboxTracker.Location = new System.Drawing.Point(0, 0);
            this.gboxTracker.Name = "gboxTracker";
            this.gboxTracker.Size = new System.Drawing.Size(867, 80);
            this.gboxTracker.TabIndex = 8;
            this.gboxTracker.TabStop = false;
            // 
            // btnWriteName
            // 
            this.btnWriteName.Location = new System.Drawing.Point(722, 18);
            this.btnWriteName.Name = "btnWriteName";
            this.btnWriteName.Size = new System.Drawing.Size(134, 23);
            this.btnWriteName.TabIndex = 7;
            this.btnWriteName.Text = "Write";
            this.btnWriteName.UseVisualStyleBackColor = true;
            // 
            // lblTrackerIMEI
            // 
            this.lblTrackerIMEI.AutoSize = true;
            this.lblTrackerIMEI.Location = new System.Drawing.Point(24, 23);
            this.lblTrackerIMEI.Name = "lblTrackerIMEI";
            this.lblTrackerIMEI.Size = new System.Drawing.Size(77, 12);
            this.lblTrackerIMEI.TabIndex = 2;
            this.lblTrackerIMEI.Text = "Tracker IMEI";
            // 
            // lblFirmwareVerCap
            // 
            this.lblFirmwareVerCap.AutoSize = true;
            this.lblFirmwareVerCap.Location = new System.Drawing.Point(24, 47);
            this.lblFirmwareVerCap.Name = "lblFirmwareVerCap";
            this.lblFirmwareVerCap.Size = new System.Drawing.Size(101, 12);
            this.lblFirmwareVerCap.TabIndex = 2;
            this.lblFirmwareVerCap.Text = "Firmware Version";
            // 
            // lblTrackerName
            // 
            this.lblTrackerName.AutoSize = true;
            this.lblTrackerName.Location = new System.Drawing.Point(402, 26);
            this.lblTrackerName.Name = "lblTrackerName";
            this.lblTrackerName.Size = new System.Drawing.Size(77, 12);
            this.lblTrackerName.TabIndex = 2;
            this.lblTrackerName.Text = "Tracker Name";
            // 
            // lblFirmwareVer
            // 
            this.lblFirmwareVer.AutoSize = true;
            this.lblFirmwareVer.Location = new System.Drawing.Point(150, 47);
            this.lblFirmwareVer.Name = "lblFirmwareVer";
            this.lblFirmwareVer.Size = new System.Drawing.Size(11, 12);
            this.lblFirmwareVer.TabIndex = 1;
            this.lblFirmwareVer.Text = "-";
            // 
            // txtIMEI
            // 
            this.txtIMEI.Location = new System.Drawing.Point(153, 20);
            this.txtIMEI.MaxLength = 15;
            this.txtIMEI.Name = "txtIMEI";
            this.txtIMEI.ReadOnly = true;
            this.txtIMEI.Size = new System.Drawing.Size(189, 21);
            this.txtIMEI.TabIndex = 0;
            // 
            // txtTrackerName
            // 
            this.txtTrackerName.Location = new System.Drawing.Point(510, 20);
            this.txtTrackerName.MaxLength = 16;
            this.txtTrackerName.Name = "txtTrackerName";
            this.txtTrackerName.Size = new System.Drawing.Size(189, 21);
            this.txtTrackerName.TabIndex = 0;
            // 
            // FrmTrackerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 582);
            this.Controls.Add(this.gboxUpdate);
            this.Controls.Add(this.gBoxCOMSettings);
            this.Controls.Add(this.gboxFactory);
            this.Controls.Add(this.gboxLogInterval);
            this.Controls.Add(this.gboxFlashBuffer);
            this.Controls.Add(this.gboxPower);
            this.Controls.Add(this.gboxLEDBuzzer);
            this.Controls.Add(this.gboxTracker);
            this.Name = "FrmTrackerSettings";
            this.Text = "Form1";
            this.gboxUpdate.ResumeLayout(false);
            this.gboxUpdate.PerformLayout();
            this.gBoxCOMSettings.ResumeLayout(false);
            this.gboxFactory.ResumeLayout(false);
            this.gboxLogInterval.ResumeLayout(false);
            this.gboxLogInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogInterval)).EndInit();
            this.gboxFlashBuffer.ResumeLayout(false);
            this.gboxFlashBuffer.PerformLayout();
            this.gboxPower.ResumeLayout(false);
            this.gboxPower.PerformLayout();
            this.gboxLEDBuzzer.ResumeLayout(false);
            this.gboxLEDBuzzer.PerformLayout();
            this.gboxTracker.ResumeLayout(false);
            this.gboxTracker.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
