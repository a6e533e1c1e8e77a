/*
 * Decodes one pack-information snapshot held in bmsData.UI_PackInfoBuffer and pushes it into the
 * form's controls. PollingInfoToUI walks the buffer with a single running byte offset: fixed-width
 * big-endian fields (mostly 16-bit words, some 32-bit) become scaled measurements in text boxes,
 * bit masks become checkbox states, configuration codes become combo-box selections, and
 * calibration values are written back into bmsData. The field order is fixed, so each block relies
 * on every earlier block having moved the offset by exactly its own width. The method touches
 * WinForms controls directly, so it must run on the thread that owns the form.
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
        /// <summary>
        /// Fills the whole display from the current contents of bmsData.UI_PackInfoBuffer in one
        /// pass, with no return value and no length check. The buffer must already hold a complete
        /// snapshot that is long enough for every field read here, or an indexer call throws
        /// IndexOutOfRangeException partway through and leaves the UI half updated. Besides the
        /// controls, the method also updates bmsData.CellsCount, bmsData.Crrt2CalGain and
        /// bmsData.Crrt2CalOffset, which other code may read.
        /// </summary>
        public void PollingInfoToUI()
        {
            // Running byte offset into UI_PackInfoBuffer. It starts at zero and only moves
            // forward. Each block adds the width of the field it consumed, so reordering or
            // resizing any block shifts every field after it. As a ushort it wraps above 65535,
            // but the layout here stays far below that.
            ushort p = 0;

            // Scratch holder for every 16-bit field. Each block overwrites it with a fresh
            // big-endian word: the byte at p is shifted into the high half and the byte at p+1 is
            // ORed into the low half.
            ushort temp_data;
 
            //pack voltage
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Big-endian assembly example: bytes 0x0F, 0xA0 give 0x0F00 | 0xA0 = 0x0FA0 = 4000.
            temp_data |= bmsData.UI_PackInfoBuffer[p+1];
            // The pack voltage is counted in 0.01 V steps, and the "V" suffix names the unit.
            // Tracing 4000: 4000 * 0.01 = 40.0, and "F3" renders "40.000V". Setting BackColor to
            // MediumSeaGreen on each refreshed box marks it as filled by this poll.
            textBox_StackV.Text = (temp_data * 0.01).ToString("F3") + "V";
            textBox_StackV.BackColor = Color.MediumSeaGreen;
            string Str_StackV;
            Str_StackV = (temp_data * 0.01).ToString("F3");
            p += 2;

            //rsl for crrt1
            UInt32 temp_data32;
            // The first current reading is a 32-bit big-endian field in bytes p..p+3. The first
            // byte goes to bits 24–31 and the last byte to bits 0–7. Because the int shift of a
            // byte of 0x80 or more goes negative, the cast to UInt32 keeps the same bit pattern
            // either way.
            temp_data32 = (UInt32)((bmsData.UI_PackInfoBuffer[p] << 24) | (bmsData.UI_PackInfoBuffer[p + 1] << 16) | (bmsData.UI_PackInfoBuffer[p + 2] << 8) | bmsData.UI_PackInfoBuffer[p + 3]);
            Int32 temp_data32_a;
            // Reinterpreting the 32-bit pattern as Int32 makes the current signed in two's
            // complement. Bytes FF FF FF 9C give 0xFFFFFF9C, which becomes -100, shown as
            // "-100mA". Bytes 00 00 03 E8 give 1000, shown as "1000mA".
            temp_data32_a = (Int32)temp_data32;
            string Str_Current1;
            Str_Current1 = temp_data32_a.ToString();

            textBox_Current_ADC1.Text = Str_Current1 + "mA";
            textBox_Current_ADC1.BackColor = Color.MediumSeaGreen;
            p += 4;

            // rsl for crrt2
            temp_data32 = (UInt32)((bmsData.UI_PackInfoBuffer[p] << 24) | (bmsData.UI_PackInfoBuffer[p + 1] << 16) | (bmsData.UI_PackInfoBuffer[p + 2] << 8) | bmsData.UI_PackInfoBuffer[p + 3]);
            temp_data32_a = (Int32)temp_data32;
            string Str_Current2;
            Str_Current2 = temp_data32_a.ToString();
            textBox_Current_ADC2.Text = Str_Current2 + "mA";
            textBox_Current_ADC2.BackColor = Color.MediumSeaGreen;
            p += 4;

            //BMS Temp
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // This temperature word is read as unsigned with no Int16 cast. Tenths of a degree
            // become one decimal place: 253 gives "25.3". A raw value of 0xFFFF would render as
            // "6553.5" rather than a negative number. The resulting string is only kept locally
            // and is not placed in a control.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_BMS_Temp;
            Str_BMS_Temp = (temp_data * 0.1).ToString("F1");
            p += 2;

            //Relative RH
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The humidity word uses the same unsigned tenths scaling: 456 gives "45.6". Like the
            // temperature above, it only consumes its two bytes at this offset. No control shows
            // it.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_RHC;
            Str_RHC = (temp_data * 0.1).ToString("F1");
            p += 2;

            //AFEReadByte0x203 PackStatus
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The next four words are raw device registers whose addresses are noted in the block
            // comments, in the order 0x203, 0x200, 0x202 and 0x204. Format "X1" prints uppercase
            // hex with at least one digit, so 0x001A gives "1A" and 0 gives "0".
            temp_data |= bmsData.UI_PackInfoBuffer[p+1];
            string Str_PackStatus;
            Str_PackStatus = temp_data.ToString("X1");
            p += 2;

            //AFEReadByte0x200 SysStatus
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_SysStatus;
            Str_SysStatus = temp_data.ToString("X1");
            p += 2;

            //AFEReadByte0x202 ProFlag
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_ProFlag;
            Str_ProFlag = temp_data.ToString("X1");
            p += 2;

            //AFEReadByte0x204 SecIndiFlag
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_SecIndiFlag;
            Str_SecIndiFlag = temp_data.ToString("X1");
            p += 2;

            //VarFiximalVal0x205 6:vcel_num
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Format "D1" prints the word as a plain decimal with at least one digit, so 6 gives
            // "6". This word only advances the offset. No control is updated from it.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_VarFiximalVal;
            Str_VarFiximalVal = temp_data.ToString("D1");
            p += 2;

            //minmal cell voltage
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Minimum cell voltage in tenths of a millivolt. 36512 * 0.1 = 3651.2 gives
            // "3651.2mV".
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_MinCellV.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_MinCellV.BackColor = Color.MediumSeaGreen;
            string Str_MinCellV;
            Str_MinCellV = (temp_data * 0.1).ToString("F1");
            p += 2;

            //CELL MIN ID
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The position word is zero-based on the wire and shown one-based by adding one, so a
            // raw 0 appears as "1" and a raw 16 appears as "17". The local string just below keeps
            // the raw zero-based value.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_MinCellV_Position.Text = (temp_data+1).ToString("D1")??"";
            textBox_MinCellV_Position.BackColor = Color.MediumSeaGreen;
            string Str_MinCellV_Position;
            Str_MinCellV_Position = temp_data.ToString("D1")??"";
            p += 2;

            //maximal cell voltage
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Maximum cell voltage uses the same 0.1 mV scaling and formatting as the minimum:
            // 41987 gives "4198.7mV".
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_MaxCellV.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_MaxCellV.BackColor = Color.MediumSeaGreen;
            string Str_MaxCellV;
            Str_MaxCellV = (temp_data * 0.1).ToString("F1");
            p += 2;

            //CELL MAX ID
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Shown one-based like the minimum-voltage position: raw 3 appears as "4".
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_MaxCellV_Position.Text = (temp_data+1).ToString("D1")??"";
            textBox_MaxCellV_Position.BackColor = Color.MediumSeaGreen;
            string Str_MaxCellV_Position;
            Str_MaxCellV_Position = temp_data.ToString("D1")??"";
            p += 2;

            //max-min
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The max–min spread also uses 0.1 mV steps but is formatted with two decimals. 123 *
            // 0.1 gives "12.30mV", so the second decimal is always 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_DeltaV.Text = (temp_data * 0.1).ToString("F2") + "mV";
            textBox_DeltaV.BackColor = Color.MediumSeaGreen;
            string Str_DeltaV;
            Str_DeltaV = (temp_data * 0.1).ToString("F2");
            p += 2;

            //max board temp
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Board temperatures are signed. The (Int16) cast turns the unsigned word's bit
            // pattern into a two's-complement value before scaling. 0x00FA = 250 gives "25.0℃",
            // and 0xFF38 = -200 gives "-20.0℃". Without the cast, 0xFF38 would read as 6532.0.
            textBox_MaxCellT.Text = ((float)(Int16)temp_data * 0.1).ToString("F1") + "℃";
            textBox_MaxCellT.BackColor = Color.MediumSeaGreen;
            string Str_MaxCellT;
            Str_MaxCellT = ((float)(Int16)temp_data * 0.1).ToString("F1");
            p += 2;

            //CT MAX ID
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Unlike the voltage positions, the temperature positions are shown exactly as
            // received, with no one added. A raw 0 displays as "0".
            textBox_MaxCellT_Position.Text = temp_data.ToString("D1")??"";
            textBox_MaxCellT_Position.BackColor = Color.MediumSeaGreen;
            string Str_MaxCellT_Position;
            Str_MaxCellT_Position = temp_data.ToString("D1")??"";
            p += 2;

            //min board temp
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // The minimum board temperature uses the same signed Int16 cast and 0.1 °C scaling as
            // the maximum. 0xFFFB = -5 gives "-0.5℃".
            textBox_MinCellT.Text = ((float)(Int16)temp_data * 0.1).ToString("F1") + "℃";
            textBox_MinCellT.BackColor = Color.MediumSeaGreen;
            string Str_MinCellT;
            Str_MinCellT = ((float)(Int16)temp_data * 0.1).ToString("F1");
            p += 2;

            //CT MIN ID
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Shown raw, matching the maximum-temperature position.
            textBox_MinCellT_Position.Text = temp_data.ToString("D1")??"";
            textBox_MinCellT_Position.BackColor = Color.MediumSeaGreen;
            string Str_MinCellT_Position = temp_data.ToString("D1");
            p += 2;

            //digital input
            p += 2;

            //digital output
            p += 2;

            //HardwareVersion
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Before this read, the two blocks above advance p by 2 each without reading, stepping
            // over two words this method does not display. That keeps the version fields at their
            // fixed offsets. The hardware version is then printed as a plain unsigned decimal:
            // 0x0102 appears as "258", not "1.2".
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            toolStripStatusLabel_HardwareVersion.Text = (temp_data).ToString();
            p += 2;

            //SoftwareVersion
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // The software version follows straight after the hardware version with the same
            // decimal rendering in its own status-bar label.
            toolStripStatusLabel_SoftwareVersion.Text = (temp_data).ToString();
            p += 2;

            //Manufacturing Date
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The code is built from four consecutive words, read relative to p without moving it.
            // Within each word the low byte is printed first and then the high byte, so each wire
            // byte pair is swapped. For example, bytes 0x41, 0x42 form word 0x4142. The result is
            // 0x42 followed by 0x41, which gives "BA". Convert.ToChar maps each byte value
            // straight to the char with that code.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_ProId1;
            Str_ProId1 = Convert.ToChar(temp_data & 0XFF).ToString() + Convert.ToChar(temp_data >> 8).ToString();
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 2] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 3];
            string Str_ProID2;
            Str_ProID2 = Convert.ToChar(temp_data & 0XFF).ToString() + Convert.ToChar(temp_data >> 8).ToString();
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 4] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 5];
            string Str_ProID3;
            Str_ProID3 = Convert.ToChar(temp_data & 0XFF).ToString() + Convert.ToChar(temp_data >> 8).ToString();
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 6] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 7];
            string Str_ProID4;
            Str_ProID4 = Convert.ToChar(temp_data & 0XFF).ToString() + Convert.ToChar(temp_data >> 8).ToString();
            // The four two-character pieces are joined in word order into one eight-character
            // string and written to toolStripStatusLabel_SNCODE.
            toolStripStatusLabel_SNCODE.Text = Str_ProId1 + Str_ProID2 + Str_ProID3 + Str_ProID4;

            //AFE Version
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 8] << 8);
            // These four words sit at p+8 through p+15, after the eight code bytes, and are still
            // addressed relative to the unmoved p. Each assignment replaces temp_data. None of
            // them is shown.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 9];

            //PdsgMos Level
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 10] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 11];

            //Current Sample1 Level
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 12] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 13];

            //Current Sample2 Level
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p + 14] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 15];

            // A single jump of 16 bytes covers the eight code bytes and the four words after them.
            // This keeps every later field aligned, and changing the size of this group means
            // changing this number.
            p += 16;

            //Protect Flag
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The protection-flag word drives one checkbox per bit. Bit 0 maps to OV, 1 to UV, 2
            // to OCD1, 3 to OCD2, 4 to SC, 5 to OCC, 6 to OCDpwm, 7 to SCpwm, 8 to OTD, 9 to OTC,
            // 10 to UTC, 11 to UTD, 12 to Oht, 13 to Co and 15 to Por. Bit 14 has no case and
            // changes nothing.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                // Shifting right by i and masking with 1 isolates bit i, least significant first.
                // For 0x0005, bits 0 and 2 are set, so the OV and OCD1 boxes are checked. Every
                // other mapped box is cleared by the else branch.
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_OVFlag.Checked = true;
                            break;
                        case 1:
                            checkBox_UVFlag.Checked = true;
                            break;
                        case 2:
                            checkBox_OCD1Flag.Checked = true;
                            break;
                        case 3:
                            checkBox_OCD2Flag.Checked = true;
                            break;
                        case 4:
                            checkBox_SCFlag.Checked = true;
                            break;
                        case 5:
                            checkBox_OCCFlag.Checked = true;
                            break;
                        case 6:
                            checkBox_OCDpwmFlag.Checked = true;
                            break;
                        case 7:
                            checkBox_SCpwmFlag.Checked = true;
                            break;
                        case 8:
                            checkBox_OTDFlag.Checked = true;
                            break;
                        case 9:
                            checkBox_OTCFlag.Checked = true;
                            break;
                        case 10:
                            checkBox_UTCFlag.Checked = true;
                            break;
                        case 11:
                            checkBox_UTDFlag.Checked = true;
                            break;
                        case 12:
                            checkBox_OhtFlag.Checked = true;
                            break;
                        case 13:
                            checkBox_CoFlag.Checked = true;
                            break;
                        case 15:
                            checkBox_PorFlag.Checked = true;
                            break;
                    }
                }
                else
                {
                    // Each mapped box is explicitly cleared when its bit is 0. The display
                    // therefore mirrors only the current word, and a flag that has dropped since
                    // the last poll does not stay checked.
                    switch (i)
                    {
                        case 0:
                            checkBox_OVFlag.Checked = false;
                            break;
                        case 1:
                            checkBox_UVFlag.Checked = false;
                            break;
                        case 2:
                            checkBox_OCD1Flag.Checked = false;
                            break;
                        case 3:
                            checkBox_OCD2Flag.Checked = false;
                            break;
                        case 4:
                            checkBox_SCFlag.Checked = false;
                            break;
                        case 5:
                            checkBox_OCCFlag.Checked = false;
                            break;
                        case 6:
                            checkBox_OCDpwmFlag.Checked = false;
                            break;
                        case 7:
                            checkBox_SCpwmFlag.Checked = false;
                            break;
                        case 8:
                            checkBox_OTDFlag.Checked = false;
                            break;
                        case 9:
                            checkBox_OTCFlag.Checked = false;
                            break;
                        case 10:
                            checkBox_UTCFlag.Checked = false;
                            break;
                        case 11:
                            checkBox_UTDFlag.Checked = false;
                            break;
                        case 12:
                            checkBox_OhtFlag.Checked = false;
                            break;
                        case 13:
                            checkBox_CoFlag.Checked = false;
                            break;
                        case 15:
                            checkBox_PorFlag.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //SecIndiIE
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The interrupt-enable word uses the same bit layout as the protection flags (bits
            // 0–13 and 15, bit 14 unmapped). It drives the matching "IE" checkboxes, so flag and
            // enable for the same condition line up bit for bit.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_OVIE.Checked = true;
                            break;
                        case 1:
                            checkBox_UVIE.Checked = true;
                            break;
                        case 2:
                            checkBox_OCD1IE.Checked = true;
                            break;
                        case 3:
                            checkBox_OCD2IE.Checked = true;
                            break;
                        case 4:
                            checkBox_SCIE.Checked = true;
                            break;
                        case 5:
                            checkBox_OCCIE.Checked = true;
                            break;
                        case 6:
                            checkBox_OCDpwmIE.Checked = true;
                            break;
                        case 7:
                            checkBox_SCpwmIE.Checked = true;
                            break;
                        case 8:
                            checkBox_OTDIE.Checked = true;
                            break;
                        case 9:
                            checkBox_OTCIE.Checked = true;
                            break;
                        case 10:
                            checkBox_UTCIE.Checked = true;
                            break;
                        case 11:
                            checkBox_UTDIE.Checked = true;
                            break;
                        case 12:
                            checkBox_OhtIE.Checked = true;
                            break;
                        case 13:
                            checkBox_CoIE.Checked = true;
                            break;
                        case 15:
                            checkBox_PorIE.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_OVIE.Checked = false;
                            break;
                        case 1:
                            checkBox_UVIE.Checked = false;
                            break;
                        case 2:
                            checkBox_OCD1IE.Checked = false;
                            break;
                        case 3:
                            checkBox_OCD2IE.Checked = false;
                            break;
                        case 4:
                            checkBox_SCIE.Checked = false;
                            break;
                        case 5:
                            checkBox_OCCIE.Checked = false;
                            break;
                        case 6:
                            checkBox_OCDpwmIE.Checked = false;
                            break;
                        case 7:
                            checkBox_SCpwmIE.Checked = false;
                            break;
                        case 8:
                            checkBox_OTDIE.Checked = false;
                            break;
                        case 9:
                            checkBox_OTCIE.Checked = false;
                            break;
                        case 10:
                            checkBox_UTCIE.Checked = false;
                            break;
                        case 11:
                            checkBox_UTDIE.Checked = false;
                            break;
                        case 12:
                            checkBox_OhtIE.Checked = false;
                            break;
                        case 13:
                            checkBox_CoIE.Checked = false;
                            break;
                        case 15:
                            checkBox_PorIE.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //fault status
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The fault-status word is read once for the colour decision and again below for the
            // per-bit decoding. p stays put between the two reads, so both see the same two bytes.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string Str_Fault = @"";
            UInt16 Fault_Flag;
            // The mask 0x3FFF keeps bits 0–13 only. Those are exactly the bits that add a line to
            // the fault text below, so the red colour appears precisely when the text is
            // non-empty. A word of 0x8000, with only bit 15 set, leaves Fault_Flag at 0 and the
            // text white.
            Fault_Flag = (UInt16)(temp_data & 0x3FFF);
            if (Fault_Flag != 0x0000)
            {
                // When any counted fault bit is set, a new 20-point font in the named typeface is
                // assigned and the text turns red. The else branch changes only the colour back to
                // white, so the font set here stays in effect after faults clear.
                textBox_Fault.Font = new Font("宋体", 20);
                textBox_Fault.ForeColor = Color.Red;
            }
            else
                textBox_Fault.ForeColor = Color.White;

            // Re-reads the same fault word at the unchanged p. The loop below depends on temp_data
            // holding the unmasked value, including bit 15.
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_OVStatus.Checked = true;
                            // Each set fault bit checks its status box and appends a fixed Chinese
                            // description plus a line break. With 0x0003, two lines are produced,
                            // first for bit 0 and then for bit 1, since bits are visited from
                            // least significant upward.
                            Str_Fault = Str_Fault + "过充故障" + Environment.NewLine;
                            break;
                        case 1:
                            checkBox_UVStatus.Checked = true;
                            Str_Fault = Str_Fault + "过放故障" + Environment.NewLine;
                            break;
                        case 2:
                            checkBox_OCD1Status.Checked = true;
                            Str_Fault = Str_Fault + "放电过流1级故障" + Environment.NewLine;
                            break;
                        case 3:
                            checkBox_OCD2Status.Checked = true;
                            Str_Fault = Str_Fault + "放电过流2级故障" + Environment.NewLine;
                            break;
                        case 4:
                            checkBox_SCStatus.Checked = true;
                            Str_Fault = Str_Fault + "短路故障" + Environment.NewLine;
                            break;
                        case 5:
                            checkBox_OCCStatus.Checked = true;
                            Str_Fault = Str_Fault + "充电过流故障" + Environment.NewLine;
                            break;
                        case 6:
                            checkBox_OCDpwmStatus.Checked = true;
                            Str_Fault = Str_Fault + "PWM模式下的过流故障" + Environment.NewLine;
                            break;
                        case 7:
                            checkBox_SCpwmStatus.Checked = true;
                            Str_Fault = Str_Fault + "PWM模式下的短路故障" + Environment.NewLine;
                            break;
                        case 8:
                            checkBox_OTDStatus.Checked = true;
                            Str_Fault = Str_Fault + "放电过温故障" + Environment.NewLine;
                            break;
                        case 9:
                            checkBox_OTCStatus.Checked = true;
                            Str_Fault=Str_Fault+"充电过温故障" + Environment.NewLine;
                            break;
                        case 10:
                            checkBox_UTCStatus.Checked = true;
                            Str_Fault=Str_Fault+"充电低温故障" + Environment.NewLine;
                            break;
                        case 11:
                            checkBox_UTDStatus.Checked = true;
                            Str_Fault=Str_Fault+"放电低温故障" + Environment.NewLine;
                            break;
                        case 12:
                            checkBox_OhtStatus.Checked = true;
                            Str_Fault=Str_Fault+"内部过热故障" + Environment.NewLine;
                            break;
                        case 13:
                            checkBox_CoStatus.Checked = true;
                            Str_Fault = Str_Fault+"断线故障" + Environment.NewLine;
                            break;
                        // Bit 15 checks its status box but adds no text, which matches its
                        // exclusion from the 0x3FFF mask that controls the red colour.
                        case 15:
                            checkBox_PorStatus.Checked = true;
                            break;
                    }
                }
                else
                {
                    // Cleared bits uncheck their boxes but add nothing to Str_Fault. The text
                    // assigned after the loop therefore lists only the currently set faults, and
                    // it becomes empty when none are set.
                    switch (i)
                    {
                        case 0:
                            checkBox_OVStatus.Checked = false;
                            break;
                        case 1:
                            checkBox_UVStatus.Checked = false;
                            break;
                        case 2:
                            checkBox_OCD1Status.Checked = false;
                            break;
                        case 3:
                            checkBox_OCD2Status.Checked = false;
                            break;
                        case 4:
                            checkBox_SCStatus.Checked = false;
                            break;
                        case 5:
                            checkBox_OCCStatus.Checked = false;
                            break;
                        case 6:
                            checkBox_OCDpwmStatus.Checked = false;
                            break;
                        case 7:
                            checkBox_SCpwmStatus.Checked = false;
                            break;
                        case 8:
                            checkBox_OTDStatus.Checked = false;
                            break;
                        case 9:
                            checkBox_OTCStatus.Checked = false;
                            break;
                        case 10:
                            checkBox_UTCStatus.Checked = false;
                            break;
                        case 11:
                            checkBox_UTDStatus.Checked = false;
                            break;
                        case 12:
                            checkBox_OhtStatus.Checked = false;
                            break;
                        case 13:
                            checkBox_CoStatus.Checked = false;
                            break;
                        case 15:
                            checkBox_PorStatus.Checked = false;
                            break;
                    }
                }
            }
            //Fault Mark
            textBox_Fault.Text = Str_Fault;
            p += 2;

            //status 3 detection flag
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // This word covers 16 detection flags, and all sixteen bit positions are mapped. The
            // loop walks them in the opposite order from the other loops: see the test below.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                // The word is shifted left by i and bit 15 is tested, so i = 0 reads the most
                // significant bit and i = 15 reads the least. The shift is done in int, so no bits
                // are lost before masking. A word of 0x8000 checks only CcufFlag. A word of 0x0001
                // checks only IdleFlag.
                if (((temp_data << i) & 0x8000) == 0x8000)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_CcufFlag.Checked = true;
                            break;
                        case 1:
                            checkBox_CcofFlag.Checked = true;
                            break;
                        case 2:
                            checkBox_IndsgWkupFlag.Checked = true;
                            break;
                        case 3:
                            checkBox_LdonWkupFlag.Checked = true;
                            break;
                        case 4:
                            checkBox_ChginWkupFlag.Checked = true;
                            break;
                        case 5:
                            checkBox_InchgWkupFlag.Checked = true;
                            break;
                        case 6:
                            checkBox_SleepFlag.Checked = true;
                            break;
                        case 7:
                            checkBox_CodeWkupFlag.Checked = true;
                            break;
                        case 8:
                            checkBox_SoftBalanceOverTimeFlag.Checked = true;
                            break;
                        case 9:
                            checkBox_ChgroffFlag.Checked = true;
                            break;
                        case 10:
                            checkBox_ChgrinFlag.Checked = true;
                            break;
                        case 11:
                            checkBox_LdoffFlag.Checked = true;
                            break;
                        case 12:
                            checkBox_LdonFlag.Checked = true;
                            break;
                        case 13:
                            checkBox_DischargFlag.Checked = true;
                            break;
                        case 14:
                            checkBox_ChargFlag.Checked = true;
                            break;
                        case 15:
                            checkBox_IdleFlag.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_CcufFlag.Checked = false;
                            break;
                        case 1:
                            checkBox_CcofFlag.Checked = false;
                            break;
                        case 2:
                            checkBox_IndsgWkupFlag.Checked = false;
                            break;
                        case 3:
                            checkBox_LdonWkupFlag.Checked = false;
                            break;
                        case 4:
                            checkBox_ChginWkupFlag.Checked = false;
                            break;
                        case 5:
                            checkBox_InchgWkupFlag.Checked = false;
                            break;
                        case 6:
                            checkBox_SleepFlag.Checked = false;
                            break;
                        case 7:
                            checkBox_CodeWkupFlag.Checked = false;
                            break;
                        case 8:
                            checkBox_SoftBalanceOverTimeFlag.Checked = false;
                            break;
                        case 9:
                            checkBox_ChgroffFlag.Checked = false;
                            break;
                        case 10:
                            checkBox_ChgrinFlag.Checked = false;
                            break;
                        case 11:
                            checkBox_LdoffFlag.Checked = false;
                            break;
                        case 12:
                            checkBox_LdonFlag.Checked = false;
                            break;
                        case 13:
                            checkBox_DischargFlag.Checked = false;
                            break;
                        case 14:
                            checkBox_ChargFlag.Checked = false;
                            break;
                        case 15:
                            checkBox_IdleFlag.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //status 3 detection enable
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The matching enable word uses the same most-significant-bit-first order. Bit 15
            // drives CcufIE and bit 0 drives IdleIE, mirroring the flag layout just above.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                // Same left-shift test as the flag word. The cases stay in the same order as the
                // flag loop so each enable box lines up with its flag box.
                if (((temp_data << i) & 0x8000) == 0x8000)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_CcufIE.Checked = true;
                            break;
                        case 1:
                            checkBox_CcofIE.Checked = true;
                            break;
                        case 2:
                            checkBox_IndsgWkupIE.Checked = true;
                            break;
                        case 3:
                            checkBox_LdonWkupIE.Checked = true;
                            break;
                        case 4:
                            checkBox_ChginWkupIE.Checked = true;
                            break;
                        case 5:
                            checkBox_InchgWkupIE.Checked = true;
                            break;
                        case 6:
                            checkBox_SleepIE.Checked = true;
                            break;
                        case 7:
                            checkBox_CodeWkupIE.Checked = true;
                            break;
                        case 8:
                            checkBox_SoftBalanceOverTimeIE.Checked = true;
                            break;
                        case 9:
                            checkBox_ChgroffIE.Checked = true;
                            break;
                        case 10:
                            checkBox_ChgrinIE.Checked = true;
                            break;
                        case 11:
                            checkBox_LdoffIE.Checked = true;
                            break;
                        case 12:
                            checkBox_LdonIE.Checked = true;
                            break;
                        case 13:
                            checkBox_DischargIE.Checked = true;
                            break;
                        case 14:
                            checkBox_ChargIE.Checked = true;
                            break;
                        case 15:
                            checkBox_IdleIE.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_CcufIE.Checked = false;
                            break;
                        case 1:
                            checkBox_CcofIE.Checked = false;
                            break;
                        case 2:
                            checkBox_IndsgWkupIE.Checked = false;
                            break;
                        case 3:
                            checkBox_LdonWkupIE.Checked = false;
                            break;
                        case 4:
                            checkBox_ChginWkupIE.Checked = false;
                            break;
                        case 5:
                            checkBox_InchgWkupIE.Checked = false;
                            break;
                        case 6:
                            checkBox_SleepIE.Checked = false;
                            break;
                        case 7:
                            checkBox_CodeWkupIE.Checked = false;
                            break;
                        case 8:
                            checkBox_SoftBalanceOverTimeIE.Checked = false;
                            break;
                        case 9:
                            checkBox_ChgroffIE.Checked = false;
                            break;
                        case 10:
                            checkBox_ChgrinIE.Checked = false;
                            break;
                        case 11:
                            checkBox_LdoffIE.Checked = false;
                            break;
                        case 12:
                            checkBox_LdonIE.Checked = false;
                            break;
                        case 13:
                            checkBox_DischargIE.Checked = false;
                            break;
                        case 14:
                            checkBox_ChargIE.Checked = false;
                            break;
                        case 15:
                            checkBox_IdleIE.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //AFEWorkStatus3
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // This status word is decoded least significant bit first again. Bits 0–6 map to Idle,
            // Charg, Discharg, Ldon, Ldoff, Chgrin and Chgroff, and bit 9 maps to Sleep. Bits 7, 8
            // and 10–15 have no case and leave the form unchanged.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0X01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_IdleStatus.Checked = true;
                            break;
                        case 1:
                            checkBox_ChargStatus.Checked = true;
                            break;
                        case 2:
                            checkBox_DischargStatus.Checked = true;
                            break;
                        case 3:
                            checkBox_LdonStatus.Checked = true;
                            break;
                        case 4:
                            checkBox_LdoffStatus.Checked = true;
                            break;
                        case 5:
                            checkBox_ChgrinStatus.Checked = true;
                            break;
                        case 6:
                            checkBox_ChgroffStatus.Checked = true;
                            break;
                        case 9:
                            checkBox_SleepStatus.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_IdleStatus.Checked = false;
                            break;
                        case 1:
                            checkBox_ChargStatus.Checked = false;
                            break;
                        case 2:
                            checkBox_DischargStatus.Checked = false;
                            break;
                        case 3:
                            checkBox_LdonStatus.Checked = false;
                            break;
                        case 4:
                            checkBox_LdoffStatus.Checked = false;
                            break;
                        case 5:
                            checkBox_ChgrinStatus.Checked = false;
                            break;
                        case 6:
                            checkBox_ChgroffStatus.Checked = false;
                            break;
                        case 9:
                            checkBox_SleepStatus.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //AreSta
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Only bits 0, 1, 2, 4, 5 and 7 are mapped here, to the MCU ADC, MCU safety-detect,
            // MCU Co-detect, auto safety-detect, auto Co-detect and ADC2 transform flags. Bits 3,
            // 6 and 8–15 are ignored.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_McuAdcTransformFlag.Checked = true;
                            break;
                        case 1:
                            checkBox_McuSafeDetecFlag.Checked = true;
                            break;
                        case 2:
                            checkBox_McuCoDetecFlag.Checked = true;
                            break;
                        case 4:
                            checkBox_AutoSafeDetecFlag.Checked = true;
                            break;
                        case 5:
                            checkBox_AutoCoDetcFlag.Checked = true;
                            break;
                        case 7:
                            checkBox_ADC2TransformFlag.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_McuAdcTransformFlag.Checked = false;
                            break;
                        case 1:
                            checkBox_McuSafeDetecFlag.Checked = false;
                            break;
                        case 2:
                            checkBox_McuCoDetecFlag.Checked = false;
                            break;
                        case 4:
                            checkBox_AutoSafeDetecFlag.Checked = false;
                            break;
                        case 5:
                            checkBox_AutoCoDetcFlag.Checked = false;
                            break;
                        case 7:
                            checkBox_ADC2TransformFlag.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //AreSel
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The selection word shares the bit positions of the status word above (0, 1, 2, 4, 5,
            // 7) and drives the corresponding "IE" checkboxes.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_McuAdcTransformIE.Checked = true;
                            break;
                        case 1:
                            checkBox_McuSafeDetecIE.Checked = true;
                            break;
                        case 2:
                            checkBox_McuCoDetecIE.Checked = true;
                            break;
                        case 4:
                            checkBox_AutoSafeDetecIE.Checked = true;
                            break;
                        case 5:
                            checkBox_AutoCoDetcIE.Checked = true;
                            break;
                        case 7:
                            checkBox_ADC2TransformIE.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_McuAdcTransformIE.Checked = false;
                            break;
                        case 1:
                            checkBox_McuSafeDetecIE.Checked = false;
                            break;
                        case 2:
                            checkBox_McuCoDetecIE.Checked = false;
                            break;
                        case 4:
                            checkBox_AutoSafeDetecIE.Checked = false;
                            break;
                        case 5:
                            checkBox_AutoCoDetcIE.Checked = false;
                            break;
                        case 7:
                            checkBox_ADC2TransformIE.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //NTCFaultFlag
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The sensor fault flags pack four conditions for each of three sensors into bits
            // 0–11. The bit number is 4 × sensor + condition, with conditions in the order OTD,
            // OTC, UTC, UTD. So bit 5 is sensor 1's OTC and bit 11 is sensor 2's UTD. Bits 12–15
            // are unmapped.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_TS0OTDFlag.Checked = true;
                            break;
                        case 1:
                            checkBox_TS0OTCFlag.Checked = true;
                            break;
                        case 2:
                            checkBox_TS0UTCFlag.Checked = true;
                            break;
                        case 3:
                            checkBox_TS0UTDFlag.Checked = true;
                            break;
                        case 4:
                            checkBox_TS1OTDFlag.Checked = true;
                            break;
                        case 5:
                            checkBox_TS1OTCFlag.Checked = true;
                            break;
                        case 6:
                            checkBox_TS1UTCFlag.Checked = true;
                            break;
                        case 7:
                            checkBox_TS1UTDFlag.Checked = true;
                            break;
                        case 8:
                            checkBox_TS2OTDFlag.Checked = true;
                            break;
                        case 9:
                            checkBox_TS2OTCFlag.Checked = true;
                            break;
                        case 10:
                            checkBox_TS2UTCFlag.Checked = true;
                            break;
                        case 11:
                            checkBox_TS2UTDFlag.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_TS0OTDFlag.Checked = false;
                            break;
                        case 1:
                            checkBox_TS0OTCFlag.Checked = false;
                            break;
                        case 2:
                            checkBox_TS0UTCFlag.Checked = false;
                            break;
                        case 3:
                            checkBox_TS0UTDFlag.Checked = false;
                            break;
                        case 4:
                            checkBox_TS1OTDFlag.Checked = false;
                            break;
                        case 5:
                            checkBox_TS1OTCFlag.Checked = false;
                            break;
                        case 6:
                            checkBox_TS1UTCFlag.Checked = false;
                            break;
                        case 7:
                            checkBox_TS1UTDFlag.Checked = false;
                            break;
                        case 8:
                            checkBox_TS2OTDFlag.Checked = false;
                            break;
                        case 9:
                            checkBox_TS2OTCFlag.Checked = false;
                            break;
                        case 10:
                            checkBox_TS2UTCFlag.Checked = false;
                            break;
                        case 11:
                            checkBox_TS2UTDFlag.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //NTCFaultStatus
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The status word uses the same 4-bits-per-sensor layout as the flag word just above.
            // A value of 0x0011 checks TS0OTDStatus and TS1OTDStatus.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_TS0OTDStatus.Checked = true;
                            break;
                        case 1:
                            checkBox_TS0OTCStatus.Checked = true;
                            break;
                        case 2:
                            checkBox_TS0UTCStatus.Checked = true;
                            break;
                        case 3:
                            checkBox_TS0UTDStatus.Checked = true;
                            break;
                        case 4:
                            checkBox_TS1OTDStatus.Checked = true;
                            break;
                        case 5:
                            checkBox_TS1OTCStatus.Checked = true;
                            break;
                        case 6:
                            checkBox_TS1UTCStatus.Checked = true;
                            break;
                        case 7:
                            checkBox_TS1UTDStatus.Checked = true;
                            break;
                        case 8:
                            checkBox_TS2OTDStatus.Checked = true;
                            break;
                        case 9:
                            checkBox_TS2OTCStatus.Checked = true;
                            break;
                        case 10:
                            checkBox_TS2UTCStatus.Checked = true;
                            break;
                        case 11:
                            checkBox_TS2UTDStatus.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_TS0OTDStatus.Checked = false;
                            break;
                        case 1:
                            checkBox_TS0OTCStatus.Checked = false;
                            break;
                        case 2:
                            checkBox_TS0UTCStatus.Checked = false;
                            break;
                        case 3:
                            checkBox_TS0UTDStatus.Checked = false;
                            break;
                        case 4:
                            checkBox_TS1OTDStatus.Checked = false;
                            break;
                        case 5:
                            checkBox_TS1OTCStatus.Checked = false;
                            break;
                        case 6:
                            checkBox_TS1UTCStatus.Checked = false;
                            break;
                        case 7:
                            checkBox_TS1UTDStatus.Checked = false;
                            break;
                        case 8:
                            checkBox_TS2OTDStatus.Checked = false;
                            break;
                        case 9:
                            checkBox_TS2OTCStatus.Checked = false;
                            break;
                        case 10:
                            checkBox_TS2UTCStatus.Checked = false;
                            break;
                        case 11:
                            checkBox_TS2UTDStatus.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            //AFEWorkStatus2:
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // In this word, bits 0–2 also set switch text boxes besides their checkboxes: a set
            // bit shows a "closed" label on a green background, and a clear bit shows an "open"
            // label on an IndianRed background. Bits 3–6 touch only checkboxes, and bits 7–15 are
            // ignored.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_DischargMosStatus.Checked = true;
                            // Bit 0 updates textBox_DischgMOS, bit 1 updates textBox_ChgMOS and
                            // bit 2 updates textBox_PredischgMOS. The text and colour are
                            // rewritten on every poll, so they always follow the latest word.
                            textBox_DischgMOS.Text = "闭合";
                            textBox_DischgMOS.BackColor = Color.MediumSeaGreen;
                            break;
                        case 1:
                            checkBox_ChargMosStatus.Checked = true;
                            textBox_ChgMOS.Text = "闭合";
                            textBox_ChgMOS.BackColor = Color.MediumSeaGreen;
                            break;
                        case 2:
                            checkBox_PchgMosStatus.Checked = true;
                            textBox_PredischgMOS.Text = "闭合";
                            textBox_PredischgMOS.BackColor = Color.MediumSeaGreen;
                            break;
                        case 3:
                            checkBox_PdsgMosStatus.Checked = true;
                            break;
                        case 4:
                            checkBox_Ts0TransformStatus.Checked = true;
                            break;
                        case 5:
                            checkBox_Ts1TransformStatus.Checked = true;
                            break;
                        case 6:
                            checkBox_Ts2TransformStatus.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_DischargMosStatus.Checked = false;
                            textBox_DischgMOS.Text = "断开";
                            textBox_DischgMOS.BackColor = Color.IndianRed;
                            break;
                        case 1:
                            checkBox_ChargMosStatus.Checked = false;
                            textBox_ChgMOS.Text = "断开";
                            textBox_ChgMOS.BackColor = Color.IndianRed;
                            break;
                        case 2:
                            checkBox_PchgMosStatus.Checked = false;
                            textBox_PredischgMOS.Text = "断开";
                            textBox_PredischgMOS.BackColor = Color.IndianRed;
                            break;
                        case 3:
                            checkBox_PdsgMosStatus.Checked = false;
                            break;
                        case 4:
                            checkBox_Ts0TransformStatus.Checked = false;
                            break;
                        case 5:
                            checkBox_Ts1TransformStatus.Checked = false;
                            break;
                        case 6:
                            checkBox_Ts2TransformStatus.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            // This word reports balancing for cells 2 to 17: bit i belongs to cell i + 2. Cell 1
            // is carried in the separate word that follows. For 0x0003, cells 2 and 3 show the
            // "balancing" text and both of their boxes are checked.
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            for (int i = 0; i < 16; i++)
            {
                // Each set bit updates three things for its cell: the status box text, the status
                // box check and the per-cell enable box. A clear bit resets all three, so the two
                // checkboxes for a cell never disagree after a poll.
                if (((temp_data >> i) & 0x01) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_Balance02.Text = "均衡";
                            checkBox_Balance02.Checked = true;
                            checkBox_Cell2BalanceEnable.Checked = true;
                            break;
                        case 1:
                            checkBox_Balance03.Text = "均衡";
                            checkBox_Balance03.Checked = true;
                            checkBox_Cell3BalanceEnable.Checked = true;
                            break;
                        case 2:
                            checkBox_Balance04.Text = "均衡";
                            checkBox_Balance04.Checked = true;
                            checkBox_Cell4BalanceEnable.Checked = true;
                            break;
                        case 3:
                            checkBox_Balance05.Text = "均衡";
                            checkBox_Balance05.Checked = true;
                            checkBox_Cell5BalanceEnable.Checked = true;
                            break;
                        case 4:
                            checkBox_Balance06.Text = "均衡";
                            checkBox_Balance06.Checked = true;
                            checkBox_Cell6BalanceEnable.Checked = true;
                            break;
                        case 5:
                            checkBox_Balance07.Text = "均衡";
                            checkBox_Balance07.Checked = true;
                            checkBox_Cell7BalanceEnable.Checked = true;
                            break;
                        case 6:
                            checkBox_Balance08.Text = "均衡";
                            checkBox_Balance08.Checked = true;
                            checkBox_Cell8BalanceEnable.Checked = true;
                            break;
                        case 7:
                            checkBox_Balance09.Text = "均衡";
                            checkBox_Balance09.Checked = true;
                            checkBox_Cell9BalanceEnable.Checked = true;
                            break;
                        case 8:
                            checkBox_Balance10.Text = "均衡";
                            checkBox_Balance10.Checked = true;
                            checkBox_Cell10BalanceEnable.Checked = true;
                            break;
                        case 9:
                            checkBox_Balance11.Text = "均衡";
                            checkBox_Balance11.Checked = true;
                            checkBox_Cell11BalanceEnable.Checked = true;
                            break;
                        case 10:
                            checkBox_Balance12.Text = "均衡";
                            checkBox_Balance12.Checked = true;
                            checkBox_Cell12BalanceEnable.Checked = true;
                            break;
                        case 11:
                            checkBox_Balance13.Text = "均衡";
                            checkBox_Balance13.Checked = true;
                            checkBox_Cell13BalanceEnable.Checked = true;
                            break;
                        case 12:
                            checkBox_Balance14.Text = "均衡";
                            checkBox_Balance14.Checked = true;
                            checkBox_Cell14BalanceEnable.Checked = true;
                            break;
                        case 13:
                            checkBox_Balance15.Text = "均衡";
                            checkBox_Balance15.Checked = true;
                            checkBox_Cell15BalanceEnable.Checked = true;
                            break;
                        case 14:
                            checkBox_Balance16.Text = "均衡";
                            checkBox_Balance16.Checked = true;
                            checkBox_Cell16BalanceEnable.Checked = true;
                            break;
                        case 15:
                            checkBox_Balance17.Text = "均衡";
                            checkBox_Balance17.Checked = true;
                            checkBox_Cell17BalanceEnable.Checked = true;
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            checkBox_Balance02.Text = "未均衡";
                            checkBox_Balance02.Checked = false;
                            checkBox_Cell2BalanceEnable.Checked = false;
                            break;
                        case 1:
                            checkBox_Balance03.Text = "未均衡";
                            checkBox_Balance03.Checked = false;
                            checkBox_Cell3BalanceEnable.Checked = false;
                            break;
                        case 2:
                            checkBox_Balance04.Text = "未均衡";
                            checkBox_Balance04.Checked = false;
                            checkBox_Cell4BalanceEnable.Checked = false;
                            break;
                        case 3:
                            checkBox_Balance05.Text = "未均衡";
                            checkBox_Balance05.Checked = false;
                            checkBox_Cell5BalanceEnable.Checked = false;
                            break;
                        case 4:
                            checkBox_Balance06.Text = "未均衡";
                            checkBox_Balance06.Checked = false;
                            checkBox_Cell6BalanceEnable.Checked = false;
                            break;
                        case 5:
                            checkBox_Balance07.Text = "未均衡";
                            checkBox_Balance07.Checked = false;
                            checkBox_Cell7BalanceEnable.Checked = false;
                            break;
                        case 6:
                            checkBox_Balance08.Text = "未均衡";
                            checkBox_Balance08.Checked = false;
                            checkBox_Cell8BalanceEnable.Checked = false;
                            break;
                        case 7:
                            checkBox_Balance09.Text = "未均衡";
                            checkBox_Balance09.Checked = false;
                            checkBox_Cell9BalanceEnable.Checked = false;
                            break;
                        case 8:
                            checkBox_Balance10.Text = "未均衡";
                            checkBox_Balance10.Checked = false;
                            checkBox_Cell10BalanceEnable.Checked = false;
                            break;
                        case 9:
                            checkBox_Balance11.Text = "未均衡";
                            checkBox_Balance11.Checked = false;
                            checkBox_Cell11BalanceEnable.Checked = false;
                            break;
                        case 10:
                            checkBox_Balance12.Text = "未均衡";
                            checkBox_Balance12.Checked = false;
                            checkBox_Cell12BalanceEnable.Checked = false;
                            break;
                        case 11:
                            checkBox_Balance13.Text = "未均衡";
                            checkBox_Balance13.Checked = false;
                            checkBox_Cell13BalanceEnable.Checked = false;
                            break;
                        case 12:
                            checkBox_Balance14.Text = "未均衡";
                            checkBox_Balance14.Checked = false;
                            checkBox_Cell14BalanceEnable.Checked = false;
                            break;
                        case 13:
                            checkBox_Balance15.Text = "未均衡";
                            checkBox_Balance15.Checked = false;
                            checkBox_Cell15BalanceEnable.Checked = false;
                            break;
                        case 14:
                            checkBox_Balance16.Text = "未均衡";
                            checkBox_Balance16.Checked = false;
                            checkBox_Cell16BalanceEnable.Checked = false;
                            break;
                        case 15:
                            checkBox_Balance17.Text = "未均衡";
                            checkBox_Balance17.Checked = false;
                            checkBox_Cell17BalanceEnable.Checked = false;
                            break;
                    }
                }
            }
            p += 2;

            // Cell 1's balancing state comes from bit 0 of its own word, and the other fifteen
            // bits are not looked at. The three controls are updated the same way as for cells
            // 2–17.
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if ((temp_data & 0x1) == 1)
            {
                checkBox_Cell1BalanceEnable.Checked = true;
                checkBox_Balance01.Text = "均衡";
                checkBox_Balance01.Checked = true;
            }
            else
            {
                checkBox_Cell1BalanceEnable.Checked = false;
                checkBox_Balance01.Text = "未均衡";
                checkBox_Balance01.Checked = false;
            }
            p += 2;

            // Only bit 0 of this word is kept, so the value reaching SelectedIndex is 0 or 1
            // whatever the device sends in the upper bits. For example, 0x0003 becomes 1.
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            temp_data = (ushort)(temp_data & 0x1);
            if (temp_data <= comboBox_ADC2Enable.Items.Count)
                comboBox_ADC2Enable.SelectedIndex = temp_data;
            else
                comboBox_ADC2Enable.SelectedIndex = 0;
            p += 2;

            //ADC2 ZERO RANGE
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Codes that fit the list select the matching item directly. Anything else selects
            // index 8 instead of the usual 0. That fallback requires the combo to hold at least
            // nine items, or SelectedIndex throws ArgumentOutOfRangeException.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_ADC2ZeroRange.Items.Count)
                comboBox_ADC2ZeroRange.SelectedIndex = temp_data;
            else
                comboBox_ADC2ZeroRange.SelectedIndex = 8;
            p += 2;

            //PdsgMos Level
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // These two words are read into temp_data and then passed over. Only the two-byte
            // advances matter for alignment, so each block must still move p by 2.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            p += 2;

            //Current Sample1 Level
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The two blocks after this one advance p by 2 each without reading, stepping over two
            // more words before the combo-driven configuration fields begin.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            p += 2; 

            //Current Sample2 Level
            p += 2;

            //Acquisition frequency
            p += 2;

            //Cell balance speed (32mA)(50mA)(90mA)(180mA)
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The code selects comboBox_CheckPeriod's item directly when it is below the item
            // count, and item 0 otherwise. For a four-item list, code 2 selects the third item and
            // code 7 falls back to the first.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_CheckPeriod.Items.Count)
                comboBox_CheckPeriod.SelectedIndex = temp_data;
            else
                comboBox_CheckPeriod.SelectedIndex = 0;
            p += 2;

            //CellsCount
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Translates the cell-count code into an actual number of cells. Codes 0 and 1 both
            // mean 3 cells, and from 1 upward the count is code + 2, up to code 15 meaning 17
            // cells. A code above 15 matches no case and leaves bmsData.CellsCount at its previous
            // value.
            switch (temp_data)
            {
                case 0:
                    bmsData.CellsCount = 3;
                    break;
                case 1:
                    bmsData.CellsCount = 3;
                    break;
                case 2:
                    bmsData.CellsCount = 4;
                    break;
                case 3:
                    bmsData.CellsCount = 5;
                    break;
                case 4:
                    bmsData.CellsCount = 6;
                    break;
                case 5:
                    bmsData.CellsCount = 7;
                    break;
                case 6:
                    bmsData.CellsCount = 8;
                    break;
                case 7:
                    bmsData.CellsCount = 9;
                    break;
                case 8:
                    bmsData.CellsCount = 10;
                    break;
                case 9:
                    bmsData.CellsCount = 11;
                    break;
                case 10:
                    bmsData.CellsCount = 12;
                    break;
                case 11:
                    bmsData.CellsCount = 13;
                    break;
                case 12:
                    bmsData.CellsCount = 14;
                    break;
                case 13:
                    bmsData.CellsCount = 15;
                    break;
                case 14:
                    bmsData.CellsCount = 16;
                    break;
                case 15:
                    bmsData.CellsCount = 17;
                    break;
            }
            // The combo lists cell counts starting at 3, so the index is the count minus 3. Code 5
            // gives 7 cells and index 4. Codes 0 and 1 both select index 0. This depends on
            // CellsCount being at least 3 from this or an earlier poll.
            comboBox_CellsCount.SelectedIndex = bmsData.CellsCount - 3;
            p += 2;

            //NTCCount
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Most configuration words from here on follow one rule. A code below the combo's item
            // count selects that item, and any other code selects item 0. This way a value the
            // list does not cover still gives a valid selection. Setting SelectedIndex raises
            // SelectedIndexChanged when the index actually changes, so any handlers attached to
            // these combos run during polling.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_NTCCount.Items.Count)
                comboBox_NTCCount.SelectedIndex = temp_data;
            else
                comboBox_NTCCount.SelectedIndex = 0;
            p += 2;

            //dsgon_inchg
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Same bounded selection: with a two-item list, code 1 selects the second item and
            // code 2 selects the first.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_Dsgon_inchg.Items.Count)
                comboBox_Dsgon_inchg.SelectedIndex = temp_data;
            else
                comboBox_Dsgon_inchg.SelectedIndex = 0;
            p += 2;

            //chgon_indsg
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection as above. The word sits straight after the previous field with no
            // gap.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_Chgon_indsg.Items.Count)
                comboBox_Chgon_indsg.SelectedIndex = temp_data;
            else
                comboBox_Chgon_indsg.SelectedIndex = 0;
            p += 2;

            //CO detection enable
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection as above. Code 0 and any out-of-range code both end on item 0, so
            // the display cannot tell them apart.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_Co_en.Items.Count)
                comboBox_Co_en.SelectedIndex = temp_data;
            else
                comboBox_Co_en.SelectedIndex = 0;
            p += 2;

            //ChgDrv_Crrt(OCD1, OCD2, SC protection disabled in charging)
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection as above. The block comment lists the protections this setting
            // disables while charging.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_ChgDrvCrrt.Items.Count)
                comboBox_ChgDrvCrrt.SelectedIndex = temp_data;
            else
                comboBox_ChgDrvCrrt.SelectedIndex = 0;
            p += 2;

            //Ts_Dly_Sel
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection as above, followed by the usual two-byte advance.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_TsDlySel.Items.Count)
                comboBox_TsDlySel.SelectedIndex = temp_data;
            else
                comboBox_TsDlySel.SelectedIndex = 0;
            p+=2;

            //accu crrt1
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // This mapping is offset by one. Codes 0 and 1 both select item 0, and any higher code
            // selects code - 1, so code 4 selects item 3. No item-count fallback applies, so the
            // combo needs an item for every code the device can send.
            if (temp_data == 0 || temp_data == 1)
                comboBox_ADC1AccuCrrt.SelectedIndex = 0;
            else
                comboBox_ADC1AccuCrrt.SelectedIndex = temp_data - 1;
            p += 2; 

            //accu voltage1
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0, like the other configuration words.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_ADC1AccuVol.Items.Count)
                comboBox_ADC1AccuVol.SelectedIndex = temp_data;
            else
                comboBox_ADC1AccuVol.SelectedIndex = 0;
            p += 2;

            //accu crrt2
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection as above. Unlike the first channel, the code maps to the item
            // index directly.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_ADC2AccuCrrt.Items.Count)
                comboBox_ADC2AccuCrrt.SelectedIndex = temp_data;
            else
                comboBox_ADC2AccuCrrt.SelectedIndex = 0;
            p += 2;

            //ldch_md
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_LdchMd.Items.Count)
                comboBox_LdchMd.SelectedIndex = temp_data;
            else
                comboBox_LdchMd.SelectedIndex = 0;
            p += 2;

            //indsg_th
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_indsgth.Items.Count)
                comboBox_indsgth.SelectedIndex = temp_data;
            else
                comboBox_indsgth.SelectedIndex = 0;
            p += 2;

            //slp_mode
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_sleepmode.Items.Count)
                comboBox_sleepmode.SelectedIndex = temp_data;
            else
                comboBox_sleepmode.SelectedIndex = 0;
            p += 2;

            //bucko_crrt
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0. This word drives comboBox_BuckoutputVol.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_BuckoutputVol.Items.Count)
                comboBox_BuckoutputVol.SelectedIndex = temp_data;
            else
                comboBox_BuckoutputVol.SelectedIndex = 0;
            p += 2;

            //IDLERange
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_IDLERange.Items.Count)
                comboBox_IDLERange.SelectedIndex = temp_data;
            else
                comboBox_IDLERange.SelectedIndex = 0;
            p += 2;

            //ProOV
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // This bound is the fixed value 256, not the item count. Codes 0–255 go straight to
            // SelectedIndex, so the combo needs an item for every code the device can send in that
            // range. Codes of 256 and up select item 0.
            if (temp_data < 256)
                comboBox_OVThreshold.SelectedIndex = temp_data;
            else
                comboBox_OVThreshold.SelectedIndex = 0;
            p += 2;

            //ProOVDly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0, using the item count again.
            if (temp_data < comboBox_OverChargeDelay.Items.Count)
                comboBox_OverChargeDelay.SelectedIndex = temp_data;
            else
                comboBox_OverChargeDelay.SelectedIndex = 0;
            p += 2;

            //RelOV
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. The chosen index is read again below: index 0 produces the
            // protection-off warning.
            if (temp_data < comboBox_OVThresholdRelease.Items.Count)
                comboBox_OVThresholdRelease.SelectedIndex = temp_data;
            else
                comboBox_OVThresholdRelease.SelectedIndex = 0;
            p += 2;

            //ProUV
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_UVThreshold.Items.Count)
                comboBox_UVThreshold.SelectedIndex = temp_data;
            else
                comboBox_UVThreshold.SelectedIndex = 0;
            p += 2;

           //ProUVDly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OverDischargeDelay.Items.Count)
               comboBox_OverDischargeDelay.SelectedIndex = temp_data;
           else
               comboBox_OverDischargeDelay.SelectedIndex = 0;
            p += 2;

            //RelUV
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. Index 0 here feeds the over-discharge warning below.
            if (temp_data < comboBox_UVThresholdRelease.Items.Count)
                comboBox_UVThresholdRelease.SelectedIndex = temp_data;
            else
                comboBox_UVThresholdRelease.SelectedIndex = 0;
            p += 2;

            //Pre_Chg_Volt
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. Index 0 here feeds the third warning line below.
            if (temp_data < comboBox_PreChgVol_Threshold.Items.Count)
                comboBox_PreChgVol_Threshold.SelectedIndex = temp_data;
            else
                comboBox_PreChgVol_Threshold.SelectedIndex = 0;
            p += 2;

            //Configuration Error Message
            //Overvoltage protection
            string s_Mark;
            s_Mark = @"";
            // These checks read back the SelectedIndex values set just above, so they must stay
            // after those blocks. Each release or threshold combo sitting at index 0 adds one
            // warning line. Because out-of-range codes also fall back to 0, such codes also
            // produce a warning.
            if (comboBox_OVThresholdRelease.SelectedIndex == 0)
            {
                s_Mark = s_Mark + "过充保护已关闭!" + Environment.NewLine;
                textBox_VoltageMark.Text = s_Mark;
            }

            //Over-discharge protection
            if (comboBox_UVThresholdRelease.SelectedIndex == 0)
            {
                s_Mark = s_Mark + "过放保护已关闭!" + Environment.NewLine;
                textBox_VoltageMark.Text = s_Mark;
            }

            //预充功能检查
            if (comboBox_PreChgVol_Threshold.SelectedIndex == 0)
            {
                s_Mark = s_Mark + "预充功能已关闭!" + Environment.NewLine;
                textBox_VoltageMark.Text = s_Mark;
            }

            // The final assignment writes the accumulated text even when no check fired. An empty
            // string then clears any warning left from an earlier poll. The assignments inside the
            // ifs are overwritten by this one.
            textBox_VoltageMark.Text = s_Mark;

            //ProOCC
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // The current-protection words resume at the unchanged p, since the warning block
            // consumed no bytes. Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OCCThreshold.Items.Count)
                comboBox_OCCThreshold.SelectedIndex = temp_data;
            else
                comboBox_OCCThreshold.SelectedIndex = 0;
            p += 2;

            //ProOCCDly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OCCDelay.Items.Count)
                comboBox_OCCDelay.SelectedIndex = temp_data;
            else
                comboBox_OCCDelay.SelectedIndex = 0;
            p += 2;

            //Pro_OCCRel_Mod
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OCCReleaseMode.Items.Count)
                comboBox_OCCReleaseMode.SelectedIndex = temp_data;
            else
                comboBox_OCCReleaseMode.SelectedIndex = 0;
            p += 2;

            //ProOCD1
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. Index 0 here triggers the first-level discharge warning below.
            if (temp_data < comboBox_OCD1Threshold.Items.Count)
                comboBox_OCD1Threshold.SelectedIndex = temp_data;
            else
                comboBox_OCD1Threshold.SelectedIndex = 0;
            p += 2;

            //ProOCD1Dly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OCD1Delay.Items.Count)
                comboBox_OCD1Delay.SelectedIndex = temp_data;
            else
                comboBox_OCD1Delay.SelectedIndex = 0;
            p += 2;

            //ProOCD2
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OCD2Threshold.Items.Count)
                comboBox_OCD2Threshold.SelectedIndex = temp_data;
            else
                comboBox_OCD2Threshold.SelectedIndex = 0;
            p += 2;

            //ProOCD2Dly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OCD2Delay.Items.Count)
                comboBox_OCD2Delay.SelectedIndex = temp_data;
            else
                comboBox_OCD2Delay.SelectedIndex = 0;
            p += 2;

            //ProSC
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_SCThreshold.Items.Count)
                comboBox_SCThreshold.SelectedIndex = temp_data;
            else
                comboBox_SCThreshold.SelectedIndex = 0;
            p += 2;

            //ProSCDly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_SCDelay.Items.Count)
                comboBox_SCDelay.SelectedIndex = temp_data;
            else
                comboBox_SCDelay.SelectedIndex = 0;
            p += 2;

            //Pro_OCDRel_Mod
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. This is the last word before the current warning block.
            if (temp_data < comboBox_OCDReleaseMode.Items.Count)
                comboBox_OCDReleaseMode.SelectedIndex = temp_data;
            else
                comboBox_OCDReleaseMode.SelectedIndex = 0;
            p += 2;

            //Current Mark
            string s1_Mark;
            s1_Mark = @"";
            // Only the charge threshold and the first discharge threshold are checked: index 0 on
            // either adds a warning line. The combos just set supply the indexes, and the final
            // assignment after the checks clears the box when neither fires.
            if (comboBox_OCCThreshold.SelectedIndex == 0)
            {
                s1_Mark = s1_Mark + "充电过流保护已关闭!" + Environment.NewLine;
                textBox_CurrentMark.Text = s1_Mark;
            }
            if (comboBox_OCD1Threshold.SelectedIndex == 0)
            {
                s1_Mark = s1_Mark + "放电一级过流保护已关闭!" + Environment.NewLine;
                textBox_CurrentMark.Text = s1_Mark;
            }


            textBox_CurrentMark.Text = s1_Mark;

            //Prootc
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The temperature-protection words follow directly. Bounded selection with fallback to
            // item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_OTCThreshold.Items.Count)
                comboBox_OTCThreshold.SelectedIndex = temp_data;
            else
                comboBox_OTCThreshold.SelectedIndex = 0;
            p += 2;

            //ProOtd
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OTDThreshold.Items.Count)
                comboBox_OTDThreshold.SelectedIndex = temp_data;
            else
                comboBox_OTDThreshold.SelectedIndex = 0;
            p += 2;

            //Prootd_dly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OTDelay.Items.Count)
                comboBox_OTDelay.SelectedIndex = temp_data;
            else
                comboBox_OTDelay.SelectedIndex = 0;
            p += 2;

            //Relotc
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. This combo's displayed text is tested against "0" in the warning
            // block below.
            if (temp_data < comboBox_OTCThresholdRelease.Items.Count)
                comboBox_OTCThresholdRelease.SelectedIndex = temp_data;
            else
                comboBox_OTCThresholdRelease.SelectedIndex = 0;
            p += 2;

            //Relotd
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p+1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_OTDThresholdRelease.Items.Count)
                comboBox_OTDThresholdRelease.SelectedIndex = temp_data;
            else
                comboBox_OTDThresholdRelease.SelectedIndex = 0;
            p += 2;

            //ProUTC
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_UTCThreshold.Items.Count)
                comboBox_UTCThreshold.SelectedIndex = temp_data;
            else
                comboBox_UTCThreshold.SelectedIndex = 0;
            p += 2;

            //ProUTD
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_UTDThreshold.Items.Count)
                comboBox_UTDThreshold.SelectedIndex = temp_data;
            else
                comboBox_UTDThreshold.SelectedIndex = 0;
            p += 2;

            //Prootc_dly
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. This word drives comboBox_UTCDelay.
            if (temp_data < comboBox_UTCDelay.Items.Count)
                comboBox_UTCDelay.SelectedIndex = temp_data;
            else
                comboBox_UTCDelay.SelectedIndex = 0;
            p += 2;

            //Relutc
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection with fallback to item 0.
            if (temp_data < comboBox_UTCThresholdRelease.Items.Count)
                comboBox_UTCThresholdRelease.SelectedIndex = temp_data;
            else
                comboBox_UTCThresholdRelease.SelectedIndex = 0;
            p += 2;

            //Relutd
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Bounded selection. This is the last temperature word before the warning block.
            if (temp_data < comboBox_UTDThresholdRelease.Items.Count)
                comboBox_UTDThresholdRelease.SelectedIndex = temp_data;
            else
                comboBox_UTDThresholdRelease.SelectedIndex = 0;
            p += 2;

            string Str_Temp_Mark;
            Str_Temp_Mark = @"";
            // These checks compare each release combo's displayed Text with the literal "0"
            // instead of testing SelectedIndex as the voltage and current checks do. The warnings
            // therefore depend on an item's text being exactly "0". Selecting index 0 gives no
            // warning unless that item reads "0".
            if (comboBox_OTCThresholdRelease.Text == "0")
            {
                Str_Temp_Mark = Str_Temp_Mark + "充电高温保护已关闭!" + Environment.NewLine;
                textBox_TempMark.Text = Str_Temp_Mark;
            }

            if (comboBox_OTDThresholdRelease.Text == "0")
            {
                Str_Temp_Mark = Str_Temp_Mark + "放电高温保护已关闭!" + Environment.NewLine;
                textBox_TempMark.Text = Str_Temp_Mark;
            }

            if (comboBox_UTCThresholdRelease.Text == "0")
            {
                Str_Temp_Mark = Str_Temp_Mark + "充电低温保护已关闭!" + Environment.NewLine;
                textBox_TempMark.Text = Str_Temp_Mark;
            }

            if (comboBox_UTDThresholdRelease.Text == "0")
            {
                Str_Temp_Mark = Str_Temp_Mark + "放电低温保护已关闭!" + Environment.NewLine;
                textBox_TempMark.Text = Str_Temp_Mark;
            }
            // As with the other warning boxes, the final assignment also clears the text when none
            // of the four checks matched.
            textBox_TempMark.Text = Str_Temp_Mark;


            //Starts balancing voltage
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // The balancing settings resume at the unchanged p after the warning block. Bounded
            // selection with fallback to item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_BalanceStartVoltage.Items.Count)
                comboBox_BalanceStartVoltage.SelectedIndex = temp_data;
            else
                comboBox_BalanceStartVoltage.SelectedIndex = 0;
            p += 2;

            //Balance temperature compensation
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection. This word drives comboBox_BalanceDifferenceVoltage.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_BalanceDifferenceVoltage.Items.Count)
                comboBox_BalanceDifferenceVoltage.SelectedIndex = temp_data;
            else
                comboBox_BalanceDifferenceVoltage.SelectedIndex = 0;
            p += 2;

            //Balanced mode
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Bounded selection with fallback to item 0.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            if (temp_data < comboBox_BalanceMode.Items.Count)
                comboBox_BalanceMode.SelectedIndex = temp_data;
            else
                comboBox_BalanceMode.SelectedIndex = 0;
            p += 2;

            //CellVol01
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            // Seventeen cell voltages follow, one word each, in cell order, all counted in 0.1 mV
            // steps. For example, 36500 gives "3650.0mV". All seventeen are shown whatever
            // CellsCount was decoded above, so boxes for unused cells still display whatever the
            // device sent.
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell1V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell1V.BackColor = Color.MediumSeaGreen;
            string Str_Cell1_Voltage;
            Str_Cell1_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol02///
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Cell 2 uses the same scaling. The double cast in the local string yields the same
            // value as the box text.
            textBox_Cell2V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell2V.BackColor = Color.MediumSeaGreen;
            string Str_Cell2_Voltage;
            Str_Cell2_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol03///
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Cell 3 sets the colour before the text. The result on screen is the same as in the
            // other blocks.
            textBox_Cell3V.BackColor = Color.MediumSeaGreen;
            textBox_Cell3V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell3_Voltage;
            Str_Cell3_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol04
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell4V.BackColor = Color.MediumSeaGreen;
            textBox_Cell4V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell4_Voltage;
            Str_Cell4_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol05
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell5V.BackColor = Color.MediumSeaGreen;
            textBox_Cell5V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell5_Voltage;
            Str_Cell5_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol06
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell6V.BackColor = Color.MediumSeaGreen;
            textBox_Cell6V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell6_Voltage;
            Str_Cell6_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol07
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell7V.BackColor = Color.MediumSeaGreen;
            textBox_Cell7V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell7_Voltage;
            Str_Cell7_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol08
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell8V.BackColor = Color.MediumSeaGreen;
            textBox_Cell8V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell8_Voltage;
            Str_Cell8_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol09
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell9V.BackColor = Color.MediumSeaGreen;
            textBox_Cell9V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            string Str_Cell9_Voltage;
            Str_Cell9_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol10
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Cells 10 onward return to the text-then-colour order. The scaling and advance are
            // unchanged.
            textBox_Cell10V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell10V.BackColor = Color.MediumSeaGreen;
            string Str_Cell10_Voltage;
            Str_Cell10_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol11
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell11V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell11V.BackColor = Color.MediumSeaGreen;
            string Str_Cell11_Voltage;
            Str_Cell11_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol12
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell12V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell12V.BackColor = Color.MediumSeaGreen;
            string Str_Cell12_Voltage;
            Str_Cell12_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol13
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell13V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell13V.BackColor = Color.MediumSeaGreen;
            string Str_Cell13_Voltage;
            Str_Cell13_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol14
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell14V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell14V.BackColor = Color.MediumSeaGreen;
            string Str_Cell14_Voltage;
            Str_Cell14_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol15
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell15V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell15V.BackColor = Color.MediumSeaGreen;
            string Str_Cell15_Voltage;
            Str_Cell15_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol16
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            textBox_Cell16V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell16V.BackColor = Color.MediumSeaGreen;
            string Str_Cell16_Voltage;
            Str_Cell16_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellVol17
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // Cell 17 is the last voltage word. After it, p points at the first of the three cell
            // temperatures.
            textBox_Cell17V.Text = (temp_data * 0.1).ToString("F1") + "mV";
            textBox_Cell17V.BackColor = Color.MediumSeaGreen;
            string Str_Cell17_Voltage;
            Str_Cell17_Voltage = ((double)temp_data * 0.1).ToString("F1");
            p += 2;

            //CellT01
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string CellT01Str;
            // The cell temperatures are signed, using the same Int16-then-tenths conversion as the
            // board temperatures. 0xFF9C = -100 gives "-10.0", which the box shows as "-10.0℃".
            CellT01Str = ((float)(Int16)temp_data * 0.1).ToString("F1");
            textBox_CellT1.Text = CellT01Str + "℃";
            textBox_CellT1.BackColor = Color.MediumSeaGreen;
            p += 2;

            //CellT02
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string CellT02Str;
            // The second sensor uses the same signed conversion.
            CellT02Str = ((float)(Int16)temp_data * 0.1).ToString("F1");
            textBox_CellT2.Text = CellT02Str + "℃";
            textBox_CellT2.BackColor = Color.MediumSeaGreen;
            p += 2;

            //CellT03
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            string CellT03Str;
            // The third sensor is the last of the three temperature words.
            CellT03Str = ((float)(Int16)temp_data * 0.1).ToString("F1");
            textBox_CellT3.Text = CellT03Str + "℃";
            textBox_CellT3.BackColor = Color.MediumSeaGreen;
            p += 2;

            //Coulomb Counter
            temp_data32 = (UInt32)((bmsData.UI_PackInfoBuffer[p] << 24) | (bmsData.UI_PackInfoBuffer[p + 1] << 16) | (bmsData.UI_PackInfoBuffer[p + 2] << 8) | bmsData.UI_PackInfoBuffer[p + 3]);
            // Interpreted as signed Int32 and shown with no scaling or unit. Bytes FF FF FF FE
            // give "-2". The offset then moves by 4.
            temp_data32_a = (Int32)temp_data32;
            string Str_BatExpendCapacity;
            Str_BatExpendCapacity = temp_data32_a.ToString();
            textBox_CoulombBox.Text = Str_BatExpendCapacity;
            textBox_CoulombBox.BackColor = Color.MediumSeaGreen;
            p += 4;

            //AFEReadByte0x216
            byte[] temp_data4 = new byte[4];
            // The four wire bytes are copied into the array in reverse order. On a little-endian
            // host, BitConverter then reads the first wire byte as the most significant byte of
            // the IEEE 754 single. So wire bytes 3F 80 00 00 decode to 1.0f.
            temp_data4[3] = bmsData.UI_PackInfoBuffer[p];
            temp_data4[2] = bmsData.UI_PackInfoBuffer[p + 1];
            temp_data4[1] = bmsData.UI_PackInfoBuffer[p + 2];
            temp_data4[0] = bmsData.UI_PackInfoBuffer[p + 3];
            float f_temp = BitConverter.ToSingle(temp_data4, 0);  //rsl3 byte1 byte2 byte 3 byte4            
            // The decoded gain is kept in bmsData.Crrt2CalGain as well as shown, so code that
            // reads that field sees the device's current value after each poll. "0.000000" prints
            // six decimals, e.g. "1.000000".
            bmsData.Crrt2CalGain = f_temp;
            string temp_str;
            temp_str = f_temp.ToString("0.000000");
            textBox_crrt2_cal_gain.Text = temp_str;
            textBox_crrt2_cal_gain.BackColor = Color.MediumSeaGreen;
            p += 4;

            //AFEReadByte0x217
            temp_data = (ushort)(bmsData.UI_PackInfoBuffer[p] << 8);
            temp_data |= bmsData.UI_PackInfoBuffer[p + 1];
            // The offset is a signed 16-bit value stored in bmsData.Crrt2CalOffset. 0xFFF6 gives
            // -10. "F0" prints it with no decimals, so the box reads "-10".
            bmsData.Crrt2CalOffset = (Int16)temp_data;
            string temp_str1;
            temp_str1 = ((Int16)temp_data).ToString("F0");
            textBox_crrt2_cal_offset.Text = temp_str1;
            textBox_crrt2_cal_offset.BackColor = Color.MediumSeaGreen;
            // This advance moves past the final field. p is a local variable, so the next call
            // starts again from zero.
            p += 2;
        }
    }
}
