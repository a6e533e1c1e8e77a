/*
 * Copies a device reply held in the shared byte array bmsData.UI_PackInfoBuffer onto the form's
 * controls, and appends log lines to files. PollingToUIBmsConfig walks the array from offset 0 as
 * a fixed sequence of big-endian 16-bit words, scales some of them, fills text boxes and check
 * boxes, and paints each filled text box green. PollingToUIBmsDeviceInfo also reads from offset 0,
 * but it takes 64 bytes, swaps the two bytes of each word and decodes two 32-byte UTF-8 strings.
 * Because both start at offset 0 and ignore any length, the array must hold the matching reply
 * when each one is called. WriteMessage appends a line to a file under logDirectory, writes a
 * header line first when the file is new, and turns logging off if the folder cannot be created.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        /// <summary>
        /// Decodes the configuration reply as 77 consecutive 16-bit words (154 bytes) in a fixed
        /// order, where each field's position is set only by the order of the blocks below.
        /// Inserting, removing or reordering a block shifts every later field. A buffer shorter
        /// than 154 bytes throws IndexOutOfRangeException partway through, and the controls before
        /// that point keep their new values.
        /// </summary>
        public void PollingToUIBmsConfig()
        {
            // Byte offset of the next word. It moves forward by 2 after each read and is never
            // reset inside this method.
            ushort index = 0;

            // Runs before any parsing, so it has already happened even if a short buffer makes a
            // later read throw.
            UpdateReadSuccessTime();

            // Big-endian word: the first byte is the high byte. Example: bytes 0x01, 0x2C give
            // 0x012C = 300. The int sum never exceeds 65535, so the ushort cast does not truncate.
            ushort rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_modbusaddr.Text = rxvalue.ToString();
            textBox_modbusaddr.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Raw value in tenths, shown with one decimal. Example: 1000 becomes "100.0".
            textBox_designcap.Text = (rxvalue * 0.1f).ToString("F1");
            textBox_designcap.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_cellssum.Text = rxvalue.ToString();
            textBox_cellssum.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_ivresis.Text = rxvalue.ToString();
            textBox_ivresis.BackColor = Color.MediumSeaGreen;
            // The only value this method stores back into bmsData. The text box shows the raw
            // number, while Rsense holds it divided by 1000. Example: raw 1500 shows "1500" and
            // sets Rsense to 1.5.
            bmsData.Rsense = rxvalue / 1000.0f;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // This word is a bit field. Bits 0, 1 and 2 each drive one check box, and all higher
            // bits are ignored. Example: 0x0005 checks the first and third boxes and clears the
            // second. Check boxes are not recoloured.
            checkBox_alarm_led.Checked = (rxvalue & 0x1) != 0;
            checkBox_alarm_beep.Checked = (rxvalue & 0x2) != 0;
            checkBox_ex_node.Checked = (rxvalue & 0x4) != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Enable words are tested only for nonzero, so any value other than 0, not just 1,
            // checks the box.
            checkBox_vpackchgov.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Raw value in hundredths, shown with two decimals. Example: 5840 becomes "58.40".
            textBox_packov.Text = (rxvalue * 0.01f).ToString("F2");
            textBox_packov.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Delay shown as raw times 10, using int arithmetic, so the largest raw value 65535
            // gives 655350 without overflow. Example: 50 shows "500".
            textBox_packovdelay.Text = (rxvalue * 10).ToString();
            textBox_packovdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_packovrelease.Text = (rxvalue * 0.01f).ToString("F2");
            textBox_packovrelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_packuv.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_packuv.Text = (rxvalue * 0.01f).ToString("F2");
            textBox_packuv.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_packuvdelay.Text = (rxvalue * 10).ToString();
            textBox_packuvdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_packuvrelease.Text = (rxvalue * 0.01f).ToString("F2");
            textBox_packuvrelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_chgovp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // From here, threshold and release values in this group are shown unscaled, unlike the
            // pack voltage fields above, which use 0.01.
            textBox_chgovp.Text = rxvalue.ToString();
            textBox_chgovp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgovpdelay.Text = (rxvalue * 10).ToString();
            textBox_chgovpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgovprelease.Text = rxvalue.ToString();
            textBox_chgovprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_dsguvp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsguvp.Text = rxvalue.ToString();
            textBox_dsguvp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsguvpdelay.Text = (rxvalue * 10).ToString();
            textBox_dsguvpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsguvprelease.Text = rxvalue.ToString();
            textBox_dsguvprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_deepuvp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_deepuvp.Text = rxvalue.ToString();
            textBox_deepuvp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_deepuvpdelay.Text = (rxvalue * 10).ToString();
            textBox_deepuvpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_deepuvprelease.Text = rxvalue.ToString();
            textBox_deepuvprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_voltdiff.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_voltdiff.Text = rxvalue.ToString();
            textBox_voltdiff.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_voltdiffdelay.Text = (rxvalue * 10).ToString();
            textBox_voltdiffdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_voltdiffrelease.Text = rxvalue.ToString();
            textBox_voltdiffrelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_chgoc.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Threshold uses tenths, like the design capacity. Example: 1205 shows "120.5". The
            // release value two words later is shown raw.
            textBox_chgoc.Text = (rxvalue * 0.1f).ToString("F1");
            textBox_chgoc.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgocdelay.Text = (rxvalue * 10).ToString();
            textBox_chgocdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgocrelease.Text = rxvalue.ToString();
            textBox_chgocrelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_dsgoc1.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgoc1.Text = (rxvalue * 0.1f).ToString("F1");
            textBox_dsgoc1.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgoc1delay.Text = (rxvalue * 10).ToString();
            textBox_dsgoc1delay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgoc1release.Text = rxvalue.ToString();
            textBox_dsgoc1release.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_dsgoc2.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgoc2.Text = (rxvalue * 0.1f).ToString("F1");
            textBox_dsgoc2.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgoc2delay.Text = (rxvalue * 10).ToString();
            textBox_dsgoc2delay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgoc2release.Text = rxvalue.ToString();
            textBox_dsgoc2release.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_powerotp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_powerotp.Text = rxvalue.ToString();
            textBox_powerotp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // This delay is shown raw, without the ×10 used by the earlier delays. The same holds
            // for every later delay field in this method.
            textBox_powerotpdelay.Text = rxvalue.ToString();
            textBox_powerotpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_powerotprelease.Text = rxvalue.ToString();
            textBox_powerotprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_envotp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Threshold read as unsigned, so a raw 0xFFF6 would show "65526". Signed
            // interpretation starts only at the charge low-temperature group below.
            textBox_envotp.Text = rxvalue.ToString();
            textBox_envotp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_envotpdelay.Text = rxvalue.ToString();
            textBox_envotpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_envotprelease.Text = rxvalue.ToString();
            textBox_envotprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_chgotp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgotp.Text = rxvalue.ToString();
            textBox_chgotp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgotpdelay.Text = rxvalue.ToString();
            textBox_chgotpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgotprelease.Text = rxvalue.ToString();
            textBox_chgotprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_dsgotp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgotp.Text = rxvalue.ToString();
            textBox_dsgotp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgotpdelay.Text = rxvalue.ToString();
            textBox_dsgotpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgotprelease.Text = rxvalue.ToString();
            textBox_dsgotprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_chgutp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Cast to short to read the word as two's complement. Example: 0xFFF6 shows "-10"
            // instead of "65526". The delay fields between the signed ones stay unsigned.
            textBox_chgutp.Text = ((short)rxvalue).ToString();
            textBox_chgutp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgutpdelay.Text = rxvalue.ToString();
            textBox_chgutpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_chgutprelease.Text = ((short)rxvalue).ToString();
            textBox_chgutprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_dsgutp.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgutp.Text = ((short)rxvalue).ToString();
            textBox_dsgutp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgutpdelay.Text = rxvalue.ToString();
            textBox_dsgutpdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_dsgutprelease.Text = ((short)rxvalue).ToString();
            textBox_dsgutprelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_tdiff.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Difference threshold and its release are read as signed, like the low-temperature
            // fields above.
            textBox_tdiff.Text = ((short)rxvalue).ToString();
            textBox_tdiff.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_tdiffdelay.Text = rxvalue.ToString();
            textBox_tdiffdelay.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_tdiffrelease.Text = ((short)rxvalue).ToString();
            textBox_tdiffrelease.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            checkBox_heat.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // All three heating values are read as signed, so settings below zero show with a
            // minus sign.
            textBox_heatchg.Text = ((short)rxvalue).ToString();
            textBox_heatchg.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_heatstarttemp.Text = ((short)rxvalue).ToString();
            textBox_heatstarttemp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_heatstoptemp.Text = ((short)rxvalue).ToString();
            textBox_heatstoptemp.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            // Last group: a check box and three unsigned values. Reading ends at byte offset 154
            // with no check that the buffer holds more or less data.
            checkBox_socalarm.Checked = rxvalue != 0;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_socalarmsystem.Text = rxvalue.ToString();
            textBox_socalarmsystem.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_socalarmlevel3.Text = rxvalue.ToString();
            textBox_socalarmlevel3.BackColor = Color.MediumSeaGreen;

            rxvalue = (ushort)((bmsData.UI_PackInfoBuffer[index] << 8) + bmsData.UI_PackInfoBuffer[index + 1]);
            index += 2;
            textBox_socalarmrelease.Text = rxvalue.ToString();
            textBox_socalarmrelease.BackColor = Color.MediumSeaGreen;
        }

        /// <summary>
        /// Appends msg as one line to filename inside logDirectory. If the file does not exist yet,
        /// it first writes msgitem as a header line. Because the header is written only when the
        /// file is missing, a file that already exists never gets a header added or replaced. The
        /// file is opened once for the header and again for the record.
        /// </summary>
        public void WriteMessage(string filename, string msg, string msgitem)
        {
            // 如果日志功能被禁用 (标志位为 false)，直接返回，不做任何操作
            if (!isLogEnabled) return;
            // A null or empty directory skips the write silently, but logging stays enabled,
            // unlike the folder-creation failure below.
            if (string.IsNullOrEmpty(logDirectory)) return;

            // Path.Combine returns filename unchanged if filename is itself a rooted path, so the
            // file can land outside logDirectory.
            string fullPath = System.IO.Path.Combine(logDirectory, filename);

            // 1. 确保文件夹存在 (使用 try-catch 保护，防止权限不足导致崩溃)
            try
            {
                // Only folder creation is guarded. Exceptions from opening or writing the file
                // below are not caught here and reach the caller.
                if (!System.IO.Directory.Exists(logDirectory))
                {
                    System.IO.Directory.CreateDirectory(logDirectory);
                }
            }
            catch (Exception) 
            {
                // 如果创建文件夹失败(例如写保护)，自动关闭日志功能并退出
                isLogEnabled = false; 
                // With the flag cleared, every later call returns at the first check until other
                // code turns logging back on.
                return;
            }

            // 2. 写入表头 (如果文件不存在)
            if (!File.Exists(fullPath))
            {
                // OpenOrCreate does not truncate an existing file and leaves the position at 0, so
                // the seek below is what makes the write append.
                using (System.IO.FileStream fs = new System.IO.FileStream(fullPath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                    {
                        // Moves to the end before writing. Without this, text would overwrite the
                        // file from its first byte.
                        sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                        sw.WriteLine(msgitem);
                        // The using blocks close the file before the record write below opens it
                        // again, so the two opens do not overlap.
                        sw.Flush();
                    }
                }
            }

            // 3. 写入数据记录
            using (System.IO.FileStream fs = new System.IO.FileStream(fullPath, FileMode.OpenOrCreate, FileAccess.Write))
            {
                // StreamWriter's default encoding is UTF-8 without a byte-order mark, so appended
                // lines carry no BOM in the middle of the file.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                {
                    // Same append-by-seek as the header. Each call adds exactly one line ending
                    // with Environment.NewLine.
                    sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                    sw.WriteLine(msg);
                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// Decodes two fixed 32-byte text fields from bytes 0 to 63 of the buffer. The first field
        /// goes into BMSCODE and the second into PACKCODE, and each is also shown in its text box.
        /// A buffer shorter than 64 bytes throws before PACKCODE is set.
        /// </summary>
        public void PollingToUIBmsDeviceInfo()
        {
            ushort headerPointer = 0;
            // One scratch array is reused for both fields. Each loop writes all 32 positions (16
            // words × 2 bytes), so nothing from the first field remains in the second.
            byte[] bytes = new byte[32];
            int index = 0;

            for (int j = 0; j < 16; j++)
            {
                // Each word's two bytes are stored in reverse order. Example: buffer bytes 'B',
                // 'A' become 'A', 'B' in the array, so the text reads "AB".
                byte t1 = bmsData.UI_PackInfoBuffer[headerPointer++];
                byte t2 = bmsData.UI_PackInfoBuffer[headerPointer++];
                bytes[index++] = t2;
                bytes[index++] = t1;
            }
            // All 32 bytes are decoded with no trimming, so zero padding stays as '\0' characters
            // in the stored string and the text box. Invalid UTF-8 sequences become replacement
            // characters rather than throwing.
            bmsData.BMSCODE = Encoding.UTF8.GetString(bytes);
            textBox_BMSCODE.Text = bmsData.BMSCODE;

            // Only the output position restarts. headerPointer continues at byte 32, where the
            // second field begins.
            index = 0;
            for (int j = 0; j < 16; j++)
            {
                byte t1 = bmsData.UI_PackInfoBuffer[headerPointer++];
                byte t2 = bmsData.UI_PackInfoBuffer[headerPointer++];
                bytes[index++] = t2;
                bytes[index++] = t1;
            }
            // Decoded and stored the same way as BMSCODE, including any trailing '\0' padding.
            bmsData.PACKCODE = Encoding.UTF8.GetString(bytes);
            textBox_PACKCODE.Text = bmsData.PACKCODE;
        }
    }
}
