/*
 * Builds the main window's starting state and owns the serial receive path. The constructor fills
 * the register and OTP grids from parallel address and name tables, and fills every threshold
 * combo from fixed lists or formulas. uart_connect opens or closes the port depending on the
 * connect button's text. SerialComm_DataReceived runs on the port's event thread and appends bytes
 * to a shared 512-byte buffer, or hands them to the IAP path during an upgrade.
 * DataReceived_Handle takes the pending bytes under the same lock and passes them to
 * ProcessRxdData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        /// <summary>
        /// Shared data object: the constructor passes this same instance to BmsLogic and resets its
        /// register counters before the register grid is filled.
        /// </summary>
        private BmsData bmsData = new BmsData();

        private List<TabPage> hiddenTabPages = new List<TabPage>(); // 记录被隐藏的Tab
        private bool isLoggedIn = false; 

        /// <summary>
        /// Kept equal to checkBox_Log.Checked; the constructor clears both, so logging is always
        /// off at start.
        /// </summary>
        private bool isLogEnabled = false;   // 初始化 Log 状态
        /// <summary>
        /// Filled from the LogDirectory setting; a null or empty setting falls back to a folder
        /// under the user's Documents directory.
        /// </summary>
        private string logDirectory = ""; // 定义日志文件的存储目录

        Capacity caplib = new Capacity();

        // 共享串口对象（GUI 和 ProcessRxdData 都能访问）
        public SafeSerialPort SerialComm = new SafeSerialPort();

        // 线程控制
        public Thread ComPortThreadHandle = null;

        // 标志位，防止重复断开
        private volatile int _isDisconnecting = 0;

        // ==================== 热插拔相关 ====================
        
        /// <summary>
        /// 外部串口模式
        /// </summary>
        public bool UseExternalSerialPort { get; set; } = true;
        
        /// <summary>
        /// 防抖动锁 - 防止短时间内多次触发
        /// </summary>
        private readonly object _hotplugLock = new object();
        
        /// <summary>
        /// 设备通知句柄（用于WM_DEVICECHANGE消息）
        /// </summary>
        private IntPtr _deviceNotificationHandle = IntPtr.Zero;

        // ==================== IAP协议状态 ====================
        /// <summary>
        /// IAP发送锁（防止并发发送）
        /// </summary>
        private readonly object iap_sendLock = new object();

        /// <summary>
        /// 最后一次IAP发送时间
        /// </summary>
        private DateTime iap_lastSendTime = DateTime.MinValue;

        /// <summary>
        /// 通用的响应等待 ManualResetEvent
        /// </summary>
        private ManualResetEvent iap_responseReceivedEvent = new ManualResetEvent(false);

        /// <summary>
        /// 端口切换标志（BAUD_CHG期间抑制FrameError死循环）
        /// </summary>
        private volatile bool iap_isPortSwitching = false;

        /// <summary>
        /// 串口错误防抖过滤（避免非IAP阶段偶发噪声触发断开）
        /// </summary>
        private readonly object serialErrorLock = new object();
        /// <summary>
        /// Frame-error burst counter and the start of its time window; both are guarded by
        /// serialErrorLock, and every successful read resets them to 0 and DateTime.MinValue.
        /// </summary>
        private int serialFrameErrorBurstCount = 0;
        private DateTime serialFrameErrorWindowStart = DateTime.MinValue;
        /// <summary>
        /// Time of the last read that returned at least one byte, written under serialErrorLock in
        /// SerialComm_DataReceived.
        /// </summary>
        private DateTime serialLastDataReceivedAt = DateTime.MinValue;
        /// <summary>
        /// Starts at DateTime.MinValue, so every real time is already past it until a later time is
        /// stored.
        /// </summary>
        private DateTime iap_ignoreFrameErrorsUntil = DateTime.MinValue;

        /// <summary>
        /// IAP重连定时器（System.Threading.Timer，后台线程，主线程阻塞时仍可触发）
        /// </summary>
        private System.Threading.Timer iap_reconnectTimer = null;

        /// <summary>
        /// IAP登录状态（独立于主程序的登录状态）
        /// </summary>
        private bool iap_isLoggedIn = false;

        /// <summary>
        /// The constructor runs in a fixed order: window styles, then designer controls, then the
        /// logic module and event hooks, then every grid and combo filled with its default
        /// selection.
        /// </summary>
        public TORTAVIA()
        {
            // 设置窗体双缓冲，防止绘图时出现闪烁
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the double-buffer style flags set on the line above; they take effect only
            // after this call.
            this.UpdateStyles();
            InitializeComponent();
            // Comes after InitializeComponent because tabControl is created there.
            EnableDoubleBuffering(tabControl);
            // BmsLogic and this form share one bmsData instance, so values written by either side
            // are seen by the other.
            bmsLogic = new BmsLogic(bmsData); // 初始化逻辑模块
            Shown += TORTAVIA_Shown;    // 添加事件处理程序，窗体加载完成后调用
            HideExtraTabPages(); // 隐藏的 TabPage
            PrepareContextMenu();   // 初始化右键功能
            // 默认关闭数据记录功能 (不用保存配置文件，默认情况下只要关闭记录就可以)
            checkBox_Log.Checked = false;
            // The flag is set by hand because it is not restored from settings.
            isLogEnabled = false;
            // 初始化日志文件夹路径
            logDirectory = Properties.Settings.Default.LogDirectory;
            // Example: with an empty setting the path becomes Documents\BMS_TOOL_Logs.
            if (string.IsNullOrEmpty(logDirectory))
            {
                logDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),"BMS_TOOL_Logs"); // 默认存储到文档目录下
            }
            // 初始化状态指示灯
            SetupStatusIndicators();

            // Polling stays disabled and unchecked until uart_connect has opened the port.
            checkBox_Polling.Enabled = false;
            checkBox_Polling.Checked = false;

            string[] ports;
            // Port names are read only once, here. With no ports the combo is left without a
            // selection.
            ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                comboBox_ComPort.Items.Add(port);
            }
            if (ports.Length > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
            comboBox_ComPortBaudRate.Items.Clear();
            comboBox_ComPortBaudRate.Items.Add("9600");
            comboBox_ComPortBaudRate.Items.Add("19200");
            comboBox_ComPortBaudRate.Items.Add("38400");
            comboBox_ComPortBaudRate.Items.Add("57600");
            comboBox_ComPortBaudRate.Items.Add("115200");
            // Index 1 selects "19200" as the default baud rate.
            comboBox_ComPortBaudRate.SelectedIndex = 1;
            // Timeout guard for setting writes: 400 ms after it is started, its Elapsed handler
            // stops it and reports failure. It is stopped here so nothing fires until a write
            // starts it.
            timer_SettingOvertime = new System.Timers.Timer();          //设置监控定时器的响应时间和周期
            timer_SettingOvertime.Interval = 400;
            timer_SettingOvertime.Elapsed += timer_SettingOvertime_Elapsed;
            timer_SettingOvertime.Stop();

            // Both counters are zeroed before RegTotal is set to the table length below.
            bmsData.RegIndex = 0;
            bmsData.RegTotal = 0;

            {
                // regNames and wrAddrs are parallel tables, and row i pairs wrAddrs[i] with
                // regNames[i]. Both have 73 entries now, and any change to one must keep the
                // other's length and order.
                string[] regNames = {
                "CHIP_ID",      // 设备ID
                "OTP_MD",       // OTP 模式
                "OVCFG",        // 过压配置
                "UVCFG",        // 欠压配置
                "OCDCFG",       // 放电过流配置
                "OCCCFG",       // 充电过流配置
                "OTDCFG",       // 放电高温配置
                "OTCCFG",       // 充电高温配置
                "UTCCFG",       // 充电低温配置
                "UTDCFG",       // 放电低温配置
                "CBCFG",        // 均衡配置
                "OPTION",       // 选项配置
                "CFGLOCK",      // 配置锁定
                "ADC1REQ",      // ADC1 请求
                "CHQREQ",       // 电量计请求
                "COCHKREQ",     // 充电过流检测请求
                "CELL01","CELL02","CELL03","CELL04","CELL05","CELL06","CELL07","CELL08",
                "CELL09","CELL10","CELL11","CELL12","CELL13","CELL14","CELL15","CELL16",
                "CELL17",
                "TS0","TS1","TS2",
                "CRRT1_H","CRRT1_L","VR12K","VBAT",
                "COMADC1","REMAP",     // 比较器/ADC1 重映射
                "SWOPTION",            // 软件选项
                "SWCB0","SWCB1","SWCFG",
                "PWMC","SWFET","PDSGON",
                "BUCKDOWN","SLPWKUP",
                "FLAG1","IE1","STATUS1",
                "FLAG2","IE2","STATUS2",
                "FLAG3","IE3",
                "FLAG4","STATUS4","STATUS5",
                "CBSEL1","CBSEL2",
                "ADC2EN","ADC2ZERO","ADC2DH","ADC2DL",
                "CCH16","CCL16",
                "VD33_TEST","PGA_CFG","LDO33_CTRL"
                };

                // 对应的写命令地址（HEX字符串）
                string[] wrAddrs = {
                "00",      // CHIP_ID
                "F0",      // OTP_MD
                "55",      // OVCFG
                "56",      // UVCFG
                "57",      // OCDCFG
                "58",      // OCCCFG
                "59",      // OTDCFG
                "5A",      // OTCCFG
                "5B",      // UTCCFG
                "5C",      // UTDCFG
                "5D",      // CBCFG
                "5E",      // OPTION
                "5F",      // CFGLOCK
                "70",      // ADC1REQ
                "71",      // CHQREQ
                "72",      // COCHKREQ
                "91","92","93","94","95","96","97","98","99",
                "9A","9B","9C","9D","9E","9F","A0","A1","A2",
                "A3",
                "A4","A5","A6",
                "A7",
                "A8",
                "AF",
                "B0",
                "B1","B2","B3",
                "B5","B6","B8",
                "B9",
                "BA",
                "BB",
                "C0",
                "C1",
                "C2","C3","C4",
                "C5","C6","C7",
                "C8","C9",
                "CA",
                "CE","CF",
                "D0","D2",
                "D8","D9","DA","DB",
                "E0","E4",
                "E7"
                };

                // Fixed 20-pixel height for each register row.
                int rowheight_regchip = 20;
                bmsData.RegTotal = wrAddrs.Length;
                // The loop bound comes from wrAddrs, so regNames must have at least as many
                // entries or indexing it throws.
                bmsData.ChipRegMapTotal = (UInt16)wrAddrs.Length;

                for (int i = 0; i < bmsData.ChipRegMapTotal; i++)
                {
                    // Each Add is expected to create row i, so the grid must hold no data rows
                    // before this loop.
                    regGrid.Rows.Add();
                    regGrid.Rows[i].Height = rowheight_regchip;
                    regGrid.Rows[i].Cells[0].Value = wrAddrs[i];   // 列0：十六进制命令
                    regGrid.Rows[i].Cells[1].Value = regNames[i];  // 列1：名称
                }
            }

            {
                // Eleven OTP names, matched by index to the eleven addresses 25 to 2F in otpAddrs.
                string[] otpNames = {
                "OVCFG",   // 0x25
                "UVCFG",   // 0x26
                "OCDCFG",  // 0x27
                "OCCCFG",  // 0x28
                "OTDCFG",  // 0x29
                "OTCCFG",  // 0x2A
                "UTCCFG",  // 0x2B
                "UTDCFG",  // 0x2C
                "CBCFG",   // 0x2D
                "OPTION",  // 0x2E
                "CFGLOCK"  // 0x2F
                };

                string[] otpAddrs = {
                "25","26","27","28","29","2A","2B","2C","2D","2E","2F"
                };

                int rowheight_otpchip = 20;
                // Fills rows 0 to 10 from the two OTP tables; the loop after it continues from
                // index 11.
                for (int i = 0; i < otpAddrs.Length; i++)
                {
                    otpGrid.Rows.Add();
                    otpGrid.Rows[i].Height = rowheight_otpchip;
                    otpGrid.Rows[i].Cells[0].Value = otpAddrs[i];
                    otpGrid.Rows[i].Cells[1].Value = otpNames[i];
                }
                // 补足到总行数 32
                for (int i = 11; i < 32; i++)
                {
                    // Padding rows 11 to 31 get a blank address, which gives 32 rows in total.
                    otpGrid.Rows.Add();
                    otpGrid.Rows[i].Height = rowheight_otpchip;
                    otpGrid.Rows[i].Cells[0].Value = " ";   // 地址列留空
                }
            }

            checkBox_calselect2.Checked = false; //设置软件校准寄存器RW控件的附值控件上电为AD值模式
            //以下项必须放在checkbox控件设置之后
            gridSoftCal.Rows.Add();
            // Row 0 is the total-voltage row; columns 1, 2, 4 and 5 start at "0.0" and column 3 is
            // left unset.
            gridSoftCal.Rows[0].Height = 20;
            gridSoftCal.Rows[0].Cells[0].Value = "总压";
            gridSoftCal.Rows[0].Cells[2].Value = "0.0";
            gridSoftCal.Rows[0].Cells[5].Value = "0.0";
            gridSoftCal.Rows[0].Cells[1].Value = "0.0";
            gridSoftCal.Rows[0].Cells[4].Value = "0.0";

            // Adds rows 1 to 32 for cells one to thirty-two, so the grid ends with 33 rows.
            for (int i = 1; i <= 32; i++)
            {
                gridSoftCal.Rows.Add();
                gridSoftCal.Rows[i].Height = 20;
                gridSoftCal.Rows[i].Cells[0].Value = "电芯" + i.ToString();
                gridSoftCal.Rows[i].Cells[1].Value = "0.0";
                gridSoftCal.Rows[i].Cells[2].Value = "0.0";
                gridSoftCal.Rows[i].Cells[4].Value = "0.0";
                gridSoftCal.Rows[i].Cells[5].Value = "0.0";
            }

            comboBox_CheckPeriod.Items.Add("125ms");
            comboBox_CheckPeriod.Items.Add("250ms");
            comboBox_CheckPeriod.Items.Add("500ms");
            comboBox_CheckPeriod.Items.Add("1000ms");
            // Index 0 selects "125ms".
            comboBox_CheckPeriod.SelectedIndex = 0;      // 上电默认为125ms

            // Adds the counts 3 to 17 as text, which is 15 items; index 14 is "17".
            for (Int16 i = 3; i <= 17; i++)
            {
                comboBox_CellsCount.Items.Add(i.ToString());
            }
            comboBox_CellsCount.SelectedIndex = 14;     //默认为17串

            comboBox_NTCCount.Items.Add("TS0");
            comboBox_NTCCount.Items.Add("TS0&TS1");
            comboBox_NTCCount.Items.Add("TS0&TS2");
            comboBox_NTCCount.Items.Add("TS0&TS1&TS2");
            // Index 3 selects "TS0&TS1&TS2".
            comboBox_NTCCount.SelectedIndex = 3;    //上电默认为TS0&TS1&TS2

            //PDSGON
            comboBox_Dsgon_inchg.Items.Add("禁止");
            comboBox_Dsgon_inchg.Items.Add("使能");
            comboBox_Dsgon_inchg.SelectedIndex = 0;      //上电默认为禁止

            comboBox_Chgon_indsg.Items.Add("禁止");
            comboBox_Chgon_indsg.Items.Add("使能");
            comboBox_Chgon_indsg.SelectedIndex = 0;      //上电默认为禁止

            comboBox_Co_en.Items.Add("禁止");
            comboBox_Co_en.Items.Add("使能");
            comboBox_Co_en.SelectedIndex = 0;      //上电默认为禁止

            //SWCB1
            comboBox_ChgDrvCrrt.Items.Add("10uA");
            comboBox_ChgDrvCrrt.Items.Add("20uA");
            comboBox_ChgDrvCrrt.Items.Add("30uA");
            comboBox_ChgDrvCrrt.Items.Add("40uA");
            comboBox_ChgDrvCrrt.SelectedIndex = 0;      //上电默认为10uA

            //SWCFG
            comboBox_TsDlySel.Items.Add("1ms");
            comboBox_TsDlySel.Items.Add("4ms");
            comboBox_TsDlySel.SelectedIndex = 0;      //上电默认为1ms

            //ADC1REQ
            comboBox_ADC1AccuCrrt.Items.Add("14bit");
            comboBox_ADC1AccuCrrt.Items.Add("16bit");
            comboBox_ADC1AccuCrrt.Items.Add("18bit");
            comboBox_ADC1AccuCrrt.SelectedIndex = 1;          //默认为16bit

            comboBox_ADC1AccuVol.Items.Add("14bit");
            comboBox_ADC1AccuVol.Items.Add("16bit");
            comboBox_ADC1AccuVol.SelectedIndex = 1;          //默认为16bit

            //COCHKREQ
            comboBox_LdchMd.Items.Add("一直检测");
            comboBox_LdchMd.Items.Add("1s内检64ms");
            comboBox_LdchMd.SelectedIndex = 0;          //默认为，一直检测

            comboBox_indsgth.Items.Add("2.5mV");
            comboBox_indsgth.Items.Add("5.0mV");
            comboBox_indsgth.Items.Add("7.5mV");
            comboBox_indsgth.Items.Add("10.0mV");
            comboBox_indsgth.SelectedIndex = 0;          //默认为2.5mV

            comboBox_ADC2AccuCrrt.Items.Add("18bit");
            comboBox_ADC2AccuCrrt.Items.Add("20bit");
            comboBox_ADC2AccuCrrt.SelectedIndex = 1;      //默认为20位

            comboBox_sleepmode.Items.Add("不休眠");
            comboBox_sleepmode.Items.Add("休眠2");
            comboBox_sleepmode.Items.Add("休眠1(2s)");
            comboBox_sleepmode.Items.Add("休眠1(4s)");
            comboBox_sleepmode.Items.Add("BuckDown");
            comboBox_sleepmode.SelectedIndex = 0;      //默认为不休眠

            comboBox_ADC2Enable.Items.Add("禁止");
            comboBox_ADC2Enable.Items.Add("使能");
            comboBox_ADC2Enable.SelectedIndex = 0;  //默认为禁止

            // Adds 256 integer items from 0 to 255, so each index equals its value; index 8 shows
            // 8.
            for (int i = 0; i <= 255; i++)
            {
                comboBox_ADC2ZeroRange.Items.Add(i);
            }
            comboBox_ADC2ZeroRange.SelectedIndex = 8;  //默认为8

            comboBox_BuckoutputVol.Items.Add("3.3V");
            comboBox_BuckoutputVol.Items.Add("5.0V");
            comboBox_BuckoutputVol.SelectedIndex = 0;  //默认为3.3V

            int idleThreshold;
            for (int i = 0; i <= 31; i++)
            {
                // Odd multiples of 40 uV: i=0 gives 40, i=1 gives 120, and i=31 gives (63)*40 =
                // 2520.
                idleThreshold = (2 * i + 1) * 40;      //uV
                comboBox_IDLERange.Items.Add(idleThreshold.ToString() + "uV");
            }
            comboBox_IDLERange.SelectedIndex = 1;  //默认为120uV

            for (UInt16 i = 0; i <= 255; i++)
            {
                // Steps of 5.12 mV from 3276.80 mV; i=255 gives 3276.8 + 1305.6 = 4582.40 mV.
                double result_ov = 3276.8 + 5.12 * i;
                string resultString_ov = result_ov.ToString("f2") + "mV";
                comboBox_OVThreshold.Items.Add(resultString_ov);
            }
            comboBox_OVThreshold.SelectedIndex = 0;  //3.2768V

            comboBox_OverChargeDelay.Items.Add("2次");
            comboBox_OverChargeDelay.Items.Add("4次");
            comboBox_OverChargeDelay.Items.Add("8次");
            comboBox_OverChargeDelay.Items.Add("12次");
            comboBox_OverChargeDelay.SelectedIndex = 0;  //默认2次延时

            for (UInt16 i = 0; i <= 255; i++)
            {
                // Steps of 10.24 mV from 1024 mV; i=255 gives 1024 + 2611.2 = 3635.20 mV.
                double result_uv = 1024 + 10.24 * i;
                string resultString_uv = result_uv.ToString("f2") + "mV";
                comboBox_UVThreshold.Items.Add(resultString_uv);
            }
            comboBox_UVThreshold.SelectedIndex = 0;  //1.024V

            comboBox_OverDischargeDelay.Items.Add("2次");
            comboBox_OverDischargeDelay.Items.Add("4次");
            comboBox_OverDischargeDelay.Items.Add("8次");
            comboBox_OverDischargeDelay.Items.Add("12次");
            comboBox_OverDischargeDelay.SelectedIndex = 0;  //默认2次延时

            // Item 0 is the integer 0, not a string. The 63 text items after it run from 10.24 mV
            // to 10.24*63 = 645.12 mV, so index 1 is 10.24 mV.
            comboBox_OVThresholdRelease.Items.Add(0);
            for (UInt16 i = 0; i <= 62; i++)
            {
                double result_ov_rls = 10.24 + 10.24 * i;
                string resultString_ov_rls = result_ov_rls.ToString("f2") + "mV";
                comboBox_OVThresholdRelease.Items.Add(resultString_ov_rls);
            }
            comboBox_OVThresholdRelease.SelectedIndex = 1;  //10.24mV

            // Same layout as the OV release list, with a 20.48 mV step; the last item is 20.48*63
            // = 1290.24 mV.
            comboBox_UVThresholdRelease.Items.Add(0);
            for (UInt16 i = 0; i <= 62; i++)
            {
                double result_uv_rls = 20.48 + 20.48 * i;
                string resultString_uv_rls = result_uv_rls.ToString("f2") + "mV";
                comboBox_UVThresholdRelease.Items.Add(resultString_uv_rls);
            }
            comboBox_UVThresholdRelease.SelectedIndex = 1;  //20.48mV

            // Index 0 is the text item for pre-discharge use. Indexes 1 to 63 hold voltages from
            // 962.56 mV to 962.56 + 20.48*62 = 2232.32 mV.
            comboBox_PreChgVol_Threshold.Items.Add("用作预放功能");
            for (int i = 0; i <= 62; i++)
            {
                string resultString_prechg_th = (962.56 + 20.48 * i).ToString("0.00") + "mV";
                comboBox_PreChgVol_Threshold.Items.Add(resultString_prechg_th);
            }
            comboBox_PreChgVol_Threshold.SelectedIndex = 1;  //962.56

            // Runs only once, here. With index 1 selected, the label starts with the threshold
            // caption.
            if (comboBox_PreChgVol_Threshold.SelectedIndex == 0)
            {
                label_PreCharge.Text = "预放电功能开启";
            }
            else
            {
                label_PreCharge.Text = "预充电压阈值：";
            }

            //从3072/(x+1)f 转换而来图示数据
            for (byte i = 0; i < 128; i++)
            {
                // Turns code i into the ratio passed to CalculateTempFromRk; code 0 gives 3072/509
                // ≈ 6.035.
                double trise = 3072.0 / (509.0 + 6.0 * i); // 对应图片的正温度系数装
                // Each of the 128 codes becomes one text item with two decimals and a ℃ suffix, so
                // the item index equals the code.
                string result = CalculateTempFromRk(trise).ToString("F2") + "℃";
                comboBox_OTCThreshold.Items.Add(result);
            }
            comboBox_OTCThreshold.SelectedIndex = 0;

            // Called after the threshold list is filled and before the release index is set; this
            // constructor adds no items to the release combo itself.
            Update_otc_rls_hys_list();

            //设置回差系数机充电高温释放温度
            comboBox_OTCThresholdRelease.SelectedIndex = 1;

            //从3072/(x+1)f 转换而来图示数据
            for (byte i = 0; i < 128; i++)
            {
                // Same scheme with base 869 and step 10: i=0 gives 3072/869 ≈ 3.535, and i=127
                // gives 3072/2139 ≈ 1.436.
                double trise = 3072.0 / (869.0 + 10.0 * i); // 对应图片的正温度系数装
                string result = CalculateTempFromRk(trise).ToString("F2") + "℃";
                comboBox_OTDThreshold.Items.Add(result);
            }
            comboBox_OTDThreshold.SelectedIndex = 0;

            // Same order as for the OTC pair: fill the threshold list, call the update, then
            // select release index 1.
            Update_otd_rls_hys_list();

            //设置回差系数机放电高温释放温度
            comboBox_OTDThresholdRelease.SelectedIndex = 1;

            comboBox_OTDelay.Items.Add("2次");
            comboBox_OTDelay.Items.Add("4次");
            comboBox_OTDelay.Items.Add("8次");
            comboBox_OTDelay.Items.Add("12次");
            comboBox_OTDelay.SelectedIndex = 0;      //上电默认为2次

            for (byte i = 0; i < 128; i++)
            {
                // Ratio grows linearly with the code: i=0 gives 12*512/256 = 24.0, and i=127 gives
                // 12*2036/256 = 95.4375.
                double ntctemp = 12.0 * (512.0 + 12.0 * i) / 256.0; // 对应图片的负温度系数
                string result = CalculateTempFromRk(ntctemp).ToString("F2") + "℃";
                comboBox_UTCThreshold.Items.Add(result);
            }
            comboBox_UTCThreshold.SelectedIndex = 0;

            Update_utc_rls_hys_list();

            comboBox_UTCThresholdRelease.SelectedIndex = 1;

            // Only 91 codes here, not 128: i=0 gives 12*582/256 ≈ 27.28, and i=90 gives
            // 12*2382/256 ≈ 111.66.
            for (byte i = 0; i < 91; i++)
            {
                double ntctemp = 12.0 * (582.0 + 20.0 * i) / 256.0; // 对应图片的负温度系数
                string result = CalculateTempFromRk(ntctemp).ToString("F2") + "℃";
                comboBox_UTDThreshold.Items.Add(result);
            }
            comboBox_UTDThreshold.SelectedIndex = 0;

            Update_utd_rls_hys_list();

            comboBox_UTDThresholdRelease.SelectedIndex = 1;

            comboBox_UTCDelay.Items.Add("2次");
            comboBox_UTCDelay.Items.Add("4次");
            comboBox_UTCDelay.Items.Add("8次");
            comboBox_UTCDelay.Items.Add("12次");
            comboBox_UTCDelay.SelectedIndex = 0;      //上电默认为2次

            comboBox_OCCThreshold.Items.Add("无充电过流保护");
            // Index 0 means no protection, and indexes 1 to 511 are 0.32 mV steps from 0.32 to
            // 163.52 mV. Index 1 selects the smallest real threshold.
            for (UInt16 i = 0; i < 511; i++)
            {
                string result = (0.32 * (i + 1)).ToString("F2") + "mV";
                comboBox_OCCThreshold.Items.Add(result);
            }
            comboBox_OCCThreshold.SelectedIndex = 1;

            comboBox_OCCDelay.Items.Add("2次");
            comboBox_OCCDelay.Items.Add("4次");
            comboBox_OCCDelay.Items.Add("8次");
            comboBox_OCCDelay.Items.Add("12次");
            comboBox_OCCDelay.SelectedIndex = 0;      //上电默认为2次

            comboBox_OCCReleaseMode.Items.Add("定时32s恢复");
            comboBox_OCCReleaseMode.Items.Add("断开充电器恢复");
            comboBox_OCCReleaseMode.SelectedIndex = 0;      //上电默认为定时32s恢复

            comboBox_OCD1Threshold.Items.Add("无放电过流1保护");
            for (UInt16 i = 0; i < 511; i++)
            {
                string result = (0.32 * (i + 1)).ToString("F2") + "mV";
                comboBox_OCD1Threshold.Items.Add(result);
            }
            // Unlike the charge list, discharge overcurrent 1 starts on index 0, the no-protection
            // item.
            comboBox_OCD1Threshold.SelectedIndex = 0;

            comboBox_OCD1Delay.Items.Add("2次");
            comboBox_OCD1Delay.Items.Add("4次");
            comboBox_OCD1Delay.Items.Add("8次");
            comboBox_OCD1Delay.Items.Add("12次");
            comboBox_OCD1Delay.SelectedIndex = 0;      //上电默认为2次

            for (byte i = 0; i < 16; i++)
            {
                // Sixteen steps of 10 mV, from 20 to 170 mV.
                string result = (20 + 10 * i).ToString() + "mV";
                comboBox_OCD2Threshold.Items.Add(result);
            }
            comboBox_OCD2Threshold.SelectedIndex = 0;      //上电默认为20mv

            comboBox_OCD2Delay.Items.Add("2ms");
            comboBox_OCD2Delay.Items.Add("5ms");
            comboBox_OCD2Delay.Items.Add("10ms");
            comboBox_OCD2Delay.Items.Add("20ms");
            comboBox_OCD2Delay.Items.Add("30ms");
            comboBox_OCD2Delay.Items.Add("40ms");
            comboBox_OCD2Delay.Items.Add("60ms");
            comboBox_OCD2Delay.Items.Add("80ms");
            comboBox_OCD2Delay.Items.Add("100ms");
            comboBox_OCD2Delay.Items.Add("150ms");
            comboBox_OCD2Delay.Items.Add("200ms");
            comboBox_OCD2Delay.Items.Add("300ms");
            comboBox_OCD2Delay.Items.Add("400ms");
            comboBox_OCD2Delay.Items.Add("600ms");
            comboBox_OCD2Delay.Items.Add("800ms");
            comboBox_OCD2Delay.Items.Add("1000ms");
            // Index 5 selects "40ms".
            comboBox_OCD2Delay.SelectedIndex = 5;      //上电默认为40ms

            comboBox_SCThreshold.Items.Add("OCD2*2");
            comboBox_SCThreshold.Items.Add("OCD2*3");
            comboBox_SCThreshold.Items.Add("OCD2*4");
            comboBox_SCThreshold.Items.Add("OCD2*5");
            comboBox_SCThreshold.SelectedIndex = 1;      //上电默认为OCD2的3倍

            for (byte i = 0; i < 16; i++)
            {
                // Sixteen values from 30 to 30 + 61*15 = 945 uS; they print without a fixed format
                // because they are whole numbers.
                double temp = 30 + 61 * i;
                string result = temp.ToString() + "uS";
                comboBox_SCDelay.Items.Add(result);
            }
            comboBox_SCDelay.SelectedIndex = 0;      //上电默认为30uS

            comboBox_OCDReleaseMode.Items.Add("定时32s恢复");
            comboBox_OCDReleaseMode.Items.Add("断开负载恢复");
            comboBox_OCDReleaseMode.SelectedIndex = 1;      //上电默认为断开负载恢复

            comboBox_BalanceStartVoltage.Items.Add("自动均衡关闭");
            for (int i = 0; i < 127; i++)
            {
                // Index 0 turns auto-balance off. The 127 voltages after it run from 3287.04 mV to
                // 3287.04 + 10.24*126 = 4577.28 mV.
                double temp = 3287.04 + 10.24 * i;
                string result = temp.ToString("0.00") + "mV";
                comboBox_BalanceStartVoltage.Items.Add(result);
            }
            comboBox_BalanceStartVoltage.SelectedIndex = 1;  //3287.04

            comboBox_BalanceMode.Items.Add("充电均衡");
            comboBox_BalanceMode.Items.Add("充电及静置均衡");
            comboBox_BalanceMode.SelectedIndex = 0;      //上电默认为充电均衡

            for (int i = 0; i < 4; i++)
            {
                // Four thresholds: 10.24, 20.48, 30.72 and 40.96 mV.
                double temp = 10.24 + 10.24 * i;
                string result = temp.ToString("0.00") + "mV";
                comboBox_BalanceDifferenceVoltage.Items.Add(result);
            }
            comboBox_BalanceDifferenceVoltage.SelectedIndex = 0;  //10.24mV
        }
        /// <summary>
        /// Stops the timer first, so each start gives at most one failure message.
        /// </summary>
        private void timer_SettingOvertime_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            timer_SettingOvertime.Stop();
            MessageBox.Show("设置失败", "错误");
        }

        private void button_OpenComPort_Click(object sender, EventArgs e)
        {
            // Connect and disconnect share this one button, and uart_connect picks the action from
            // its text.
            uart_connect();
        }

        private void tip_show(string str)
        {
            // Every tip gets a HH:mm:ss prefix. The tooltip always shows the newest tip only.
            string tip = DateTime.Now.ToString("HH:mm:ss ") + str;
            listBox_Tip.Items.Add(tip);
            toolTip1.SetToolTip(listBox_Tip, tip);
        }

        private void uart_connect()
        {
            // The button's text is the connection state: "连接端口" means closed, and any other text
            // leads to DisconnectSerialPort with a manual-disconnect reason.
            if (button_OpenComPort.Text == "连接端口")
            {
                
                string comboText = comboBox_ComPort.Text;
                // An empty or null extracted name returns before any state changes, so the button
                // and combos are left as they were.
                string portName = ExtractPortName(comboText);

                if(string.IsNullOrEmpty(portName))
                    return;

                Console.WriteLine($"[连接] 准备连接端口: {portName}");
                
                // The button switches to its close text before the open attempt; the catch below
                // puts it back if opening fails.
                button_OpenComPort.Text = "关闭端口";
                SerialComm.PortName = portName;
                SerialComm.BaudRate = Convert.ToInt32(comboBox_ComPortBaudRate.Text);
                SerialComm.Parity = Parity.None;
                SerialComm.StopBits = StopBits.One;
                SerialComm.DataBits = 8;

                SerialComm.WriteBufferSize = 1024;
                SerialComm.ReadBufferSize = 1024;
                // A threshold of one byte raises DataReceived as soon as any byte arrives, so
                // frames come in as partial chunks that the receive buffer joins.
                SerialComm.ReceivedBytesThreshold = 1;
                
                Console.WriteLine($"[连接] 注册事件处理器...");
                // 注册事件处理器（先解绑防止重复）
                try
                {
                    // Removing a handler that is not attached does nothing in C#, so removing then
                    // adding leaves exactly one subscription, even after repeated connects.
                    SerialComm.DataReceived -= SerialComm_DataReceived;
                    SerialComm.ErrorReceived -= SerialComm_ErrorReceived;
                }
                catch { }
                SerialComm.DataReceived += SerialComm_DataReceived;
                SerialComm.ErrorReceived += SerialComm_ErrorReceived;
                Console.WriteLine($"[连接] 事件处理器已注册");

                // Port, baud and address inputs stay locked while connected; the failure path and
                // the disconnect path have to unlock them.
                comboBox_ComPortBaudRate.Enabled = false;
                comboBox_ComPort.Enabled = false;
                textBox_mainmodbusaddr.Enabled = false;

                LoadPanelModbusAddr();

                try
                {
                    if (!SerialComm.IsOpen)
                    {
                        Console.WriteLine($"[连接] 打开串口...");
                        SerialComm.Open();
                        Console.WriteLine($"[连接] 串口已打开");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"[连接] 打开串口失败: {ex.Message}");
                    MessageBox.Show(ex.Message);
                    button_OpenComPort.Text = "连接端口";
                    comboBox_ComPortBaudRate.Enabled = true;
                    comboBox_ComPort.Enabled = true;
                    textBox_mainmodbusaddr.Enabled = true;
                }

                // Checked after the try block, so a failed open skips polling, the send timer and
                // the sleep call.
                if (SerialComm.IsOpen)
                {
                    if (timer_Send != null)
                    {
                        if (!timer_Send.Enabled)
                        {
                            // The timer is started only when it is stopped, so a reconnect does
                            // not restart a running timer.
                            timer_Send.Start();
                            Console.WriteLine($"[连接] 已启动timer_Send定时器");
                        }
                        else
                        {
                            Console.WriteLine($"[连接] timer_Send定时器已在运行");
                        }
                    }

                    checkBox_Polling.Enabled = true;
                    // Polling is enabled and switched on only once the port is open.
                    checkBox_Polling.Checked = true;
                    tip_show(SerialComm.PortName + "已连接!");
                    // Records the device for the extracted port name, not the raw combo text.
                    SaveCurrentDeviceInfo(portName);  // 保存当前连接设备信息

                    // 串口连接后防止系统睡眠
                    systemManagement.PreventSleep(false);
                    Console.WriteLine($"[连接] 连接成功，轮询已启动");
                }
            }
            else
            { 
                // 使用安全断开方法
                DisconnectSerialPort("用户手动断开");
            }
        }

        /// <summary>
        /// Receive buffer shared by the event thread, which appends, and DataReceived_Handle, which
        /// drains it; the buffer and its length are only changed under DataReceived_Lock.
        /// </summary>
        private byte[] DataReceived_Buff = new byte[512];    //768   512
        private int DataReceived_Length = 0;
        // 串口线程追加与界面线程取走/清零 DataReceived_Buff 时互斥
        private readonly object DataReceived_Lock = new object();
        object[] WriteValue = new object[46]; // 用来存储参加写入校准值中的内容

        private SystemManagement systemManagement = new SystemManagement();
        private HashSet<string> _initializedTabPages = new HashSet<string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Drains whatever bytes are pending and parses them as one block, so a frame split over
        /// several reads is parsed only once it has all arrived.
        /// </summary>
        private void DataReceived_Handle()
        {
            // This 1000-byte array is replaced by an exact-size copy whenever bytes are pending.
            byte[] buffer = new byte[1000];       //创建长的buffer长度，防止数据大于buffer长度就不处理了
            // The zero check without the lock is only a fast exit; the length is read again inside
            // the lock, so bytes appended after the check are included.
            if (DataReceived_Length == 0)
            {
                return;
            }
            else
            {
                if (DataReceived_Length != 0)
                {
                    // The copy is sized to the exact received length so ProcessRxdData never sees
                    // stale bytes left over from earlier frames. Under the lock no bytes can be
                    // appended between the sizing, the copy and the reset.
                    lock (DataReceived_Lock)
                    {
                        buffer = new byte[DataReceived_Length];
                        try
                        {
                            Array.Copy(DataReceived_Buff, 0, buffer, 0, DataReceived_Length);
                            // Clearing the length inside the lock lets the next event append from
                            // offset 0.
                            DataReceived_Length = 0;
                        }
                        catch
                        {

                        }
                    }
                }
                // Logs every drained block in hex before parsing.
                Console.WriteLine($"RX({buffer.Length}): {ConvertToHexString(buffer, buffer.Length)}");
                try
                {
                    // Parse errors are caught and logged only. The bytes are already consumed, so
                    // a bad block is dropped and later blocks are still parsed.
                    ProcessRxdData(buffer);
                }
                catch (Exception)
                {
                    Console.WriteLine("ProcessRxdData(buffer) ERROR!");
                }

                // Toggles the progress bar label once for each drained block.
                _hlProgressBar1.ToggleLabel();  // 主线程调用

            }
        }

        /// <summary>
        /// SerialPort raises this on a worker thread, so it only moves bytes into the buffer and
        /// leaves parsing to DataReceived_Handle.
        /// </summary>
        private void SerialComm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // IAP takes the data only when both conditions hold: the IAP tab is selected and
                // an upgrade is running. Otherwise bytes go into the shared buffer.
                if (tabControl?.SelectedTab?.Name == "tabPage_IAP" && bmsData.IapIsUpgrading)
                {
                    // IAP升级期间，通过事件驱动把数据喂给IAP专用线程
                    OnExternalSerialPortDataReceived();
                    // Returns before any read, so the bytes stay in the port for the IAP path.
                    return; // IAP已接管，主串口的ProcessRxdData不执行
                }

                // 检查串口是否已被关闭/Dispose（防止竞态条件）
                if (!SerialComm.IsOpen)
                {
                    Console.WriteLine("[数据接收] 串口未打开或已关闭，停止接收");
                    // A port already closed returns here, before the lock is taken.
                    return;
                }

                int read_len;
                lock (DataReceived_Lock)
                {
                    // 若缓冲满则从0开始读，否则续接到已有数据之后
                    int maxToRead = DataReceived_Buff.Length - DataReceived_Length;
                    if (maxToRead <= 0)
                    {
                        DataReceived_Length = 0;
                        maxToRead = DataReceived_Buff.Length;
                    }

                    // Appends after any bytes not yet handled by DataReceived_Handle; reading into
                    // offset DataReceived_Length with at most the remaining space keeps the write
                    // inside the 512-byte buffer. SafeRead never blocks, so the lock is held briefly.
                    read_len = SerialComm.SafeRead(DataReceived_Buff, DataReceived_Length, maxToRead);
                    // A read of zero bytes leaves the length and the error counters unchanged.
                    if (read_len > 0)
                    {
                        DataReceived_Length += read_len;
                    }
                }
                // Checked outside the receive lock so the two locks are never held together.
                if (read_len > 0)
                {
                    // 收到有效数据后才清理FrameError计数，避免噪声误判断链
                    lock (serialErrorLock)
                    {
                        serialLastDataReceivedAt = DateTime.Now;
                        serialFrameErrorBurstCount = 0;
                        serialFrameErrorWindowStart = DateTime.MinValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[数据接收] 异常: {ex.GetType().Name} - {ex.Message}");
                // Only these three exception types lead to a disconnect; any other exception is
                // logged and ignored.
                if (ex is InvalidOperationException ||
                    ex is UnauthorizedAccessException ||
                    ex is System.IO.IOException)
                {
                    // 串口可能已断开或被关闭
                    // IAP内部切换波特率期间不触发断开处理（临时异常是正常的）
                    if (iap_isPortSwitching)
                    {
                        Console.WriteLine("[数据接收] IAP内部切换波特率期间异常，忽略断开处理");
                        return;
                    }
                    // BeginInvoke needs a live window handle, so this check stops the call during
                    // start-up or after disposal. The call is asynchronous and does not block the
                    // serial thread.
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        BeginInvoke((Action)(() => DisconnectSerialPort($"数据接收异常: {ex.GetType().Name}")));
                    }
                }
            }
        }

        private void UpdateComCounterDisplay(uint value)
        {
            // Shows the given count in the status bar's send-bytes label.
            toolStripStatusLabel_SendBytes.Text = value.ToString();
        }
        private void ChangeComReqCntAndNotify(uint newValue)
        {

            // Only updates the status label; it does nothing else with the value.
            UpdateComCounterDisplay(newValue);
        }
    }
}
