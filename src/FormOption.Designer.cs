namespace stayfocused2
{
  partial class FormOption
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.tplist_type = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.gbMinimizing = new System.Windows.Forms.GroupBox();
      this.cmbMiniWhere = new System.Windows.Forms.ComboBox();
      this.chkTimerFormVisible = new System.Windows.Forms.CheckBox();
      this.chkMinimizeMe = new System.Windows.Forms.CheckBox();
      this.chkAudioAlerts = new System.Windows.Forms.CheckBox();
      this.chkTickingSound = new System.Windows.Forms.CheckBox();
      this.btnPlay = new System.Windows.Forms.Button();
      this.btnMusic = new System.Windows.Forms.Button();
      this.numOpacity = new System.Windows.Forms.NumericUpDown();
      this.txtMusic = new System.Windows.Forms.TextBox();
      this.lblOpacity = new System.Windows.Forms.Label();
      this.chkAutoStart = new System.Windows.Forms.CheckBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.gbBreak = new System.Windows.Forms.GroupBox();
      this.lblMins2 = new System.Windows.Forms.Label();
      this.numLongBreak = new System.Windows.Forms.NumericUpDown();
      this.lblMins = new System.Windows.Forms.Label();
      this.lblEvery = new System.Windows.Forms.Label();
      this.numShortBreak = new System.Windows.Forms.NumericUpDown();
      this.lblEvery2 = new System.Windows.Forms.Label();
      this.chkBreakTip = new System.Windows.Forms.CheckBox();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.chkEnableHotkeys = new System.Windows.Forms.CheckBox();
      this.gpbHotkey = new System.Windows.Forms.GroupBox();
      this.txtHotkey4HidingUnrelatedApp = new System.Windows.Forms.TextBox();
      this.txtHotkey4ShowingUnrelatedApp = new System.Windows.Forms.TextBox();
      this.lblHotkey4HidingUnrelatedApp = new System.Windows.Forms.Label();
      this.txtHotkey4HidingIcon = new System.Windows.Forms.TextBox();
      this.lblHotkey4ShowingUnrelatedApp = new System.Windows.Forms.Label();
      this.lblHotkey4HidingIcon = new System.Windows.Forms.Label();
      this.txtHotkey4ShowingIcon = new System.Windows.Forms.TextBox();
      this.lblHotkey4ShowingIcon = new System.Windows.Forms.Label();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.btnDelete = new System.Windows.Forms.Button();
      this.btnAdd = new System.Windows.Forms.Button();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.tplist_type.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.gbMinimizing.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).BeginInit();
      this.tabPage2.SuspendLayout();
      this.gbBreak.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numLongBreak)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numShortBreak)).BeginInit();
      this.tabPage3.SuspendLayout();
      this.gpbHotkey.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOK.Location = new System.Drawing.Point(161, 343);
      this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(110, 29);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "button1";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Location = new System.Drawing.Point(276, 343);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(110, 29);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "button1";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // tplist_type
      // 
      this.tplist_type.Controls.Add(this.tabPage1);
      this.tplist_type.Controls.Add(this.tabPage2);
      this.tplist_type.Controls.Add(this.tabPage3);
      this.tplist_type.Controls.Add(this.tabPage4);
      this.tplist_type.Location = new System.Drawing.Point(12, 12);
      this.tplist_type.Name = "tplist_type";
      this.tplist_type.SelectedIndex = 0;
      this.tplist_type.Size = new System.Drawing.Size(376, 315);
      this.tplist_type.TabIndex = 3;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.gbMinimizing);
      this.tabPage1.Controls.Add(this.chkTimerFormVisible);
      this.tabPage1.Controls.Add(this.chkMinimizeMe);
      this.tabPage1.Controls.Add(this.chkAudioAlerts);
      this.tabPage1.Controls.Add(this.chkTickingSound);
      this.tabPage1.Controls.Add(this.btnPlay);
      this.tabPage1.Controls.Add(this.btnMusic);
      this.tabPage1.Controls.Add(this.numOpacity);
      this.tabPage1.Controls.Add(this.txtMusic);
      this.tabPage1.Controls.Add(this.lblOpacity);
      this.tabPage1.Controls.Add(this.chkAutoStart);
      this.tabPage1.Location = new System.Drawing.Point(4, 24);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(368, 287);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // gbMinimizing
      // 
      this.gbMinimizing.Controls.Add(this.cmbMiniWhere);
      this.gbMinimizing.Location = new System.Drawing.Point(10, 215);
      this.gbMinimizing.Name = "gbMinimizing";
      this.gbMinimizing.Size = new System.Drawing.Size(347, 56);
      this.gbMinimizing.TabIndex = 22;
      this.gbMinimizing.TabStop = false;
      this.gbMinimizing.Text = "Minimizing main window to";
      // 
      // cmbMiniWhere
      // 
      this.cmbMiniWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMiniWhere.FormattingEnabled = true;
      this.cmbMiniWhere.Location = new System.Drawing.Point(7, 20);
      this.cmbMiniWhere.Name = "cmbMiniWhere";
      this.cmbMiniWhere.Size = new System.Drawing.Size(334, 23);
      this.cmbMiniWhere.TabIndex = 0;
      // 
      // chkTimerFormVisible
      // 
      this.chkTimerFormVisible.AutoSize = true;
      this.chkTimerFormVisible.Checked = true;
      this.chkTimerFormVisible.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTimerFormVisible.Location = new System.Drawing.Point(9, 181);
      this.chkTimerFormVisible.Name = "chkTimerFormVisible";
      this.chkTimerFormVisible.Size = new System.Drawing.Size(130, 19);
      this.chkTimerFormVisible.TabIndex = 21;
      this.chkTimerFormVisible.Text = "Timer Form Visible";
      this.chkTimerFormVisible.UseVisualStyleBackColor = true;
      // 
      // chkMinimizeMe
      // 
      this.chkMinimizeMe.AutoSize = true;
      this.chkMinimizeMe.Location = new System.Drawing.Point(9, 36);
      this.chkMinimizeMe.Name = "chkMinimizeMe";
      this.chkMinimizeMe.Size = new System.Drawing.Size(85, 19);
      this.chkMinimizeMe.TabIndex = 20;
      this.chkMinimizeMe.Text = "checkBox1";
      this.chkMinimizeMe.UseVisualStyleBackColor = true;
      // 
      // chkAudioAlerts
      // 
      this.chkAudioAlerts.AutoSize = true;
      this.chkAudioAlerts.Checked = true;
      this.chkAudioAlerts.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkAudioAlerts.Location = new System.Drawing.Point(9, 66);
      this.chkAudioAlerts.Name = "chkAudioAlerts";
      this.chkAudioAlerts.Size = new System.Drawing.Size(15, 14);
      this.chkAudioAlerts.TabIndex = 19;
      this.chkAudioAlerts.UseVisualStyleBackColor = true;
      this.chkAudioAlerts.CheckStateChanged += new System.EventHandler(this.chkAudioAlerts_CheckStateChanged);
      // 
      // chkTickingSound
      // 
      this.chkTickingSound.AutoSize = true;
      this.chkTickingSound.Location = new System.Drawing.Point(9, 156);
      this.chkTickingSound.Name = "chkTickingSound";
      this.chkTickingSound.Size = new System.Drawing.Size(138, 19);
      this.chkTickingSound.TabIndex = 18;
      this.chkTickingSound.Text = "Clock Ticking Sound";
      this.chkTickingSound.UseVisualStyleBackColor = true;
      // 
      // btnPlay
      // 
      this.btnPlay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPlay.Location = new System.Drawing.Point(277, 81);
      this.btnPlay.Name = "btnPlay";
      this.btnPlay.Size = new System.Drawing.Size(80, 29);
      this.btnPlay.TabIndex = 17;
      this.btnPlay.Text = "Play";
      this.btnPlay.UseVisualStyleBackColor = true;
      // 
      // btnMusic
      // 
      this.btnMusic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMusic.Location = new System.Drawing.Point(192, 81);
      this.btnMusic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnMusic.Name = "btnMusic";
      this.btnMusic.Size = new System.Drawing.Size(80, 29);
      this.btnMusic.TabIndex = 16;
      this.btnMusic.Text = "button1";
      this.btnMusic.UseVisualStyleBackColor = true;
      // 
      // numOpacity
      // 
      this.numOpacity.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numOpacity.Location = new System.Drawing.Point(10, 122);
      this.numOpacity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.numOpacity.Name = "numOpacity";
      this.numOpacity.Size = new System.Drawing.Size(91, 23);
      this.numOpacity.TabIndex = 15;
      // 
      // txtMusic
      // 
      this.txtMusic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtMusic.Location = new System.Drawing.Point(9, 85);
      this.txtMusic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.txtMusic.Name = "txtMusic";
      this.txtMusic.Size = new System.Drawing.Size(178, 21);
      this.txtMusic.TabIndex = 14;
      // 
      // lblOpacity
      // 
      this.lblOpacity.AutoSize = true;
      this.lblOpacity.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOpacity.Location = new System.Drawing.Point(107, 126);
      this.lblOpacity.Name = "lblOpacity";
      this.lblOpacity.Size = new System.Drawing.Size(38, 15);
      this.lblOpacity.TabIndex = 13;
      this.lblOpacity.Text = "label1";
      // 
      // chkAutoStart
      // 
      this.chkAutoStart.AutoSize = true;
      this.chkAutoStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkAutoStart.Location = new System.Drawing.Point(9, 10);
      this.chkAutoStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.chkAutoStart.Name = "chkAutoStart";
      this.chkAutoStart.Size = new System.Drawing.Size(85, 19);
      this.chkAutoStart.TabIndex = 12;
      this.chkAutoStart.Text = "checkBox1";
      this.chkAutoStart.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.gbBreak);
      this.tabPage2.Controls.Add(this.chkBreakTip);
      this.tabPage2.Location = new System.Drawing.Point(4, 24);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(368, 287);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // gbBreak
      // 
      this.gbBreak.Controls.Add(this.lblMins2);
      this.gbBreak.Controls.Add(this.numLongBreak);
      this.gbBreak.Controls.Add(this.lblMins);
      this.gbBreak.Controls.Add(this.lblEvery);
      this.gbBreak.Controls.Add(this.numShortBreak);
      this.gbBreak.Controls.Add(this.lblEvery2);
      this.gbBreak.Location = new System.Drawing.Point(12, 31);
      this.gbBreak.Name = "gbBreak";
      this.gbBreak.Size = new System.Drawing.Size(350, 75);
      this.gbBreak.TabIndex = 3;
      this.gbBreak.TabStop = false;
      // 
      // lblMins2
      // 
      this.lblMins2.AutoSize = true;
      this.lblMins2.Location = new System.Drawing.Point(96, 24);
      this.lblMins2.Name = "lblMins2";
      this.lblMins2.Size = new System.Drawing.Size(216, 15);
      this.lblMins2.TabIndex = 12;
      this.lblMins2.Text = "Minutes to take a 15-30 minutes break";
      // 
      // numLongBreak
      // 
      this.numLongBreak.Location = new System.Drawing.Point(51, 21);
      this.numLongBreak.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
      this.numLongBreak.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numLongBreak.Name = "numLongBreak";
      this.numLongBreak.Size = new System.Drawing.Size(42, 21);
      this.numLongBreak.TabIndex = 4;
      this.numLongBreak.Value = new decimal(new int[] { 60, 0, 0, 0 });
      // 
      // lblMins
      // 
      this.lblMins.AutoSize = true;
      this.lblMins.Location = new System.Drawing.Point(96, 50);
      this.lblMins.Name = "lblMins";
      this.lblMins.Size = new System.Drawing.Size(202, 15);
      this.lblMins.TabIndex = 3;
      this.lblMins.Text = "Minutes to take a 3-5 minutes break";
      // 
      // lblEvery
      // 
      this.lblEvery.AutoSize = true;
      this.lblEvery.Location = new System.Drawing.Point(5, 24);
      this.lblEvery.Name = "lblEvery";
      this.lblEvery.Size = new System.Drawing.Size(36, 15);
      this.lblEvery.TabIndex = 2;
      this.lblEvery.Text = "Every";
      // 
      // numShortBreak
      // 
      this.numShortBreak.Location = new System.Drawing.Point(51, 48);
      this.numShortBreak.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
      this.numShortBreak.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numShortBreak.Name = "numShortBreak";
      this.numShortBreak.Size = new System.Drawing.Size(42, 21);
      this.numShortBreak.TabIndex = 1;
      this.numShortBreak.Value = new decimal(new int[] { 25, 0, 0, 0 });
      // 
      // lblEvery2
      // 
      this.lblEvery2.AutoSize = true;
      this.lblEvery2.Location = new System.Drawing.Point(5, 50);
      this.lblEvery2.Name = "lblEvery2";
      this.lblEvery2.Size = new System.Drawing.Size(36, 15);
      this.lblEvery2.TabIndex = 0;
      this.lblEvery2.Text = "Every";
      // 
      // chkBreakTip
      // 
      this.chkBreakTip.AutoSize = true;
      this.chkBreakTip.BackColor = System.Drawing.Color.Transparent;
      this.chkBreakTip.Location = new System.Drawing.Point(12, 15);
      this.chkBreakTip.Name = "chkBreakTip";
      this.chkBreakTip.Size = new System.Drawing.Size(85, 19);
      this.chkBreakTip.TabIndex = 11;
      this.chkBreakTip.Text = "checkBox1";
      this.chkBreakTip.UseVisualStyleBackColor = false;
      this.chkBreakTip.CheckStateChanged += new System.EventHandler(this.chkBreakTip_CheckStateChanged);
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.chkEnableHotkeys);
      this.tabPage3.Controls.Add(this.gpbHotkey);
      this.tabPage3.Location = new System.Drawing.Point(4, 24);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(368, 287);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "tabPage3";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // chkEnableHotkeys
      // 
      this.chkEnableHotkeys.AutoSize = true;
      this.chkEnableHotkeys.Checked = true;
      this.chkEnableHotkeys.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEnableHotkeys.Location = new System.Drawing.Point(12, 15);
      this.chkEnableHotkeys.Name = "chkEnableHotkeys";
      this.chkEnableHotkeys.Size = new System.Drawing.Size(85, 19);
      this.chkEnableHotkeys.TabIndex = 2;
      this.chkEnableHotkeys.Text = "checkBox1";
      this.chkEnableHotkeys.UseVisualStyleBackColor = true;
      this.chkEnableHotkeys.CheckStateChanged += new System.EventHandler(this.chkEnableHotkeys_CheckStateChanged);
      // 
      // gpbHotkey
      // 
      this.gpbHotkey.Controls.Add(this.txtHotkey4HidingUnrelatedApp);
      this.gpbHotkey.Controls.Add(this.txtHotkey4ShowingUnrelatedApp);
      this.gpbHotkey.Controls.Add(this.lblHotkey4HidingUnrelatedApp);
      this.gpbHotkey.Controls.Add(this.txtHotkey4HidingIcon);
      this.gpbHotkey.Controls.Add(this.lblHotkey4ShowingUnrelatedApp);
      this.gpbHotkey.Controls.Add(this.lblHotkey4HidingIcon);
      this.gpbHotkey.Controls.Add(this.txtHotkey4ShowingIcon);
      this.gpbHotkey.Controls.Add(this.lblHotkey4ShowingIcon);
      this.gpbHotkey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gpbHotkey.Location = new System.Drawing.Point(11, 32);
      this.gpbHotkey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.gpbHotkey.Name = "gpbHotkey";
      this.gpbHotkey.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.gpbHotkey.Size = new System.Drawing.Size(351, 238);
      this.gpbHotkey.TabIndex = 6;
      this.gpbHotkey.TabStop = false;
      // 
      // txtHotkey4HidingUnrelatedApp
      // 
      this.txtHotkey4HidingUnrelatedApp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtHotkey4HidingUnrelatedApp.Location = new System.Drawing.Point(9, 201);
      this.txtHotkey4HidingUnrelatedApp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.txtHotkey4HidingUnrelatedApp.Name = "txtHotkey4HidingUnrelatedApp";
      this.txtHotkey4HidingUnrelatedApp.Size = new System.Drawing.Size(230, 21);
      this.txtHotkey4HidingUnrelatedApp.TabIndex = 1;
      // 
      // txtHotkey4ShowingUnrelatedApp
      // 
      this.txtHotkey4ShowingUnrelatedApp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtHotkey4ShowingUnrelatedApp.Location = new System.Drawing.Point(9, 149);
      this.txtHotkey4ShowingUnrelatedApp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.txtHotkey4ShowingUnrelatedApp.Name = "txtHotkey4ShowingUnrelatedApp";
      this.txtHotkey4ShowingUnrelatedApp.Size = new System.Drawing.Size(230, 21);
      this.txtHotkey4ShowingUnrelatedApp.TabIndex = 1;
      // 
      // lblHotkey4HidingUnrelatedApp
      // 
      this.lblHotkey4HidingUnrelatedApp.AutoSize = true;
      this.lblHotkey4HidingUnrelatedApp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHotkey4HidingUnrelatedApp.Location = new System.Drawing.Point(7, 181);
      this.lblHotkey4HidingUnrelatedApp.Name = "lblHotkey4HidingUnrelatedApp";
      this.lblHotkey4HidingUnrelatedApp.Size = new System.Drawing.Size(41, 15);
      this.lblHotkey4HidingUnrelatedApp.TabIndex = 0;
      this.lblHotkey4HidingUnrelatedApp.Text = "label3";
      // 
      // txtHotkey4HidingIcon
      // 
      this.txtHotkey4HidingIcon.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtHotkey4HidingIcon.Location = new System.Drawing.Point(9, 97);
      this.txtHotkey4HidingIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.txtHotkey4HidingIcon.Name = "txtHotkey4HidingIcon";
      this.txtHotkey4HidingIcon.Size = new System.Drawing.Size(230, 21);
      this.txtHotkey4HidingIcon.TabIndex = 1;
      // 
      // lblHotkey4ShowingUnrelatedApp
      // 
      this.lblHotkey4ShowingUnrelatedApp.AutoSize = true;
      this.lblHotkey4ShowingUnrelatedApp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHotkey4ShowingUnrelatedApp.Location = new System.Drawing.Point(7, 129);
      this.lblHotkey4ShowingUnrelatedApp.Name = "lblHotkey4ShowingUnrelatedApp";
      this.lblHotkey4ShowingUnrelatedApp.Size = new System.Drawing.Size(41, 15);
      this.lblHotkey4ShowingUnrelatedApp.TabIndex = 0;
      this.lblHotkey4ShowingUnrelatedApp.Text = "label3";
      // 
      // lblHotkey4HidingIcon
      // 
      this.lblHotkey4HidingIcon.AutoSize = true;
      this.lblHotkey4HidingIcon.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHotkey4HidingIcon.Location = new System.Drawing.Point(7, 77);
      this.lblHotkey4HidingIcon.Name = "lblHotkey4HidingIcon";
      this.lblHotkey4HidingIcon.Size = new System.Drawing.Size(41, 15);
      this.lblHotkey4HidingIcon.TabIndex = 0;
      this.lblHotkey4HidingIcon.Text = "label3";
      // 
      // txtHotkey4ShowingIcon
      // 
      this.txtHotkey4ShowingIcon.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtHotkey4ShowingIcon.Location = new System.Drawing.Point(9, 44);
      this.txtHotkey4ShowingIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.txtHotkey4ShowingIcon.Name = "txtHotkey4ShowingIcon";
      this.txtHotkey4ShowingIcon.Size = new System.Drawing.Size(230, 21);
      this.txtHotkey4ShowingIcon.TabIndex = 1;
      // 
      // lblHotkey4ShowingIcon
      // 
      this.lblHotkey4ShowingIcon.AutoSize = true;
      this.lblHotkey4ShowingIcon.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHotkey4ShowingIcon.Location = new System.Drawing.Point(7, 24);
      this.lblHotkey4ShowingIcon.Name = "lblHotkey4ShowingIcon";
      this.lblHotkey4ShowingIcon.Size = new System.Drawing.Size(41, 15);
      this.lblHotkey4ShowingIcon.TabIndex = 0;
      this.lblHotkey4ShowingIcon.Text = "label3";
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.linkLabel1);
      this.tabPage4.Controls.Add(this.btnDelete);
      this.tabPage4.Controls.Add(this.btnAdd);
      this.tabPage4.Controls.Add(this.comboBox1);
      this.tabPage4.Location = new System.Drawing.Point(4, 24);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage4.Size = new System.Drawing.Size(368, 287);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "tabPage4";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new System.Drawing.Point(305, 24);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(50, 24);
      this.btnDelete.TabIndex = 2;
      this.btnDelete.Text = "-";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(245, 24);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(50, 24);
      this.btnAdd.TabIndex = 1;
      this.btnAdd.Text = "+";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // comboBox1
      // 
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(10, 25);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(229, 23);
      this.comboBox1.TabIndex = 0;
      this.comboBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyUp);
      // 
      // linkLabel1
      // 
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Location = new System.Drawing.Point(10, 65);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new System.Drawing.Size(186, 15);
      this.linkLabel1.TabIndex = 3;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "How to add more types of tasks?";
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      // 
      // FormOption
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(400, 394);
      this.Controls.Add(this.tplist_type);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormOption";
      this.Text = "FormOption";
      this.tplist_type.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.gbMinimizing.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).EndInit();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.gbBreak.ResumeLayout(false);
      this.gbBreak.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numLongBreak)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numShortBreak)).EndInit();
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.gpbHotkey.ResumeLayout(false);
      this.gpbHotkey.PerformLayout();
      this.tabPage4.ResumeLayout(false);
      this.tabPage4.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.TabControl tplist_type;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.GroupBox gbMinimizing;
    private System.Windows.Forms.ComboBox cmbMiniWhere;
    private System.Windows.Forms.CheckBox chkTimerFormVisible;
    private System.Windows.Forms.CheckBox chkMinimizeMe;
    private System.Windows.Forms.CheckBox chkAudioAlerts;
    private System.Windows.Forms.CheckBox chkTickingSound;
    private System.Windows.Forms.Button btnPlay;
    private System.Windows.Forms.Button btnMusic;
    private System.Windows.Forms.NumericUpDown numOpacity;
    private System.Windows.Forms.TextBox txtMusic;
    private System.Windows.Forms.Label lblOpacity;
    private System.Windows.Forms.CheckBox chkAutoStart;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.GroupBox gbBreak;
    private System.Windows.Forms.Label lblMins2;
    private System.Windows.Forms.CheckBox chkBreakTip;
    private System.Windows.Forms.NumericUpDown numLongBreak;
    private System.Windows.Forms.Label lblMins;
    private System.Windows.Forms.Label lblEvery;
    private System.Windows.Forms.NumericUpDown numShortBreak;
    private System.Windows.Forms.Label lblEvery2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.GroupBox gpbHotkey;
    private System.Windows.Forms.CheckBox chkEnableHotkeys;
    private System.Windows.Forms.TextBox txtHotkey4HidingUnrelatedApp;
    private System.Windows.Forms.TextBox txtHotkey4ShowingUnrelatedApp;
    private System.Windows.Forms.Label lblHotkey4HidingUnrelatedApp;
    private System.Windows.Forms.TextBox txtHotkey4HidingIcon;
    private System.Windows.Forms.Label lblHotkey4ShowingUnrelatedApp;
    private System.Windows.Forms.Label lblHotkey4HidingIcon;
    private System.Windows.Forms.TextBox txtHotkey4ShowingIcon;
    private System.Windows.Forms.Label lblHotkey4ShowingIcon;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.LinkLabel linkLabel1;
  }
}
