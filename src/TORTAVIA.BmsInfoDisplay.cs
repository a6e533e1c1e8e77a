/*
 * Decodes the BMS register snapshot in bmsData.UI_PackInfoBuffer into form controls, a CSV log row
 * and the cell-voltage chart, and fills the calibration, OTP and chip-register grids from the same
 * buffer. Every value is a big-endian 16- or 32-bit word read at a running byte offset, so the
 * read order fixes the buffer layout, and cell voltages start at byte 56 in both
 * PollingToUIBmsInfo and PollingToUIBmsCalGrid. PollingToUIBmsInfo stores TempsCount, CellsCount
 * and CellVoltage back into bmsData, and UpdateChartDisplay reads the last two. All methods write
 * WinForms controls directly, so they belong on the UI thread.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
    #region Polling Data to UI Methods

    /// <summary>
    /// Updates the UI with pack information, cell voltages, temperatures, and status data
    /// </summary>
        public void PollingToUIBmsInfo()
        {
            //设置时间文件名称
            string strTime = System.DateTime.Now.ToString("yyyyMMdd")+ ".csv";
            //获取当前时间
            string temps = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");


            // Running byte offset into UI_PackInfoBuffer. Each field advances it by its width (2
            // or 4), so inserting or reordering a read shifts every later field.
            ushort ptotal = 0;


            ushort tmpword;
            // tempword is signed so that temperatures below zero decode correctly. tmpword stays
            // unsigned for voltages, counts and flag words.
            short tempword;
            uint tmpdword;
            int value;
            //Battery Voltage;
            tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
            // Pack voltage is in 0.01 V units, so word 0x14B4 = 5300 shows as 53.00V. temps
            // already starts with the timestamp, and each logged value is appended as a
            // comma-separated field in the same order as the header built further down.
            this.textBox_vpack.Text = (tmpword / 100.0).ToString("F2") + "V";
            string strVpack = (tmpword / 100.0).ToString("F2");
            ptotal += 2;
            temps += "," + strVpack;

            //Bms Current;
            tmpdword = (((uint)bmsData.UI_PackInfoBuffer[ptotal]) << 24) + (((uint)bmsData.UI_PackInfoBuffer[ptotal + 1]) << 16)
                    + (((uint)bmsData.UI_PackInfoBuffer[ptotal + 2]) << 8) + ((uint)bmsData.UI_PackInfoBuffer[ptotal + 3]);
            // Reinterpreting the unsigned 32-bit value as int gives a two's-complement signed
            // current in 0.001 A units. Bytes FF FF FC 18 become -1000, shown as -1.000A.
            value = (int)tmpdword;
            string strCurrent = ((float)value / 1000).ToString("f3");
            textBox_bmsCrrt.Text = strCurrent + "A";
            ptotal += 4;
            temps += "," + strCurrent;

            //Soc;
            tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
            // SOC and SOH are in 0.01 % units, so 5025 shows as 50.25%.
            textBox_bmssoc.Text = (tmpword * 0.01).ToString("F2") + "%";
            string strSoc = ((float)tmpword * 0.01).ToString("F2");
            ptotal += 2;
            temps += "," + strSoc;
            // The progress bar takes the percentage rounded to a whole number using Math.Round's
            // default round-to-even rule. 50.25% gives 50, and 50.50% also gives 50.
            _hlProgressBar1.Value = (int)(Math.Round(tmpword * 0.01, 0));

            //Soh;
            tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
            textBox_bmssoh.Text = (tmpword * 0.01).ToString("F2") + "%";
            string strSoh = ((float)tmpword * 0.01).ToString("F2");

            ptotal += 2;
            temps += "," + strSoh;

        //Full Capacity;
        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        // Full capacity is in 0.1 units, so 1000 shows as 100.0AH.
        textBox_fullcap.Text = (tmpword / 10.0).ToString("F1") + "AH";
        string strFullCapacity = (tmpword / 10.0).ToString("F1");
        ptotal += 2;
        temps += "," + strFullCapacity;


        //Bms Cycles;
        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        // Cycles and the charge counter are plain integers. F0 just prints the word without
        // decimals.
        textBox_bmscycles.Text = tmpword.ToString("F0");
        string strbmscycles = tmpword.ToString("F0");
        ptotal += 2;
        temps += "," + strbmscycles;

        //Charge Counter;
        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        textBox_chargecnt.Text = tmpword.ToString("F0");
        string strCounter = tmpword.ToString("F0");
        ptotal += 2;
        temps += "," + strCounter;

        //Charge Wh Count;
        tmpdword = ((uint)bmsData.UI_PackInfoBuffer[ptotal] << 24) + ((uint)bmsData.UI_PackInfoBuffer[ptotal + 1] << 16)
                + ((uint)bmsData.UI_PackInfoBuffer[ptotal + 2] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 3];
        value = (int)tmpdword; //array must convert to int , then negative value will convert to correct;
        // The charge total is a signed 32-bit value in 0.1 units, so 12345 shows as 1234.5. The
        // discharge total below decodes the same way.
        string totalCharge = (value * 0.1).ToString("F1");
        textBox_totalChargeWh.Text = totalCharge + "AH";
        ptotal += 4;
        temps += "," + totalCharge;

        //Discharge Wh Count;
        tmpdword = ((uint)bmsData.UI_PackInfoBuffer[ptotal] << 24) + ((uint)bmsData.UI_PackInfoBuffer[ptotal + 1] << 16)
                + ((uint)bmsData.UI_PackInfoBuffer[ptotal + 2] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 3];
        value = (int)tmpdword;
        string totalDischarge = (value * 0.1).ToString("F1");
        textBox_totalDischargeWh.Text = totalDischarge + "AH";
        ptotal += 4;
        temps += "," + totalDischarge;

        //cb status;
        uint cbstatus = (uint)((bmsData.UI_PackInfoBuffer[ptotal] << 24) + (bmsData.UI_PackInfoBuffer[ptotal + 1] << 16) + (bmsData.UI_PackInfoBuffer[ptotal + 2] << 8) + (bmsData.UI_PackInfoBuffer[ptotal + 3]));
        ptotal += 4;
        // cbstatus is only logged here, as eight hex digits. It is kept for the cell loop further
        // down, where bit i marks cell i+1 as balancing.
        temps += "," + cbstatus.ToString("X8");

        // The level-1 status word must be logged in hex before the loop below runs, because the
        // loop shifts tmpword down to zero.
        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;

        temps += "," + tmpword.ToString("X4");

        // Bits are unpacked least significant first, so bit[0] is mask 0x0001 and bit[15] is
        // 0x8000. For example, word 0x0205 sets bit[0], bit[2] and bit[9].
        bool[] bit = new bool[16];
        for (int i = 0; i < 16; i++)
        {
            bit[i] = (tmpword & 1) == 1;
            tmpword >>= 1;
        }


        // Each flag sets both Checked and Enabled. A cleared flag therefore shows as an unticked,
        // greyed-out box, and only active flags stand out.
        cb_lv1status_ovb.Checked = bit[0];
        cb_lv1status_ovb.Enabled = bit[0];
        cb_lv1status_uvb.Checked = bit[1];
        cb_lv1status_uvb.Enabled = bit[1];
        cb_lv1status_chgov.Checked = bit[2];
        cb_lv1status_chgov.Enabled = bit[2];
        cb_lv1status_dsguv.Checked = bit[3];
        cb_lv1status_dsguv.Enabled = bit[3];
        cb_lv1status_deepuv.Checked = bit[4];
        cb_lv1status_deepuv.Enabled = bit[4];
        cb_lv1status_voltdiff.Checked = bit[5];
        cb_lv1status_voltdiff.Enabled = bit[5];
        cb_lv1status_chgoc.Checked = bit[6];
        cb_lv1status_chgoc.Enabled = bit[6];
        cb_lv1status_dsgoc1.Checked = bit[7];
        cb_lv1status_dsgoc1.Enabled = bit[7];
        cb_lv1status_dsgoc2.Checked = bit[8];
        cb_lv1status_dsgoc2.Enabled = bit[8];
        cb_lv1status_shortcircuit.Checked = bit[9];
        cb_lv1status_shortcircuit.Enabled = bit[9];
        cb_lv1status_mosot.Checked = bit[10];
        cb_lv1status_mosot.Enabled = bit[10];
        cb_lv1status_enwot.Checked = bit[11];
        cb_lv1status_enwot.Enabled = bit[11];
        cb_lv1status_chgot.Checked = bit[12];
        cb_lv1status_chgot.Enabled = bit[12];
        cb_lv1status_dsgot.Checked = bit[13];
        cb_lv1status_dsgot.Enabled = bit[13];
        cb_lv1status_chgut.Checked = bit[14];
        cb_lv1status_chgut.Enabled = bit[14];
        cb_lv1status_dsgut.Checked = bit[15];
        cb_lv1status_dsgut.Enabled = bit[15];



        // The level-2 word uses the same sixteen-bit layout as level 1 and reuses the bit array,
        // which this loop fully overwrites.
        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        temps += "," + tmpword.ToString("X4");

        for (int i = 0; i < 16; i++)
        {
            bit[i] = (tmpword & 1) == 1;
            tmpword >>= 1;
        }
        cb_lv2status_ovb.Checked = bit[0];
        cb_lv2status_ovb.Enabled = bit[0];
        cb_lv2status_uvb.Checked = bit[1];
        cb_lv2status_uvb.Enabled = bit[1];
        cb_lv2status_chgov.Checked = bit[2];
        cb_lv2status_chgov.Enabled = bit[2];
        cb_lv2status_dsguv.Checked = bit[3];
        cb_lv2status_dsguv.Enabled = bit[3];
        cb_lv2status_deepuv.Checked = bit[4];
        cb_lv2status_deepuv.Enabled = bit[4];
        cb_lv2status_voltdiff.Checked = bit[5];
        cb_lv2status_voltdiff.Enabled = bit[5];
        cb_lv2status_chgoc.Checked = bit[6];
        cb_lv2status_chgoc.Enabled = bit[6];
        cb_lv2status_dsgoc1.Checked = bit[7];
        cb_lv2status_dsgoc1.Enabled = bit[7];
        cb_lv2status_dsgoc2.Checked = bit[8];
        cb_lv2status_dsgoc2.Enabled = bit[8];
        cb_lv2status_shortcircuit.Checked = bit[9];
        cb_lv2status_shortcircuit.Enabled = bit[9];
        cb_lv2status_mosot.Checked = bit[10];
        cb_lv2status_mosot.Enabled = bit[10];
        cb_lv2status_enwot.Checked = bit[11];
        cb_lv2status_enwot.Enabled = bit[11];
        cb_lv2status_chgot.Checked = bit[12];
        cb_lv2status_chgot.Enabled = bit[12];
        cb_lv2status_dsgot.Checked = bit[13];
        cb_lv2status_dsgot.Enabled = bit[13];
        cb_lv2status_chgut.Checked = bit[14];
        cb_lv2status_chgut.Enabled = bit[14];
        cb_lv2status_dsgut.Checked = bit[15];
        cb_lv2status_dsgut.Enabled = bit[15];


        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        temps += "," + tmpword.ToString("X4");

        // Only the 13 low bits of the level-3 word drive controls; bits 13 to 15 appear only in
        // the hex log field. Entries 13 to 15 of bit still hold level-2 values, but nothing reads
        // them here.
        for (int i = 0; i < 13; i++)
        {
            bit[i] = (tmpword & 1) == 1;
            tmpword >>= 1;
        }
        cb_lv3status_chgmoserr.Checked = bit[0];
        cb_lv3status_chgmoserr.Enabled = bit[0];
        cb_lv3status_dsgmoserr.Checked = bit[1];
        cb_lv3status_dsgmoserr.Enabled = bit[1];
        cb_lv3status_afeerr.Checked = bit[2];
        cb_lv3status_afeerr.Enabled = bit[2];
        cb_lv3status_mcuerr.Checked = bit[3];
        cb_lv3status_mcuerr.Enabled = bit[3];
        cb_lv3status_balanceerr.Checked = bit[4];
        cb_lv3status_balanceerr.Enabled = bit[4];
        cb_lv3status_heaterr.Checked = bit[5];
        cb_lv3status_heaterr.Enabled = bit[5];
        cb_lv3status_ccrrterr.Checked = bit[6];
        cb_lv3status_ccrrterr.Enabled = bit[6];
        cb_lv3status_eepromerr.Checked = bit[7];
        cb_lv3status_eepromerr.Enabled = bit[7];
        cb_lv3status_soclow.Checked = bit[8];
        cb_lv3status_soclow.Enabled = bit[8];
        cb_lv3status_weterr.Checked = bit[9];
        cb_lv3status_weterr.Enabled = bit[9];
        cb_lv3status_collideerr.Checked = bit[10];
        cb_lv3status_collideerr.Enabled = bit[10];
        cb_lv3status_illegalerr.Checked = bit[11];
        cb_lv3status_illegalerr.Enabled = bit[11];
        cb_lv3status_coerr.Checked = bit[12];
        cb_lv3status_coerr.Enabled = bit[12];

        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        temps += "," + tmpword.ToString("X4");

        // System status uses the 14 low bits. Bits 14 and 15 appear only in the log.
        for (int i = 0; i < 14; i++)
        {
            bit[i] = (tmpword & 1) == 1;
            tmpword >>= 1;
        }
        cb_sysstatus_chgmos.Checked = bit[0];
        cb_sysstatus_chgmos.Enabled = bit[0];
        cb_sysstatus_dsgmos.Checked = bit[1];
        cb_sysstatus_dsgmos.Enabled = bit[1];
        cb_sysstatus_pchg.Checked = bit[2];
        cb_sysstatus_pchg.Enabled = bit[2];
        cb_sysstatus_pdsg.Checked = bit[3];
        cb_sysstatus_pdsg.Enabled = bit[3];
        cb_sysstatus_chg.Checked = bit[4];
        cb_sysstatus_chg.Enabled = bit[4];
        cb_sysstatus_dsg.Checked = bit[5];
        cb_sysstatus_dsg.Enabled = bit[5];
        cb_sysstatus_keysw.Checked = bit[6];
        cb_sysstatus_keysw.Enabled = bit[6];
        cb_sysstatus_heat.Checked = bit[7];
        cb_sysstatus_heat.Enabled = bit[7];
        cb_sysstatus_beep.Checked = bit[8];
        cb_sysstatus_beep.Enabled = bit[8];
        cb_sysstatus_led.Checked = bit[9];
        cb_sysstatus_led.Enabled = bit[9];
        cb_sysstatus_ccrrt.Checked = bit[10];
        cb_sysstatus_ccrrt.Enabled = bit[10];
        cb_sysstatus_soclow.Checked = bit[11];
        cb_sysstatus_soclow.Enabled = bit[11];
        cb_sysstatus_wdgrst.Checked = bit[12];
        cb_sysstatus_wdgrst.Enabled = bit[12];
        cb_sysstatus_scp.Checked = bit[13];
        cb_sysstatus_scp.Enabled = bit[13];

        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        // The channel count is truncated to a byte and stored in bmsData. It controls which
        // channels join the min/max scan and whether T7 is shown.
        bmsData.TempsCount = (byte)tmpword;
        temps += "," + tmpword.ToString();
        this.groupBox_temp.Text = "温度信息（共" + bmsData.TempsCount.ToString() + "通道）";
        //Temp Pack  Value;

        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        // Pack temperature is a signed word in 0.1 °C, so 0xFF9C = -100 shows as -10.0℃. It is
        // logged as the first of eight temperatures, so header column TEMP1 holds this value and
        // TEMP2 to TEMP8 hold T1 to T7.
        string tempvalue = ((float)tempword * 0.1).ToString("F1");
        textBox_tvp.Text = tempvalue + "℃";
        ptotal += 2;
        // The log uses tempword / 10f with default ToString rather than the F1 format used in the
        // box, so 250 is logged as 25 while the box shows 25.0.
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T1;
        short tempMax = short.MinValue;
        // Max and min start at opposite extremes so the first channel that joins replaces both,
        // and both indices default to 1. If TempsCount is below 2, no channel joins and the boxes
        // show -3276.8 and 3276.7 with index 1.
        short tempMin = short.MaxValue;
        short tempnMax = 1;
        short tempnMin = 1;
        // Every channel is read and skipped past whatever TempsCount is, so the cell count always
        // sits at byte 54 and the cells start at byte 56.
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv1 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv1.Text = strtv1 + "℃";

        /* use this function to refresh the tempmax value and tempmin value*/
        if (!(bmsData.TempsCount < 2))
        {
            // Channel Tk joins the min/max scan only when TempsCount is at least k+1. With
            // TempsCount = 4, T1 to T3 are compared and T4 to T7 are not.
            if (tempword > tempMax)
            {
                tempMax = tempword;
                // The strict comparisons keep the lower channel number when two channels tie.
                tempnMax = 1;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 1;
            }
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T2;
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv2 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv2.Text = strtv2 + "℃";
        if (!(bmsData.TempsCount < 3))
        {
            if (tempword > tempMax)
            {
                tempMax = tempword;
                tempnMax = 2;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 2;
            }
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T3;
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv3 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv3.Text = strtv3 + "℃";
        if (!(bmsData.TempsCount < 4))
        {
            if (tempword > tempMax)
            {
                tempMax = tempword;
                tempnMax = 3;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 3;
            }
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T4;
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv4 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv4.Text = strtv4 + "℃";
        if (!(bmsData.TempsCount < 5))
        {
            if (tempword > tempMax)
            {
                tempMax = tempword;
                tempnMax = 4;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 4;
            }
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T5;
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv5 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv5.Text = strtv5 + "℃";
        if (!(bmsData.TempsCount < 6))
        {
            if (tempword > tempMax)
            {
                tempMax = tempword;
                tempnMax = 5;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 5;
            }
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T6;
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv6 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv6.Text = strtv6 + "℃";
        if (!(bmsData.TempsCount < 7))
        {
            if (tempword > tempMax)
            {
                tempMax = tempword;
                tempnMax = 6;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 6;
            }
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Value T7;
        tempword = (short)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        string strtv7 = ((float)tempword * 0.1).ToString("F1");
        textBox_tv7.Text = strtv7 + "℃";
        // T7 is always read from the buffer and logged; it is shown and joins min/max only when
        // the channel count includes it.
        if (bmsData.TempsCount > 7)
        {
            label_tv7.Visible = true;
            textBox_tv7.Visible = true;
            if (tempword > tempMax)
            {
                tempMax = tempword;
                tempnMax = 7;
            }
            if (tempword < tempMin)
            {
                tempMin = tempword;
                tempnMin = 7;
            }
        }
        else
        {
            label_tv7.Visible = false;
            textBox_tv7.Visible = false;
        }
        temps += "," + (tempword / 10f).ToString();

        //Temp Max T  Min T;
        string strtvmax = ((float)(tempMax) * 0.1).ToString("F1");
        // Max and min convert from 0.1 °C, so tempMax = 253 shows as 25.3℃. The index boxes show
        // the 1-based channel number that holds each value.
        textBox_tvmax.Text = strtvmax + "℃";
        string strtvmin = ((float)(tempMin) * 0.1).ToString("F1");
        textBox_tvmin.Text = strtvmin + "℃";

        string strtNTempmax = tempnMax.ToString();
        textBox_tnmax.Text = strtNTempmax;
        string strtNTempmin = tempnMin.ToString();
        textBox_tnmin.Text = strtNTempmin;

        //Cell Count;
        tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
        ptotal += 2;
        // CellsCount drives the loops below; cellshow and cellBalancing hold 34 entries, as many as
        // the log header names.
        bmsData.CellsCount = (byte)tmpword;
        temps += "," + tmpword.ToString();
        this.groupBox_CellVoltage.Text = "电压信息（共" + bmsData.CellsCount.ToString() + "串）";

        ///Cell Maxv,Minv;
        ushort maxc = 0;
        ushort maxcn = 0;
        // minc starts at the largest ushort and maxc at 0 so the first cell sets both. With
        // CellsCount 0 the loop is skipped, and the boxes show min 6553.5, max 0.0 and a
        // difference of -6553.5, because maxc - minc is computed as int.
        ushort minc = 65535;
        ushort mincn = 0;
        ushort cellNumber = 0;
        // A CellsCount above 34 indexes past cellshow and throws IndexOutOfRangeException before
        // the row is written.
        string[] cellshow = new string[34];
        for (int i = 0; i < bmsData.CellsCount; i++)
        {
            tmpword = (ushort)((bmsData.UI_PackInfoBuffer[ptotal] << 8) + bmsData.UI_PackInfoBuffer[ptotal + 1]);
            // Cell words are shown in 0.1 units, so 33125 shows as 3312.5. The raw word is also
            // kept in CellVoltage for the chart.
            cellshow[i] = ((float)tmpword * 0.1).ToString("F1");
            bmsData.CellVoltage[i] = tmpword;
            ptotal += 2;
            // cellNumber is 1-based, matching VCELL1 onward in the header. The strict > and < keep
            // the first cell that reaches an extreme when several tie.
            cellNumber++;
            if (tmpword > maxc)
            {
                maxc = tmpword;
                maxcn = cellNumber;
            }
            if (tmpword < minc)
            {
                minc = tmpword;
                mincn = cellNumber;
            }
            temps += "," + cellshow[i];


        }

        textBox_mincv.Text = ((float)minc * 0.1).ToString("F1") + "mV";
        textBox_maxcv.Text = ((float)maxc * 0.1).ToString("F1") + "mV";
        textBox_cvdiff.Text = ((float)(maxc - minc) * 0.1).ToString("F1") + "mV";
        textBox_mincn.Text = mincn.ToString(); ;
        textBox_maxcn.Text = maxcn.ToString();

        //Cell Status;

        bool[] cellBalancing = new bool[34];
        // Bit i of cbstatus, least significant first, marks cell i+1 as balancing. With 33 or 34
        // cells the last entries read false, because 32 shifts empty the 32-bit value.
        for (int i = 0; i < bmsData.CellsCount; i++)
        {
            cellBalancing[i] = (cbstatus & 1) == 1;
            cbstatus >>= 1;
        }

        //save to Csv file;

        string strBmsInfo = "Time, VPACK, CURRENT, SOC, SOH, FULL_CAPACITY, CYCLE, CHARGE_COUNT, CHARGE_CAPACITY, DISCHARGE_CAPACITY,"
            + "CB_STATUS[HEX], LV1_STATUS[HEX],LV2_STATUS[HEX],LV3_STATUS[HEX],SYS_STATUS[HEX],TEMP_NUM,TEMP1,TEMP2,TEMP3,TEMP4,TEMP5,"
            + "TEMP6,TEMP7,TEMP8,CELL_NUM, VCELL1, VCELL2, VCELL3, VCELL4, VCELL5, VCELL6, VCELL7, VCELL8, VCELL9, VCELL10, VCELL11, VCELL12, VCELL13,"
            + " VCELL14, VCELL15, VCELL16, VCELL17,VCELL18, VCELL19, VCELL20, VCELL21, VCELL22, VCELL23, VCELL24, VCELL25, VCELL26,"
            + " VCELL27, VCELL28, VCELL29, VCELL30, VCELL31, VCELL32, VCELL33, VCELL34";

        // The file name passed in changes with the date, and the header always names 34 cells,
        // while the row carries only CellsCount cell values, so shorter packs leave trailing
        // columns empty.
        WriteMessage(strTime, temps, strBmsInfo);


        // Points are cleared before re-adding so that Points[i] is the point just added for cell
        // i. Each bar is CellVoltage/10 rounded to even, so 33125 gives 3312. Balancing cells are
        // drawn orange and the others green.
        chart1.Series["Voltage"].Points.Clear();
        for (int i = 0; i < bmsData.CellsCount; i++)
        {
            chart1.Series["Voltage"].Points.Add(new double[] { Math.Round(bmsData.CellVoltage[i] / 10.0) });
            if (cellBalancing[i] == true)
            {
                chart1.Series["Voltage"].Points[i].Color = Color.Orange;
            }
            else
            {
                chart1.Series["Voltage"].Points[i].Color = Color.Green;
            }
        }
        chart1.Invalidate();
    }

    /// <summary>
    /// Updates the chart display with cell balancing status colors
    /// </summary>
        private void UpdateChartDisplay(bool[] balanceStatus)
        {
            // Rebuilds the chart the same way as the end of PollingToUIBmsInfo, but with balancing
            // flags supplied by the caller. balanceStatus needs at least CellsCount entries, and
            // CellVoltage must already hold the current readings.
            chart1.Series["Voltage"].Points.Clear();
            for (int i = 0; i < bmsData.CellsCount; i++)
            {
                chart1.Series["Voltage"].Points.Add(new double[] { Math.Round(bmsData.CellVoltage[i] / 10.0) });
                if (balanceStatus[i])
                {
                    chart1.Series["Voltage"].Points[i].Color = Color.Orange;
                }
                else
                {
                    chart1.Series["Voltage"].Points[i].Color = Color.Green;
                }
            }
            chart1.Invalidate();
        }

        /// <summary>
        /// Compares live readings from the buffer with reference values typed into gridSoftCal. Row
        /// 0 is the pack voltage and rows 1 to 32 are cells, and each row's difference column gets
        /// the live value minus the reference.
        /// </summary>
        public void PollingToUIBmsCalGrid()
        {
            // A tab change consumes the flag and skips one refresh, so the first snapshot after a
            // tab switch is not written into this grid.
            if (bmsData.TabPageChanged)
            {
                bmsData.TabPageChanged = false;
                return;
            }
            ushort readdata;
            ushort regstart;
            ushort cali1 = 1;
            ushort cali2 = 2;
            ushort diffColumn = 3;

            // The second checkbox moves the reference, live and difference columns from 1-3 to
            // 4-6, so two calibration sets can sit side by side.
            if (checkBox_calselect2.Checked == true)
            {
                cali1 = 4;
                cali2 = 5;
                diffColumn = 6;
            }

            /* refresh bms data */
            regstart = 0;
            // Pack voltage is read from byte 0 in 0.01 units, as in PollingToUIBmsInfo. For
            // example, 5230 shows as 52.30, and a reference of 52.00 gives a difference of 0.30.
            readdata = (ushort)((bmsData.UI_PackInfoBuffer[regstart] << 8) + bmsData.UI_PackInfoBuffer[regstart + 1]);
            gridSoftCal.Rows[0].Cells[cali2].Value = ((float)readdata * 0.01).ToString("F2");
            double readval;
            // The reference cell must hold a non-null value, since ToString is called on it
            // directly. Text that does not parse as a double leaves the difference cell unchanged.
            string readstr = gridSoftCal.Rows[0].Cells[cali1].Value.ToString();
            if (double.TryParse(readstr, out readval))
                gridSoftCal.Rows[0].Cells[diffColumn].Value = (readdata * 0.01f - readval).ToString("F2");

            // Byte 56 is where cell voltages start in the pack layout. All 32 rows are filled
            // whatever CellsCount is, each reading in 0.1 units.
            regstart = 56;
            for (int i = 1; i <= 32; i++)
            {
                readdata = (ushort)((bmsData.UI_PackInfoBuffer[regstart] << 8) + bmsData.UI_PackInfoBuffer[regstart + 1]);
                gridSoftCal.Rows[i].Cells[cali2].Value = ((float)readdata * 0.1).ToString("F1");

                readstr = gridSoftCal.Rows[i].Cells[cali1].Value.ToString();
                if (double.TryParse(readstr, out readval))
                    gridSoftCal.Rows[i].Cells[diffColumn].Value = (readdata * 0.1f - readval).ToString("F1");
                regstart += 2;
            }

            /*refresh bms data end */
        }

        public void PollingToOtpGrid()
        {
            // Copies Gus_InquireRegCounts big-endian words into column 3 of otpGrid as four hex
            // digits, with row i taking bytes 2i and 2i+1, so bytes 12 AB give 12AB. The grid
            // needs at least that many rows.
            for (ushort i = 0; i < bmsData.Gus_InquireRegCounts; i++)
            {
                ushort RegData = (ushort)((bmsData.UI_PackInfoBuffer[2 * i] << 8));
                RegData = (ushort)(RegData + bmsData.UI_PackInfoBuffer[(2 * i) + 1]);
                string str1;
                str1 = RegData.ToString("X4");
                otpGrid.Rows[i].Cells[3].Value = str1;
            }
        }

        public void PollingToChipRegGrid()
        {
            for (ushort i = 0; i < bmsData.Gus_InquireRegCounts; i++)
            {
                ushort RegData = (ushort)((bmsData.UI_PackInfoBuffer[2 * i] << 8));
                RegData = (ushort)(RegData + bmsData.UI_PackInfoBuffer[(2 * i) + 1]);
                string str1;
                str1 = RegData.ToString("X4");
                // Rows are indexed by register address relative to ChipRegMapStart. With
                // Gus_StartRegAddr 0x10 and ChipRegMapStart 0, the first word lands in row 16, and
                // every resulting index must fall within regGrid's rows.
                regGrid.Rows[i + bmsData.Gus_StartRegAddr - bmsData.ChipRegMapStart].Cells[2].Value = str1;
            }
        }
        #endregion
    }
}
