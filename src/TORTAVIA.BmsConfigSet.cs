/*
 * Builds a block of 16-bit registers from the protection-parameter form and hands it to
 * HostSetting in one call. The click handler reads every setting in a fixed order and parses each
 * text box as a double. It scales or truncates the value to an integer, writes that value back
 * into the box, and stores it high byte first at the next two positions of a single byte buffer.
 * Check boxes become 0/1 enable registers, or a bit mask for the alarm outputs. If any box fails
 * to parse, that box is highlighted, a message is shown, and the handler returns before anything
 * is passed on.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA
    {
        //设置保护参数通知函数
        private void button_bmscfgset_Click(object sender, EventArgs e)
        {
            // Register offsets come only from the order of the blocks below, 77 registers in
            // total. Inserting, removing or reordering any block shifts every register after it.
            // If the handler returns early, the count set here stays set, and boxes handled before
            // the failure keep their rewritten text.
            bmsData.Gus_InquireRegCounts = bmsData.Gus_RegAddrBmsCfgLen;//写入时长度要一致
            // Each register takes two bytes, and the blocks below fill 154 of them.
            // Gus_RegAddrBmsCfgLen must therefore be at least 77 for index to stay inside the
            // array. Any bytes past 154 stay zero and are passed on as zero registers.
            Byte[] pBytes = new Byte[bmsData.Gus_InquireRegCounts * 2];
            UInt16 index = 0;
            index = 0;

            // modbus_addr is the scratch value for every unsigned register below, not just the
            // first one. Signed registers use modbus_addr2, which is introduced in the charge
            // low-temperature block.
            UInt16 modbus_addr;
            string tempstr = textBox_modbusaddr.Text;
            bool flag;
            double val;


            // Every field goes through double.TryParse with the current culture. The decimal and
            // thousands separators it accepts therefore follow the machine's regional settings,
            // and an empty box fails like any other bad text.
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                // Every field repeats this failure path: select and focus the bad box, show the
                // message, then return. Because of the early return, HostSetting is never called,
                // so a click writes either the whole block or nothing.
                textBox_modbusaddr.SelectAll();
                textBox_modbusaddr.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The cast truncates toward zero, so 12.9 becomes 12. Under the default unchecked
            // context, a value outside 0 to 65535 gives an unspecified result rather than an
            // exception.
            modbus_addr = (UInt16)val;
            // Writing the converted number back shows exactly what goes into the register. For
            // example, typing 12.9 leaves 12 in the box.
            textBox_modbusaddr.Text = modbus_addr.ToString();
            // High byte first: a value of 300 (0x012C) is stored as 0x01 followed by 0x2C.
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            tempstr = textBox_designcap.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_designcap.SelectAll();
                textBox_designcap.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Capacity is sent in tenths and uses the same round-to-six-places guard as the pack
            // voltages. For example, 25.67 becomes 256.7, is truncated to 256, and is echoed as
            // 25.6 through the F1 format.
            modbus_addr = (UInt16)Math.Round(val * 10, 6);
            textBox_designcap.Text = ((float)modbus_addr / 10.0).ToString("F1");
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_cellssum.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_cellssum.SelectAll();
                textBox_cellssum.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            } 
            // The cell count is truncated first and then forced into the range 3 to 32. An entry
            // of 40 becomes 32, 2 becomes 3, and the box is corrected to match.
            modbus_addr = (UInt16)val;
            if (modbus_addr > 32)
            {
                modbus_addr = 32;
            }
            if (modbus_addr < 3)
            {
                modbus_addr = 3;
            }
            textBox_cellssum.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_ivresis.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_ivresis.SelectAll();
                textBox_ivresis.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // This register is a plain whole number with no scaling, so 15.8 is sent as 15.
            modbus_addr = (UInt16)val;
            textBox_ivresis.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            // The alarm outputs share one register as a bit mask. The LED box sets bit 0, the beep
            // box bit 1, and checkBox_ex_node bit 2. With all three checked the value is 7, stored
            // as 0x00, 0x07. With none checked the register is 0.
            modbus_addr = 0;
            if (checkBox_alarm_led.Checked)
            {
                modbus_addr |= (1 << 0);
            }
            if (checkBox_alarm_beep.Checked)
            {
                modbus_addr |= (1 << 1);
            }
            if (checkBox_ex_node.Checked)
            {
                modbus_addr |= (1 << 2);
            }
            // The upper byte of this mask is always zero, since only bits 0 to 2 can be set.
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // From here on, each group starts with an enable register that holds 1 when its check
            // box is checked and 0 otherwise. Three value registers follow; for most groups these
            // are threshold, delay and release.
            modbus_addr = (UInt16)(checkBox_vpackchgov.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_packov.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_packov.SelectAll();
                textBox_packov.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Pack voltage is sent in hundredths: 54.25 becomes 5425, which is echoed as 54.25.
            // Digits past the second decimal are cut off, not rounded; the product is first rounded
            // to 6 places so that binary noise (40.8 * 100 = 4079.99...) does not cut off one more.
            modbus_addr = (UInt16)Math.Round(val * 100, 6);
            textBox_packov.Text = ((float)modbus_addr / 100f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_packovdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_packovdelay.SelectAll();
                textBox_packovdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Delays in the voltage and current groups are sent in tens of the entered value and
            // cut down to a multiple of ten. For example, 1234 becomes register 123 and the box
            // then shows 1230. Anything below 10 becomes 0.
            modbus_addr = (UInt16)(val / 10);
            textBox_packovdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_packovrelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_packovrelease.SelectAll();
                textBox_packovrelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The release level uses the same hundredths scaling as the threshold above it, so
            // 52.5 goes out as 5250.
            modbus_addr = (UInt16)Math.Round(val * 100, 6);
            textBox_packovrelease.Text = ((float)modbus_addr / 100f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the pack under-voltage group, which follows the same
            // four-register layout as the over-voltage group.
            modbus_addr = (UInt16)(checkBox_packuv.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_packuv.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_packuv.SelectAll();
                textBox_packuv.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Same hundredths encoding: 44.8 times 100 lands just below 4480 in binary, and the
            // six-place rounding brings it back to 4480 before truncation.
            modbus_addr = (UInt16)Math.Round(val * 100, 6);
            textBox_packuv.Text = ((float)modbus_addr / 100f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_packuvdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_packuvdelay.SelectAll();
                textBox_packuvdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Same tens encoding as the over-voltage delay: 500 is sent as 50 and shown again as
            // 500.
            modbus_addr = (UInt16)(val / 10);
            textBox_packuvdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_packuvrelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_packuvrelease.SelectAll();
                textBox_packuvrelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Release is in hundredths like the threshold, so 46 is sent as 4600.
            modbus_addr = (UInt16)Math.Round(val * 100, 6);
            textBox_packuvrelease.Text = ((float)modbus_addr / 100f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the group that starts with textBox_chgovp.
            modbus_addr = (UInt16)(checkBox_chgovp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgovp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgovp.SelectAll();
                textBox_chgovp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unlike the pack levels, this threshold and its release are sent unscaled as whole
            // numbers. For example, 4250.7 becomes 4250, and the box is refilled from the
            // truncated value.
            modbus_addr = (UInt16)(val);
            textBox_chgovp.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgovpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgovpdelay.SelectAll();
                textBox_chgovpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // This delay also uses the tens encoding: 2000 is sent as 200.
            modbus_addr = (UInt16)(val / 10);
            textBox_chgovpdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgovprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgovprelease.SelectAll();
                textBox_chgovprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The release is truncated to a whole number, just like the threshold of this group.
            modbus_addr = (UInt16)(val);
            textBox_chgovprelease.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the group that starts with textBox_dsguvp; its three values use
            // the same encodings as the group above.
            modbus_addr = (UInt16)(checkBox_dsguvp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsguvp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsguvp.SelectAll();
                textBox_dsguvp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unscaled whole number: the fractional part is dropped before packing.
            modbus_addr = (UInt16)val;
            textBox_dsguvp.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsguvpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsguvpdelay.SelectAll();
                textBox_dsguvpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tens encoding again, so an entry of 15 is sent as 1 and shown as 10.
            modbus_addr = (UInt16)(val / 10);
            textBox_dsguvpdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsguvprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsguvprelease.SelectAll();
                textBox_dsguvprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release, packed high byte first like all the others.
            modbus_addr = (UInt16)val;
            textBox_dsguvprelease.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the group that starts with textBox_deepuvp.
            modbus_addr = (UInt16)(checkBox_deepuvp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_deepuvp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_deepuvp.SelectAll();
                textBox_deepuvp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Same unscaled whole-number threshold as the two groups before.
            modbus_addr = (UInt16)val;
            textBox_deepuvp.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_deepuvpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_deepuvpdelay.SelectAll();
                textBox_deepuvpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tens encoding for the delay.
            modbus_addr = (UInt16)(val / 10);
            textBox_deepuvpdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_deepuvprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_deepuvprelease.SelectAll();
                textBox_deepuvprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release value.
            modbus_addr = (UInt16)val;
            textBox_deepuvprelease.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the voltdiff group.
            modbus_addr = (UInt16)(checkBox_voltdiff.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_voltdiff.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_voltdiff.SelectAll();
                textBox_voltdiff.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The difference threshold is sent as an unscaled whole number.
            modbus_addr = (UInt16)val;
            textBox_voltdiff.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_voltdiffdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_voltdiffdelay.SelectAll();
                textBox_voltdiffdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tens encoding for the delay: 3000 becomes 300.
            modbus_addr = (UInt16)(val / 10);
            textBox_voltdiffdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_voltdiffrelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_voltdiffrelease.SelectAll();
                textBox_voltdiffrelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release value.
            modbus_addr = (UInt16)val;
            textBox_voltdiffrelease.Text = ((float)modbus_addr).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the chgoc group. This and the two dsgoc groups are the only
            // groups whose threshold is scaled by ten.
            modbus_addr = (UInt16)(checkBox_chgoc.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgoc.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgoc.SelectAll();
                textBox_chgoc.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The current threshold is sent in tenths, with the same round-to-six-places guard:
            // 15.5 becomes 155. The box is then refilled from 155 multiplied by 0.1f.
            modbus_addr = (UInt16)Math.Round(val * 10, 6);
            textBox_chgoc.Text = ((float)modbus_addr * 0.1f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgocdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgocdelay.SelectAll();
                textBox_chgocdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tens encoding for the delay, the same as in the voltage groups.
            modbus_addr = (UInt16)(val / 10);
            textBox_chgocdelay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgocrelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgocrelease.SelectAll();
                textBox_chgocrelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // This release register is a plain whole number without the tenths scaling used by the
            // threshold above, so 30.9 is sent as 30.
            modbus_addr = (UInt16)val;
            textBox_chgocrelease.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            modbus_addr = 0;
            // Enable register for the dsgoc1 group.
            modbus_addr = (UInt16)(checkBox_dsgoc1.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgoc1.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgoc1.SelectAll();
                textBox_dsgoc1.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tenths encoding, as for the charge current: 60 becomes 600.
            modbus_addr = (UInt16)Math.Round(val * 10, 6);
            textBox_dsgoc1.Text = ((float)modbus_addr * 0.1f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgoc1delay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgoc1delay.SelectAll();
                textBox_dsgoc1delay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tens encoding: 100 is sent as 10.
            modbus_addr = (UInt16)(val / 10);
            textBox_dsgoc1delay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgoc1release.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgoc1release.SelectAll();
                textBox_dsgoc1release.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release with no tenths scaling.
            modbus_addr = (UInt16)val;
            textBox_dsgoc1release.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            modbus_addr = 0;
            // Enable register for the dsgoc2 group, which has the same four-register layout and
            // encodings as dsgoc1.
            modbus_addr = (UInt16)(checkBox_dsgoc2.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgoc2.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgoc2.SelectAll();
                textBox_dsgoc2.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tenths encoding: 120.5 becomes 1205.
            modbus_addr = (UInt16)Math.Round(val * 10, 6);
            textBox_dsgoc2.Text = ((float)modbus_addr * 0.1f).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgoc2delay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgoc2delay.SelectAll();
                textBox_dsgoc2delay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Tens encoding for the delay.
            modbus_addr = (UInt16)(val / 10);
            textBox_dsgoc2delay.Text = (modbus_addr * 10).ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgoc2release.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgoc2release.SelectAll();
                textBox_dsgoc2release.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release.
            modbus_addr = (UInt16)val;
            textBox_dsgoc2release.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            modbus_addr = 0;
            // Enable register for the powerotp group. In this group and the temperature groups
            // after it, every value is a whole number with no scaling.
            modbus_addr = (UInt16)(checkBox_powerotp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_powerotp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_powerotp.SelectAll();
                textBox_powerotp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The threshold is truncated, so 85.6 is sent as 85.
            modbus_addr = (UInt16)val;
            textBox_powerotp.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_powerotpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_powerotpdelay.SelectAll();
                textBox_powerotpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // From here on, delays are no longer divided by ten: an entry of 5 is sent as 5 and
            // the box still shows 5.
            modbus_addr = (UInt16)val;
            textBox_powerotpdelay.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_powerotprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_powerotprelease.SelectAll();
                textBox_powerotprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release.
            modbus_addr = (UInt16)val;
            textBox_powerotprelease.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the envotp group.
            modbus_addr = (UInt16)(checkBox_envotp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_envotp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_envotp.SelectAll();
                textBox_envotp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unsigned whole number; a negative entry does not become a two's-complement value on
            // this path.
            modbus_addr = (UInt16)val;
            textBox_envotp.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_envotpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_envotpdelay.SelectAll();
                textBox_envotpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Delay sent as entered, truncated, with no tens encoding.
            modbus_addr = (UInt16)val;
            textBox_envotpdelay.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_envotprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_envotprelease.SelectAll();
                textBox_envotprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release.
            modbus_addr = (UInt16)val;
            textBox_envotprelease.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            modbus_addr = 0;
            // Enable register for the chgotp group.
            modbus_addr = (UInt16)(checkBox_chgotp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgotp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgotp.SelectAll();
                textBox_chgotp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unsigned whole-number threshold.
            modbus_addr = (UInt16)val;
            textBox_chgotp.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgotpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgotpdelay.SelectAll();
                textBox_chgotpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Undivided delay.
            modbus_addr = (UInt16)val;
            textBox_chgotpdelay.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgotprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgotprelease.SelectAll();
                textBox_chgotprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release.
            modbus_addr = (UInt16)val;
            textBox_chgotprelease.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            modbus_addr = 0;
            // Enable register for the dsgotp group.
            modbus_addr = (UInt16)(checkBox_dsgotp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgotp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgotp.SelectAll();
                textBox_dsgotp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unsigned whole-number threshold.
            modbus_addr = (UInt16)val;
            textBox_dsgotp.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgotpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgotpdelay.SelectAll();
                textBox_dsgotpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Undivided delay.
            modbus_addr = (UInt16)val;
            textBox_dsgotpdelay.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgotprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgotprelease.SelectAll();
                textBox_dsgotprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole-number release.
            modbus_addr = (UInt16)val;
            textBox_dsgotprelease.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            modbus_addr = 0;
            // Enable register for the chgutp group. This is the first group whose threshold and
            // release are signed.
            modbus_addr = (UInt16)(checkBox_chgutp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgutp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgutp.SelectAll();
                textBox_chgutp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Low-temperature values can be negative, so they go through a signed short that holds
            // -32768 to 32767. For example, -10 becomes 0xFFF6 and is stored as 0xFF, 0xF6. The
            // shift works on the sign-extended int, and each byte cast keeps only the low eight
            // bits.
            short modbus_addr2 = (short)val;
            textBox_chgutp.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            tempstr = textBox_chgutpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgutpdelay.SelectAll();
                textBox_chgutpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Inside this signed group, the delay still uses the unsigned conversion. Only the
            // threshold and release carry a sign.
            modbus_addr = (UInt16)val;
            textBox_chgutpdelay.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_chgutprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_chgutprelease.SelectAll();
                textBox_chgutprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The release is signed like the threshold, so -5 is stored as 0xFF, 0xFB.
            modbus_addr2 = (short)val;
            textBox_chgutprelease.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);


            modbus_addr = 0;
            // Enable register for the dsgutp group, which has the same signed and unsigned mix as
            // chgutp.
            modbus_addr = (UInt16)(checkBox_dsgutp.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgutp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgutp.SelectAll();
                textBox_dsgutp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Signed threshold, packed in two's complement.
            modbus_addr2 = (short)val;
            textBox_dsgutp.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            tempstr = textBox_dsgutpdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgutpdelay.SelectAll();
                textBox_dsgutpdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unsigned delay, not divided by ten.
            modbus_addr = (UInt16)val;
            textBox_dsgutpdelay.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_dsgutprelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_dsgutprelease.SelectAll();
                textBox_dsgutprelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Signed release.
            modbus_addr2 = (short)val;
            textBox_dsgutprelease.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            modbus_addr = 0;
            // Enable register for the tdiff group.
            modbus_addr = (UInt16)(checkBox_tdiff.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_tdiff.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_tdiff.SelectAll();
                textBox_tdiff.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Signed threshold.
            modbus_addr2 = (short)val;
            textBox_tdiff.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            tempstr = textBox_tdiffdelay.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_tdiffdelay.SelectAll();
                textBox_tdiffdelay.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Unlike the delays in the other groups, this one also goes through the signed short.
            modbus_addr2 = (short)val;
            textBox_tdiffdelay.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            tempstr = textBox_tdiffrelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_tdiffrelease.SelectAll();
                textBox_tdiffrelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Signed release.
            modbus_addr2 = (short)val;
            textBox_tdiffrelease.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            modbus_addr = 0;
            // Enable register for the heating group. It is followed by three signed values from
            // heatchg, heatstarttemp and heatstoptemp, instead of threshold, delay and release.
            modbus_addr = (UInt16)(checkBox_heat.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_heatchg.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_heatchg.SelectAll();
                textBox_heatchg.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Signed whole number taken from textBox_heatchg.
            modbus_addr2 = (short)val;
            textBox_heatchg.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            tempstr = textBox_heatstarttemp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_heatstarttemp.SelectAll();
                textBox_heatstarttemp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The start temperature is signed, so a setting below zero such as -5 is packed as
            // 0xFF, 0xFB.
            modbus_addr2 = (short)val;
            textBox_heatstarttemp.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            tempstr = textBox_heatstoptemp.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_heatstoptemp.SelectAll();
                textBox_heatstoptemp.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The stop temperature is signed and is packed the same way as the start temperature.
            modbus_addr2 = (short)val;
            textBox_heatstoptemp.Text = modbus_addr2.ToString();
            pBytes[index++] = (byte)(modbus_addr2 >> 8);
            pBytes[index++] = (byte)(modbus_addr2);

            modbus_addr = 0;
            // Enable register for the last group, socalarm.
            modbus_addr = (UInt16)(checkBox_socalarm.Checked ? 1 : 0);
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_socalarmsystem.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_socalarmsystem.SelectAll();
                textBox_socalarmsystem.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The SOC alarm values are unsigned whole numbers, with no clamp to any range.
            modbus_addr = (UInt16)val;
            textBox_socalarmsystem.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_socalarmlevel3.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_socalarmlevel3.SelectAll();
                textBox_socalarmlevel3.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // Whole number from textBox_socalarmlevel3.
            modbus_addr = (UInt16)val;
            textBox_socalarmlevel3.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);

            tempstr = textBox_socalarmrelease.Text;
            flag = double.TryParse(tempstr, out val);
            if (flag == false)
            {
                textBox_socalarmrelease.SelectAll();
                textBox_socalarmrelease.Focus();
                MessageBox.Show("请检查数值", "发现错误");
                return;
            }
            // The release is the last register written; after it index has reached 154.
            modbus_addr = (UInt16)val;
            textBox_socalarmrelease.Text = modbus_addr.ToString();
            pBytes[index++] = (byte)(modbus_addr >> 8);
            pBytes[index++] = (byte)(modbus_addr);


            // The whole buffer goes out in one call, with 4352 as the fixed first argument and the
            // register count set at the top. The call is reached only when every field has parsed.
            HostSetting(4352, bmsData.Gus_InquireRegCounts, pBytes);
        }
    }
}
