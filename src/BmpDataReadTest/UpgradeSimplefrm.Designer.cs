namespace BmpDataReadTest
{
    partial class UpgradeSimplefrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearchPort = new System.Windows.Forms.Button();
            this.comboBox_ClientID = new System.Windows.Forms.ComboBox();
            this.cmbComm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_ClientID = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblActivateFail = new System.Windows.Forms.Label();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.lblActivateSucc = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblIDFail = new System.Windows.Forms.Label();
            this.lblIDSucc = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnReadID = new System.Windows.Forms.Button();
            this.btnBrowseKeyFile = new System.Windows.Forms.Button();
            this.btnBrowseAppFile = new System.Windows.Forms.Button();
            this.txtkeyFile = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAppFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.lblWriteFail = new System.Windows.Forms.Label();
            this.lblprogress = new System.Windows.Forms.Label();
            this.lblWriteSucc = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.opendlg = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenIDFile = new System.Windows.Forms.ToolStripButton();
            this.groupBox_Engineer = new System.Windows.Forms.GroupBox();
            this.textBox_ClientID = new System.Windows.Forms.TextBox();
            this.label_EngF = new System.Windows.Forms.Label();
            this.label_EngFail = new System.Windows.Forms.Label();
            this.label_EngSucc = new System.Windows.Forms.Label();
            this.label_EngS = new System.Windows.Forms.Label();
            this.button_EngWrite = new System.Windows.Forms.Button();
            this.button_PWDOK = new System.Windows.Forms.Button();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox_Engineer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearchPort);
            this.groupBox1.Controls.Add(this.comboBox_ClientID);
            this.groupBox1.Controls.Add(this.cmbComm);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label_ClientID);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.btnActivate);
            this.groupBox1.Controls.Add(this.lblActivateFail);
            this.groupBox1.Controls.Add(this.cmbBaudrate);
            this.groupBox1.Controls.Add(this.lblActivateSucc);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupBox1.Location = new System.Drawing.Point(374, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 253);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // btnSearchPort
            // 
            this.btnSearchPort.Location = new System.Drawing.Point(219, 48);
            this.btnSearchPort.Name = "btnSearchPort";
            this.btnSearchPort.Size = new System.Drawing.Size(85, 25);
            this.btnSearchPort.TabIndex = 8;
            this.btnSearchPort.Text = "Search";
            this.btnSearchPort.UseVisualStyleBackColor = true;
            this.btnSearchPort.Click += new System.EventHandler(this.btnSearchPort_Click);
            // 
            // comboBox_ClientID
            // 
            this.comboBox_ClientID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ClientID.FormattingEnabled = true;
            this.comboBox_ClientID.Items.AddRange(new object[] {
            "TK-U100D",
            "TK-3207D"});
            this.comboBox_ClientID.Location = new System.Drawing.Point(127, 224);
            this.comboBox_ClientID.Name = "comboBox_ClientID";
            this.comboBox_ClientID.Size = new System.Drawing.Size(143, 22);
            this.comboBox_ClientID.TabIndex = 7;
            this.comboBox_ClientID.SelectedIndexChanged += new System.EventHandler(this.comboBox_ClientID_SelectedIndexChanged);
            // 
            // cmbComm
            // 
            this.cmbComm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComm.FormattingEnabled = true;
            this.cmbComm.Location = new System.Drawing.Point(26, 48);
            this.cmbComm.Name = "cmbComm";
            this.cmbComm.Size = new System.Drawing.Size(181, 22);
            this.cmbComm.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "COM port";
            // 
            // label_ClientID
            // 
            this.label_ClientID.AutoSize = true;
            this.label_ClientID.Location = new System.Drawing.Point(27, 228);
            this.label_ClientID.Name = "label_ClientID";
            this.label_ClientID.Size = new System.Drawing.Size(79, 14);
            this.label_ClientID.TabIndex = 6;
            this.label_ClientID.Text = "Select Client ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(128, 190);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 14);
            this.label14.TabIndex = 4;
            this.label14.Text = "Fail";
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(26, 150);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 23);
            this.btnActivate.TabIndex = 3;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblActivateFail
            // 
            this.lblActivateFail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblActivateFail.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblActivateFail.ForeColor = System.Drawing.Color.Red;
            this.lblActivateFail.Location = new System.Drawing.Point(166, 184);
            this.lblActivateFail.Name = "lblActivateFail";
            this.lblActivateFail.Size = new System.Drawing.Size(41, 26);
            this.lblActivateFail.TabIndex = 4;
            this.lblActivateFail.Text = "0";
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.FormattingEnabled = true;
            this.cmbBaudrate.Items.AddRange(new object[] {
            "57600",
            "115200"});
            this.cmbBaudrate.Location = new System.Drawing.Point(26, 110);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(181, 22);
            this.cmbBaudrate.TabIndex = 1;
            this.cmbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudrate_SelectedIndexChanged);
            // 
            // lblActivateSucc
            // 
            this.lblActivateSucc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblActivateSucc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblActivateSucc.ForeColor = System.Drawing.Color.Green;
            this.lblActivateSucc.Location = new System.Drawing.Point(70, 185);
            this.lblActivateSucc.Name = "lblActivateSucc";
            this.lblActivateSucc.Size = new System.Drawing.Size(41, 26);
            this.lblActivateSucc.TabIndex = 4;
            this.lblActivateSucc.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 191);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 14);
            this.label11.TabIndex = 4;
            this.label11.Text = "Succ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Baud rate";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-424, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "波特率";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(32, 106);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(173, 22);
            this.txtID.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lblIDFail);
            this.groupBox2.Controls.Add(this.lblIDSucc);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnReadID);
            this.groupBox2.Controls.Add(this.txtID);
            this.groupBox2.Controls.Add(this.btnBrowseKeyFile);
            this.groupBox2.Controls.Add(this.btnBrowseAppFile);
            this.groupBox2.Controls.Add(this.txtkeyFile);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtAppFile);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupBox2.Location = new System.Drawing.Point(13, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(334, 253);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Firmware";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(173, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 14);
            this.label9.TabIndex = 4;
            this.label9.Text = "Fail";
            // 
            // lblIDFail
            // 
            this.lblIDFail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIDFail.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblIDFail.ForeColor = System.Drawing.Color.Red;
            this.lblIDFail.Location = new System.Drawing.Point(211, 138);
            this.lblIDFail.Name = "lblIDFail";
            this.lblIDFail.Size = new System.Drawing.Size(80, 26);
            this.lblIDFail.TabIndex = 4;
            this.lblIDFail.Text = "0";
            // 
            // lblIDSucc
            // 
            this.lblIDSucc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIDSucc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblIDSucc.ForeColor = System.Drawing.Color.Green;
            this.lblIDSucc.Location = new System.Drawing.Point(74, 138);
            this.lblIDSucc.Name = "lblIDSucc";
            this.lblIDSucc.Size = new System.Drawing.Size(80, 26);
            this.lblIDSucc.TabIndex = 4;
            this.lblIDSucc.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = "Succ";
            // 
            // btnReadID
            // 
            this.btnReadID.Location = new System.Drawing.Point(240, 104);
            this.btnReadID.Name = "btnReadID";
            this.btnReadID.Size = new System.Drawing.Size(58, 25);
            this.btnReadID.TabIndex = 3;
            this.btnReadID.Text = "Read ID";
            this.btnReadID.UseVisualStyleBackColor = true;
            this.btnReadID.Click += new System.EventHandler(this.btnReadID_Click);
            // 
            // btnBrowseKeyFile
            // 
            this.btnBrowseKeyFile.Location = new System.Drawing.Point(241, 211);
            this.btnBrowseKeyFile.Name = "btnBrowseKeyFile";
            this.btnBrowseKeyFile.Size = new System.Drawing.Size(58, 25);
            this.btnBrowseKeyFile.TabIndex = 2;
            this.btnBrowseKeyFile.Text = "Browse";
            this.btnBrowseKeyFile.UseVisualStyleBackColor = true;
            this.btnBrowseKeyFile.Click += new System.EventHandler(this.btnBrowseKeyFileClick);
            // 
            // btnBrowseAppFile
            // 
            this.btnBrowseAppFile.Location = new System.Drawing.Point(241, 49);
            this.btnBrowseAppFile.Name = "btnBrowseAppFile";
            this.btnBrowseAppFile.Size = new System.Drawing.Size(58, 25);
            this.btnBrowseAppFile.TabIndex = 2;
            this.btnBrowseAppFile.Text = "Browse";
            this.btnBrowseAppFile.UseVisualStyleBackColor = true;
            this.btnBrowseAppFile.Click += new System.EventHandler(this.btnBrowseAppFile_Click);
            // 
            // txtkeyFile
            // 
            this.txtkeyFile.Location = new System.Drawing.Point(32, 212);
            this.txtkeyFile.Name = "txtkeyFile";
            this.txtkeyFile.Size = new System.Drawing.Size(203, 22);
            this.txtkeyFile.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Key file";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Chip ID";
            // 
            // txtAppFile
            // 
            this.txtAppFile.Location = new System.Drawing.Point(32, 50);
            this.txtAppFile.Name = "txtAppFile";
            this.txtAppFile.Size = new System.Drawing.Size(203, 22);
            this.txtAppFile.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Firmware file";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(583, 44);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(88, 25);
            this.btnWrite.TabIndex = 2;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.pgBar);
            this.groupBox3.Controls.Add(this.btnWrite);
            this.groupBox3.Controls.Add(this.lblWriteFail);
            this.groupBox3.Controls.Add(this.lblprogress);
            this.groupBox3.Controls.Add(this.lblWriteSucc);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Location = new System.Drawing.Point(13, 295);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(702, 140);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Progress";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label18.Location = new System.Drawing.Point(178, 92);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 14);
            this.label18.TabIndex = 4;
            this.label18.Text = "Fail";
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(32, 45);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(530, 23);
            this.pgBar.Step = 1;
            this.pgBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgBar.TabIndex = 0;
            // 
            // lblWriteFail
            // 
            this.lblWriteFail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWriteFail.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblWriteFail.ForeColor = System.Drawing.Color.Red;
            this.lblWriteFail.Location = new System.Drawing.Point(216, 86);
            this.lblWriteFail.Name = "lblWriteFail";
            this.lblWriteFail.Size = new System.Drawing.Size(80, 26);
            this.lblWriteFail.TabIndex = 4;
            this.lblWriteFail.Text = "0";
            // 
            // lblprogress
            // 
            this.lblprogress.AutoSize = true;
            this.lblprogress.Location = new System.Drawing.Point(33, 26);
            this.lblprogress.Name = "lblprogress";
            this.lblprogress.Size = new System.Drawing.Size(30, 17);
            this.lblprogress.TabIndex = 0;
            this.lblprogress.Text = "0%";
            // 
            // lblWriteSucc
            // 
            this.lblWriteSucc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWriteSucc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblWriteSucc.ForeColor = System.Drawing.Color.Green;
            this.lblWriteSucc.Location = new System.Drawing.Point(79, 86);
            this.lblWriteSucc.Name = "lblWriteSucc";
            this.lblWriteSucc.Size = new System.Drawing.Size(80, 26);
            this.lblWriteSucc.TabIndex = 4;
            this.lblWriteSucc.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label15.Location = new System.Drawing.Point(36, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 14);
            this.label15.TabIndex = 4;
            this.label15.Text = "Succ";
            // 
            // opendlg
            // 
            this.opendlg.FileName = "Open firmware file";
            this.opendlg.Filter = "bin file|*.bin";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenIDFile});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(733, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnOpenIDFile
            // 
            this.tsbtnOpenIDFile.Image = global::BmpDataReadTest.Properties.Resources.file;
            this.tsbtnOpenIDFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpenIDFile.Name = "tsbtnOpenIDFile";
            this.tsbtnOpenIDFile.Size = new System.Drawing.Size(100, 22);
            this.tsbtnOpenIDFile.Text = "Open ID File";
            this.tsbtnOpenIDFile.Click += new System.EventHandler(this.tsbtnOpenIDFile_Click);
            // 
            // groupBox_Engineer
            // 
            this.groupBox_Engineer.Controls.Add(this.textBox_ClientID);
            this.groupBox_Engineer.Controls.Add(this.label_EngF);
            this.groupBox_Engineer.Controls.Add(this.label_EngFail);
            this.groupBox_Engineer.Controls.Add(this.label_EngSucc);
            this.groupBox_Engineer.Controls.Add(this.label_EngS);
            this.groupBox_Engineer.Controls.Add(this.button_EngWrite);
            this.groupBox_Engineer.Controls.Add(this.button_PWDOK);
            this.groupBox_Engineer.Controls.Add(this.textBox_Password);
            this.groupBox_Engineer.Controls.Add(this.label_Password);
            this.groupBox_Engineer.Location = new System.Drawing.Point(788, 32);
            this.groupBox_Engineer.Name = "groupBox_Engineer";
            this.groupBox_Engineer.Size = new System.Drawing.Size(76, 253);
            this.groupBox_Engineer.TabIndex = 5;
            this.groupBox_Engineer.TabStop = false;
            this.groupBox_Engineer.Text = "Engineer";
            // 
            // textBox_ClientID
            // 
            this.textBox_ClientID.Location = new System.Drawing.Point(141, 35);
            this.textBox_ClientID.Name = "textBox_ClientID";
            this.textBox_ClientID.ReadOnly = true;
            this.textBox_ClientID.Size = new System.Drawing.Size(70, 24);
            this.textBox_ClientID.TabIndex = 10;
            // 
            // label_EngF
            // 
            this.label_EngF.AutoSize = true;
            this.label_EngF.Location = new System.Drawing.Point(129, 214);
            this.label_EngF.Name = "label_EngF";
            this.label_EngF.Size = new System.Drawing.Size(26, 17);
            this.label_EngF.TabIndex = 6;
            this.label_EngF.Text = "Fail";
            // 
            // label_EngFail
            // 
            this.label_EngFail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_EngFail.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label_EngFail.ForeColor = System.Drawing.Color.Red;
            this.label_EngFail.Location = new System.Drawing.Point(167, 208);
            this.label_EngFail.Name = "label_EngFail";
            this.label_EngFail.Size = new System.Drawing.Size(45, 26);
            this.label_EngFail.TabIndex = 7;
            this.label_EngFail.Text = "0";
            // 
            // label_EngSucc
            // 
            this.label_EngSucc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_EngSucc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label_EngSucc.ForeColor = System.Drawing.Color.Green;
            this.label_EngSucc.Location = new System.Drawing.Point(68, 208);
            this.label_EngSucc.Name = "label_EngSucc";
            this.label_EngSucc.Size = new System.Drawing.Size(45, 26);
            this.label_EngSucc.TabIndex = 8;
            this.label_EngSucc.Text = "0";
            // 
            // label_EngS
            // 
            this.label_EngS.AutoSize = true;
            this.label_EngS.Location = new System.Drawing.Point(25, 214);
            this.label_EngS.Name = "label_EngS";
            this.label_EngS.Size = new System.Drawing.Size(38, 17);
            this.label_EngS.TabIndex = 9;
            this.label_EngS.Text = "Succ";
            // 
            // button_EngWrite
            // 
            this.button_EngWrite.Location = new System.Drawing.Point(26, 145);
            this.button_EngWrite.Name = "button_EngWrite";
            this.button_EngWrite.Size = new System.Drawing.Size(113, 29);
            this.button_EngWrite.TabIndex = 3;
            this.button_EngWrite.Text = "Write Client ID";
            this.button_EngWrite.UseVisualStyleBackColor = true;
            this.button_EngWrite.Click += new System.EventHandler(this.button_EngWrite_Click);
            // 
            // button_PWDOK
            // 
            this.button_PWDOK.Location = new System.Drawing.Point(22, 34);
            this.button_PWDOK.Name = "button_PWDOK";
            this.button_PWDOK.Size = new System.Drawing.Size(108, 30);
            this.button_PWDOK.TabIndex = 2;
            this.button_PWDOK.Text = "Read Client ID";
            this.button_PWDOK.UseVisualStyleBackColor = true;
            this.button_PWDOK.Click += new System.EventHandler(this.button_PWDOK_Click);
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(88, 95);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(82, 24);
            this.textBox_Password.TabIndex = 1;
            this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(23, 98);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(66, 17);
            this.label_Password.TabIndex = 0;
            this.label_Password.Text = "Password";
            // 
            // UpgradeSimplefrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 447);
            this.Controls.Add(this.groupBox_Engineer);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpgradeSimplefrm";
            this.Text = "FPRO_2";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox_Engineer.ResumeLayout(false);
            this.groupBox_Engineer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnBrowseAppFile;
        private System.Windows.Forms.TextBox txtAppFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBrowseKeyFile;
        private System.Windows.Forms.TextBox txtkeyFile;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbBaudrate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar pgBar;
        private System.Windows.Forms.Label lblprogress;
        private System.Windows.Forms.OpenFileDialog opendlg;
        private System.Windows.Forms.Button btnReadID;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnOpenIDFile;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblIDSucc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblIDFail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblActivateFail;
        private System.Windows.Forms.Label lblActivateSucc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblWriteFail;
        private System.Windows.Forms.Label lblWriteSucc;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox_Engineer;
        private System.Windows.Forms.Button button_EngWrite;
        private System.Windows.Forms.Button button_PWDOK;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_EngF;
        private System.Windows.Forms.Label label_EngFail;
        private System.Windows.Forms.Label label_EngSucc;
        private System.Windows.Forms.Label label_EngS;
        private System.Windows.Forms.TextBox textBox_ClientID;
        private System.Windows.Forms.ComboBox comboBox_ClientID;
        private System.Windows.Forms.Label label_ClientID;
        private System.Windows.Forms.Button btnSearchPort;
        private System.Windows.Forms.ComboBox cmbComm;
        private System.Windows.Forms.Label label1;
    }
}
