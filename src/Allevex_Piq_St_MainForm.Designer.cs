namespace BelvoTec
{
    partial class Allevex_Piq_St_MainForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox_Logo = new System.Windows.Forms.PictureBox();
            this.label_IoMonitor_Tx = new System.Windows.Forms.Label();
            this.label_IoMonitor_Rx = new System.Windows.Forms.Label();
            this.picture_IoMonitor = new System.Windows.Forms.PictureBox();
            this.combobox_Interface = new System.Windows.Forms.ComboBox();
            this.button_ConnectDevice = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.tabControl_MainForm = new System.Windows.Forms.TabControl();
            this.tabPage_DeviceInfo = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_DeviceCharasteristics_ModelNumber = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_DeviceCharasteristics_OrderNumber = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_DeviceCharasteristics_DateCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_DeviceCharasteristics_ModelAttributes = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label_FirmwareCharasteristics_Charasteristics_Version = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_FirmwareCharasteristics_Charasteristics_BuildTime = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label_FirmwareCharasteristics_Checksum = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label_PositionData_PulseCount = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label_PositionData_circularSpeed = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label_PositionData_PositionStatus = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label_SystemData_LocalTime = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label_SystemData_CurrentTemperature = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_TotalOperatingTime = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_TotalcircularDistance = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_NrOfSystemBoots = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_NrOfElectronicFaults = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_NrOfCouplingSlipFaults = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_NrOfCableFaults = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label_LifeCycleData_NrOfTemperatureFaults = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_ElectronicFaultAnnunciator = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_CouplingSlipAnnunciator = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label_CableFaultAnnunciator = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label_TemperatureFaultAnnunciator = new System.Windows.Forms.Label();
            this.tabPage_DeviceConfiguration = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label_PulsesPerRevolution = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pictureBox_ZPolarity = new PictureBox_ImageAndText();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.pictureBox_Phasing = new PictureBox_ImageAndText();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_OutputType = new ComboBox_ImageAndText();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.pictureBox_ZIndex = new PictureBox_ImageAndText();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.pictureBox_ZGating = new PictureBox_ImageAndText();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.pictureBox_OutputVoltage = new PictureBox_ImageAndText();
            this.button_resetToFactoryDefaults = new System.Windows.Forms.Button();
            this.button_ConfigureDevice = new System.Windows.Forms.Button();
            this.tabPage_FaultMonitoring = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label_ElectronicFaultMonitoring = new System.Windows.Forms.Label();
            this.dataGridView_ElectronicFaultMonitoring = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label_CableFaultMonitoring = new System.Windows.Forms.Label();
            this.dataGridView_CableFaultMonitoring = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label_CouplingSlipFaultMonitoring = new System.Windows.Forms.Label();
            this.dataGridView_CouplingSlipFaultMonitoring = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label_TemperatureFaultMonitoring = new System.Windows.Forms.Label();
            this.dataGridView_TemperatureFaultMonitoring = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_ClearAllFaults = new System.Windows.Forms.Button();
            this.tabPage_FaultLog = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.dataGridView_eventLog = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_ClearAllFaults_2 = new System.Windows.Forms.Button();
            this.button_ClearEventLog = new System.Windows.Forms.Button();
            this.tabPage_Miscellaneous = new System.Windows.Forms.TabPage();
            this.groupBox44 = new System.Windows.Forms.GroupBox();
            this.button_RebootDevice = new System.Windows.Forms.Button();
            this.button_UploadFirmware = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button_DownloadConfiguration = new System.Windows.Forms.Button();
            this.button_UploadConfiguration = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button_CreateReport = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxNotifications = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_IoMonitor)).BeginInit();
            this.tabControl_MainForm.SuspendLayout();
            this.tabPage_DeviceInfo.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPage_DeviceConfiguration.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZPolarity)).BeginInit();
            this.groupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Phasing)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZIndex)).BeginInit();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZGating)).BeginInit();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OutputVoltage)).BeginInit();
            this.tabPage_FaultMonitoring.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ElectronicFaultMonitoring)).BeginInit();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CableFaultMonitoring)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CouplingSlipFaultMonitoring)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TemperatureFaultMonitoring)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage_FaultLog.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_eventLog)).BeginInit();
            this.tabPage_Miscellaneous.SuspendLayout();
            this.groupBox44.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_Logo
            // 
            this.pictureBox_Logo.BackColor = System.Drawing.Color.White;
            this.pictureBox_Logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Logo.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_Logo.Name = "pictureBox_Logo";
            this.pictureBox_Logo.Size = new System.Drawing.Size(200, 60);
            this.toolTip1.SetToolTip(this.pictureBox_Logo, "Opens the website of the manufacturer.");
            this.pictureBox_Logo.Click += new System.EventHandler(this.pictureBox_Logo_Click);
            // 
            // label_IoMonitor_Tx
            // 
            this.label_IoMonitor_Tx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_IoMonitor_Tx.Location = new System.Drawing.Point(226, 19);
            this.label_IoMonitor_Tx.Name = "label_IoMonitor_Tx";
            this.label_IoMonitor_Tx.Size = new System.Drawing.Size(23, 16);
            this.label_IoMonitor_Tx.Text = "Tx";
            this.toolTip1.SetToolTip(this.label_IoMonitor_Tx, "Data sent to the device.");
            // 
            // label_IoMonitor_Rx
            // 
            this.label_IoMonitor_Rx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_IoMonitor_Rx.Location = new System.Drawing.Point(226, 49);
            this.label_IoMonitor_Rx.Name = "label_IoMonitor_Rx";
            this.label_IoMonitor_Rx.Size = new System.Drawing.Size(24, 16);
            this.label_IoMonitor_Rx.Text = "Rx";
            this.toolTip1.SetToolTip(this.label_IoMonitor_Rx, "Data received from the device.");
            // 
            // picture_IoMonitor
            // 
            this.picture_IoMonitor.BackColor = System.Drawing.Color.Black;
            this.picture_IoMonitor.Location = new System.Drawing.Point(252, 12);
            this.picture_IoMonitor.Name = "picture_IoMonitor";
            this.picture_IoMonitor.Size = new System.Drawing.Size(300, 60);
            this.toolTip1.SetToolTip(this.picture_IoMonitor, "Shows the data traffic with the device.\r\nTop band: data sent to the device (Tx). Bottom band: data received from the device (Rx).");
            this.picture_IoMonitor.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureIoMonitor_paint);
            // 
            // combobox_Interface
            // 
            this.combobox_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_Interface.FormattingEnabled = true;
            this.combobox_Interface.Location = new System.Drawing.Point(226, 32);
            this.combobox_Interface.Name = "combobox_Interface";
            this.combobox_Interface.Size = new System.Drawing.Size(326, 21);
            this.combobox_Interface.TabIndex = 105;
            this.toolTip1.SetToolTip(this.combobox_Interface, "Selects the interface the device is connected to.");
            // 
            // button_ConnectDevice
            // 
            this.button_ConnectDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_ConnectDevice.Location = new System.Drawing.Point(566, 12);
            this.button_ConnectDevice.Name = "button_ConnectDevice";
            this.button_ConnectDevice.Size = new System.Drawing.Size(260, 60);
            this.button_ConnectDevice.TabIndex = 106;
            this.button_ConnectDevice.Text = "CONNECT DEVICE";
            this.toolTip1.SetToolTip(this.button_ConnectDevice, "Connects the device on the selected interface, or disconnects the connected device.");
            this.button_ConnectDevice.UseVisualStyleBackColor = true;
            this.button_ConnectDevice.Click += new System.EventHandler(this.button_ConnectDevice_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.buttonExit.Location = new System.Drawing.Point(840, 12);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(148, 60);
            this.buttonExit.TabIndex = 107;
            this.buttonExit.Text = "EXIT";
            this.toolTip1.SetToolTip(this.buttonExit, "Closes the service tool.");
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // tabControl_MainForm
            // 
            this.tabControl_MainForm.Controls.Add(this.tabPage_DeviceInfo);
            this.tabControl_MainForm.Controls.Add(this.tabPage_DeviceConfiguration);
            this.tabControl_MainForm.Controls.Add(this.tabPage_FaultMonitoring);
            this.tabControl_MainForm.Controls.Add(this.tabPage_FaultLog);
            this.tabControl_MainForm.Controls.Add(this.tabPage_Miscellaneous);
            this.tabControl_MainForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl_MainForm.Location = new System.Drawing.Point(12, 84);
            this.tabControl_MainForm.Name = "tabControl_MainForm";
            this.tabControl_MainForm.SelectedIndex = 0;
            this.tabControl_MainForm.Size = new System.Drawing.Size(976, 514);
            this.tabControl_MainForm.TabIndex = 108;
            // 
            // tabPage_DeviceInfo
            // 
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox4);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox6);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox11);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox1);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox16);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox19);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox22);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox21);
            this.tabPage_DeviceInfo.Controls.Add(this.groupBox20);
            this.tabPage_DeviceInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DeviceInfo.Name = "tabPage_DeviceInfo";
            this.tabPage_DeviceInfo.Size = new System.Drawing.Size(968, 488);
            this.tabPage_DeviceInfo.Text = "DEVICE INFORMATION";
            this.tabPage_DeviceInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label_DeviceCharasteristics_ModelNumber);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label_DeviceCharasteristics_OrderNumber);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label_DeviceCharasteristics_DateCode);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label_DeviceCharasteristics_ModelAttributes);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(474, 132);
            this.groupBox4.Text = "Device Characteristics";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label4.Location = new System.Drawing.Point(12, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 16);
            this.label4.Text = "Model Number:";
            // 
            // label_DeviceCharasteristics_ModelNumber
            // 
            this.label_DeviceCharasteristics_ModelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_DeviceCharasteristics_ModelNumber.Location = new System.Drawing.Point(190, 24);
            this.label_DeviceCharasteristics_ModelNumber.Name = "label_DeviceCharasteristics_ModelNumber";
            this.label_DeviceCharasteristics_ModelNumber.Size = new System.Drawing.Size(276, 16);
            this.label_DeviceCharasteristics_ModelNumber.Text = "-";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label7.Location = new System.Drawing.Point(12, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 16);
            this.label7.Text = "Order Number:";
            // 
            // label_DeviceCharasteristics_OrderNumber
            // 
            this.label_DeviceCharasteristics_OrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_DeviceCharasteristics_OrderNumber.Location = new System.Drawing.Point(190, 50);
            this.label_DeviceCharasteristics_OrderNumber.Name = "label_DeviceCharasteristics_OrderNumber";
            this.label_DeviceCharasteristics_OrderNumber.Size = new System.Drawing.Size(276, 16);
            this.label_DeviceCharasteristics_OrderNumber.Text = "-";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label9.Location = new System.Drawing.Point(12, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 16);
            this.label9.Text = "Date Code:";
            // 
            // label_DeviceCharasteristics_DateCode
            // 
            this.label_DeviceCharasteristics_DateCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_DeviceCharasteristics_DateCode.Location = new System.Drawing.Point(190, 76);
            this.label_DeviceCharasteristics_DateCode.Name = "label_DeviceCharasteristics_DateCode";
            this.label_DeviceCharasteristics_DateCode.Size = new System.Drawing.Size(276, 16);
            this.label_DeviceCharasteristics_DateCode.Text = "-";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.Location = new System.Drawing.Point(12, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 16);
            this.label2.Text = "Model Attributes:";
            // 
            // label_DeviceCharasteristics_ModelAttributes
            // 
            this.label_DeviceCharasteristics_ModelAttributes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_DeviceCharasteristics_ModelAttributes.Location = new System.Drawing.Point(190, 102);
            this.label_DeviceCharasteristics_ModelAttributes.Name = "label_DeviceCharasteristics_ModelAttributes";
            this.label_DeviceCharasteristics_ModelAttributes.Size = new System.Drawing.Size(276, 16);
            this.label_DeviceCharasteristics_ModelAttributes.Text = "-";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label_FirmwareCharasteristics_Charasteristics_Version);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label_FirmwareCharasteristics_Charasteristics_BuildTime);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label_FirmwareCharasteristics_Checksum);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox6.Location = new System.Drawing.Point(6, 144);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(474, 106);
            this.groupBox6.Text = "Firmware Characteristics";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label22.Location = new System.Drawing.Point(12, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(124, 16);
            this.label22.Text = "Firmware Version:";
            // 
            // label_FirmwareCharasteristics_Charasteristics_Version
            // 
            this.label_FirmwareCharasteristics_Charasteristics_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_FirmwareCharasteristics_Charasteristics_Version.Location = new System.Drawing.Point(190, 24);
            this.label_FirmwareCharasteristics_Charasteristics_Version.Name = "label_FirmwareCharasteristics_Charasteristics_Version";
            this.label_FirmwareCharasteristics_Charasteristics_Version.Size = new System.Drawing.Size(276, 16);
            this.label_FirmwareCharasteristics_Charasteristics_Version.Text = "-";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label26.Location = new System.Drawing.Point(12, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(81, 16);
            this.label26.Text = "Build Time:";
            // 
            // label_FirmwareCharasteristics_Charasteristics_BuildTime
            // 
            this.label_FirmwareCharasteristics_Charasteristics_BuildTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_FirmwareCharasteristics_Charasteristics_BuildTime.Location = new System.Drawing.Point(190, 50);
            this.label_FirmwareCharasteristics_Charasteristics_BuildTime.Name = "label_FirmwareCharasteristics_Charasteristics_BuildTime";
            this.label_FirmwareCharasteristics_Charasteristics_BuildTime.Size = new System.Drawing.Size(276, 16);
            this.label_FirmwareCharasteristics_Charasteristics_BuildTime.Text = "-";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label17.Location = new System.Drawing.Point(12, 76);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 16);
            this.label17.Text = "Checksum:";
            // 
            // label_FirmwareCharasteristics_Checksum
            // 
            this.label_FirmwareCharasteristics_Checksum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_FirmwareCharasteristics_Checksum.Location = new System.Drawing.Point(190, 76);
            this.label_FirmwareCharasteristics_Checksum.Name = "label_FirmwareCharasteristics_Checksum";
            this.label_FirmwareCharasteristics_Checksum.Size = new System.Drawing.Size(276, 16);
            this.label_FirmwareCharasteristics_Checksum.Text = "-";
            this.toolTip1.SetToolTip(this.label_FirmwareCharasteristics_Checksum, "Firmware checksum (hexadecimal).\r\nShows current != stored when the two checksums differ.");
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Controls.Add(this.label_PositionData_PulseCount);
            this.groupBox11.Controls.Add(this.label16);
            this.groupBox11.Controls.Add(this.label_PositionData_circularSpeed);
            this.groupBox11.Controls.Add(this.label42);
            this.groupBox11.Controls.Add(this.label_PositionData_PositionStatus);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox11.Location = new System.Drawing.Point(6, 256);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(474, 106);
            this.groupBox11.Text = "Position Data";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label43.Location = new System.Drawing.Point(12, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(88, 16);
            this.label43.Text = "Pulse Count:";
            // 
            // label_PositionData_PulseCount
            // 
            this.label_PositionData_PulseCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_PositionData_PulseCount.Location = new System.Drawing.Point(190, 24);
            this.label_PositionData_PulseCount.Name = "label_PositionData_PulseCount";
            this.label_PositionData_PulseCount.Size = new System.Drawing.Size(276, 16);
            this.label_PositionData_PulseCount.Text = "-";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label16.Location = new System.Drawing.Point(12, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 16);
            this.label16.Text = "Speed:";
            // 
            // label_PositionData_circularSpeed
            // 
            this.label_PositionData_circularSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_PositionData_circularSpeed.Location = new System.Drawing.Point(190, 50);
            this.label_PositionData_circularSpeed.Name = "label_PositionData_circularSpeed";
            this.label_PositionData_circularSpeed.Size = new System.Drawing.Size(276, 16);
            this.label_PositionData_circularSpeed.Text = "-";
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label42.Location = new System.Drawing.Point(12, 76);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(117, 16);
            this.label42.Text = "Position Status:";
            // 
            // label_PositionData_PositionStatus
            // 
            this.label_PositionData_PositionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_PositionData_PositionStatus.Location = new System.Drawing.Point(190, 76);
            this.label_PositionData_PositionStatus.Name = "label_PositionData_PositionStatus";
            this.label_PositionData_PositionStatus.Size = new System.Drawing.Size(276, 16);
            this.label_PositionData_PositionStatus.Text = "-";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label_SystemData_LocalTime);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label_SystemData_CurrentTemperature);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox1.Location = new System.Drawing.Point(6, 368);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 80);
            this.groupBox1.Text = "System Data";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label33.Location = new System.Drawing.Point(12, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(81, 16);
            this.label33.Text = "Local Time:";
            // 
            // label_SystemData_LocalTime
            // 
            this.label_SystemData_LocalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_SystemData_LocalTime.Location = new System.Drawing.Point(190, 24);
            this.label_SystemData_LocalTime.Name = "label_SystemData_LocalTime";
            this.label_SystemData_LocalTime.Size = new System.Drawing.Size(276, 16);
            this.label_SystemData_LocalTime.Text = "-";
            this.toolTip1.SetToolTip(this.label_SystemData_LocalTime, "Time since device start in days:hours:minutes:seconds.milliseconds.");
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label32.Location = new System.Drawing.Point(12, 50);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(88, 16);
            this.label32.Text = "Temperature:";
            // 
            // label_SystemData_CurrentTemperature
            // 
            this.label_SystemData_CurrentTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_SystemData_CurrentTemperature.Location = new System.Drawing.Point(190, 50);
            this.label_SystemData_CurrentTemperature.Name = "label_SystemData_CurrentTemperature";
            this.label_SystemData_CurrentTemperature.Size = new System.Drawing.Size(276, 16);
            this.label_SystemData_CurrentTemperature.Text = "-";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label31);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_TotalOperatingTime);
            this.groupBox16.Controls.Add(this.label68);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_TotalcircularDistance);
            this.groupBox16.Controls.Add(this.label73);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_NrOfSystemBoots);
            this.groupBox16.Controls.Add(this.label39);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_NrOfElectronicFaults);
            this.groupBox16.Controls.Add(this.label58);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_NrOfCouplingSlipFaults);
            this.groupBox16.Controls.Add(this.label51);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_NrOfCableFaults);
            this.groupBox16.Controls.Add(this.label15);
            this.groupBox16.Controls.Add(this.label_LifeCycleData_NrOfTemperatureFaults);
            this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox16.Location = new System.Drawing.Point(488, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(474, 210);
            this.groupBox16.Text = "Life Cycle Data";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label31.Location = new System.Drawing.Point(12, 24);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(153, 16);
            this.label31.Text = "Total Operating Time:";
            // 
            // label_LifeCycleData_TotalOperatingTime
            // 
            this.label_LifeCycleData_TotalOperatingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_TotalOperatingTime.Location = new System.Drawing.Point(190, 24);
            this.label_LifeCycleData_TotalOperatingTime.Name = "label_LifeCycleData_TotalOperatingTime";
            this.label_LifeCycleData_TotalOperatingTime.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_TotalOperatingTime.Text = "-";
            this.toolTip1.SetToolTip(this.label_LifeCycleData_TotalOperatingTime, "Total operating time in days:hours:minutes:seconds.");
            // 
            // label68
            // 
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label68.Location = new System.Drawing.Point(12, 50);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(110, 16);
            this.label68.Text = "Total Distance:";
            // 
            // label_LifeCycleData_TotalcircularDistance
            // 
            this.label_LifeCycleData_TotalcircularDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_TotalcircularDistance.Location = new System.Drawing.Point(190, 50);
            this.label_LifeCycleData_TotalcircularDistance.Name = "label_LifeCycleData_TotalcircularDistance";
            this.label_LifeCycleData_TotalcircularDistance.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_TotalcircularDistance.Text = "-";
            // 
            // label73
            // 
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label73.Location = new System.Drawing.Point(12, 76);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(167, 16);
            this.label73.Text = "Number of System Boots:";
            // 
            // label_LifeCycleData_NrOfSystemBoots
            // 
            this.label_LifeCycleData_NrOfSystemBoots.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_NrOfSystemBoots.Location = new System.Drawing.Point(190, 76);
            this.label_LifeCycleData_NrOfSystemBoots.Name = "label_LifeCycleData_NrOfSystemBoots";
            this.label_LifeCycleData_NrOfSystemBoots.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_NrOfSystemBoots.Text = "-";
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label39.Location = new System.Drawing.Point(12, 102);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(131, 16);
            this.label39.Text = "Electronic Faults:";
            // 
            // label_LifeCycleData_NrOfElectronicFaults
            // 
            this.label_LifeCycleData_NrOfElectronicFaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_NrOfElectronicFaults.Location = new System.Drawing.Point(190, 102);
            this.label_LifeCycleData_NrOfElectronicFaults.Name = "label_LifeCycleData_NrOfElectronicFaults";
            this.label_LifeCycleData_NrOfElectronicFaults.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_NrOfElectronicFaults.Text = "-";
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label58.Location = new System.Drawing.Point(12, 128);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(153, 16);
            this.label58.Text = "Coupling Slip Faults:";
            // 
            // label_LifeCycleData_NrOfCouplingSlipFaults
            // 
            this.label_LifeCycleData_NrOfCouplingSlipFaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_NrOfCouplingSlipFaults.Location = new System.Drawing.Point(190, 128);
            this.label_LifeCycleData_NrOfCouplingSlipFaults.Name = "label_LifeCycleData_NrOfCouplingSlipFaults";
            this.label_LifeCycleData_NrOfCouplingSlipFaults.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_NrOfCouplingSlipFaults.Text = "-";
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label51.Location = new System.Drawing.Point(12, 154);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(95, 16);
            this.label51.Text = "Cable Faults:";
            // 
            // label_LifeCycleData_NrOfCableFaults
            // 
            this.label_LifeCycleData_NrOfCableFaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_NrOfCableFaults.Location = new System.Drawing.Point(190, 154);
            this.label_LifeCycleData_NrOfCableFaults.Name = "label_LifeCycleData_NrOfCableFaults";
            this.label_LifeCycleData_NrOfCableFaults.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_NrOfCableFaults.Text = "-";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label15.Location = new System.Drawing.Point(12, 180);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(138, 16);
            this.label15.Text = "Temperature Faults:";
            // 
            // label_LifeCycleData_NrOfTemperatureFaults
            // 
            this.label_LifeCycleData_NrOfTemperatureFaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_LifeCycleData_NrOfTemperatureFaults.Location = new System.Drawing.Point(190, 180);
            this.label_LifeCycleData_NrOfTemperatureFaults.Name = "label_LifeCycleData_NrOfTemperatureFaults";
            this.label_LifeCycleData_NrOfTemperatureFaults.Size = new System.Drawing.Size(276, 16);
            this.label_LifeCycleData_NrOfTemperatureFaults.Text = "-";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.pictureBox1);
            this.groupBox19.Controls.Add(this.label_ElectronicFaultAnnunciator);
            this.groupBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox19.Location = new System.Drawing.Point(488, 222);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(233, 110);
            this.groupBox19.Text = "Electronic Fault Annunciator";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(14, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            // 
            // label_ElectronicFaultAnnunciator
            // 
            this.label_ElectronicFaultAnnunciator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ElectronicFaultAnnunciator.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_ElectronicFaultAnnunciator.Location = new System.Drawing.Point(40, 28);
            this.label_ElectronicFaultAnnunciator.Name = "label_ElectronicFaultAnnunciator";
            this.label_ElectronicFaultAnnunciator.Size = new System.Drawing.Size(181, 66);
            this.label_ElectronicFaultAnnunciator.Text = "-";
            this.label_ElectronicFaultAnnunciator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_ElectronicFaultAnnunciator, "Shows the state of the electronic fault annunciator of the device.");
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.pictureBox2);
            this.groupBox22.Controls.Add(this.label_CouplingSlipAnnunciator);
            this.groupBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox22.Location = new System.Drawing.Point(729, 222);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(233, 110);
            this.groupBox22.Text = "Coupling Slip Annunciator";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Teal;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(14, 53);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            // 
            // label_CouplingSlipAnnunciator
            // 
            this.label_CouplingSlipAnnunciator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CouplingSlipAnnunciator.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_CouplingSlipAnnunciator.Location = new System.Drawing.Point(40, 28);
            this.label_CouplingSlipAnnunciator.Name = "label_CouplingSlipAnnunciator";
            this.label_CouplingSlipAnnunciator.Size = new System.Drawing.Size(181, 66);
            this.label_CouplingSlipAnnunciator.Text = "-";
            this.label_CouplingSlipAnnunciator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_CouplingSlipAnnunciator, "Shows the state of the coupling slip annunciator of the device.");
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.pictureBox3);
            this.groupBox21.Controls.Add(this.label_CableFaultAnnunciator);
            this.groupBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox21.Location = new System.Drawing.Point(488, 338);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(233, 110);
            this.groupBox21.Text = "Cable Fault Annunciator";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.SaddleBrown;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(14, 53);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            // 
            // label_CableFaultAnnunciator
            // 
            this.label_CableFaultAnnunciator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CableFaultAnnunciator.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_CableFaultAnnunciator.Location = new System.Drawing.Point(40, 28);
            this.label_CableFaultAnnunciator.Name = "label_CableFaultAnnunciator";
            this.label_CableFaultAnnunciator.Size = new System.Drawing.Size(181, 66);
            this.label_CableFaultAnnunciator.Text = "-";
            this.label_CableFaultAnnunciator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_CableFaultAnnunciator, "Shows the state of the cable fault annunciator of the device.");
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.pictureBox4);
            this.groupBox20.Controls.Add(this.label_TemperatureFaultAnnunciator);
            this.groupBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox20.Location = new System.Drawing.Point(729, 338);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(233, 110);
            this.groupBox20.Text = "Temperature Fault Annunciator";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.MediumPurple;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(14, 53);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            // 
            // label_TemperatureFaultAnnunciator
            // 
            this.label_TemperatureFaultAnnunciator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_TemperatureFaultAnnunciator.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_TemperatureFaultAnnunciator.Location = new System.Drawing.Point(40, 28);
            this.label_TemperatureFaultAnnunciator.Name = "label_TemperatureFaultAnnunciator";
            this.label_TemperatureFaultAnnunciator.Size = new System.Drawing.Size(181, 66);
            this.label_TemperatureFaultAnnunciator.Text = "-";
            this.label_TemperatureFaultAnnunciator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_TemperatureFaultAnnunciator, "Shows the state of the temperature fault annunciator of the device.");
            // 
            // tabPage_DeviceConfiguration
            // 
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox10);
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox9);
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox26);
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox3);
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox24);
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox25);
            this.tabPage_DeviceConfiguration.Controls.Add(this.groupBox27);
            this.tabPage_DeviceConfiguration.Controls.Add(this.button_resetToFactoryDefaults);
            this.tabPage_DeviceConfiguration.Controls.Add(this.button_ConfigureDevice);
            this.tabPage_DeviceConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DeviceConfiguration.Name = "tabPage_DeviceConfiguration";
            this.tabPage_DeviceConfiguration.Size = new System.Drawing.Size(968, 488);
            this.tabPage_DeviceConfiguration.Text = "SIGNAL CHARACTERISTICS";
            this.tabPage_DeviceConfiguration.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label_PulsesPerRevolution);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(474, 64);
            this.groupBox10.Text = "Pulses Per Revolution (PPR)";
            // 
            // label_PulsesPerRevolution
            // 
            this.label_PulsesPerRevolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_PulsesPerRevolution.Location = new System.Drawing.Point(8, 20);
            this.label_PulsesPerRevolution.Name = "label_PulsesPerRevolution";
            this.label_PulsesPerRevolution.Size = new System.Drawing.Size(458, 36);
            this.label_PulsesPerRevolution.Text = "-";
            this.label_PulsesPerRevolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_PulsesPerRevolution, "Number of pulses per revolution of the A and B channels.");
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pictureBox_ZPolarity);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox9.Location = new System.Drawing.Point(6, 76);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(474, 82);
            this.groupBox9.Text = "Z-Polarity";
            // 
            // pictureBox_ZPolarity
            // 
            this.pictureBox_ZPolarity.Location = new System.Drawing.Point(8, 20);
            this.pictureBox_ZPolarity.Name = "pictureBox_ZPolarity";
            this.pictureBox_ZPolarity.Size = new System.Drawing.Size(458, 54);
            this.toolTip1.SetToolTip(this.pictureBox_ZPolarity, "Z-Index polarity, either standard high or inverted low.");
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.pictureBox_Phasing);
            this.groupBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox26.Location = new System.Drawing.Point(6, 164);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(474, 149);
            this.groupBox26.Text = "Phasing (from clamp end)";
            // 
            // pictureBox_Phasing
            // 
            this.pictureBox_Phasing.Location = new System.Drawing.Point(8, 20);
            this.pictureBox_Phasing.Name = "pictureBox_Phasing";
            this.pictureBox_Phasing.Size = new System.Drawing.Size(458, 121);
            this.toolTip1.SetToolTip(this.pictureBox_Phasing, "Phasing, either A leading B or B leading A.");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_OutputType);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox3.Location = new System.Drawing.Point(6, 319);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(474, 100);
            this.groupBox3.Text = "Output Type";
            // 
            // comboBox_OutputType
            // 
            this.comboBox_OutputType.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_OutputType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_OutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OutputType.Font = new System.Drawing.Font("Microsoft Sans Serif", 44.25F);
            this.comboBox_OutputType.FormattingEnabled = true;
            this.comboBox_OutputType.IntegralHeight = false;
            this.comboBox_OutputType.Location = new System.Drawing.Point(8, 17);
            this.comboBox_OutputType.Name = "comboBox_OutputType";
            this.comboBox_OutputType.Size = new System.Drawing.Size(458, 75);
            this.comboBox_OutputType.TabIndex = 75;
            this.toolTip1.SetToolTip(this.comboBox_OutputType, "Sets the Output Type to either differential or single ended.\r\nThe new Output Type is sent to the device at once.");
            this.comboBox_OutputType.SelectionChangeCommitted += new System.EventHandler(this.comboBox_OutputType_SelectionChangeCommitted);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.pictureBox_ZIndex);
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox24.Location = new System.Drawing.Point(488, 6);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(474, 109);
            this.groupBox24.Text = "Z-Index Length";
            // 
            // pictureBox_ZIndex
            // 
            this.pictureBox_ZIndex.Location = new System.Drawing.Point(8, 20);
            this.pictureBox_ZIndex.Name = "pictureBox_ZIndex";
            this.pictureBox_ZIndex.Size = new System.Drawing.Size(458, 81);
            this.toolTip1.SetToolTip(this.pictureBox_ZIndex, "Z-Index length of 90, 180 or 360 electrical degrees.");
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.pictureBox_ZGating);
            this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox25.Location = new System.Drawing.Point(488, 121);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(474, 91);
            this.groupBox25.Text = "Z-Gating";
            // 
            // pictureBox_ZGating
            // 
            this.pictureBox_ZGating.Location = new System.Drawing.Point(8, 20);
            this.pictureBox_ZGating.Name = "pictureBox_ZGating";
            this.pictureBox_ZGating.Size = new System.Drawing.Size(458, 63);
            this.toolTip1.SetToolTip(this.pictureBox_ZGating, "Z-Index rise and fall relative to the AB pulses.");
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.pictureBox_OutputVoltage);
            this.groupBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox27.Location = new System.Drawing.Point(488, 218);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(474, 103);
            this.groupBox27.Text = "Output Voltage";
            // 
            // pictureBox_OutputVoltage
            // 
            this.pictureBox_OutputVoltage.Location = new System.Drawing.Point(8, 20);
            this.pictureBox_OutputVoltage.Name = "pictureBox_OutputVoltage";
            this.pictureBox_OutputVoltage.Size = new System.Drawing.Size(458, 75);
            this.toolTip1.SetToolTip(this.pictureBox_OutputVoltage, "Output Voltage, either TTL (5V) or HTL (5V-26V, equals encoder input voltage).");
            // 
            // button_resetToFactoryDefaults
            // 
            this.button_resetToFactoryDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_resetToFactoryDefaults.Location = new System.Drawing.Point(362, 435);
            this.button_resetToFactoryDefaults.Name = "button_resetToFactoryDefaults";
            this.button_resetToFactoryDefaults.Size = new System.Drawing.Size(296, 45);
            this.button_resetToFactoryDefaults.TabIndex = 87;
            this.button_resetToFactoryDefaults.Text = "RESET TO FACTORY DEFAULTS";
            this.toolTip1.SetToolTip(this.button_resetToFactoryDefaults, "Resets the device configuration to the factory defaults.\r\nOnly available while the encoder is at standstill.");
            this.button_resetToFactoryDefaults.UseVisualStyleBackColor = true;
            this.button_resetToFactoryDefaults.Click += new System.EventHandler(this.button_resetToFactoryDefaults_Click);
            // 
            // button_ConfigureDevice
            // 
            this.button_ConfigureDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_ConfigureDevice.Location = new System.Drawing.Point(666, 435);
            this.button_ConfigureDevice.Name = "button_ConfigureDevice";
            this.button_ConfigureDevice.Size = new System.Drawing.Size(296, 45);
            this.button_ConfigureDevice.TabIndex = 88;
            this.button_ConfigureDevice.Text = "CONFIGURE DEVICE";
            this.toolTip1.SetToolTip(this.button_ConfigureDevice, "Opens the device configuration dialog.\r\nOnly available for programmable units while the encoder is at standstill.");
            this.button_ConfigureDevice.UseVisualStyleBackColor = true;
            this.button_ConfigureDevice.Click += new System.EventHandler(this.button_ConfigureDevice_Click);
            // 
            // tabPage_FaultMonitoring
            // 
            this.tabPage_FaultMonitoring.Controls.Add(this.groupBox15);
            this.tabPage_FaultMonitoring.Controls.Add(this.groupBox13);
            this.tabPage_FaultMonitoring.Controls.Add(this.groupBox12);
            this.tabPage_FaultMonitoring.Controls.Add(this.groupBox14);
            this.tabPage_FaultMonitoring.Controls.Add(this.groupBox2);
            this.tabPage_FaultMonitoring.Controls.Add(this.button_ClearAllFaults);
            this.tabPage_FaultMonitoring.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FaultMonitoring.Name = "tabPage_FaultMonitoring";
            this.tabPage_FaultMonitoring.Size = new System.Drawing.Size(968, 488);
            this.tabPage_FaultMonitoring.Text = "FAULT MONITORING";
            this.tabPage_FaultMonitoring.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.pictureBox5);
            this.groupBox15.Controls.Add(this.label_ElectronicFaultMonitoring);
            this.groupBox15.Controls.Add(this.dataGridView_ElectronicFaultMonitoring);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(474, 154);
            this.groupBox15.Text = "Electronic Fault Monitor";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(10, 26);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            // 
            // label_ElectronicFaultMonitoring
            // 
            this.label_ElectronicFaultMonitoring.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ElectronicFaultMonitoring.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_ElectronicFaultMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.label_ElectronicFaultMonitoring.Location = new System.Drawing.Point(34, 20);
            this.label_ElectronicFaultMonitoring.Name = "label_ElectronicFaultMonitoring";
            this.label_ElectronicFaultMonitoring.Size = new System.Drawing.Size(432, 28);
            this.label_ElectronicFaultMonitoring.Text = "-";
            this.label_ElectronicFaultMonitoring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_ElectronicFaultMonitoring, "Click to clear all errors of this monitor.");
            this.label_ElectronicFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_ElectronicFaultMonitoring_MouseClick);
            // 
            // dataGridView_ElectronicFaultMonitoring
            // 
            this.dataGridView_ElectronicFaultMonitoring.AllowUserToAddRows = false;
            this.dataGridView_ElectronicFaultMonitoring.AllowUserToDeleteRows = false;
            this.dataGridView_ElectronicFaultMonitoring.AllowUserToResizeRows = false;
            this.dataGridView_ElectronicFaultMonitoring.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_ElectronicFaultMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_ElectronicFaultMonitoring.ColumnHeadersHeight = 22;
            this.dataGridView_ElectronicFaultMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.Enabled});
            this.dataGridView_ElectronicFaultMonitoring.Location = new System.Drawing.Point(8, 56);
            this.dataGridView_ElectronicFaultMonitoring.MultiSelect = false;
            this.dataGridView_ElectronicFaultMonitoring.Name = "dataGridView_ElectronicFaultMonitoring";
            this.dataGridView_ElectronicFaultMonitoring.ReadOnly = true;
            this.dataGridView_ElectronicFaultMonitoring.RowHeadersVisible = false;
            this.dataGridView_ElectronicFaultMonitoring.RowTemplate.Height = 22;
            this.dataGridView_ElectronicFaultMonitoring.Size = new System.Drawing.Size(458, 90);
            this.dataGridView_ElectronicFaultMonitoring.TabIndex = 92;
            this.toolTip1.SetToolTip(this.dataGridView_ElectronicFaultMonitoring, "Click a fault in ERROR or RECOVERED state to clear it.\r\nClick its MONITORED box to enable or disable the monitoring of this fault.");
            this.dataGridView_ElectronicFaultMonitoring.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ElectronicFaultMonitoring_CellClick);
            this.dataGridView_ElectronicFaultMonitoring.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ElectronicFaultMonitoring_CellMouseLeave);
            this.dataGridView_ElectronicFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_ElectronicFaultMonitoring_MouseClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "ID";
            this.Id.Name = "Id";
            this.Id.Width = 45;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "DESCRIPTION";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn7.HeaderText = "STATE";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 85;
            // 
            // Enabled
            // 
            this.Enabled.FalseValue = 0;
            this.Enabled.HeaderText = "MONITORED";
            this.Enabled.IndeterminateValue = 2;
            this.Enabled.Name = "Enabled";
            this.Enabled.ThreeState = true;
            this.Enabled.TrueValue = 1;
            this.Enabled.Width = 75;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.label_CableFaultMonitoring);
            this.groupBox13.Controls.Add(this.dataGridView_CableFaultMonitoring);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox13.Location = new System.Drawing.Point(6, 166);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(474, 220);
            this.groupBox13.Text = "Cable Fault Monitor";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.SaddleBrown;
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Location = new System.Drawing.Point(10, 26);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            // 
            // label_CableFaultMonitoring
            // 
            this.label_CableFaultMonitoring.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CableFaultMonitoring.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_CableFaultMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.label_CableFaultMonitoring.Location = new System.Drawing.Point(34, 20);
            this.label_CableFaultMonitoring.Name = "label_CableFaultMonitoring";
            this.label_CableFaultMonitoring.Size = new System.Drawing.Size(432, 28);
            this.label_CableFaultMonitoring.Text = "-";
            this.label_CableFaultMonitoring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_CableFaultMonitoring, "Click to clear all errors of this monitor.");
            this.label_CableFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_CableFaultMonitoring_MouseClick);
            // 
            // dataGridView_CableFaultMonitoring
            // 
            this.dataGridView_CableFaultMonitoring.AllowUserToAddRows = false;
            this.dataGridView_CableFaultMonitoring.AllowUserToDeleteRows = false;
            this.dataGridView_CableFaultMonitoring.AllowUserToResizeRows = false;
            this.dataGridView_CableFaultMonitoring.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_CableFaultMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_CableFaultMonitoring.ColumnHeadersHeight = 22;
            this.dataGridView_CableFaultMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewCheckBoxColumn1});
            this.dataGridView_CableFaultMonitoring.Location = new System.Drawing.Point(8, 56);
            this.dataGridView_CableFaultMonitoring.MultiSelect = false;
            this.dataGridView_CableFaultMonitoring.Name = "dataGridView_CableFaultMonitoring";
            this.dataGridView_CableFaultMonitoring.ReadOnly = true;
            this.dataGridView_CableFaultMonitoring.RowHeadersVisible = false;
            this.dataGridView_CableFaultMonitoring.RowTemplate.Height = 22;
            this.dataGridView_CableFaultMonitoring.Size = new System.Drawing.Size(458, 156);
            this.dataGridView_CableFaultMonitoring.TabIndex = 97;
            this.toolTip1.SetToolTip(this.dataGridView_CableFaultMonitoring, "Click a fault in ERROR or RECOVERED state to clear it.\r\nClick its MONITORED box to enable or disable the monitoring of this fault.");
            this.dataGridView_CableFaultMonitoring.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CableFaultMonitoring_CellClick);
            this.dataGridView_CableFaultMonitoring.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CableFaultMonitoring_CellMouseLeave);
            this.dataGridView_CableFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_CableFaultMonitoring_MouseClick);
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "ID";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 45;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn13.HeaderText = "DESCRIPTION";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn14.HeaderText = "STATE";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 85;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FalseValue = 0;
            this.dataGridViewCheckBoxColumn1.HeaderText = "MONITORED";
            this.dataGridViewCheckBoxColumn1.IndeterminateValue = 2;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ThreeState = true;
            this.dataGridViewCheckBoxColumn1.TrueValue = 1;
            this.dataGridViewCheckBoxColumn1.Width = 75;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.pictureBox6);
            this.groupBox12.Controls.Add(this.label_CouplingSlipFaultMonitoring);
            this.groupBox12.Controls.Add(this.dataGridView_CouplingSlipFaultMonitoring);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox12.Location = new System.Drawing.Point(488, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(474, 110);
            this.groupBox12.Text = "Coupling Slip Fault Monitor";
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Teal;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.Location = new System.Drawing.Point(10, 26);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            // 
            // label_CouplingSlipFaultMonitoring
            // 
            this.label_CouplingSlipFaultMonitoring.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CouplingSlipFaultMonitoring.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_CouplingSlipFaultMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.label_CouplingSlipFaultMonitoring.Location = new System.Drawing.Point(34, 20);
            this.label_CouplingSlipFaultMonitoring.Name = "label_CouplingSlipFaultMonitoring";
            this.label_CouplingSlipFaultMonitoring.Size = new System.Drawing.Size(432, 28);
            this.label_CouplingSlipFaultMonitoring.Text = "-";
            this.label_CouplingSlipFaultMonitoring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_CouplingSlipFaultMonitoring, "Click to clear all errors of this monitor.");
            this.label_CouplingSlipFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_CouplingSlipFaultMonitoring_MouseClick);
            // 
            // dataGridView_CouplingSlipFaultMonitoring
            // 
            this.dataGridView_CouplingSlipFaultMonitoring.AllowUserToAddRows = false;
            this.dataGridView_CouplingSlipFaultMonitoring.AllowUserToDeleteRows = false;
            this.dataGridView_CouplingSlipFaultMonitoring.AllowUserToResizeRows = false;
            this.dataGridView_CouplingSlipFaultMonitoring.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_CouplingSlipFaultMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_CouplingSlipFaultMonitoring.ColumnHeadersHeight = 22;
            this.dataGridView_CouplingSlipFaultMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewCheckBoxColumn2});
            this.dataGridView_CouplingSlipFaultMonitoring.Location = new System.Drawing.Point(8, 56);
            this.dataGridView_CouplingSlipFaultMonitoring.MultiSelect = false;
            this.dataGridView_CouplingSlipFaultMonitoring.Name = "dataGridView_CouplingSlipFaultMonitoring";
            this.dataGridView_CouplingSlipFaultMonitoring.ReadOnly = true;
            this.dataGridView_CouplingSlipFaultMonitoring.RowHeadersVisible = false;
            this.dataGridView_CouplingSlipFaultMonitoring.RowTemplate.Height = 22;
            this.dataGridView_CouplingSlipFaultMonitoring.Size = new System.Drawing.Size(458, 46);
            this.dataGridView_CouplingSlipFaultMonitoring.TabIndex = 102;
            this.toolTip1.SetToolTip(this.dataGridView_CouplingSlipFaultMonitoring, "Click a fault in ERROR or RECOVERED state to clear it.\r\nClick its MONITORED box to enable or disable the monitoring of this fault.");
            this.dataGridView_CouplingSlipFaultMonitoring.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CouplingSlipFaultMonitoring_CellClick);
            this.dataGridView_CouplingSlipFaultMonitoring.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CouplingSlipFaultMonitoring_CellMouseLeave);
            this.dataGridView_CouplingSlipFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_CouplingSlipFaultMonitoring_MouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 45;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "DESCRIPTION";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "STATE";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 85;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.FalseValue = 0;
            this.dataGridViewCheckBoxColumn2.HeaderText = "MONITORED";
            this.dataGridViewCheckBoxColumn2.IndeterminateValue = 2;
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ThreeState = true;
            this.dataGridViewCheckBoxColumn2.TrueValue = 1;
            this.dataGridViewCheckBoxColumn2.Width = 75;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.pictureBox8);
            this.groupBox14.Controls.Add(this.label_TemperatureFaultMonitoring);
            this.groupBox14.Controls.Add(this.dataGridView_TemperatureFaultMonitoring);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox14.Location = new System.Drawing.Point(488, 122);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(474, 176);
            this.groupBox14.Text = "Temperature Fault Monitor";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.MediumPurple;
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox8.Location = new System.Drawing.Point(10, 26);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            // 
            // label_TemperatureFaultMonitoring
            // 
            this.label_TemperatureFaultMonitoring.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_TemperatureFaultMonitoring.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_TemperatureFaultMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.label_TemperatureFaultMonitoring.Location = new System.Drawing.Point(34, 20);
            this.label_TemperatureFaultMonitoring.Name = "label_TemperatureFaultMonitoring";
            this.label_TemperatureFaultMonitoring.Size = new System.Drawing.Size(432, 28);
            this.label_TemperatureFaultMonitoring.Text = "-";
            this.label_TemperatureFaultMonitoring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_TemperatureFaultMonitoring, "Click to clear all errors of this monitor.");
            this.label_TemperatureFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_TemperatureFaultMonitoring_MouseClick);
            // 
            // dataGridView_TemperatureFaultMonitoring
            // 
            this.dataGridView_TemperatureFaultMonitoring.AllowUserToAddRows = false;
            this.dataGridView_TemperatureFaultMonitoring.AllowUserToDeleteRows = false;
            this.dataGridView_TemperatureFaultMonitoring.AllowUserToResizeRows = false;
            this.dataGridView_TemperatureFaultMonitoring.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_TemperatureFaultMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_TemperatureFaultMonitoring.ColumnHeadersHeight = 22;
            this.dataGridView_TemperatureFaultMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewCheckBoxColumn3});
            this.dataGridView_TemperatureFaultMonitoring.Location = new System.Drawing.Point(8, 56);
            this.dataGridView_TemperatureFaultMonitoring.MultiSelect = false;
            this.dataGridView_TemperatureFaultMonitoring.Name = "dataGridView_TemperatureFaultMonitoring";
            this.dataGridView_TemperatureFaultMonitoring.ReadOnly = true;
            this.dataGridView_TemperatureFaultMonitoring.RowHeadersVisible = false;
            this.dataGridView_TemperatureFaultMonitoring.RowTemplate.Height = 22;
            this.dataGridView_TemperatureFaultMonitoring.Size = new System.Drawing.Size(458, 112);
            this.dataGridView_TemperatureFaultMonitoring.TabIndex = 107;
            this.toolTip1.SetToolTip(this.dataGridView_TemperatureFaultMonitoring, "Click a fault in ERROR or RECOVERED state to clear it.\r\nClick its MONITORED box to enable or disable the monitoring of this fault.");
            this.dataGridView_TemperatureFaultMonitoring.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TemperatureFaultMonitoring_CellClick);
            this.dataGridView_TemperatureFaultMonitoring.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TemperatureFaultMonitoring_CellMouseLeave);
            this.dataGridView_TemperatureFaultMonitoring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_TemperatureFaultMonitoring_MouseClick);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "ID";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 45;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "DESCRIPTION";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn8.HeaderText = "STATE";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 85;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.FalseValue = 0;
            this.dataGridViewCheckBoxColumn3.HeaderText = "MONITORED";
            this.dataGridViewCheckBoxColumn3.IndeterminateValue = 2;
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.ThreeState = true;
            this.dataGridViewCheckBoxColumn3.TrueValue = 1;
            this.dataGridViewCheckBoxColumn3.Width = 75;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox2.Location = new System.Drawing.Point(488, 304);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(474, 82);
            this.groupBox2.Text = "Fault Handling";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(458, 58);
            this.label1.Text = "Click a fault in ERROR or RECOVERED state to clear it.\r\nClick a monitor's state field to clear all errors of that monitor.\r\nClick a MONITORED box to enable or disable the monitoring of that fault.";
            // 
            // button_ClearAllFaults
            // 
            this.button_ClearAllFaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_ClearAllFaults.Location = new System.Drawing.Point(666, 435);
            this.button_ClearAllFaults.Name = "button_ClearAllFaults";
            this.button_ClearAllFaults.Size = new System.Drawing.Size(296, 45);
            this.button_ClearAllFaults.TabIndex = 113;
            this.button_ClearAllFaults.Text = "CLEAR ALL FAULTS";
            this.toolTip1.SetToolTip(this.button_ClearAllFaults, "Clears all faults of the device.");
            this.button_ClearAllFaults.UseVisualStyleBackColor = true;
            this.button_ClearAllFaults.Click += new System.EventHandler(this.button_ClearAllFaults_Click);
            // 
            // tabPage_FaultLog
            // 
            this.tabPage_FaultLog.Controls.Add(this.groupBox23);
            this.tabPage_FaultLog.Controls.Add(this.button_ClearAllFaults_2);
            this.tabPage_FaultLog.Controls.Add(this.button_ClearEventLog);
            this.tabPage_FaultLog.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FaultLog.Name = "tabPage_FaultLog";
            this.tabPage_FaultLog.Size = new System.Drawing.Size(968, 488);
            this.tabPage_FaultLog.Text = "EVENT LOG";
            this.tabPage_FaultLog.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.dataGridView_eventLog);
            this.groupBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox23.Location = new System.Drawing.Point(6, 6);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(956, 423);
            this.groupBox23.Text = "Event Log";
            // 
            // dataGridView_eventLog
            // 
            this.dataGridView_eventLog.AllowUserToAddRows = false;
            this.dataGridView_eventLog.AllowUserToDeleteRows = false;
            this.dataGridView_eventLog.AllowUserToResizeRows = false;
            this.dataGridView_eventLog.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_eventLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_eventLog.ColumnHeadersHeight = 22;
            this.dataGridView_eventLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn9,
            this.Column1,
            this.dataGridViewTextBoxColumn11});
            this.dataGridView_eventLog.Location = new System.Drawing.Point(8, 20);
            this.dataGridView_eventLog.MultiSelect = false;
            this.dataGridView_eventLog.Name = "dataGridView_eventLog";
            this.dataGridView_eventLog.ReadOnly = true;
            this.dataGridView_eventLog.RowHeadersVisible = false;
            this.dataGridView_eventLog.RowTemplate.Height = 22;
            this.dataGridView_eventLog.Size = new System.Drawing.Size(940, 395);
            this.dataGridView_eventLog.TabIndex = 115;
            this.toolTip1.SetToolTip(this.dataGridView_eventLog, "Events stored on the device, time stamps in days:hours:minutes:seconds of operating time.");
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "TIME STAMP";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 110;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "CODE";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 60;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "LEVEL";
            this.Column1.Name = "Column1";
            this.Column1.Width = 90;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn11.HeaderText = "DESCRIPTION";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // button_ClearAllFaults_2
            // 
            this.button_ClearAllFaults_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_ClearAllFaults_2.Location = new System.Drawing.Point(362, 435);
            this.button_ClearAllFaults_2.Name = "button_ClearAllFaults_2";
            this.button_ClearAllFaults_2.Size = new System.Drawing.Size(296, 45);
            this.button_ClearAllFaults_2.TabIndex = 118;
            this.button_ClearAllFaults_2.Text = "CLEAR ALL FAULTS";
            this.toolTip1.SetToolTip(this.button_ClearAllFaults_2, "Clears all faults of the device.");
            this.button_ClearAllFaults_2.UseVisualStyleBackColor = true;
            this.button_ClearAllFaults_2.Click += new System.EventHandler(this.button_ClearAllFaults_2_Click);
            // 
            // button_ClearEventLog
            // 
            this.button_ClearEventLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_ClearEventLog.Location = new System.Drawing.Point(666, 435);
            this.button_ClearEventLog.Name = "button_ClearEventLog";
            this.button_ClearEventLog.Size = new System.Drawing.Size(296, 45);
            this.button_ClearEventLog.TabIndex = 119;
            this.button_ClearEventLog.Text = "CLEAR EVENT LOG";
            this.toolTip1.SetToolTip(this.button_ClearEventLog, "Clears the event log stored on the device.");
            this.button_ClearEventLog.UseVisualStyleBackColor = true;
            this.button_ClearEventLog.Click += new System.EventHandler(this.button_ClearEventLog_Click);
            // 
            // tabPage_Miscellaneous
            // 
            this.tabPage_Miscellaneous.Controls.Add(this.groupBox44);
            this.tabPage_Miscellaneous.Controls.Add(this.groupBox8);
            this.tabPage_Miscellaneous.Controls.Add(this.groupBox7);
            this.tabPage_Miscellaneous.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Miscellaneous.Name = "tabPage_Miscellaneous";
            this.tabPage_Miscellaneous.Size = new System.Drawing.Size(968, 488);
            this.tabPage_Miscellaneous.Text = "MISCELLANEOUS";
            this.tabPage_Miscellaneous.UseVisualStyleBackColor = true;
            // 
            // groupBox44
            // 
            this.groupBox44.Controls.Add(this.button_RebootDevice);
            this.groupBox44.Controls.Add(this.button_UploadFirmware);
            this.groupBox44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox44.Location = new System.Drawing.Point(6, 6);
            this.groupBox44.Name = "groupBox44";
            this.groupBox44.Size = new System.Drawing.Size(956, 75);
            this.groupBox44.Text = "Device";
            // 
            // button_RebootDevice
            // 
            this.button_RebootDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_RebootDevice.Location = new System.Drawing.Point(8, 20);
            this.button_RebootDevice.Name = "button_RebootDevice";
            this.button_RebootDevice.Size = new System.Drawing.Size(296, 45);
            this.button_RebootDevice.TabIndex = 121;
            this.button_RebootDevice.Text = "REBOOT DEVICE";
            this.toolTip1.SetToolTip(this.button_RebootDevice, "Restarts the device.");
            this.button_RebootDevice.UseVisualStyleBackColor = true;
            this.button_RebootDevice.Click += new System.EventHandler(this.button_RebootDevice_Click);
            // 
            // button_UploadFirmware
            // 
            this.button_UploadFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_UploadFirmware.Location = new System.Drawing.Point(312, 20);
            this.button_UploadFirmware.Name = "button_UploadFirmware";
            this.button_UploadFirmware.Size = new System.Drawing.Size(296, 45);
            this.button_UploadFirmware.TabIndex = 122;
            this.button_UploadFirmware.Text = "UPLOAD FIRMWARE";
            this.toolTip1.SetToolTip(this.button_UploadFirmware, "Uploads a new firmware file to the device.\r\nOnly available while the encoder is at standstill.");
            this.button_UploadFirmware.UseVisualStyleBackColor = true;
            this.button_UploadFirmware.Click += new System.EventHandler(this.button_UploadFirmware_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button_DownloadConfiguration);
            this.groupBox8.Controls.Add(this.button_UploadConfiguration);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox8.Location = new System.Drawing.Point(6, 87);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(956, 75);
            this.groupBox8.Text = "Device Configuration File";
            // 
            // button_DownloadConfiguration
            // 
            this.button_DownloadConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_DownloadConfiguration.Location = new System.Drawing.Point(8, 20);
            this.button_DownloadConfiguration.Name = "button_DownloadConfiguration";
            this.button_DownloadConfiguration.Size = new System.Drawing.Size(296, 45);
            this.button_DownloadConfiguration.TabIndex = 125;
            this.button_DownloadConfiguration.Text = "DOWNLOAD CONFIGURATION";
            this.toolTip1.SetToolTip(this.button_DownloadConfiguration, "Reads the device configuration and saves it into a configuration file.");
            this.button_DownloadConfiguration.UseVisualStyleBackColor = true;
            this.button_DownloadConfiguration.Click += new System.EventHandler(this.button_DownloadConfiguration_Click);
            // 
            // button_UploadConfiguration
            // 
            this.button_UploadConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_UploadConfiguration.Location = new System.Drawing.Point(312, 20);
            this.button_UploadConfiguration.Name = "button_UploadConfiguration";
            this.button_UploadConfiguration.Size = new System.Drawing.Size(296, 45);
            this.button_UploadConfiguration.TabIndex = 126;
            this.button_UploadConfiguration.Text = "UPLOAD CONFIGURATION";
            this.toolTip1.SetToolTip(this.button_UploadConfiguration, "Loads a configuration file and sends it to the device.\r\nOnly available while the encoder is at standstill.");
            this.button_UploadConfiguration.UseVisualStyleBackColor = true;
            this.button_UploadConfiguration.Click += new System.EventHandler(this.button_UploadConfiguration_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button_CreateReport);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox7.Location = new System.Drawing.Point(6, 168);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(956, 75);
            this.groupBox7.Text = "Service Report";
            // 
            // button_CreateReport
            // 
            this.button_CreateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_CreateReport.Location = new System.Drawing.Point(8, 20);
            this.button_CreateReport.Name = "button_CreateReport";
            this.button_CreateReport.Size = new System.Drawing.Size(296, 45);
            this.button_CreateReport.TabIndex = 129;
            this.button_CreateReport.Text = "CREATE REPORT";
            this.toolTip1.SetToolTip(this.button_CreateReport, "Reads service data, device configuration and event log from the device and saves them into a report file.");
            this.button_CreateReport.UseVisualStyleBackColor = true;
            this.button_CreateReport.Click += new System.EventHandler(this.button_CreateReport_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxNotifications);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox5.Location = new System.Drawing.Point(12, 604);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(976, 104);
            this.groupBox5.Text = "Notifications";
            // 
            // textBoxNotifications
            // 
            this.textBoxNotifications.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNotifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxNotifications.Location = new System.Drawing.Point(8, 18);
            this.textBoxNotifications.Multiline = true;
            this.textBoxNotifications.Name = "textBoxNotifications";
            this.textBoxNotifications.ReadOnly = true;
            this.textBoxNotifications.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotifications.Size = new System.Drawing.Size(960, 78);
            this.textBoxNotifications.TabIndex = 109;
            this.textBoxNotifications.TabStop = false;
            // 
            // Allevex_Piq_St_MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.pictureBox_Logo);
            this.Controls.Add(this.label_IoMonitor_Tx);
            this.Controls.Add(this.label_IoMonitor_Rx);
            this.Controls.Add(this.picture_IoMonitor);
            this.Controls.Add(this.combobox_Interface);
            this.Controls.Add(this.button_ConnectDevice);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.tabControl_MainForm);
            this.Controls.Add(this.groupBox5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Allevex_Piq_St_MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PulseIQ™ Service Tool";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_IoMonitor)).EndInit();
            this.tabControl_MainForm.ResumeLayout(false);
            this.tabPage_DeviceInfo.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPage_DeviceConfiguration.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZPolarity)).EndInit();
            this.groupBox26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Phasing)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZIndex)).EndInit();
            this.groupBox25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ZGating)).EndInit();
            this.groupBox27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OutputVoltage)).EndInit();
            this.tabPage_FaultMonitoring.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ElectronicFaultMonitoring)).EndInit();
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CableFaultMonitoring)).EndInit();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CouplingSlipFaultMonitoring)).EndInit();
            this.groupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TemperatureFaultMonitoring)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tabPage_FaultLog.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_eventLog)).EndInit();
            this.tabPage_Miscellaneous.ResumeLayout(false);
            this.groupBox44.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
