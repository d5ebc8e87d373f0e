namespace App.SerialMemory
{
    partial class EventScheduleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSerialPort = new System.Windows.Forms.Label();
            this.cmbSerialPorts = new System.Windows.Forms.ComboBox();
            this.labelCurrentInput = new System.Windows.Forms.Label();
            this.labelInputFormat = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.EventGrid = new System.Windows.Forms.DataGridView();
            this.groupBoxControl = new System.Windows.Forms.GroupBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonGetMemory = new System.Windows.Forms.Button();
            this.buttonUpdateMemory = new System.Windows.Forms.Button();
            this.buttonClearMemory = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelRelay = new System.Windows.Forms.Label();
            this.comboBoxManualSelect = new System.Windows.Forms.ComboBox();
            this.buttonManualOutput = new System.Windows.Forms.Button();
            this.groupBoxSetTime = new System.Windows.Forms.GroupBox();
            this.labelDay = new System.Windows.Forms.Label();
            this.comboBoxDay = new System.Windows.Forms.ComboBox();
            this.labelHour = new System.Windows.Forms.Label();
            this.comboBoxHour = new System.Windows.Forms.ComboBox();
            this.labelMinute = new System.Windows.Forms.Label();
            this.comboBoxMinute = new System.Windows.Forms.ComboBox();
            this.labelSecond = new System.Windows.Forms.Label();
            this.comboBoxSecond = new System.Windows.Forms.ComboBox();
            this.buttonSetTime = new System.Windows.Forms.Button();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinutes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeconds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmrConnection = new System.Windows.Forms.Timer(this.components);
            this.SerPort = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EventGrid)).BeginInit();
            this.groupBoxControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxSetTime.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(644, 24);
            this.menuStrip1.TabIndex = 0;
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            //
            // labelSerialPort
            //
            this.labelSerialPort.AutoSize = true;
            this.labelSerialPort.Location = new System.Drawing.Point(12, 36);
            this.labelSerialPort.Name = "labelSerialPort";
            this.labelSerialPort.TabIndex = 1;
            this.labelSerialPort.Text = "Serial Port:";
            //
            // cmbSerialPorts
            //
            this.cmbSerialPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialPorts.Location = new System.Drawing.Point(80, 32);
            this.cmbSerialPorts.Name = "cmbSerialPorts";
            this.cmbSerialPorts.Size = new System.Drawing.Size(130, 21);
            this.cmbSerialPorts.TabIndex = 2;
            this.cmbSerialPorts.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPorts_SelectedIndexChanged);
            //
            // labelCurrentInput
            //
            this.labelCurrentInput.AutoSize = true;
            this.labelCurrentInput.Location = new System.Drawing.Point(230, 36);
            this.labelCurrentInput.Name = "labelCurrentInput";
            this.labelCurrentInput.TabIndex = 3;
            this.labelCurrentInput.Text = "Time Code Format:";
            //
            // labelInputFormat
            //
            this.labelInputFormat.AutoSize = true;
            this.labelInputFormat.Location = new System.Drawing.Point(345, 36);
            this.labelInputFormat.Name = "labelInputFormat";
            this.labelInputFormat.TabIndex = 4;
            this.labelInputFormat.Text = "";
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(620, 520);
            this.tabControl1.TabIndex = 5;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.EventGrid);
            this.tabPage1.Controls.Add(this.groupBoxControl);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(612, 494);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Event Schedule";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // EventGrid
            //
            this.EventGrid.AllowUserToAddRows = false;
            this.EventGrid.AllowUserToDeleteRows = false;
            this.EventGrid.Location = new System.Drawing.Point(6, 6);
            this.EventGrid.Name = "EventGrid";
            this.EventGrid.RowHeadersVisible = false;
            this.EventGrid.Size = new System.Drawing.Size(600, 400);
            this.EventGrid.TabIndex = 0;
            this.EventGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.EventGrid_CellValueChanged);
            //
            // colIndex
            //
            this.colIndex.Name = "colIndex";
            //
            // colDays
            //
            this.colDays.Name = "colDays";
            //
            // colHours
            //
            this.colHours.Name = "colHours";
            //
            // colMinutes
            //
            this.colMinutes.Name = "colMinutes";
            //
            // colSeconds
            //
            this.colSeconds.Name = "colSeconds";
            //
            // colOutput
            //
            this.colOutput.Name = "colOutput";
            //
            // groupBoxControl
            //
            this.groupBoxControl.Controls.Add(this.buttonConnect);
            this.groupBoxControl.Controls.Add(this.buttonGetMemory);
            this.groupBoxControl.Controls.Add(this.buttonUpdateMemory);
            this.groupBoxControl.Controls.Add(this.buttonClearMemory);
            this.groupBoxControl.Location = new System.Drawing.Point(6, 412);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.Size = new System.Drawing.Size(600, 70);
            this.groupBoxControl.TabIndex = 1;
            this.groupBoxControl.TabStop = false;
            this.groupBoxControl.Text = "Unit Memory";
            //
            // buttonConnect
            //
            this.buttonConnect.Location = new System.Drawing.Point(12, 26);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(130, 30);
            this.buttonConnect.TabIndex = 0;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            //
            // buttonGetMemory
            //
            this.buttonGetMemory.Location = new System.Drawing.Point(158, 26);
            this.buttonGetMemory.Name = "buttonGetMemory";
            this.buttonGetMemory.Size = new System.Drawing.Size(130, 30);
            this.buttonGetMemory.TabIndex = 1;
            this.buttonGetMemory.Text = "Get Memory";
            this.buttonGetMemory.UseVisualStyleBackColor = true;
            this.buttonGetMemory.Click += new System.EventHandler(this.buttonGetMemory_Click);
            //
            // buttonUpdateMemory
            //
            this.buttonUpdateMemory.Location = new System.Drawing.Point(304, 26);
            this.buttonUpdateMemory.Name = "buttonUpdateMemory";
            this.buttonUpdateMemory.Size = new System.Drawing.Size(130, 30);
            this.buttonUpdateMemory.TabIndex = 2;
            this.buttonUpdateMemory.Text = "Update Memory";
            this.buttonUpdateMemory.UseVisualStyleBackColor = true;
            this.buttonUpdateMemory.Click += new System.EventHandler(this.buttonUpdateMemory_Click);
            //
            // buttonClearMemory
            //
            this.buttonClearMemory.Location = new System.Drawing.Point(450, 26);
            this.buttonClearMemory.Name = "buttonClearMemory";
            this.buttonClearMemory.Size = new System.Drawing.Size(130, 30);
            this.buttonClearMemory.TabIndex = 3;
            this.buttonClearMemory.Text = "Clear Memory";
            this.buttonClearMemory.UseVisualStyleBackColor = true;
            this.buttonClearMemory.Click += new System.EventHandler(this.buttonClearMemory_Click);
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBoxSetTime);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(612, 494);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Manual Control";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.labelRelay);
            this.groupBox1.Controls.Add(this.comboBoxManualSelect);
            this.groupBox1.Controls.Add(this.buttonManualOutput);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Manual Output";
            //
            // labelRelay
            //
            this.labelRelay.AutoSize = true;
            this.labelRelay.Location = new System.Drawing.Point(12, 36);
            this.labelRelay.Name = "labelRelay";
            this.labelRelay.TabIndex = 0;
            this.labelRelay.Text = "Output:";
            //
            // comboBoxManualSelect
            //
            this.comboBoxManualSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxManualSelect.Items.AddRange(new object[] {
            "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59",
            "60", "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72", "73", "74", "75", "76", "77", "78", "79",
            "80", "81", "82", "83", "84", "85", "86", "87", "88", "89", "90", "91", "92", "93", "94", "95", "96", "97", "98", "99",
            "All"});
            this.comboBoxManualSelect.Location = new System.Drawing.Point(70, 32);
            this.comboBoxManualSelect.Name = "comboBoxManualSelect";
            this.comboBoxManualSelect.Size = new System.Drawing.Size(100, 21);
            this.comboBoxManualSelect.TabIndex = 1;
            //
            // buttonManualOutput
            //
            this.buttonManualOutput.Location = new System.Drawing.Point(190, 27);
            this.buttonManualOutput.Name = "buttonManualOutput";
            this.buttonManualOutput.Size = new System.Drawing.Size(130, 30);
            this.buttonManualOutput.TabIndex = 2;
            this.buttonManualOutput.Text = "Manual Output";
            this.buttonManualOutput.UseVisualStyleBackColor = true;
            this.buttonManualOutput.Click += new System.EventHandler(this.buttonManualOutput_Click);
            //
            // groupBoxSetTime
            //
            this.groupBoxSetTime.Controls.Add(this.labelDay);
            this.groupBoxSetTime.Controls.Add(this.comboBoxDay);
            this.groupBoxSetTime.Controls.Add(this.labelHour);
            this.groupBoxSetTime.Controls.Add(this.comboBoxHour);
            this.groupBoxSetTime.Controls.Add(this.labelMinute);
            this.groupBoxSetTime.Controls.Add(this.comboBoxMinute);
            this.groupBoxSetTime.Controls.Add(this.labelSecond);
            this.groupBoxSetTime.Controls.Add(this.comboBoxSecond);
            this.groupBoxSetTime.Controls.Add(this.buttonSetTime);
            this.groupBoxSetTime.Location = new System.Drawing.Point(6, 100);
            this.groupBoxSetTime.Name = "groupBoxSetTime";
            this.groupBoxSetTime.Size = new System.Drawing.Size(600, 100);
            this.groupBoxSetTime.TabIndex = 1;
            this.groupBoxSetTime.TabStop = false;
            this.groupBoxSetTime.Text = "Set Time";
            //
            // labelDay
            //
            this.labelDay.AutoSize = true;
            this.labelDay.Location = new System.Drawing.Point(12, 30);
            this.labelDay.Name = "labelDay";
            this.labelDay.TabIndex = 0;
            this.labelDay.Text = "Day";
            //
            // comboBoxDay
            //
            this.comboBoxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDay.Items.AddRange(new object[] {
            "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday"});
            this.comboBoxDay.Location = new System.Drawing.Point(12, 50);
            this.comboBoxDay.Name = "comboBoxDay";
            this.comboBoxDay.Size = new System.Drawing.Size(110, 21);
            this.comboBoxDay.TabIndex = 1;
            //
            // labelHour
            //
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(135, 30);
            this.labelHour.Name = "labelHour";
            this.labelHour.TabIndex = 2;
            this.labelHour.Text = "Hour";
            //
            // comboBoxHour
            //
            this.comboBoxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHour.Items.AddRange(new object[] {
            "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
            this.comboBoxHour.Location = new System.Drawing.Point(135, 50);
            this.comboBoxHour.Name = "comboBoxHour";
            this.comboBoxHour.Size = new System.Drawing.Size(70, 21);
            this.comboBoxHour.TabIndex = 3;
            //
            // labelMinute
            //
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(218, 30);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.TabIndex = 4;
            this.labelMinute.Text = "Minute";
            //
            // comboBoxMinute
            //
            this.comboBoxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinute.Items.AddRange(new object[] {
            "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.comboBoxMinute.Location = new System.Drawing.Point(218, 50);
            this.comboBoxMinute.Name = "comboBoxMinute";
            this.comboBoxMinute.Size = new System.Drawing.Size(70, 21);
            this.comboBoxMinute.TabIndex = 5;
            //
            // labelSecond
            //
            this.labelSecond.AutoSize = true;
            this.labelSecond.Location = new System.Drawing.Point(301, 30);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.TabIndex = 6;
            this.labelSecond.Text = "Second";
            //
            // comboBoxSecond
            //
            this.comboBoxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecond.Items.AddRange(new object[] {
            "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.comboBoxSecond.Location = new System.Drawing.Point(301, 50);
            this.comboBoxSecond.Name = "comboBoxSecond";
            this.comboBoxSecond.Size = new System.Drawing.Size(70, 21);
            this.comboBoxSecond.TabIndex = 7;
            //
            // buttonSetTime
            //
            this.buttonSetTime.Location = new System.Drawing.Point(450, 46);
            this.buttonSetTime.Name = "buttonSetTime";
            this.buttonSetTime.Size = new System.Drawing.Size(130, 30);
            this.buttonSetTime.TabIndex = 8;
            this.buttonSetTime.Text = "Set Time";
            this.buttonSetTime.UseVisualStyleBackColor = true;
            this.buttonSetTime.Click += new System.EventHandler(this.buttonSetTime_Click);
            //
            // tmrConnection
            //
            this.tmrConnection.Interval = 1000;
            this.tmrConnection.Tick += new System.EventHandler(this.tmrConnection_Tick);
            //
            // EventScheduleForm
            //
            this.ClientSize = new System.Drawing.Size(644, 594);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelInputFormat);
            this.Controls.Add(this.labelCurrentInput);
            this.Controls.Add(this.cmbSerialPorts);
            this.Controls.Add(this.labelSerialPort);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "EventScheduleForm";
            this.Text = "Event Schedule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventScheduleForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EventGrid)).EndInit();
            this.groupBoxControl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSetTime.ResumeLayout(false);
            this.groupBoxSetTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinutes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeconds;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOutput;
    }
}
