/*
 * Declares the state of a Windows Forms window: serial-port and status-bar controls, many tab
 * pages of grids, combo boxes and check boxes, timers of three kinds, and Win32 interop for
 * device-change notifications. Threading depends on the timer kind. The System.Windows.Forms
 * timers tick on the UI thread. The System.Timers.Timer and System.Threading.Timer fields call
 * back on thread-pool threads, so code they run must marshal to the UI thread before it touches a
 * control here. The interop members work as a set: a DEV_BROADCAST_DEVINTERFACE filter goes to
 * RegisterDeviceNotification with the window-handle flag, WM_DEVICECHANGE messages then carry
 * arrival or removal codes, and the returned handle is released with UnregisterDeviceNotification.
 * Other constants hold millisecond windows, counts and a byte length.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        BmsLogic bmsLogic;
        /// <summary>
        /// Holds the file being exported (OTP table, calibration table). exportWriter below is the
        /// StreamWriter over it.
        /// </summary>
        FileStream exportFile;
        /// <summary>
        /// Writer over the export file. Dispose or flush it before the underlying file, or buffered
        /// lines are lost.
        /// </summary>
        StreamWriter exportWriter;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless its
        /// SynchronizingObject is set, so a handler must not touch controls directly. AutoReset
        /// defaults to true, so it keeps firing at its Interval until Stop is called or Enabled is
        /// set to false.
        /// </summary>
        System.Timers.Timer timer_SettingOvertime;
        /// <summary>
        /// A System.Threading.Timer runs its callback on a thread-pool thread, and callbacks can
        /// overlap if one runs longer than the period. Keeping it in a field also keeps it
        /// reachable, since a timer with no live reference can be garbage collected and stop
        /// firing. Change(due, Timeout.Infinite) re-arms it as a one-shot, and Dispose stops it.
        /// </summary>
        private System.Threading.Timer _hotplugDebounceTimer;
        /// <summary>
        /// Milliseconds of quiet to wait after a hot-plug event. With a one-shot timer restarted on
        /// each event, events at 0, 100 and 250 ms give a single callback at 550 ms, while an event
        /// at 400 ms after one at 0 gives two callbacks.
        /// </summary>
        private const int HOTPLUG_DEBOUNCE_MS = 300;

        // USB热拔插事件处理
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// The wParam of WM_DEVICECHANGE carries the event code. DBT_DEVICEARRIVAL comes when a
        /// device has been inserted and is available, and DBT_DEVICEREMOVECOMPLETE comes after it
        /// is gone. The same message also arrives with other wParam codes, which these two
        /// constants do not match.
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        /// <summary>
        /// The value in the broadcast header's device-type field that marks the record as a
        /// DEV_BROADCAST_DEVINTERFACE. Volume and port notifications use other values and other
        /// layouts, so the type must be checked before lParam is read as this struct.
        /// </summary>
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;

        /// <summary>
        /// Returns a notification handle, or IntPtr.Zero on failure. SetLastError = true lets
        /// Marshal.GetLastWin32Error report why it failed. The filter argument must point to
        /// unmanaged memory holding a filled DEV_BROADCAST_DEVINTERFACE, for example written with
        /// Marshal.StructureToPtr into Marshal.AllocHGlobal memory.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        /// <summary>
        /// Takes the handle returned by RegisterDeviceNotification and returns false on failure.
        /// Call it once per handle, before the recipient window is destroyed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterDeviceNotification(IntPtr handle);

        /// <summary>
        /// Flag value 0 tells RegisterDeviceNotification that the recipient is a window handle, so
        /// notifications come to that window's WndProc as WM_DEVICECHANGE. A registration is bound
        /// to that HWND: if the Form's handle is recreated, notifications stop arriving until a new
        /// registration is made for the new handle.
        /// </summary>
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

        /// <summary>
        /// Sequential layout keeps the fields in declared order, matching the Win32
        /// DEV_BROADCAST_DEVINTERFACE record. One struct serves both as the registration filter and
        /// as the layout for reading lParam of a device-interface notification.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct DEV_BROADCAST_DEVINTERFACE
        {
            /// <summary>
            /// Size of the record in bytes. When used as a filter, set it to Marshal.SizeOf of this
            /// struct before registering. In a received notification it covers the whole record,
            /// including the name that follows.
            /// </summary>
            public int dbcc_size;
            /// <summary>
            /// Set to DBT_DEVTYP_DEVICEINTERFACE for a filter. In a received record it is the first
            /// thing to check.
            /// </summary>
            public int dbcc_devicetype;
            /// <summary>
            /// Not used by the call. Leave it zero.
            /// </summary>
            public int dbcc_reserved;
            /// <summary>
            /// In a filter, the device interface class to be notified about. In a notification, the
            /// class of the interface that arrived or was removed.
            /// </summary>
            public Guid dbcc_classguid;
            /// <summary>
            /// Holds only the first character of a variable-length, null-terminated device path
            /// that continues past the end of the struct. To read the whole path, read a string
            /// from the notification pointer plus
            /// Marshal.OffsetOf(typeof(DEV_BROADCAST_DEVINTERFACE), "dbcc_name").
            /// </summary>
            public char dbcc_name;
        }
        private ContextMenuStrip ledContextMenu;

        // ---- IAP 协议常量 ----
        private const string IAP_MODBUS_PROTOCOL = "MODBUS";
        private const string IAP_PASS = "www.device-vendor.example";
        /// <summary>
        /// Read as a byte cap, 1024 splits 3000 bytes into three pieces of 1024, 1024 and 952
        /// bytes, and exactly 2048 bytes into two pieces with none left over.
        /// </summary>
        private const int IAP_BYTE_CNT_MAXLEN = 1024;
        /// <summary>
        /// A count, not a time: it holds no delay between attempts.
        /// </summary>
        private const int IAP_MAX_RECONNECT_ATTEMPTS = 5;
        
        // 串口帧错误节流（升级模式噪声过滤）
        private const int SerialFrameErrorWindowMs = 500;          // 统计窗口
        /// <summary>
        /// Frame errors inside one window that make the port disconnect. For example, 3 errors
        /// within 500 ms disconnect, while fewer in the same time are only logged. This keeps
        /// occasional line noise from dropping the link.
        /// </summary>
        private const int SerialFrameErrorBurstThreshold = 3;      // 窗口内达到该次数才断开
        /// <summary>
        /// At 12000 ms this grace period is twelve seconds, 24 times the 500 ms frame-error window
        /// above. Any comparison against it must use elapsed milliseconds.
        /// </summary>
        private const int IapFrameIgnoreAfterJumpMs = 12000;       // 跳转后忽略 IAP 解析的宽限期（MCU 重启 + 220ms 窗口 + 余量）

        private ContextMenuStrip iap_titleContextMenu;
        private int iap_click_timeout;
        /// <summary>
        /// A System.Windows.Forms.Timer ticks through the message loop on the UI thread. Its
        /// handler can update controls directly, but a slow handler freezes the window, and ticks
        /// never overlap.
        /// </summary>
        private System.Windows.Forms.Timer iap_timer1;

        /// <summary>
        /// Windows sends this message when the right mouse button is pressed over the window's
        /// non-client area. Its wParam carries the hit-test code, and its lParam carries screen
        /// coordinates, not client coordinates, so a menu can be shown at that point without
        /// converting it.
        /// </summary>
        private const int WM_NCRBUTTONDOWN = 0x00A4;
        /// <summary>
        /// The hit-test code for the title bar. Comparing wParam of WM_NCRBUTTONDOWN with it
        /// separates a right click on the caption from one on a border or system button.
        /// </summary>
        private const int HTCAPTION = 0x0002;

        /// <summary>
        /// Counts the live-data polls: odd counts read the live block, even counts the capacity
        /// block, so the two alternate.
        /// </summary>
        private ushort Send_Flag;

        /// <summary>
        /// Serial-port selection controls: a port combo box, a baud-rate combo box, an open button
        /// and two option check boxes.
        /// </summary>
        private GroupBox groupBox_ComPortSetting;
        private Button button_OpenComPort;
        private ComboBox comboBox_ComPortBaudRate;
        private ComboBox comboBox_ComPort;
        private Label label_ComPortBaudRate;
        private CheckBox checkBox_Log;
        private CheckBox checkBox_Polling;
        private GroupBox groupBox1;
        private Label label184;
        private Label label183;
        private Label label182;
        private Label label181;
        private TextBox textBox_bmsCrrt;
        private TextBox textBox_vpack;
        private Label label165;
        private Label label166;
        private TextBox textBox_mainmodbusaddr;
        private Label label147;
        /// <summary>
        /// The numbered status labels are declared in pairs with named value labels: address, send
        /// and receive byte counts, hardware and software version, serial code and current device.
        /// Three LED labels and a date-time label complete the strip. Declaration order does not
        /// set their order on the strip.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel_ModbusAddress;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel_SendBytes;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel_ReceiveBytes;
        private ToolStripStatusLabel toolStripStatusLabel_LED1;
        private ToolStripStatusLabel toolStripStatusLabel_LED2;
        private ToolStripStatusLabel toolStripStatusLabel_LED3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel_HardwareVersion;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel_SoftwareVersion;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel_SNCODE;
        private ToolStripStatusLabel toolStripStatusLabel_DateTime;
        /// <summary>
        /// These three are System.Windows.Forms timers, so their Tick handlers run on the UI thread
        /// and a long handler delays every other tick and the repaint of the form.
        /// </summary>
        private System.Windows.Forms.Timer timer_SystemTime;
        private System.Windows.Forms.Timer timer_Send;
        private System.Windows.Forms.Timer timer_DataReceived_Check;
        private ToolTip toolTip1;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel_CurrentDevice;
        private Button button_dfet;
        private Button button_cfet;
        private PictureBox pictureBox1;
        private CheckBox checkBox_Bt;
        private ListBox listBox_Tip;
        private HLProgressBar _hlProgressBar1;
        private TabPage tabPage_IAP;
        private TabPage tabPage_AfeRegCtrl;
        private Button btn_otpCmp;
        private Button btn_otpRead;
        private Button btn_otpWrite;
        private Button btn_otpCopyLeft;
        private RichTextBox richTextBox1;
        private Button btn_otpFileOutput;
        private Button btn_otpFileInput;
        private GroupBox groupBox13;
        /// <summary>
        /// Five text columns, declared as addr, name, write, read and note. A
        /// DataGridViewTextBoxColumn stores each cell value as an object and shows it as text, so
        /// numeric code must parse the cell value back before using it.
        /// </summary>
        private DataGridView otpGrid;
        private DataGridViewTextBoxColumn addr;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn write;
        private DataGridViewTextBoxColumn read;
        private DataGridViewTextBoxColumn note;
        private Button btnRegCopy;
        private Button btnWrite;
        private Button btnReadSelect;
        private Button btnReadAllReg;
        private GroupBox groupBoxRegPage;
        /// <summary>
        /// Four text columns: address, name, value and a reserved column.
        /// </summary>
        private DataGridView regGrid;
        private DataGridViewTextBoxColumn RegAddr;
        private DataGridViewTextBoxColumn RegName;
        private DataGridViewTextBoxColumn RegValue;
        private DataGridViewTextBoxColumn reserved;
        private TabPage tabPage_AFE;
        private Button button_afe_read;
        private Button button_afe_write;
        /// <summary>
        /// Five text columns, named Column1, Column2, Column3, Column5 and Column6.
        /// </summary>
        private DataGridView dataGridView_AfePara;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private TabPage tabPage_AfeCfg;
        private GroupBox groupBox4;
        private TextBox textBox_TempMark;
        private Button button_TempThresholdSetting;
        private Label label27;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label31;
        private Label label30;
        private Label label29;
        /// <summary>
        /// Ten temperature combo boxes: threshold and release pairs for charge and discharge
        /// over-temperature and under-temperature, plus one over-temperature delay and one
        /// under-temperature charge delay.
        /// </summary>
        private ComboBox comboBox_UTDThresholdRelease;
        private ComboBox comboBox_UTCThresholdRelease;
        private ComboBox comboBox_UTCDelay;
        private ComboBox comboBox_UTDThreshold;
        private ComboBox comboBox_UTCThreshold;
        private ComboBox comboBox_OTDThresholdRelease;
        private ComboBox comboBox_OTCThresholdRelease;
        private ComboBox comboBox_OTDelay;
        private ComboBox comboBox_OTDThreshold;
        private ComboBox comboBox_OTCThreshold;
        private Label label28;
        private Label label23;
        private GroupBox groupBox2;
        private TextBox textBox_CurrentMark;
        private Button button_CurrentThresholdSetting;
        /// <summary>
        /// Current settings combo boxes: OCD1, OCD2 and short-circuit threshold and delay pairs,
        /// OCC threshold and delay, and release-mode selectors for OCC and OCD.
        /// </summary>
        private ComboBox comboBox_OCCReleaseMode;
        private ComboBox comboBox_OCCDelay;
        private ComboBox comboBox_OCCThreshold;
        private Label label26;
        private Label label25;
        private Label label24;
        private ComboBox comboBox_OCDReleaseMode;
        private ComboBox comboBox_SCDelay;
        private ComboBox comboBox_SCThreshold;
        private ComboBox comboBox_OCD2Delay;
        private ComboBox comboBox_OCD2Threshold;
        private ComboBox comboBox_OCD1Delay;
        private ComboBox comboBox_OCD1Threshold;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private GroupBox groupBox3;
        private TextBox textBox_VoltageMark;
        private Button button_VoltageThresholdSetting;
        /// <summary>
        /// Voltage settings combo boxes: OV and UV threshold, release and delay, plus a pre-charge
        /// voltage threshold.
        /// </summary>
        private ComboBox comboBox_PreChgVol_Threshold;
        private Label label_PreCharge;
        private ComboBox comboBox_UVThresholdRelease;
        private ComboBox comboBox_OverDischargeDelay;
        private ComboBox comboBox_UVThreshold;
        private ComboBox comboBox_OVThresholdRelease;
        private ComboBox comboBox_OverChargeDelay;
        private ComboBox comboBox_OVThreshold;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label2;
        /// <summary>
        /// Seventeen cell balance-enable check boxes, Cell1 to Cell17, each declared with its own
        /// label, plus a setting button.
        /// </summary>
        private GroupBox groupBox11;
        private Button button_BalanceSetting;
        private CheckBox checkBox_Cell17BalanceEnable;
        private Label label134;
        private CheckBox checkBox_Cell16BalanceEnable;
        private Label label133;
        private CheckBox checkBox_Cell15BalanceEnable;
        private Label label132;
        private CheckBox checkBox_Cell14BalanceEnable;
        private Label label131;
        private CheckBox checkBox_Cell13BalanceEnable;
        private Label label128;
        private CheckBox checkBox_Cell12BalanceEnable;
        private Label label127;
        private CheckBox checkBox_Cell11BalanceEnable;
        private Label label120;
        private CheckBox checkBox_Cell10BalanceEnable;
        private Label label119;
        private CheckBox checkBox_Cell9BalanceEnable;
        private Label label118;
        private CheckBox checkBox_Cell8BalanceEnable;
        private Label label116;
        private CheckBox checkBox_Cell7BalanceEnable;
        private Label label115;
        private CheckBox checkBox_Cell6BalanceEnable;
        private Label label114;
        private CheckBox checkBox_Cell5BalanceEnable;
        private Label label113;
        private CheckBox checkBox_Cell4BalanceEnable;
        private Label label112;
        private CheckBox checkBox_Cell3BalanceEnable;
        private Label label111;
        private CheckBox checkBox_Cell2BalanceEnable;
        private Label label110;
        private CheckBox checkBox_Cell1BalanceEnable;
        private Label label117;
        /// <summary>
        /// Balance parameters: start voltage, mode and difference voltage combo boxes, a mark text
        /// box and a setting button.
        /// </summary>
        private Button button_BalanceParaSetting;
        private TextBox textBox_BalanceMark;
        private ComboBox comboBox_BalanceStartVoltage;
        private Label label54;
        private ComboBox comboBox_BalanceMode;
        private Label label53;
        private ComboBox comboBox_BalanceDifferenceVoltage;
        private Label label52;
        private TabPage tabPage_AfeStatus;
        private GroupBox groupBox14;
        private Label label1;
        private Label label3;
        private Button button_Flag4Clear;
        private Label label102;
        /// <summary>
        /// Twenty-four check boxes, one Flag and one Status for each of OTD, OTC, UTD and UTC on
        /// each of the three sensors TS0, TS1 and TS2.
        /// </summary>
        private CheckBox checkBox_TS0OTDFlag;
        private CheckBox checkBox_TS2UTDStatus;
        private CheckBox checkBox_TS2UTDFlag;
        private CheckBox checkBox_TS0OTDStatus;
        private Label label101;
        private CheckBox checkBox_TS2UTCStatus;
        private CheckBox checkBox_TS0OTCFlag;
        private CheckBox checkBox_TS2UTCFlag;
        private Label label100;
        private CheckBox checkBox_TS2OTCStatus;
        private CheckBox checkBox_TS0OTCStatus;
        private CheckBox checkBox_TS2OTCFlag;
        private Label label99;
        private Label label108;
        private CheckBox checkBox_TS2OTDStatus;
        private CheckBox checkBox_TS2OTDFlag;
        private Label label109;
        private Label label98;
        private CheckBox checkBox_TS1UTDStatus;
        private CheckBox checkBox_TS0UTCFlag;
        private CheckBox checkBox_TS1UTDFlag;
        private CheckBox checkBox_TS1OTDFlag;
        private CheckBox checkBox_TS0UTCStatus;
        private Label label97;
        private CheckBox checkBox_TS1UTCStatus;
        private Label label93;
        private CheckBox checkBox_TS1OTDStatus;
        private CheckBox checkBox_TS1UTCFlag;
        private CheckBox checkBox_TS0UTDFlag;
        private Label label96;
        private Label label95;
        private CheckBox checkBox_TS0UTDStatus;
        private CheckBox checkBox_TS1OTCStatus;
        private CheckBox checkBox_TS1OTCFlag;
        private Label label94;
        /// <summary>
        /// Seven status check boxes: charge, discharge, pre-charge and pre-discharge MOS, and TS0
        /// to TS2 transform status.
        /// </summary>
        private GroupBox groupBox12;
        private CheckBox checkBox_DischargMosStatus;
        private Label label121;
        private CheckBox checkBox_ChargMosStatus;
        private Label label122;
        private CheckBox checkBox_PchgMosStatus;
        private Label label123;
        private CheckBox checkBox_PdsgMosStatus;
        private Label label124;
        private CheckBox checkBox_Ts0TransformStatus;
        private Label label125;
        private CheckBox checkBox_Ts1TransformStatus;
        private Label label126;
        private CheckBox checkBox_Ts2TransformStatus;
        private Label label129;
        private Label label130;
        /// <summary>
        /// Six rows of IE and Flag check box pairs with a clear button. None of these rows has a
        /// Status box.
        /// </summary>
        private GroupBox groupBox10;
        private Button button_Flag3Clear;
        private CheckBox checkBox_McuAdcTransformIE;
        private CheckBox checkBox_McuAdcTransformFlag;
        private Label label103;
        private CheckBox checkBox_McuSafeDetecIE;
        private CheckBox checkBox_McuSafeDetecFlag;
        private Label label104;
        private CheckBox checkBox_McuCoDetecIE;
        private CheckBox checkBox_McuCoDetecFlag;
        private Label label105;
        private CheckBox checkBox_AutoSafeDetecIE;
        private CheckBox checkBox_AutoSafeDetecFlag;
        private Label label106;
        private CheckBox checkBox_AutoCoDetcIE;
        private CheckBox checkBox_AutoCoDetcFlag;
        private Label label107;
        private CheckBox checkBox_ADC2TransformIE;
        private CheckBox checkBox_ADC2TransformFlag;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        /// <summary>
        /// Rows named Idle, Charg, Discharg, Ldon, Ldoff, Chgrin, Chgroff and Sleep have IE, Flag
        /// and Status boxes. The wake-up, soft-balance-overtime, CCOF and CCUF rows have only IE
        /// and Flag.
        /// </summary>
        private GroupBox groupBox9;
        private Button button_Flag2Clear;
        private CheckBox checkBox_IdleIE;
        private CheckBox checkBox_IdleFlag;
        private CheckBox checkBox_IdleStatus;
        private Label label78;
        private CheckBox checkBox_ChargIE;
        private CheckBox checkBox_ChargFlag;
        private CheckBox checkBox_ChargStatus;
        private Label label79;
        private CheckBox checkBox_DischargIE;
        private CheckBox checkBox_DischargFlag;
        private CheckBox checkBox_DischargStatus;
        private Label label80;
        private CheckBox checkBox_LdonIE;
        private CheckBox checkBox_LdonFlag;
        private CheckBox checkBox_LdonStatus;
        private Label label81;
        private CheckBox checkBox_LdoffIE;
        private CheckBox checkBox_LdoffFlag;
        private CheckBox checkBox_LdoffStatus;
        private Label label82;
        private CheckBox checkBox_ChgrinIE;
        private CheckBox checkBox_ChgrinFlag;
        private CheckBox checkBox_ChgrinStatus;
        private Label label83;
        private CheckBox checkBox_ChgroffIE;
        private CheckBox checkBox_ChgroffFlag;
        private CheckBox checkBox_ChgroffStatus;
        private Label label84;
        private CheckBox checkBox_SoftBalanceOverTimeIE;
        private CheckBox checkBox_SoftBalanceOverTimeFlag;
        private Label label85;
        private CheckBox checkBox_CodeWkupIE;
        private CheckBox checkBox_CodeWkupFlag;
        private Label label86;
        private CheckBox checkBox_SleepIE;
        private CheckBox checkBox_SleepFlag;
        private CheckBox checkBox_SleepStatus;
        private Label label87;
        private CheckBox checkBox_InchgWkupIE;
        private CheckBox checkBox_InchgWkupFlag;
        private Label label88;
        private CheckBox checkBox_ChginWkupIE;
        private CheckBox checkBox_ChginWkupFlag;
        private Label label89;
        private CheckBox checkBox_LdonWkupIE;
        private CheckBox checkBox_LdonWkupFlag;
        private Label label90;
        private CheckBox checkBox_IndsgWkupIE;
        private CheckBox checkBox_IndsgWkupFlag;
        private Label label91;
        private CheckBox checkBox_CcofIE;
        private CheckBox checkBox_CcofFlag;
        private Label label92;
        private CheckBox checkBox_CcufIE;
        private CheckBox checkBox_CcufFlag;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        /// <summary>
        /// Fifteen rows, each with IE, Flag and Status check boxes: OV, UV, OCD1, OCD2, SC, OCC,
        /// OCDpwm, SCpwm, OTD, OTC, UTC, UTD, Oht, Co and Por, plus a clear button.
        /// </summary>
        private GroupBox groupBox8;
        private Button button_Flag1Clear;
        private CheckBox checkBox_OVIE;
        private CheckBox checkBox_OVFlag;
        private CheckBox checkBox_OVStatus;
        private Label label77;
        private CheckBox checkBox_UVIE;
        private CheckBox checkBox_UVFlag;
        private CheckBox checkBox_UVStatus;
        private Label label70;
        private CheckBox checkBox_OCD1IE;
        private CheckBox checkBox_OCD1Flag;
        private CheckBox checkBox_OCD1Status;
        private Label label71;
        private CheckBox checkBox_OCD2IE;
        private CheckBox checkBox_OCD2Flag;
        private CheckBox checkBox_OCD2Status;
        private Label label72;
        private CheckBox checkBox_SCIE;
        private CheckBox checkBox_SCFlag;
        private CheckBox checkBox_SCStatus;
        private Label label73;
        private CheckBox checkBox_OCCIE;
        private CheckBox checkBox_OCCFlag;
        private CheckBox checkBox_OCCStatus;
        private Label label74;
        private CheckBox checkBox_OCDpwmIE;
        private CheckBox checkBox_OCDpwmFlag;
        private CheckBox checkBox_OCDpwmStatus;
        private Label label75;
        private CheckBox checkBox_SCpwmIE;
        private CheckBox checkBox_SCpwmFlag;
        private CheckBox checkBox_SCpwmStatus;
        private Label label76;
        private CheckBox checkBox_OTDIE;
        private CheckBox checkBox_OTDFlag;
        private CheckBox checkBox_OTDStatus;
        private Label label69;
        private CheckBox checkBox_OTCIE;
        private CheckBox checkBox_OTCFlag;
        private CheckBox checkBox_OTCStatus;
        private Label label68;
        private CheckBox checkBox_UTCIE;
        private CheckBox checkBox_UTCFlag;
        private CheckBox checkBox_UTCStatus;
        private Label label67;
        private CheckBox checkBox_UTDIE;
        private CheckBox checkBox_UTDFlag;
        private CheckBox checkBox_UTDStatus;
        private Label label66;
        private CheckBox checkBox_OhtIE;
        private CheckBox checkBox_OhtFlag;
        private CheckBox checkBox_OhtStatus;
        private Label label65;
        private CheckBox checkBox_CoIE;
        private CheckBox checkBox_CoFlag;
        private CheckBox checkBox_CoStatus;
        private Label label64;
        private CheckBox checkBox_PorIE;
        private CheckBox checkBox_PorFlag;
        private CheckBox checkBox_PorStatus;
        private Label label55;
        private Label label44;
        private Label label14;
        private Label label13;
        /// <summary>
        /// Each read button is paired with a label named for the time of that read: info, status
        /// and configuration.
        /// </summary>
        private Button button_AfeInfoRead;
        private Label label_AfeInfoReadTime;
        private Button button_AfeStatusRead;
        private Label label_AfeStatusReadTime;
        private Button button_AfeCfgRead;
        private Label label_AfeCfgReadTime;
        private TabPage tabPage_AfeInfo;
        private GroupBox groupBox_FaultInfo;
        /// <summary>
        /// The only public control field declared here, so code outside the form can reach it
        /// directly.
        /// </summary>
        public TextBox textBox_Fault;
        private GroupBox groupBox_8802Info;
        private GroupBox groupBox7;
        private Button button_AMG8802InfoSetting;
        private ComboBox comboBox_IDLERange;
        private Label label15;
        private ComboBox comboBox_BuckoutputVol;
        private ComboBox comboBox_sleepmode;
        private Label label38;
        private Label label39;
        private GroupBox groupBox6;
        private ComboBox comboBox_ADC2ZeroRange;
        private ComboBox comboBox_ADC2Enable;
        private Label label136;
        private Label label135;
        private ComboBox comboBox_indsgth;
        private ComboBox comboBox_LdchMd;
        private ComboBox comboBox_ADC2AccuCrrt;
        private ComboBox comboBox_ADC1AccuVol;
        private ComboBox comboBox_ADC1AccuCrrt;
        private ComboBox comboBox_TsDlySel;
        private ComboBox comboBox_ChgDrvCrrt;
        private ComboBox comboBox_Co_en;
        private ComboBox comboBox_Chgon_indsg;
        private ComboBox comboBox_Dsgon_inchg;
        private Label label42;
        private Label label45;
        private Label label50;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label40;
        private Label label41;
        private Label label51;
        private GroupBox groupBox5;
        private ComboBox comboBox_NTCCount;
        private ComboBox comboBox_CellsCount;
        private Label label43;
        private ComboBox comboBox_CheckPeriod;
        private Label label36;
        private Label label37;
        private GroupBox groupBox_PackInfo;
        /// <summary>
        /// Current calibration inputs: gain and offset text boxes and a calibration button.
        /// </summary>
        private Button button_crrt_cal;
        private TextBox textBox_crrt2_cal_offset;
        private Label label_crrt2_cal_offset;
        private TextBox textBox_crrt2_cal_gain;
        private Label label_crrt2_cal_gain;
        private TextBox textBox_CoulombBox;
        private Label label_Coulomb;
        private Label label_Current_ADC1;
        private TextBox textBox_Current_ADC1;
        private TextBox textBox_PredischgMOS;
        private Label label12;
        private TextBox textBox_DischgMOS;
        private Label label4;
        private TextBox textBox_ChgMOS;
        private Label label_ChgMOS;
        private TextBox textBox_Current_ADC2;
        private Label label_Current_ADC2;
        private TextBox textBox_StackV;
        private Label label1_Current_ADC1;
        /// <summary>
        /// Seventeen cell-voltage text boxes, Cell1V to Cell17V, and seventeen balance check boxes,
        /// Balance01 to Balance17, with max, min and position boxes for cell voltage and
        /// temperature and three cell-temperature boxes.
        /// </summary>
        private GroupBox groupBox_CellInfo;
        private TextBox textBox_MinCellT_Position;
        private Label label_MinCellT_Position;
        private Label label_CellT1;
        private CheckBox checkBox_Balance17;
        private TextBox textBox_MaxCellT_Position;
        private Label label_MaxCellT_Position;
        private TextBox textBox_CellT1;
        private Label label_CellT2;
        private CheckBox checkBox_Balance16;
        private CheckBox checkBox_Balance15;
        private CheckBox checkBox_Balance14;
        private TextBox textBox_MinCellT;
        private CheckBox checkBox_Balance13;
        private TextBox textBox_MaxCellT;
        private CheckBox checkBox_Balance12;
        private CheckBox checkBox_Balance11;
        private Label label_MaxCellT;
        private Label label_DeltaV;
        private CheckBox checkBox_Balance10;
        private TextBox textBox_DeltaV;
        private Label label_MinCellT;
        private CheckBox checkBox_Balance09;
        private TextBox textBox_CellT2;
        private CheckBox checkBox_Balance08;
        private Label label_CellT3;
        private CheckBox checkBox_Balance07;
        private TextBox textBox_CellT3;
        private CheckBox checkBox_Balance06;
        private Label label_MinCellV;
        private CheckBox checkBox_Balance05;
        private CheckBox checkBox_Balance04;
        private CheckBox checkBox_Balance03;
        private CheckBox checkBox_Balance02;
        private TextBox textBox_MinCellV_Position;
        private CheckBox checkBox_Balance01;
        private TextBox textBox_MaxCellV;
        private TextBox textBox_MaxCellV_Position;
        private TextBox textBox_Cell17V;
        private Label label_MinCellV_Position;
        private Label label_Cell17V;
        private Label label_MaxCellV_Position;
        private Label label_Cell4V;
        private TextBox textBox_MinCellV;
        private TextBox textBox_Cell4V;
        private Label label_Cell3V;
        private TextBox textBox_Cell3V;
        private Label label_MaxCellV;
        private Label label_Cell2V;
        private TextBox textBox_Cell2V;
        private Label label_Cell1V;
        private TextBox textBox_Cell1V;
        private Label label_Cell5V;
        private TextBox textBox_Cell5V;
        private Label label_Cell6V;
        private TextBox textBox_Cell6V;
        private Label label_Cell7V;
        private TextBox textBox_Cell7V;
        private Label label_Cell8V;
        private TextBox textBox_Cell8V;
        private TextBox textBox_Cell9V;
        private Label label_Cell9V;
        private Label label_Cell0V;
        private Label label_Cell11V;
        private Label label_Cell12V;
        private Label label1_Cell13V;
        private Label label_Cell14V;
        private Label label_Cell15V;
        private Label label_Cell16V;
        private TextBox textBox_Cell10V;
        private TextBox textBox_Cell11V;
        private TextBox textBox_Cell12V;
        private TextBox textBox_Cell13V;
        private TextBox textBox_Cell14V;
        private TextBox textBox_Cell15V;
        private TextBox textBox_Cell16V;
        /// <summary>
        /// Four text columns.
        /// </summary>
        private TabPage tabPage_Capacity;
        private DataGridView dataGridView_Capacity;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Seven read and write button pairs, each with a rich text box: gauge, charge, discharge,
        /// OCV, basic, pack serial and BMS serial. The pack-serial read button is named
        /// bt_packsnread, without the dev prefix its write button has.
        /// </summary>
        private TabPage tabPage_devpara;
        private Button bt_devgaugewrite;
        private Button bt_devgaugeread;
        private Button bt_devchgwrite;
        private Button bt_devchgread;
        private Button bt_devdsgwrite;
        private Button bt_devdsgread;
        private Button bt_devocvwrite;
        private Button bt_devocvread;
        private Button bt_devbasicwrite;
        private Button bt_devbasicread;
        private Button bt_devpacksnwrite;
        private Button bt_packsnread;
        private Label label146;
        private RichTextBox rtb_gaugeresult;
        private RichTextBox rtb_chgpara;
        private RichTextBox rtb_dsgpara;
        private RichTextBox rtb_ocvpara;
        private RichTextBox rtb_basicpara;
        private RichTextBox rtb_devpacksn;
        private RichTextBox rtb_bmssn;
        private Label label145;
        private Label label144;
        private Label label143;
        private Label label142;
        private Label label141;
        private Button bt_devbmssnwrite;
        private Button bt_devbmssnread;
        private Label label140;
        /// <summary>
        /// The calibration grid has eight columns: item, then cal, get and diff for set 1 and again
        /// for set 2, then a reserve column. The two value text boxes and the set-2 check box match
        /// these two sets.
        /// </summary>
        private TabPage tabPage_SoftCal;
        private Button button_FactoryReset;
        private Button button_CurrentOffset;
        private Button button_powerdown;
        private Button button_reset;
        private Button button_ReadCal;
        private Button button_calimportfile;
        private Button button_calexportfile;
        private CheckBox checkBox_calselect2;
        private Button button_softCalDiff;
        private Button button_setCalValue;
        private Button button_calDownload;
        private TextBox textBox_calValue2;
        private TextBox textBox_calValue1;
        private Label label137;
        private Label label11;
        private GroupBox groupBox27;
        private DataGridView gridSoftCal;
        private DataGridViewTextBoxColumn item;
        private DataGridViewTextBoxColumn cal1;
        private DataGridViewTextBoxColumn get1;
        private DataGridViewTextBoxColumn diff1;
        private DataGridViewTextBoxColumn cal2;
        private DataGridViewTextBoxColumn get2;
        private DataGridViewTextBoxColumn diff2;
        private DataGridViewTextBoxColumn reserve;
        /// <summary>
        /// Sixteen protection groups follow one shape: an enable check box and three text boxes
        /// named for the value, its delay and its release. They cover tdiff, dsgutp, dsgotp,
        /// chgutp, chgotp, envotp, dsgoc2, dsgoc1, voltdiff, deepuvp, powerotp, dsguvp, chgovp,
        /// packuv, chgoc and packov.
        /// </summary>
        private TabPage tabPage_BmsCfg;
        private GroupBox groupBox26;
        private Label label138;
        private Label label139;
        private Label label148;
        private CheckBox checkBox_tdiff;
        private TextBox textBox_tdiffdelay;
        private Label label149;
        private Label label150;
        private TextBox textBox_tdiff;
        private TextBox textBox_tdiffrelease;
        private GroupBox groupBox36;
        private Label label294;
        private Label label295;
        private Label label296;
        private CheckBox checkBox_dsgutp;
        private TextBox textBox_dsgutpdelay;
        private Label label297;
        private Label label298;
        private TextBox textBox_dsgutp;
        private TextBox textBox_dsgutprelease;
        private GroupBox groupBox38;
        private Label label304;
        private Label label305;
        private Label label306;
        private CheckBox checkBox_dsgotp;
        private TextBox textBox_dsgotpdelay;
        private Label label307;
        private Label label308;
        private TextBox textBox_dsgotp;
        private TextBox textBox_dsgotprelease;
        private GroupBox groupBox39;
        private Label label309;
        private Label label310;
        private Label label311;
        private CheckBox checkBox_chgutp;
        private TextBox textBox_chgutpdelay;
        private Label label312;
        private Label label313;
        private TextBox textBox_chgutp;
        private TextBox textBox_chgutprelease;
        private GroupBox groupBox37;
        private Label label299;
        private Label label300;
        private Label label301;
        private CheckBox checkBox_chgotp;
        private TextBox textBox_chgotpdelay;
        private Label label302;
        private Label label303;
        private TextBox textBox_chgotp;
        private TextBox textBox_chgotprelease;
        private GroupBox groupBox17;
        private Label label199;
        private Label label200;
        private Label label201;
        private CheckBox checkBox_envotp;
        private TextBox textBox_envotpdelay;
        private Label label202;
        private Label label203;
        private TextBox textBox_envotp;
        private TextBox textBox_envotprelease;
        private GroupBox groupBox35;
        private Label label289;
        private Label label290;
        private Label label291;
        private CheckBox checkBox_dsgoc2;
        private TextBox textBox_dsgoc2delay;
        private Label label292;
        private Label label293;
        private TextBox textBox_dsgoc2;
        private TextBox textBox_dsgoc2release;
        private GroupBox groupBox20;
        private Label label214;
        private Label label215;
        private Label label216;
        private CheckBox checkBox_dsgoc1;
        private TextBox textBox_dsgoc1delay;
        private Label label217;
        private Label label218;
        private TextBox textBox_dsgoc1;
        private TextBox textBox_dsgoc1release;
        private GroupBox groupBox25;
        private Label label279;
        private Label label280;
        private Label label281;
        private CheckBox checkBox_voltdiff;
        private TextBox textBox_voltdiffdelay;
        private Label label282;
        private Label label283;
        private TextBox textBox_voltdiff;
        private TextBox textBox_voltdiffrelease;
        private Button button_bmscfgset;
        private Label label_bmscfg_read_time;
        private Label label_bmscfg_set_time;
        private Button button_bmscfg_export;
        private Button button_bmscfg_import;
        private GroupBox groupBox34;
        private Label label284;
        private Label label285;
        private Label label286;
        private CheckBox checkBox_deepuvp;
        private TextBox textBox_deepuvpdelay;
        private Label label287;
        private Label label288;
        private TextBox textBox_deepuvp;
        private TextBox textBox_deepuvprelease;
        private Button button_bmscfgread;
        private GroupBox groupBox18;
        private Label label204;
        private Label label205;
        private Label label206;
        private CheckBox checkBox_powerotp;
        private TextBox textBox_powerotpdelay;
        private Label label207;
        private Label label208;
        private TextBox textBox_powerotp;
        private TextBox textBox_powerotprelease;
        private GroupBox groupBox19;
        private Label label209;
        private Label label210;
        private Label label211;
        private CheckBox checkBox_dsguvp;
        private TextBox textBox_dsguvpdelay;
        private Label label212;
        private Label label213;
        private TextBox textBox_dsguvp;
        private TextBox textBox_dsguvprelease;
        private GroupBox groupBox21;
        private Label label219;
        private Label label220;
        private Label label221;
        private CheckBox checkBox_chgovp;
        private TextBox textBox_chgovpdelay;
        private Label label222;
        private Label label223;
        private TextBox textBox_chgovp;
        private TextBox textBox_chgovprelease;
        private GroupBox groupBox22;
        private Label label224;
        private Label label225;
        private Label label226;
        private CheckBox checkBox_packuv;
        private TextBox textBox_packuvdelay;
        private Label label_pack_vuv;
        private Label label228;
        private TextBox textBox_packuv;
        private TextBox textBox_packuvrelease;
        private GroupBox groupBox23;
        private Label label229;
        private Label label230;
        private Label label231;
        private CheckBox checkBox_chgoc;
        private TextBox textBox_chgocdelay;
        private Label label232;
        private Label label233;
        private TextBox textBox_chgoc;
        private TextBox textBox_chgocrelease;
        private GroupBox groupBox24;
        private Label label234;
        private Label label235;
        private Label label236;
        /// <summary>
        /// In this group the enable box is named checkBox_vpackchgov, while its text boxes use the
        /// packov names.
        /// </summary>
        private CheckBox checkBox_vpackchgov;
        private TextBox textBox_packovdelay;
        private Label label_pack_vov;
        private Label label238;
        private TextBox textBox_packov;
        private TextBox textBox_packovrelease;
        /// <summary>
        /// Breaks the shape of the groups above: besides its check box it has start-temperature,
        /// charge and stop-temperature text boxes.
        /// </summary>
        private GroupBox groupBox16;
        private Label label194;
        private Label label195;
        private Label label196;
        private CheckBox checkBox_heat;
        private TextBox textBox_heatstarttemp;
        private Label label197;
        private Label label198;
        private TextBox textBox_heatchg;
        private TextBox textBox_heatstoptemp;
        /// <summary>
        /// SOC alarm: a check box with level-3, system and release text boxes.
        /// </summary>
        private GroupBox groupBox_soc;
        private Label label193;
        private Label label192;
        private Label label189;
        private CheckBox checkBox_socalarm;
        private TextBox textBox_socalarmlevel3;
        private Label label191;
        private Label label190;
        private TextBox textBox_socalarmsystem;
        private TextBox textBox_socalarmrelease;
        /// <summary>
        /// Three alarm-output check boxes for LED, beep and external node.
        /// </summary>
        private GroupBox groupBox_alarm;
        private CheckBox checkBox_alarm_led;
        private CheckBox checkBox_alarm_beep;
        private CheckBox checkBox_ex_node;
        private Label label185;
        private TextBox textBox_ivresis;
        private TextBox textBox_designcap;
        private TextBox textBox_cellssum;
        private TextBox textBox_modbusaddr;
        private Label label186;
        private Label label187;
        private Label label188;
        private TabPage tabPage_BmsInfo;
        private GroupBox groupBox_CellVoltage;
        /// <summary>
        /// Chart comes from System.Windows.Forms.DataVisualization.Charting, so the project needs a
        /// reference to that assembly.
        /// </summary>
        private Chart chart1;
        private GroupBox groupBox28;
        private TextBox textBox_mincv;
        private TextBox textBox_cvdiff;
        private TextBox textBox_mincn;
        private Label label164;
        private TextBox textBox_maxcv;
        private Label label163;
        private TextBox textBox_maxcn;
        private Label label162;
        private Label label158;
        private Label label161;
        private GroupBox groupBox31;
        private Label label171;
        private TextBox textBox_totalChargeWh;
        private Label label170;
        private TextBox textBox_totalDischargeWh;
        private Label label169;
        private TextBox textBox_bmscycles;
        private Label label174;
        private TextBox textBox_chargecnt;
        private Label label173;
        private TextBox textBox_bmssoc;
        private Label label178;
        private TextBox textBox_bmssoh;
        private Label label177;
        private TextBox textBox_fullcap;
        private GroupBox groupBox30;
        private GroupBox groupBox_lv1status;
        /// <summary>
        /// A FlowLayoutPanel places its children in the order they are added and, with WrapContents
        /// on by default, wraps them to new rows. This panel holds sixteen level-1 status boxes, so
        /// the order of Controls.Add sets their order on screen.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel_lv1;
        private CheckBox cb_lv1status_ovb;
        private CheckBox cb_lv1status_uvb;
        private CheckBox cb_lv1status_chgov;
        private CheckBox cb_lv1status_dsguv;
        private CheckBox cb_lv1status_deepuv;
        private CheckBox cb_lv1status_voltdiff;
        private CheckBox cb_lv1status_chgoc;
        private CheckBox cb_lv1status_dsgoc1;
        private CheckBox cb_lv1status_dsgoc2;
        private CheckBox cb_lv1status_shortcircuit;
        private CheckBox cb_lv1status_mosot;
        private CheckBox cb_lv1status_enwot;
        private CheckBox cb_lv1status_chgot;
        private CheckBox cb_lv1status_dsgot;
        private CheckBox cb_lv1status_chgut;
        private CheckBox cb_lv1status_dsgut;
        private GroupBox groupBox_lv2status;
        /// <summary>
        /// Same sixteen names as the level-1 set, with the lv2 prefix.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel_lv2;
        private CheckBox cb_lv2status_ovb;
        private CheckBox cb_lv2status_uvb;
        private CheckBox cb_lv2status_chgov;
        private CheckBox cb_lv2status_dsguv;
        private CheckBox cb_lv2status_deepuv;
        private CheckBox cb_lv2status_voltdiff;
        private CheckBox cb_lv2status_chgoc;
        private CheckBox cb_lv2status_dsgoc1;
        private CheckBox cb_lv2status_dsgoc2;
        private CheckBox cb_lv2status_shortcircuit;
        private CheckBox cb_lv2status_mosot;
        private CheckBox cb_lv2status_enwot;
        private CheckBox cb_lv2status_chgot;
        private CheckBox cb_lv2status_dsgot;
        private CheckBox cb_lv2status_chgut;
        private CheckBox cb_lv2status_dsgut;
        private GroupBox groupBox_lv3status;
        /// <summary>
        /// Thirteen level-3 boxes covering MOS, AFE, MCU, balance, heat, current, EEPROM, SOC, wet,
        /// collide, illegal and CO errors.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel_lv3;
        private CheckBox cb_lv3status_chgmoserr;
        private CheckBox cb_lv3status_dsgmoserr;
        private CheckBox cb_lv3status_afeerr;
        private CheckBox cb_lv3status_mcuerr;
        private CheckBox cb_lv3status_balanceerr;
        private CheckBox cb_lv3status_heaterr;
        private CheckBox cb_lv3status_ccrrterr;
        private CheckBox cb_lv3status_eepromerr;
        private CheckBox cb_lv3status_soclow;
        private CheckBox cb_lv3status_weterr;
        private CheckBox cb_lv3status_collideerr;
        private CheckBox cb_lv3status_illegalerr;
        private CheckBox cb_lv3status_coerr;
        private GroupBox groupBox_sysstatus;
        /// <summary>
        /// Fourteen system-status boxes.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel_sys;
        private CheckBox cb_sysstatus_chgmos;
        private CheckBox cb_sysstatus_dsgmos;
        private CheckBox cb_sysstatus_pchg;
        private CheckBox cb_sysstatus_pdsg;
        private CheckBox cb_sysstatus_chg;
        private CheckBox cb_sysstatus_dsg;
        private CheckBox cb_sysstatus_keysw;
        private CheckBox cb_sysstatus_heat;
        private CheckBox cb_sysstatus_beep;
        private CheckBox cb_sysstatus_led;
        private CheckBox cb_sysstatus_ccrrt;
        private CheckBox cb_sysstatus_soclow;
        private CheckBox cb_sysstatus_wdgrst;
        private CheckBox cb_sysstatus_scp;
        private GroupBox groupBox_temp;
        /// <summary>
        /// Temperature text boxes tv1 to tv7 and tvp, with tvmax, tvmin, tnmax and tnmin for the
        /// extremes and their positions.
        /// </summary>
        private TextBox textBox_tv5;
        private Label label_tv2;
        private Label label_tv1;
        private Label label_tp;
        private Label label_tv4;
        private Label label_tv3;
        private Label label_tv5;
        private TextBox textBox_tv2;
        private TextBox textBox_tv1;
        private TextBox textBox_tvp;
        private TextBox textBox_tv4;
        private TextBox textBox_tv3;
        private Label label_tv6;
        private TextBox textBox_tv6;
        private TextBox textBox_tnmin;
        private Label label159;
        private TextBox textBox_tv7;
        private Label label157;
        private Label label_tv7;
        private Label label155;
        private Label label153;
        private TextBox textBox_tvmax;
        private TextBox textBox_tvmin;
        private TextBox textBox_tnmax;
        private GroupBox groupBox15;
        private Label label152;
        private Label label154;
        private TextBox textBox_PACKCODE;
        private TextBox textBox_BMSCODE;
        private Label label5;
        private TabControl tabControl;
        /// <summary>
        /// Another System.Windows.Forms timer, ticking on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer_Test;
        private Panel iap_panel1;
        private ComboBox iap_comboBox_BaudRate_boot;
        private ComboBox iap_comboBox_protocol;
        private ComboBox iap_comboBox_markingcode;
        private TextBox iap_textBox_version;
        private TextBox iap_textBox_file;
        private Button iap_button_start;
        private Button iap_button_reset;
        private Button iap_button_connect;
        private Button iap_button_clear;
        private Button iap_button_file;
        private CheckBox iap_checkBox_allcheck;
        private CheckBox iap_cb_isdebug;
        private ListBox iap_listBox1;
        /// <summary>
        /// Setting ProgressBar.Value outside Minimum to Maximum throws ArgumentOutOfRangeException,
        /// so a percentage such as 101 must be clamped before assignment.
        /// </summary>
        private ProgressBar iap_progressBar1;
        private Label iap_labelProgressValue;
        private Label iap_labelUpgradeStatus;
        private Label iap_label3;
        private Label iap_label5;
        private Label iap_label6;
        private Label iap_label7;
        private Label iap_label8;
        /// <summary>
        /// A second ToolTip component. Each ToolTip keeps its own text per control, so text set
        /// through one is not shown by the other.
        /// </summary>
        private ToolTip iap_toolTip1;
    }
}
