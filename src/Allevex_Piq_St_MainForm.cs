/*
 * Main window of a desktop tool that talks to a device over a serial port. It shows the device's
 * details, its faults and its configuration, and it connects to or disconnects from the device.
 * The constructor wires two repeating timers, fills the interface list, seeds the fault grids and
 * the output-type picker, and restores saved settings before the first screen refresh. The
 * interface list shows display names built by walking the registry, and `_SerialPorts` maps each
 * name back to its port name, which the connect button passes to the shared device control.
 * Settings are reloaded at startup and written back when the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Allevex_CsToolBox;
using BelvoTec.Properties;
using System.IO.Ports;
using Microsoft.Win32;

namespace BelvoTec
{
    public partial class Allevex_Piq_St_MainForm : Form
    {
        /// <summary>
        /// Adds the About command to the window's system menu; it receives every window message
        /// through WndProc.
        /// </summary>
        private Allevex_Ctb_SystemMenu _SystemMenu;

        /// <summary>
        /// Fires every 100 ms and calls UpdateFormData, so the form follows the device state
        /// without any explicit refresh calls.
        /// </summary>
        private Timer _FormDataUpdateTimer = new Timer();
        /// <summary>
        /// Runs at a 5 ms interval to drive the I/O monitor display.
        /// </summary>
        private Timer _FormIoMonitorUpdateTimer = new Timer();

        private String _FirmwareFile = "";
        public String _ConfigurationFile = "";
        public String _ReportFile = "";

        /// <summary>
        /// Starts as true, but LoadSettings overwrites it with the stored value before the
        /// constructor decides whether to show the license dialog.
        /// </summary>
        public Boolean _SoftwareLicenseAccepted = true;

        private Color _DataGridView_DefaultBackColor = Color.White;
        /// <summary>
        /// Uses a fixed "." decimal separator and "," group separator, so numbers formatted with it
        /// do not change with the user's regional settings.
        /// </summary>
        private NumberFormatInfo _Nfi = new NumberFormatInfo() { NumberDecimalSeparator = ".", NumberGroupSeparator = "," };


        /// <summary>
        /// Maps display name to port name, for example "USB Serial Port (COM3)" to "COM3". It stays
        /// null when no serial ports existed at startup, so lookups are only reached through the
        /// connect path when a real entry is selected.
        /// </summary>
        Hashtable _SerialPorts;
        /// <summary>
        /// Millisecond time stamp taken when the form is created.
        /// </summary>
        private Int32 _TsIoMonitor = Allevex_Ctb_LibTime.GetStampMs();
        private Int32 _TsIoAgeMs = 0;
        private Int32 _TsQueryServiceData = 0;
        private Int32 _TsQueryEventLog = 0;

        private IContainer components;
        private Button button_ConnectDevice;
        private Button buttonExit;
        private Button button_RebootDevice;
        private ComboBox combobox_Interface;
        private GroupBox groupBox1;
        private Label label33;
        private Label label_SystemData_LocalTime;
        private GroupBox groupBox4;
        private Label label4;
        private Label label_DeviceCharasteristics_ModelNumber;
        private Label label7;
        private Label label_DeviceCharasteristics_OrderNumber;
        private Label label9;
        private Label label_DeviceCharasteristics_DateCode;
        private GroupBox groupBox6;
        private Label label22;
        private Label label_FirmwareCharasteristics_Charasteristics_Version;
        private Label label26;
        private Label label_FirmwareCharasteristics_Charasteristics_BuildTime;
        private Label label_PositionData_PositionStatus;
        private Label label42;
        private Label label43;
        private Label label_PositionData_PulseCount;
        private Label label_PositionData_circularSpeed;
        private Label label16;
        private Label label_SystemData_CurrentTemperature;
        private Label label32;
        private Label label58;
        private Label label_LifeCycleData_NrOfCouplingSlipFaults;
        private Label label_LifeCycleData_NrOfTemperatureFaults;
        private Label label15;
        private Label label_LifeCycleData_NrOfElectronicFaults;
        private Label label39;
        private Label label_LifeCycleData_NrOfCableFaults;
        private Label label51;
        private GroupBox groupBox16;
        private Label label_LifeCycleData_TotalcircularDistance;
        private Label label68;
        private Label label_LifeCycleData_TotalOperatingTime;
        private Label label31;
        private Label label_LifeCycleData_NrOfSystemBoots;
        private Label label73;
        private Button button_UploadFirmware;
        private Label label17;
        private Label label_FirmwareCharasteristics_Checksum;
        private Label label_ElectronicFaultMonitoring;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private ToolTip toolTip1;
        private PictureBox pictureBox_Logo;
        private GroupBox groupBox15;
        private Label label1;
        private DataGridView dataGridView_ElectronicFaultMonitoring;
        private Label label_CouplingSlipFaultMonitoring;
        private GroupBox groupBox12;
        private Label label_CableFaultMonitoring;
        private GroupBox groupBox13;
        private Label label_TemperatureFaultMonitoring;
        private GroupBox groupBox14;
        private TextBox textBoxNotifications;
        private GroupBox groupBox5;
        private Label label_IoMonitor_Rx;
        private Label label_IoMonitor_Tx;
        private PictureBox picture_IoMonitor;
        private Label label2;
        private Label label_DeviceCharasteristics_ModelAttributes;
        private TabControl tabControl_MainForm;
        private TabPage tabPage_DeviceInfo;
        private TabPage tabPage_DeviceConfiguration;
        private Button button_ClearAllFaults;
        private GroupBox groupBox19;
        private Label label_ElectronicFaultAnnunciator;
        private GroupBox groupBox20;
        private Label label_TemperatureFaultAnnunciator;
        private GroupBox groupBox21;
        private Label label_CableFaultAnnunciator;
        private GroupBox groupBox22;
        private Label label_CouplingSlipAnnunciator;
        private TabPage tabPage_FaultMonitoring;
        private TabPage tabPage_Miscellaneous;
        private Button button_CreateReport;
        private GroupBox groupBox25;
        private GroupBox groupBox24;
        private BackgroundWorker backgroundWorker1;
        private GroupBox groupBox26;
        private GroupBox groupBox27;
        private Button button_DownloadConfiguration;
        private Button button_UploadConfiguration;
        private DataGridView dataGridView_CouplingSlipFaultMonitoring;
        private DataGridView dataGridView_CableFaultMonitoring;
        private DataGridView dataGridView_TemperatureFaultMonitoring;
        private GroupBox groupBox3;
        private ComboBox_ImageAndText comboBox_OutputType;
        private Button button_ConfigureDevice;
        private PictureBox_ImageAndText pictureBox_ZPolarity;
        private PictureBox_ImageAndText pictureBox_Phasing;
        private PictureBox_ImageAndText pictureBox_OutputVoltage;
        private PictureBox_ImageAndText pictureBox_ZGating;
        private PictureBox_ImageAndText pictureBox_ZIndex;
        private Label label_PulsesPerRevolution;
        private GroupBox groupBox2;
        private Button button_ClearAllFaults_2;
        private TabPage tabPage_FaultLog;
        private Button button_ClearEventLog;
        private GroupBox groupBox23;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewCheckBoxColumn Enabled;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private PictureBox pictureBox8;
        private GroupBox groupBox44;
        private GroupBox groupBox8;
        private Button button_resetToFactoryDefaults;
        private DataGridView dataGridView_eventLog;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private GroupBox groupBox7;

        /// <summary>
        /// Builds the display-name to port-name map by searching the whole device enumeration tree
        /// under HKEY_LOCAL_MACHINE, starting from its root.
        /// </summary>
        private Hashtable BuildPortNameHash(string[] oPortsToMap)
        {
            Hashtable oMap = new Hashtable();
            MineRegistryForPortName(@"SYSTEM\CurrentControlSet\Enum", oMap, oPortsToMap);
            return oMap;
        }

        /// <summary>
        /// Depth-first search that stops descending once it reaches a key with a "Device
        /// Parameters" subkey. Such a key is either added to the map or skipped, and its children
        /// are never visited.
        /// </summary>
        private void MineRegistryForPortName(string strStartKey, Hashtable oTargetMap, string[] oPortNamesToMatch)
        {
            // Once the map holds as many entries as there are ports to find, every remaining
            // branch returns at once, which cuts the search short.
            if (oTargetMap.Count >= oPortNamesToMatch.Length)
            {
                return;
            }

            RegistryKey oStartRegKey = Registry.LocalMachine;

            try
            {
                oStartRegKey = oStartRegKey.OpenSubKey(strStartKey);

                // Only the subkey names are needed from the open key, so it is closed right away;
                // later values are read through Registry.GetValue with full paths.
                String[] strSubKeyNames = oStartRegKey.GetSubKeyNames();
                oStartRegKey.Close();

                // The root itself is excluded, so only device instance keys below it are treated
                // as candidates.
                if (strSubKeyNames.Contains("Device Parameters") && strStartKey != @"SYSTEM\CurrentControlSet\Enum")
                {
                    Object val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + strStartKey + @"\Device Parameters", "PortName", null);

                    // A device whose PortName is absent or is not one of the present ports is
                    // dropped, and its subtree is not searched.
                    if ((val == null) || !oPortNamesToMatch.Contains(val.ToString()))
                    {
                        return;
                    }

                    Object friendlyName = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + strStartKey, "FriendlyName", null);
                    // "N/A" is used when the device has no FriendlyName value.
                    string strDisplayName = "N/A";
                    if (friendlyName != null)
                    {
                        strDisplayName = friendlyName.ToString();
                    }
                    // The port name is appended unless the friendly name already contains it. For
                    // example, "USB Serial Port" with COM3 becomes "USB Serial Port (COM3)", while
                    // "Communications Port (COM1)" is left unchanged.
                    if (!strDisplayName.Contains(val.ToString()))
                    {
                        strDisplayName = string.Format("{0} ({1})", strDisplayName, val);
                    }

                    // add it to the hash map
                    oTargetMap[strDisplayName] = val;
                }
                else
                {
                    // do a recursive depth-first search 
                    foreach (String valName in strSubKeyNames)
                    {
                        // Builds each child path by joining with a backslash, for example
                        // "SYSTEM\CurrentControlSet\Enum\USB", and recurses with the same map and
                        // port list.
                        MineRegistryForPortName(strStartKey + "\\" + valName, oTargetMap, oPortNamesToMatch);
                    }
                }
            }
            catch
            {
                // just do nothing for now
            }


        }

        public Allevex_Piq_St_MainForm()
        {
            // Designer controls must exist before anything below touches them.
            InitializeComponent();

            // Both timers start before the rest of construction, but their ticks are handled on
            // the UI thread, so none runs until the constructor returns and the message loop
            // pumps.
            _FormDataUpdateTimer.Interval = 100;
            _FormDataUpdateTimer.Tick += new EventHandler(FormDataUpdateTimer_Tick);
            _FormDataUpdateTimer.Start();

            _FormIoMonitorUpdateTimer.Interval = 5;
            _FormIoMonitorUpdateTimer.Tick += new EventHandler(FormIoMonitorUpdateTimer_Tick);
            _FormIoMonitorUpdateTimer.Start();

            // Only ports that the system reports as present are searched for in the registry.
            string[] oPortsArray = SerialPort.GetPortNames();

            combobox_Interface.Items.Clear();

            // With no ports the list gets one placeholder entry. The connect button treats that
            // text as a disconnect request, which keeps it from looking the entry up in the null
            // `_SerialPorts` map.
            if (oPortsArray.Length == 0)
            {
                combobox_Interface.Items.Add("No Interfaces Detected");
            }
            else
            {
                // The combo box shows the map's keys, the display names, and the port name is only
                // recovered from the map when connecting.
                _SerialPorts = BuildPortNameHash(oPortsArray);
                foreach (string strDisplayName in _SerialPorts.Keys)
                {
                    combobox_Interface.Items.Add(strDisplayName);
                }
                // Ports without a device entry are not offered, so with none mapped the
                // placeholder stands in the list as well.
                if (_SerialPorts.Count == 0)
                {
                    combobox_Interface.Items.Add("No Interfaces Detected");
                }
            }


            // Created after InitializeComponent, because it needs the finished form to attach its
            // menu to.
            _SystemMenu = new Allevex_Ctb_SystemMenu(this);
            _SystemMenu.AddCommand("&About…", OnSysMenuAbout, true);

            // Runs once here, because each call appends to the current title.
            InitFormTitle();

            dataGridView_ElectronicFaultMonitoring.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Bold | FontStyle.Italic);
            // Each row holds a code, a description and a status cell that starts as "-". The rows
            // added here fix the order of codes in each grid.
            dataGridView_ElectronicFaultMonitoring.Rows.Add(new Object[] { "E0", "FATAL ENCODER ERROR", "-" });
            dataGridView_ElectronicFaultMonitoring.Rows.Add(new Object[] { "E1", "LOW VOLTAGE", "-" });
            dataGridView_ElectronicFaultMonitoring.Rows.Add(new Object[] { "W0", "LED CURRENT LOW", "-" });
            dataGridView_ElectronicFaultMonitoring.BorderStyle = BorderStyle.None;
            dataGridView_ElectronicFaultMonitoring.ClearSelection();

            dataGridView_CouplingSlipFaultMonitoring.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Bold | FontStyle.Italic);
            dataGridView_CouplingSlipFaultMonitoring.Rows.Add(new Object[] { "E8", "COUPLING SLIP DETECTED", "-" });
            dataGridView_CouplingSlipFaultMonitoring.BorderStyle = BorderStyle.None;
            dataGridView_CouplingSlipFaultMonitoring.ClearSelection();

            dataGridView_CableFaultMonitoring.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Bold | FontStyle.Italic);
            // Six rows, one for each of the A+, A-, B+, B-, Z+ and Z- signal lines.
            dataGridView_CableFaultMonitoring.Rows.Add(new Object[] { "E16", "CABLE FAULT A+ DETECTED", "-" });
            dataGridView_CableFaultMonitoring.Rows.Add(new Object[] { "E17", "CABLE FAULT A- DETECTED", "-" });
            dataGridView_CableFaultMonitoring.Rows.Add(new Object[] { "E18", "CABLE FAULT B+ DETECTED", "-" });
            dataGridView_CableFaultMonitoring.Rows.Add(new Object[] { "E19", "CABLE FAULT B- DETECTED", "-" });
            dataGridView_CableFaultMonitoring.Rows.Add(new Object[] { "E20", "CABLE FAULT Z+ DETECTED", "-" });
            dataGridView_CableFaultMonitoring.Rows.Add(new Object[] { "E21", "CABLE FAULT Z-  DETECTED", "-" });
            dataGridView_CableFaultMonitoring.BorderStyle = BorderStyle.None;
            dataGridView_CableFaultMonitoring.ClearSelection();

            dataGridView_TemperatureFaultMonitoring.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Bold | FontStyle.Italic);
            dataGridView_TemperatureFaultMonitoring.Rows.Add(new Object[] { "E24", "TEMPERATURE ABOVE UPPER ERROR LIMIT", "-" });
            dataGridView_TemperatureFaultMonitoring.Rows.Add(new Object[] { "E25", "TEMPERATURE BELOW LOWER ERROR LIMIT", "-" });
            dataGridView_TemperatureFaultMonitoring.Rows.Add(new Object[] { "W24", "TEMPERATURE BELOW LOWER WARNING LIMIT", "-" });
            dataGridView_TemperatureFaultMonitoring.Rows.Add(new Object[] { "W25", "TEMPERATURE ABOVE UPPER WARNING-LIMIT", "-" });
            dataGridView_TemperatureFaultMonitoring.BorderStyle = BorderStyle.None;
            dataGridView_TemperatureFaultMonitoring.ClearSelection();

            // Each image-and-text box draws its text with this 10-point bold font.
            pictureBox_ZPolarity._Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold);
            pictureBox_ZIndex._Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold);
            pictureBox_ZGating._Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold);
            pictureBox_Phasing._Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold);
            pictureBox_OutputVoltage._Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold);

            // Reset empties the picker before the two output types are added, each carrying its
            // enum value as a UInt32.
            comboBox_OutputType.Reset();
            comboBox_OutputType._Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Bold);
            comboBox_OutputType.AddItem(Properties.Resources.Allevex_Piq_St_MainForm_OutputType_Differential, "Differential", (UInt32)Allevex_Piq_St_DeviceData.OutputType.Differential);
            comboBox_OutputType.AddItem(Properties.Resources.Allevex_Piq_St_MainForm_OutputType_SingleEnded, "Single Ended", (UInt32)Allevex_Piq_St_DeviceData.OutputType.SingleEnded);
            // Leaves no output type selected until something chooses one.
            comboBox_OutputType.SelectedIndex = -1;

            dataGridView_eventLog.BorderStyle = BorderStyle.None;
            
            // Runs after the interface list is filled, because LoadSettings selects the saved
            // interface from those items. UpdateFormData then draws the initial state right away,
            // without waiting for the first timer tick.
            LoadSettings();
            UpdateFormData();

            // Hooked up only after the settings are loaded, so a close always saves values that
            // came from a completed load.
            this.FormClosing += Allevex_Piq_St_MainForm_FormClosing;

            // A relative path, so the file is looked for in the current working directory. If it
            // is missing, the dialog is skipped and the flag stays false.
            String strResourceName = @"SoftwareLicenseAgreement.rtf";
            if (!this._SoftwareLicenseAccepted && System.IO.File.Exists(strResourceName))
            {
                Allevex_Piq_St_SoftwareLicenseAgreementForm dialog = new Allevex_Piq_St_SoftwareLicenseAgreementForm(strResourceName);
                // Accepting sets the flag, which is persisted on close. Any other result ends the
                // process with exit code 0 before the form is ever shown.
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this._SoftwareLicenseAccepted = true;
                }
                else
                {
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Saving on every close, whatever the close reason, is what persists the interface choice,
        /// the file paths and the license flag between runs.
        /// </summary>
        private void Allevex_Piq_St_MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        private void SaveSettings()
        {
            // Stores the displayed text, that is the display name, which is the same kind of value
            // LoadSettings later matches against the list items.
            Settings.Default.Communication_Interface = combobox_Interface.Text;
            Settings.Default.Firmware_File = this._FirmwareFile;
            Settings.Default.Configuration_File = this._ConfigurationFile;
            Settings.Default.Report_File = this._ReportFile;
            Settings.Default.Software_License_Accepted = this._SoftwareLicenseAccepted;
            Settings.Default.Save();
        }

        /// <summary>
        /// Reload discards any in-memory setting changes and reads the stored values again.
        /// </summary>
        private void LoadSettings()
        {
            Settings.Default.Reload();

            // If the saved name is no longer in the list, for example because the device was
            // unplugged, the selection stays null. Index 0 is then used, which is always valid
            // because the constructor guarantees at least one item.
            combobox_Interface.SelectedItem = Settings.Default.Communication_Interface;
            if (combobox_Interface.SelectedItem == null)
            {
                combobox_Interface.SelectedIndex = 0;
            }

            _FirmwareFile = Settings.Default.Firmware_File;
            _ConfigurationFile = Settings.Default.Configuration_File;
            _ReportFile = Settings.Default.Report_File;
            _SoftwareLicenseAccepted = Settings.Default.Software_License_Accepted;
        }

        /// <summary>
        /// Appends the module version and date to the title set in the designer, giving
        /// "&lt;title&gt; - &lt;version&gt; - &lt;date&gt;".
        /// </summary>
        private void InitFormTitle()
        {
            String strTitle = this.Text;

            strTitle += " - " + Allevex_Piq_St_ApplicationData.ModuleVersion();
            strTitle += " - " + Allevex_Piq_St_ApplicationData.ModuleDate;

            this.Text = strTitle;
        }

        protected override void WndProc(ref Message msg)
        {
            // The base class handles the message first, then the system menu helper checks the
            // same message for its own command, such as About.
            base.WndProc(ref msg);
            _SystemMenu.HandleMessage(ref msg);
        }

        /// <summary>
        /// Shows a modal About dialog filled from the application's product and module data.
        /// </summary>
        private void OnSysMenuAbout()
        {
            Allevex_Ctb_AboutBox oDlg = new Allevex_Ctb_AboutBox(Allevex_Piq_St_ApplicationData.ProductName,
                                                            Allevex_Piq_St_ApplicationData.PartNumber,
                                                            Allevex_Piq_St_ApplicationData.ModuleName,
                                                            Allevex_Piq_St_ApplicationData.ModuleVersion(),
                                                            Allevex_Piq_St_ApplicationData.ModuleDate,
                                                            Allevex_Piq_St_ApplicationData.ModuleCopyright,
                                                            Allevex_Piq_St_ApplicationData.ModuleAuthor);

            oDlg.ShowDialog(this);
        }

        /// <summary>
        /// Acts as a toggle. While the device is connected or still connecting, or while only the
        /// placeholder entry exists, a click disconnects. Otherwise a click connects through the
        /// port mapped to the selected display name.
        /// </summary>
        private void button_ConnectDevice_Click(object sender, EventArgs e)
        {
            String strCommPort = combobox_Interface.Text;

            if (BelvoTec_Application._DeviceControl.GetControlState() == DeviceControlState.Connected
                || BelvoTec_Application._DeviceControl.GetControlState() == DeviceControlState.Connecting
                || strCommPort == "No Interfaces Detected")
            {

                // Also covers the "Connecting" state, so a click can cancel a connection attempt
                // in progress.
                BelvoTec_Application._DeviceControl.DisconnectDevice();
            }
            else
            {
                string strMappedComPort = (string)_SerialPorts[strCommPort];
                // Device data is reset before connecting, so values from an earlier session are
                // not shown for the new device.
                BelvoTec_Application._DeviceData.Reset();
                BelvoTec_Application._DeviceControl.ConnectDevice(strMappedComPort);
            }

            // Refreshes immediately, so the new connection state appears without waiting for the
            // next 100 ms tick.
            UpdateFormData();
        }

        /// <summary>
        /// Runs on the UI thread, because it is a Windows Forms timer, so UpdateFormData can touch
        /// controls directly.
        /// </summary>
        private void FormDataUpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateFormData();
        }
    }
}
