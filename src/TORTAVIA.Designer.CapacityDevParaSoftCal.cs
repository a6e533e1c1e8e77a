/*
 * Lays out and wires the cell, capacity, device parameter, calibration and BMS settings controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        #region 定义控件
        /// <summary>
        /// Every control must already be constructed, since this only assigns properties and
        /// handlers.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // checkBox_Balance12
            // 
            this.checkBox_Balance12.TabIndex = 82;
            this.checkBox_Balance12.Text = "未均衡";
            this.checkBox_Balance12.UseVisualStyleBackColor = true;
            // 
            // checkBox_Balance11
            // 
            this.checkBox_Balance11.AutoSize = true;
            this.checkBox_Balance11.Enabled = false;
            this.checkBox_Balance11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance11.Location = new System.Drawing.Point(159, 353);
            this.checkBox_Balance11.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance11.Name = "checkBox_Balance11";
            this.checkBox_Balance11.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance11.TabIndex = 81;
            this.checkBox_Balance11.Text = "未均衡";
            this.checkBox_Balance11.UseVisualStyleBackColor = true;
            // 
            // label_MaxCellT
            // 
            this.label_MaxCellT.AutoSize = true;
            this.label_MaxCellT.Location = new System.Drawing.Point(266, 320);
            this.label_MaxCellT.Name = "label_MaxCellT";
            this.label_MaxCellT.Size = new System.Drawing.Size(53, 12);
            this.label_MaxCellT.TabIndex = 8;
            this.label_MaxCellT.Text = "最大温度";
            // 
            // label_DeltaV
            // 
            this.label_DeltaV.AutoSize = true;
            this.label_DeltaV.Location = new System.Drawing.Point(268, 161);
            this.label_DeltaV.Name = "label_DeltaV";
            this.label_DeltaV.Size = new System.Drawing.Size(29, 12);
            this.label_DeltaV.TabIndex = 54;
            this.label_DeltaV.Text = "压差";
            // 
            // checkBox_Balance10
            // 
            this.checkBox_Balance10.AutoSize = true;
            this.checkBox_Balance10.Enabled = false;
            this.checkBox_Balance10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance10.Location = new System.Drawing.Point(159, 319);
            this.checkBox_Balance10.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance10.Name = "checkBox_Balance10";
            this.checkBox_Balance10.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance10.TabIndex = 80;
            this.checkBox_Balance10.Text = "未均衡";
            this.checkBox_Balance10.UseVisualStyleBackColor = true;
            // 
            // textBox_DeltaV
            // 
            this.textBox_DeltaV.Location = new System.Drawing.Point(339, 159);
            this.textBox_DeltaV.Name = "textBox_DeltaV";
            this.textBox_DeltaV.ReadOnly = true;
            this.textBox_DeltaV.Size = new System.Drawing.Size(64, 21);
            this.textBox_DeltaV.TabIndex = 53;
            this.textBox_DeltaV.Text = "0000.0mV";
            // 
            // label_MinCellT
            // 
            this.label_MinCellT.AutoSize = true;
            this.label_MinCellT.Location = new System.Drawing.Point(266, 400);
            this.label_MinCellT.Name = "label_MinCellT";
            this.label_MinCellT.Size = new System.Drawing.Size(53, 12);
            this.label_MinCellT.TabIndex = 10;
            this.label_MinCellT.Text = "最小温度";
            // 
            // checkBox_Balance09
            // 
            this.checkBox_Balance09.AutoSize = true;
            this.checkBox_Balance09.Enabled = false;
            this.checkBox_Balance09.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance09.Location = new System.Drawing.Point(159, 287);
            this.checkBox_Balance09.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance09.Name = "checkBox_Balance09";
            this.checkBox_Balance09.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance09.TabIndex = 79;
            this.checkBox_Balance09.Text = "未均衡";
            this.checkBox_Balance09.UseVisualStyleBackColor = true;
            // 
            // textBox_CellT2
            // 
            this.textBox_CellT2.Location = new System.Drawing.Point(339, 241);
            this.textBox_CellT2.Name = "textBox_CellT2";
            this.textBox_CellT2.ReadOnly = true;
            this.textBox_CellT2.Size = new System.Drawing.Size(64, 21);
            this.textBox_CellT2.TabIndex = 5;
            this.textBox_CellT2.Text = "0℃";
            // 
            // checkBox_Balance08
            // 
            this.checkBox_Balance08.AutoSize = true;
            this.checkBox_Balance08.Enabled = false;
            this.checkBox_Balance08.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance08.Location = new System.Drawing.Point(159, 255);
            this.checkBox_Balance08.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance08.Name = "checkBox_Balance08";
            this.checkBox_Balance08.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance08.TabIndex = 78;
            this.checkBox_Balance08.Text = "未均衡";
            this.checkBox_Balance08.UseVisualStyleBackColor = true;
            // 
            // label_CellT3
            // 
            this.label_CellT3.AutoSize = true;
            this.label_CellT3.Location = new System.Drawing.Point(267, 283);
            this.label_CellT3.Name = "label_CellT3";
            this.label_CellT3.Size = new System.Drawing.Size(35, 12);
            this.label_CellT3.TabIndex = 6;
            this.label_CellT3.Text = "温度2";
            // 
            // checkBox_Balance07
            // 
            this.checkBox_Balance07.AutoSize = true;
            this.checkBox_Balance07.Enabled = false;
            this.checkBox_Balance07.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance07.Location = new System.Drawing.Point(159, 221);
            this.checkBox_Balance07.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance07.Name = "checkBox_Balance07";
            this.checkBox_Balance07.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance07.TabIndex = 77;
            this.checkBox_Balance07.Text = "未均衡";
            this.checkBox_Balance07.UseVisualStyleBackColor = true;
            // 
            // textBox_CellT3
            // 
            this.textBox_CellT3.Location = new System.Drawing.Point(339, 279);
            this.textBox_CellT3.Name = "textBox_CellT3";
            this.textBox_CellT3.ReadOnly = true;
            this.textBox_CellT3.Size = new System.Drawing.Size(64, 21);
            this.textBox_CellT3.TabIndex = 5;
            this.textBox_CellT3.Text = "0℃";
            // 
            // checkBox_Balance06
            // 
            this.checkBox_Balance06.AutoSize = true;
            this.checkBox_Balance06.Enabled = false;
            this.checkBox_Balance06.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance06.Location = new System.Drawing.Point(159, 187);
            this.checkBox_Balance06.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance06.Name = "checkBox_Balance06";
            this.checkBox_Balance06.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance06.TabIndex = 76;
            this.checkBox_Balance06.Text = "未均衡";
            this.checkBox_Balance06.UseVisualStyleBackColor = true;
            // 
            // label_MinCellV
            // 
            this.label_MinCellV.AutoSize = true;
            this.label_MinCellV.Location = new System.Drawing.Point(268, 21);
            this.label_MinCellV.Name = "label_MinCellV";
            this.label_MinCellV.Size = new System.Drawing.Size(53, 12);
            this.label_MinCellV.TabIndex = 16;
            this.label_MinCellV.Text = "最小电压";
            // 
            // checkBox_Balance05
            // 
            this.checkBox_Balance05.AutoSize = true;
            this.checkBox_Balance05.Enabled = false;
            this.checkBox_Balance05.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance05.Location = new System.Drawing.Point(159, 153);
            this.checkBox_Balance05.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance05.Name = "checkBox_Balance05";
            this.checkBox_Balance05.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance05.TabIndex = 75;
            this.checkBox_Balance05.Text = "未均衡";
            this.checkBox_Balance05.UseVisualStyleBackColor = true;
            // 
            // checkBox_Balance04
            // 
            this.checkBox_Balance04.AutoSize = true;
            this.checkBox_Balance04.Enabled = false;
            this.checkBox_Balance04.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance04.Location = new System.Drawing.Point(159, 121);
            this.checkBox_Balance04.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance04.Name = "checkBox_Balance04";
            this.checkBox_Balance04.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance04.TabIndex = 74;
            this.checkBox_Balance04.Text = "未均衡";
            this.checkBox_Balance04.UseVisualStyleBackColor = true;
            // 
            // checkBox_Balance03
            // 
            this.checkBox_Balance03.AutoSize = true;
            this.checkBox_Balance03.Enabled = false;
            this.checkBox_Balance03.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance03.Location = new System.Drawing.Point(159, 87);
            this.checkBox_Balance03.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance03.Name = "checkBox_Balance03";
            this.checkBox_Balance03.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance03.TabIndex = 73;
            this.checkBox_Balance03.Text = "未均衡";
            this.checkBox_Balance03.UseVisualStyleBackColor = true;
            // 
            // checkBox_Balance02
            // 
            this.checkBox_Balance02.AutoSize = true;
            this.checkBox_Balance02.Enabled = false;
            this.checkBox_Balance02.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance02.Location = new System.Drawing.Point(159, 55);
            this.checkBox_Balance02.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance02.Name = "checkBox_Balance02";
            this.checkBox_Balance02.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance02.TabIndex = 72;
            this.checkBox_Balance02.Text = "未均衡";
            this.checkBox_Balance02.UseVisualStyleBackColor = true;
            // 
            // textBox_MinCellV_Position
            // 
            this.textBox_MinCellV_Position.Location = new System.Drawing.Point(339, 53);
            this.textBox_MinCellV_Position.Name = "textBox_MinCellV_Position";
            this.textBox_MinCellV_Position.ReadOnly = true;
            this.textBox_MinCellV_Position.Size = new System.Drawing.Size(64, 21);
            this.textBox_MinCellV_Position.TabIndex = 13;
            this.textBox_MinCellV_Position.Text = "0";
            // 
            // checkBox_Balance01
            // 
            this.checkBox_Balance01.AutoSize = true;
            this.checkBox_Balance01.Enabled = false;
            this.checkBox_Balance01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance01.Location = new System.Drawing.Point(159, 23);
            this.checkBox_Balance01.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance01.Name = "checkBox_Balance01";
            this.checkBox_Balance01.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance01.TabIndex = 71;
            this.checkBox_Balance01.Text = "未均衡";
            this.checkBox_Balance01.UseVisualStyleBackColor = true;
            // 
            // textBox_MaxCellV
            // 
            this.textBox_MaxCellV.Location = new System.Drawing.Point(339, 85);
            this.textBox_MaxCellV.Name = "textBox_MaxCellV";
            this.textBox_MaxCellV.ReadOnly = true;
            this.textBox_MaxCellV.Size = new System.Drawing.Size(64, 21);
            this.textBox_MaxCellV.TabIndex = 9;
            this.textBox_MaxCellV.Text = "0000.0mV";
            // 
            // textBox_MaxCellV_Position
            // 
            this.textBox_MaxCellV_Position.Location = new System.Drawing.Point(339, 121);
            this.textBox_MaxCellV_Position.Name = "textBox_MaxCellV_Position";
            this.textBox_MaxCellV_Position.ReadOnly = true;
            this.textBox_MaxCellV_Position.Size = new System.Drawing.Size(64, 21);
            this.textBox_MaxCellV_Position.TabIndex = 17;
            this.textBox_MaxCellV_Position.Text = "0";
            // 
            // textBox_Cell17V
            // 
            this.textBox_Cell17V.Location = new System.Drawing.Point(73, 549);
            this.textBox_Cell17V.Name = "textBox_Cell17V";
            this.textBox_Cell17V.ReadOnly = true;
            this.textBox_Cell17V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell17V.TabIndex = 70;
            this.textBox_Cell17V.Text = "0000.0mV";
            // 
            // label_MinCellV_Position
            // 
            this.label_MinCellV_Position.AutoSize = true;
            this.label_MinCellV_Position.Location = new System.Drawing.Point(268, 55);
            this.label_MinCellV_Position.Name = "label_MinCellV_Position";
            this.label_MinCellV_Position.Size = new System.Drawing.Size(29, 12);
            this.label_MinCellV_Position.TabIndex = 14;
            this.label_MinCellV_Position.Text = "位置";
            // 
            // label_Cell17V
            // 
            this.label_Cell17V.AutoSize = true;
            this.label_Cell17V.Location = new System.Drawing.Point(18, 553);
            this.label_Cell17V.Name = "label_Cell17V";
            this.label_Cell17V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell17V.TabIndex = 69;
            this.label_Cell17V.Text = "电芯17";
            // 
            // label_MaxCellV_Position
            // 
            this.label_MaxCellV_Position.AutoSize = true;
            this.label_MaxCellV_Position.Location = new System.Drawing.Point(268, 125);
            this.label_MaxCellV_Position.Name = "label_MaxCellV_Position";
            this.label_MaxCellV_Position.Size = new System.Drawing.Size(29, 12);
            this.label_MaxCellV_Position.TabIndex = 18;
            this.label_MaxCellV_Position.Text = "位置";
            // 
            // label_Cell4V
            // 
            this.label_Cell4V.AutoSize = true;
            this.label_Cell4V.Location = new System.Drawing.Point(18, 124);
            this.label_Cell4V.Name = "label_Cell4V";
            this.label_Cell4V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell4V.TabIndex = 4;
            this.label_Cell4V.Text = "电芯4";
            // 
            // textBox_MinCellV
            // 
            this.textBox_MinCellV.Location = new System.Drawing.Point(339, 16);
            this.textBox_MinCellV.Name = "textBox_MinCellV";
            this.textBox_MinCellV.ReadOnly = true;
            this.textBox_MinCellV.Size = new System.Drawing.Size(64, 21);
            this.textBox_MinCellV.TabIndex = 15;
            this.textBox_MinCellV.Text = "0000.0mV";
            // 
            // textBox_Cell4V
            // 
            this.textBox_Cell4V.Location = new System.Drawing.Point(73, 120);
            this.textBox_Cell4V.Name = "textBox_Cell4V";
            this.textBox_Cell4V.ReadOnly = true;
            this.textBox_Cell4V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell4V.TabIndex = 3;
            this.textBox_Cell4V.Text = "0000.0mV";
            // 
            // label_Cell3V
            // 
            this.label_Cell3V.AutoSize = true;
            this.label_Cell3V.Location = new System.Drawing.Point(18, 91);
            this.label_Cell3V.Name = "label_Cell3V";
            this.label_Cell3V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell3V.TabIndex = 4;
            this.label_Cell3V.Text = "电芯3";
            // 
            // textBox_Cell3V
            // 
            this.textBox_Cell3V.Location = new System.Drawing.Point(73, 87);
            this.textBox_Cell3V.Name = "textBox_Cell3V";
            this.textBox_Cell3V.ReadOnly = true;
            this.textBox_Cell3V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell3V.TabIndex = 3;
            this.textBox_Cell3V.Text = "0000.0mV";
            // 
            // label_MaxCellV
            // 
            this.label_MaxCellV.AutoSize = true;
            this.label_MaxCellV.Location = new System.Drawing.Point(268, 91);
            this.label_MaxCellV.Name = "label_MaxCellV";
            this.label_MaxCellV.Size = new System.Drawing.Size(53, 12);
            this.label_MaxCellV.TabIndex = 10;
            this.label_MaxCellV.Text = "最大电压";
            // 
            // label_Cell2V
            // 
            this.label_Cell2V.AutoSize = true;
            this.label_Cell2V.Location = new System.Drawing.Point(18, 57);
            this.label_Cell2V.Name = "label_Cell2V";
            this.label_Cell2V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell2V.TabIndex = 4;
            this.label_Cell2V.Text = "电芯2";
            // 
            // textBox_Cell2V
            // 
            this.textBox_Cell2V.Location = new System.Drawing.Point(73, 53);
            this.textBox_Cell2V.Name = "textBox_Cell2V";
            this.textBox_Cell2V.ReadOnly = true;
            this.textBox_Cell2V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell2V.TabIndex = 3;
            this.textBox_Cell2V.Text = "0000.0mV";
            // 
            // label_Cell1V
            // 
            this.label_Cell1V.AutoSize = true;
            this.label_Cell1V.Location = new System.Drawing.Point(18, 25);
            this.label_Cell1V.Name = "label_Cell1V";
            this.label_Cell1V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell1V.TabIndex = 2;
            this.label_Cell1V.Text = "电芯1";
            // 
            // textBox_Cell1V
            // 
            this.textBox_Cell1V.Location = new System.Drawing.Point(73, 21);
            this.textBox_Cell1V.Name = "textBox_Cell1V";
            this.textBox_Cell1V.ReadOnly = true;
            this.textBox_Cell1V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell1V.TabIndex = 0;
            this.textBox_Cell1V.Text = "0000.0mV";
            // 
            // label_Cell5V
            // 
            this.label_Cell5V.AutoSize = true;
            this.label_Cell5V.Location = new System.Drawing.Point(18, 157);
            this.label_Cell5V.Name = "label_Cell5V";
            this.label_Cell5V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell5V.TabIndex = 4;
            this.label_Cell5V.Text = "电芯5";
            // 
            // textBox_Cell5V
            // 
            this.textBox_Cell5V.Location = new System.Drawing.Point(73, 153);
            this.textBox_Cell5V.Name = "textBox_Cell5V";
            this.textBox_Cell5V.ReadOnly = true;
            this.textBox_Cell5V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell5V.TabIndex = 3;
            this.textBox_Cell5V.Text = "0000.0mV";
            // 
            // label_Cell6V
            // 
            this.label_Cell6V.AutoSize = true;
            this.label_Cell6V.Location = new System.Drawing.Point(18, 193);
            this.label_Cell6V.Name = "label_Cell6V";
            this.label_Cell6V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell6V.TabIndex = 4;
            this.label_Cell6V.Text = "电芯6";
            // 
            // textBox_Cell6V
            // 
            this.textBox_Cell6V.Location = new System.Drawing.Point(73, 185);
            this.textBox_Cell6V.Name = "textBox_Cell6V";
            this.textBox_Cell6V.ReadOnly = true;
            this.textBox_Cell6V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell6V.TabIndex = 3;
            this.textBox_Cell6V.Text = "0000.0mV";
            // 
            // label_Cell7V
            // 
            this.label_Cell7V.AutoSize = true;
            this.label_Cell7V.Location = new System.Drawing.Point(18, 223);
            this.label_Cell7V.Name = "label_Cell7V";
            this.label_Cell7V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell7V.TabIndex = 4;
            this.label_Cell7V.Text = "电芯7";
            // 
            // textBox_Cell7V
            // 
            this.textBox_Cell7V.Location = new System.Drawing.Point(73, 219);
            this.textBox_Cell7V.Name = "textBox_Cell7V";
            this.textBox_Cell7V.ReadOnly = true;
            this.textBox_Cell7V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell7V.TabIndex = 3;
            this.textBox_Cell7V.Text = "0000.0mV";
            // 
            // label_Cell8V
            // 
            this.label_Cell8V.AutoSize = true;
            this.label_Cell8V.Location = new System.Drawing.Point(18, 256);
            this.label_Cell8V.Name = "label_Cell8V";
            this.label_Cell8V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell8V.TabIndex = 4;
            this.label_Cell8V.Text = "电芯8";
            // 
            // textBox_Cell8V
            // 
            this.textBox_Cell8V.Location = new System.Drawing.Point(73, 252);
            this.textBox_Cell8V.Name = "textBox_Cell8V";
            this.textBox_Cell8V.ReadOnly = true;
            this.textBox_Cell8V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell8V.TabIndex = 3;
            this.textBox_Cell8V.Text = "0000.0mV";
            // 
            // textBox_Cell9V
            // 
            this.textBox_Cell9V.Location = new System.Drawing.Point(73, 285);
            this.textBox_Cell9V.Name = "textBox_Cell9V";
            this.textBox_Cell9V.ReadOnly = true;
            this.textBox_Cell9V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell9V.TabIndex = 3;
            this.textBox_Cell9V.Text = "0000.0mV";
            // 
            // label_Cell9V
            // 
            this.label_Cell9V.AutoSize = true;
            this.label_Cell9V.Location = new System.Drawing.Point(18, 289);
            this.label_Cell9V.Name = "label_Cell9V";
            this.label_Cell9V.Size = new System.Drawing.Size(35, 12);
            this.label_Cell9V.TabIndex = 4;
            this.label_Cell9V.Text = "电芯9";
            // 
            // label_Cell0V
            // 
            this.label_Cell0V.AutoSize = true;
            this.label_Cell0V.Location = new System.Drawing.Point(18, 321);
            this.label_Cell0V.Name = "label_Cell0V";
            this.label_Cell0V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell0V.TabIndex = 4;
            this.label_Cell0V.Text = "电芯10";
            // 
            // label_Cell11V
            // 
            this.label_Cell11V.AutoSize = true;
            this.label_Cell11V.Location = new System.Drawing.Point(18, 355);
            this.label_Cell11V.Name = "label_Cell11V";
            this.label_Cell11V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell11V.TabIndex = 4;
            this.label_Cell11V.Text = "电芯11";
            // 
            // label_Cell12V
            // 
            this.label_Cell12V.AutoSize = true;
            this.label_Cell12V.Location = new System.Drawing.Point(18, 388);
            this.label_Cell12V.Name = "label_Cell12V";
            this.label_Cell12V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell12V.TabIndex = 4;
            this.label_Cell12V.Text = "电芯12";
            // 
            // label1_Cell13V
            // 
            this.label1_Cell13V.AutoSize = true;
            this.label1_Cell13V.Location = new System.Drawing.Point(18, 421);
            this.label1_Cell13V.Name = "label1_Cell13V";
            this.label1_Cell13V.Size = new System.Drawing.Size(41, 12);
            this.label1_Cell13V.TabIndex = 4;
            this.label1_Cell13V.Text = "电芯13";
            // 
            // label_Cell14V
            // 
            this.label_Cell14V.AutoSize = true;
            this.label_Cell14V.Location = new System.Drawing.Point(18, 455);
            this.label_Cell14V.Name = "label_Cell14V";
            this.label_Cell14V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell14V.TabIndex = 4;
            this.label_Cell14V.Text = "电芯14";
            // 
            // label_Cell15V
            // 
            this.label_Cell15V.AutoSize = true;
            this.label_Cell15V.Location = new System.Drawing.Point(18, 487);
            this.label_Cell15V.Name = "label_Cell15V";
            this.label_Cell15V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell15V.TabIndex = 4;
            this.label_Cell15V.Text = "电芯15";
            // 
            // label_Cell16V
            // 
            this.label_Cell16V.AutoSize = true;
            this.label_Cell16V.Location = new System.Drawing.Point(18, 520);
            this.label_Cell16V.Name = "label_Cell16V";
            this.label_Cell16V.Size = new System.Drawing.Size(41, 12);
            this.label_Cell16V.TabIndex = 4;
            this.label_Cell16V.Text = "电芯16";
            // 
            // textBox_Cell10V
            // 
            this.textBox_Cell10V.Location = new System.Drawing.Point(73, 319);
            this.textBox_Cell10V.Name = "textBox_Cell10V";
            this.textBox_Cell10V.ReadOnly = true;
            this.textBox_Cell10V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell10V.TabIndex = 3;
            this.textBox_Cell10V.Text = "0000.0mV";
            // 
            // textBox_Cell11V
            // 
            this.textBox_Cell11V.Location = new System.Drawing.Point(73, 351);
            this.textBox_Cell11V.Name = "textBox_Cell11V";
            this.textBox_Cell11V.ReadOnly = true;
            this.textBox_Cell11V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell11V.TabIndex = 3;
            this.textBox_Cell11V.Text = "0000.0mV";
            // 
            // textBox_Cell12V
            // 
            this.textBox_Cell12V.Location = new System.Drawing.Point(73, 384);
            this.textBox_Cell12V.Name = "textBox_Cell12V";
            this.textBox_Cell12V.ReadOnly = true;
            this.textBox_Cell12V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell12V.TabIndex = 3;
            this.textBox_Cell12V.Text = "0000.0mV";
            // 
            // textBox_Cell13V
            // 
            this.textBox_Cell13V.Location = new System.Drawing.Point(73, 417);
            this.textBox_Cell13V.Name = "textBox_Cell13V";
            this.textBox_Cell13V.ReadOnly = true;
            this.textBox_Cell13V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell13V.TabIndex = 3;
            this.textBox_Cell13V.Text = "0000.0mV";
            // 
            // textBox_Cell14V
            // 
            this.textBox_Cell14V.Location = new System.Drawing.Point(73, 449);
            this.textBox_Cell14V.Name = "textBox_Cell14V";
            this.textBox_Cell14V.ReadOnly = true;
            this.textBox_Cell14V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell14V.TabIndex = 3;
            this.textBox_Cell14V.Text = "0000.0mV";
            // 
            // textBox_Cell15V
            // 
            this.textBox_Cell15V.Location = new System.Drawing.Point(73, 483);
            this.textBox_Cell15V.Name = "textBox_Cell15V";
            this.textBox_Cell15V.ReadOnly = true;
            this.textBox_Cell15V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell15V.TabIndex = 3;
            this.textBox_Cell15V.Text = "0000.0mV";
            // 
            // textBox_Cell16V
            // 
            this.textBox_Cell16V.Location = new System.Drawing.Point(73, 516);
            this.textBox_Cell16V.Name = "textBox_Cell16V";
            this.textBox_Cell16V.ReadOnly = true;
            this.textBox_Cell16V.Size = new System.Drawing.Size(61, 21);
            this.textBox_Cell16V.TabIndex = 3;
            this.textBox_Cell16V.Text = "0000.0mV";
            // 
            // tabPage_Capacity
            // 
            this.tabPage_Capacity.Controls.Add(this.dataGridView_Capacity);
            this.tabPage_Capacity.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Capacity.Name = "tabPage_Capacity";
            this.tabPage_Capacity.Size = new System.Drawing.Size(1000, 608);
            this.tabPage_Capacity.TabIndex = 11;
            this.tabPage_Capacity.Text = "容量库数据";
            this.tabPage_Capacity.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Capacity
            // 
            this.dataGridView_Capacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Capacity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Capacity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Capacity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dataGridView_Capacity.Location = new System.Drawing.Point(18, 15);
            this.dataGridView_Capacity.Margin = new System.Windows.Forms.Padding(10);
            this.dataGridView_Capacity.Name = "dataGridView_Capacity";
            this.dataGridView_Capacity.RowHeadersWidth = 20;
            this.dataGridView_Capacity.RowTemplate.Height = 23;
            this.dataGridView_Capacity.Size = new System.Drawing.Size(931, 586);
            this.dataGridView_Capacity.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "寄存器";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "值(HEX)";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "值(10进)";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "实际值";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 150;
            // 
            // tabPage_devpara
            // 
            this.tabPage_devpara.Controls.Add(this.bt_devgaugewrite);
            this.tabPage_devpara.Controls.Add(this.bt_devgaugeread);
            this.tabPage_devpara.Controls.Add(this.bt_devchgwrite);
            this.tabPage_devpara.Controls.Add(this.bt_devchgread);
            this.tabPage_devpara.Controls.Add(this.bt_devdsgwrite);
            this.tabPage_devpara.Controls.Add(this.bt_devdsgread);
            this.tabPage_devpara.Controls.Add(this.bt_devocvwrite);
            this.tabPage_devpara.Controls.Add(this.bt_devocvread);
            this.tabPage_devpara.Controls.Add(this.bt_devbasicwrite);
            this.tabPage_devpara.Controls.Add(this.bt_devbasicread);
            this.tabPage_devpara.Controls.Add(this.bt_devpacksnwrite);
            this.tabPage_devpara.Controls.Add(this.bt_packsnread);
            this.tabPage_devpara.Controls.Add(this.label146);
            this.tabPage_devpara.Controls.Add(this.rtb_gaugeresult);
            this.tabPage_devpara.Controls.Add(this.rtb_chgpara);
            this.tabPage_devpara.Controls.Add(this.rtb_dsgpara);
            this.tabPage_devpara.Controls.Add(this.rtb_ocvpara);
            this.tabPage_devpara.Controls.Add(this.rtb_basicpara);
            this.tabPage_devpara.Controls.Add(this.rtb_devpacksn);
            this.tabPage_devpara.Controls.Add(this.rtb_bmssn);
            this.tabPage_devpara.Controls.Add(this.label145);
            this.tabPage_devpara.Controls.Add(this.label144);
            this.tabPage_devpara.Controls.Add(this.label143);
            this.tabPage_devpara.Controls.Add(this.label142);
            this.tabPage_devpara.Controls.Add(this.label141);
            this.tabPage_devpara.Controls.Add(this.bt_devbmssnwrite);
            this.tabPage_devpara.Controls.Add(this.bt_devbmssnread);
            this.tabPage_devpara.Controls.Add(this.label140);
            this.tabPage_devpara.Location = new System.Drawing.Point(4, 22);
            this.tabPage_devpara.Name = "tabPage_devpara";
            this.tabPage_devpara.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_devpara.Size = new System.Drawing.Size(1000, 608);
            this.tabPage_devpara.TabIndex = 8;
            this.tabPage_devpara.Text = "设备参数";
            this.tabPage_devpara.UseVisualStyleBackColor = true;
            // 
            // bt_devgaugewrite
            // 
            this.bt_devgaugewrite.Location = new System.Drawing.Point(622, 469);
            this.bt_devgaugewrite.Name = "bt_devgaugewrite";
            this.bt_devgaugewrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devgaugewrite.TabIndex = 41;
            this.bt_devgaugewrite.Text = "写";
            this.bt_devgaugewrite.UseVisualStyleBackColor = true;
            this.bt_devgaugewrite.Click += new System.EventHandler(this.bt_devgaugewrite_Click);
            // 
            // bt_devgaugeread
            // 
            this.bt_devgaugeread.Location = new System.Drawing.Point(567, 469);
            this.bt_devgaugeread.Name = "bt_devgaugeread";
            this.bt_devgaugeread.Size = new System.Drawing.Size(50, 40);
            this.bt_devgaugeread.TabIndex = 40;
            this.bt_devgaugeread.Text = "读";
            this.bt_devgaugeread.UseVisualStyleBackColor = true;
            this.bt_devgaugeread.Click += new System.EventHandler(this.bt_devgaugeread_Click);
            // 
            // bt_devchgwrite
            // 
            this.bt_devchgwrite.Location = new System.Drawing.Point(622, 410);
            this.bt_devchgwrite.Name = "bt_devchgwrite";
            this.bt_devchgwrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devchgwrite.TabIndex = 39;
            this.bt_devchgwrite.Text = "写";
            this.bt_devchgwrite.UseVisualStyleBackColor = true;
            this.bt_devchgwrite.Click += new System.EventHandler(this.bt_devchgwrite_Click);
            // 
            // bt_devchgread
            // 
            this.bt_devchgread.Location = new System.Drawing.Point(567, 410);
            this.bt_devchgread.Name = "bt_devchgread";
            this.bt_devchgread.Size = new System.Drawing.Size(50, 40);
            this.bt_devchgread.TabIndex = 38;
            this.bt_devchgread.Text = "读";
            this.bt_devchgread.UseVisualStyleBackColor = true;
            this.bt_devchgread.Click += new System.EventHandler(this.bt_devchgread_Click);
            // 
            // bt_devdsgwrite
            // 
            this.bt_devdsgwrite.Location = new System.Drawing.Point(622, 344);
            this.bt_devdsgwrite.Name = "bt_devdsgwrite";
            this.bt_devdsgwrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devdsgwrite.TabIndex = 37;
            this.bt_devdsgwrite.Text = "写";
            this.bt_devdsgwrite.UseVisualStyleBackColor = true;
            this.bt_devdsgwrite.Click += new System.EventHandler(this.bt_devdsgwrite_Click);
            // 
            // bt_devdsgread
            // 
            this.bt_devdsgread.Location = new System.Drawing.Point(567, 344);
            this.bt_devdsgread.Name = "bt_devdsgread";
            this.bt_devdsgread.Size = new System.Drawing.Size(50, 40);
            this.bt_devdsgread.TabIndex = 36;
            this.bt_devdsgread.Text = "读";
            this.bt_devdsgread.UseVisualStyleBackColor = true;
            this.bt_devdsgread.Click += new System.EventHandler(this.bt_devdsgread_Click);
            // 
            // bt_devocvwrite
            // 
            this.bt_devocvwrite.Location = new System.Drawing.Point(622, 240);
            this.bt_devocvwrite.Name = "bt_devocvwrite";
            this.bt_devocvwrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devocvwrite.TabIndex = 35;
            this.bt_devocvwrite.Text = "写";
            this.bt_devocvwrite.UseVisualStyleBackColor = true;
            this.bt_devocvwrite.Click += new System.EventHandler(this.bt_devocvwrite_Click);
            // 
            // bt_devocvread
            // 
            this.bt_devocvread.Location = new System.Drawing.Point(567, 240);
            this.bt_devocvread.Name = "bt_devocvread";
            this.bt_devocvread.Size = new System.Drawing.Size(50, 40);
            this.bt_devocvread.TabIndex = 34;
            this.bt_devocvread.Text = "读";
            this.bt_devocvread.UseVisualStyleBackColor = true;
            this.bt_devocvread.Click += new System.EventHandler(this.bt_devocvread_Click);
            // 
            // bt_devbasicwrite
            // 
            this.bt_devbasicwrite.Location = new System.Drawing.Point(622, 179);
            this.bt_devbasicwrite.Name = "bt_devbasicwrite";
            this.bt_devbasicwrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devbasicwrite.TabIndex = 33;
            this.bt_devbasicwrite.Text = "写";
            this.bt_devbasicwrite.UseVisualStyleBackColor = true;
            this.bt_devbasicwrite.Click += new System.EventHandler(this.bt_devbasicwrite_Click);
            // 
            // bt_devbasicread
            // 
            this.bt_devbasicread.Location = new System.Drawing.Point(567, 179);
            this.bt_devbasicread.Name = "bt_devbasicread";
            this.bt_devbasicread.Size = new System.Drawing.Size(50, 40);
            this.bt_devbasicread.TabIndex = 32;
            this.bt_devbasicread.Text = "读";
            this.bt_devbasicread.UseVisualStyleBackColor = true;
            this.bt_devbasicread.Click += new System.EventHandler(this.bt_devbasicread_Click);
            // 
            // bt_devpacksnwrite
            // 
            this.bt_devpacksnwrite.Location = new System.Drawing.Point(622, 91);
            this.bt_devpacksnwrite.Name = "bt_devpacksnwrite";
            this.bt_devpacksnwrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devpacksnwrite.TabIndex = 31;
            this.bt_devpacksnwrite.Text = "写";
            this.bt_devpacksnwrite.UseVisualStyleBackColor = true;
            this.bt_devpacksnwrite.Click += new System.EventHandler(this.bt_devpacksnwrite_Click);
            // 
            // bt_packsnread
            // 
            this.bt_packsnread.Location = new System.Drawing.Point(567, 91);
            this.bt_packsnread.Name = "bt_packsnread";
            this.bt_packsnread.Size = new System.Drawing.Size(50, 40);
            this.bt_packsnread.TabIndex = 30;
            this.bt_packsnread.Text = "读";
            this.bt_packsnread.UseVisualStyleBackColor = true;
            this.bt_packsnread.Click += new System.EventHandler(this.bt_packsnread_Click);
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(15, 453);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(77, 12);
            this.label146.TabIndex = 29;
            this.label146.Text = "GAUGE RESULT";
            // 
            // rtb_gaugeresult
            // 
            this.rtb_gaugeresult.Location = new System.Drawing.Point(13, 469);
            this.rtb_gaugeresult.MaxLength = 126;
            this.rtb_gaugeresult.Name = "rtb_gaugeresult";
            this.rtb_gaugeresult.Size = new System.Drawing.Size(551, 40);
            this.rtb_gaugeresult.TabIndex = 26;
            this.rtb_gaugeresult.Text = "";
            // 
            // rtb_chgpara
            // 
            this.rtb_chgpara.Location = new System.Drawing.Point(13, 410);
            this.rtb_chgpara.MaxLength = 84;
            this.rtb_chgpara.Name = "rtb_chgpara";
            this.rtb_chgpara.Size = new System.Drawing.Size(551, 40);
            this.rtb_chgpara.TabIndex = 22;
            this.rtb_chgpara.Text = "";
            // 
            // rtb_dsgpara
            // 
            this.rtb_dsgpara.Location = new System.Drawing.Point(16, 302);
            this.rtb_dsgpara.MaxLength = 330;
            this.rtb_dsgpara.Name = "rtb_dsgpara";
            this.rtb_dsgpara.Size = new System.Drawing.Size(548, 82);
            this.rtb_dsgpara.TabIndex = 18;
            this.rtb_dsgpara.Text = "";
            // 
            // rtb_ocvpara
            // 
            this.rtb_ocvpara.Location = new System.Drawing.Point(16, 240);
            this.rtb_ocvpara.MaxLength = 138;
            this.rtb_ocvpara.Name = "rtb_ocvpara";
            this.rtb_ocvpara.Size = new System.Drawing.Size(548, 40);
            this.rtb_ocvpara.TabIndex = 14;
            this.rtb_ocvpara.Text = "";
            // 
            // rtb_basicpara
            // 
            this.rtb_basicpara.Location = new System.Drawing.Point(16, 179);
            this.rtb_basicpara.MaxLength = 42;
            this.rtb_basicpara.Name = "rtb_basicpara";
            this.rtb_basicpara.Size = new System.Drawing.Size(548, 40);
            this.rtb_basicpara.TabIndex = 10;
            this.rtb_basicpara.Text = "";
            // 
            // rtb_devpacksn
            // 
            this.rtb_devpacksn.Location = new System.Drawing.Point(16, 92);
            this.rtb_devpacksn.MaxLength = 32;
            this.rtb_devpacksn.Name = "rtb_devpacksn";
            this.rtb_devpacksn.Size = new System.Drawing.Size(548, 40);
            this.rtb_devpacksn.TabIndex = 6;
            this.rtb_devpacksn.Text = "";
            // 
            // rtb_bmssn
            // 
            this.rtb_bmssn.Location = new System.Drawing.Point(19, 31);
            this.rtb_bmssn.MaxLength = 32;
            this.rtb_bmssn.Name = "rtb_bmssn";
            this.rtb_bmssn.Size = new System.Drawing.Size(545, 40);
            this.rtb_bmssn.TabIndex = 1;
            this.rtb_bmssn.Text = "";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(15, 394);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(53, 12);
            this.label145.TabIndex = 25;
            this.label145.Text = "CHG PARA";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(18, 287);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(53, 12);
            this.label144.TabIndex = 21;
            this.label144.Text = "DSG PARA";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(18, 224);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(53, 12);
            this.label143.TabIndex = 17;
            this.label143.Text = "OCV PARA";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(18, 163);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(65, 12);
            this.label142.TabIndex = 13;
            this.label142.Text = "BASIC PARA";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(18, 76);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(65, 12);
            this.label141.TabIndex = 9;
            this.label141.Text = "Pack序列号";
            // 
            // bt_devbmssnwrite
            // 
            this.bt_devbmssnwrite.Location = new System.Drawing.Point(622, 31);
            this.bt_devbmssnwrite.Name = "bt_devbmssnwrite";
            this.bt_devbmssnwrite.Size = new System.Drawing.Size(50, 40);
            this.bt_devbmssnwrite.TabIndex = 5;
            this.bt_devbmssnwrite.Text = "写";
            this.bt_devbmssnwrite.UseVisualStyleBackColor = true;
            this.bt_devbmssnwrite.Click += new System.EventHandler(this.bt_devbmssnwrite_Click);
            // 
            // bt_devbmssnread
            // 
            this.bt_devbmssnread.Location = new System.Drawing.Point(567, 31);
            this.bt_devbmssnread.Name = "bt_devbmssnread";
            this.bt_devbmssnread.Size = new System.Drawing.Size(50, 40);
            this.bt_devbmssnread.TabIndex = 4;
            this.bt_devbmssnread.Text = "读";
            this.bt_devbmssnread.UseVisualStyleBackColor = true;
            this.bt_devbmssnread.Click += new System.EventHandler(this.bt_devbmssnread_Click);
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(15, 15);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(59, 12);
            this.label140.TabIndex = 0;
            this.label140.Text = "BMS序列号";
            // 
            // tabPage_SoftCal
            // 
            this.tabPage_SoftCal.Controls.Add(this.button_ReadCal);
            this.tabPage_SoftCal.Controls.Add(this.button_calimportfile);
            this.tabPage_SoftCal.Controls.Add(this.button_calexportfile);
            this.tabPage_SoftCal.Controls.Add(this.checkBox_calselect2);
            this.tabPage_SoftCal.Controls.Add(this.button_softCalDiff);
            this.tabPage_SoftCal.Controls.Add(this.button_setCalValue);
            this.tabPage_SoftCal.Controls.Add(this.button_calDownload);
            this.tabPage_SoftCal.Controls.Add(this.textBox_calValue2);
            this.tabPage_SoftCal.Controls.Add(this.textBox_calValue1);
            this.tabPage_SoftCal.Controls.Add(this.label137);
            this.tabPage_SoftCal.Controls.Add(this.label11);
            this.tabPage_SoftCal.Controls.Add(this.groupBox27);
            this.tabPage_SoftCal.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SoftCal.Name = "tabPage_SoftCal";
            this.tabPage_SoftCal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SoftCal.Size = new System.Drawing.Size(1000, 608);
            this.tabPage_SoftCal.TabIndex = 7;
            this.tabPage_SoftCal.Text = "BMS校准";
            this.tabPage_SoftCal.UseVisualStyleBackColor = true;
            // 
            // button_ReadCal
            // 
            this.button_ReadCal.Location = new System.Drawing.Point(493, 387);
            this.button_ReadCal.Name = "button_ReadCal";
            this.button_ReadCal.Size = new System.Drawing.Size(131, 44);
            this.button_ReadCal.TabIndex = 151;
            this.button_ReadCal.Text = "读取BMS数据";
            this.button_ReadCal.UseVisualStyleBackColor = true;
            this.button_ReadCal.Click += new System.EventHandler(this.button_ReadCal_Click);
            // 
            // button_calimportfile
            // 
            this.button_calimportfile.Location = new System.Drawing.Point(493, 536);
            this.button_calimportfile.Name = "button_calimportfile";
            this.button_calimportfile.Size = new System.Drawing.Size(131, 44);
            this.button_calimportfile.TabIndex = 150;
            this.button_calimportfile.Text = "从文件导入";
            this.button_calimportfile.UseVisualStyleBackColor = true;
            this.button_calimportfile.Click += new System.EventHandler(this.button_calimportfile_Click);
            // 
            // button_calexportfile
            // 
            this.button_calexportfile.Location = new System.Drawing.Point(493, 486);
            this.button_calexportfile.Name = "button_calexportfile";
            this.button_calexportfile.Size = new System.Drawing.Size(131, 44);
            this.button_calexportfile.TabIndex = 149;
            this.button_calexportfile.Text = "保存为文件";
            this.button_calexportfile.UseVisualStyleBackColor = true;
            this.button_calexportfile.Click += new System.EventHandler(this.button_calexportfile_Click);
            // 
            // checkBox_calselect2
            // 
            this.checkBox_calselect2.AutoSize = true;
            this.checkBox_calselect2.Location = new System.Drawing.Point(497, 184);
            this.checkBox_calselect2.Name = "checkBox_calselect2";
            this.checkBox_calselect2.Size = new System.Drawing.Size(78, 16);
            this.checkBox_calselect2.TabIndex = 148;
            this.checkBox_calselect2.Text = "选中校准2";
            this.checkBox_calselect2.UseVisualStyleBackColor = true;
            // 
            // button_softCalDiff
            // 
            this.button_softCalDiff.Location = new System.Drawing.Point(493, 207);
            this.button_softCalDiff.Name = "button_softCalDiff";
            this.button_softCalDiff.Size = new System.Drawing.Size(131, 44);
            this.button_softCalDiff.TabIndex = 146;
            this.button_softCalDiff.Text = "读取实时电压";
            this.button_softCalDiff.UseVisualStyleBackColor = true;
            this.button_softCalDiff.Click += new System.EventHandler(this.button_softCalDiff_Click);
            // 
            // button_setCalValue
            // 
            this.button_setCalValue.Location = new System.Drawing.Point(492, 128);
            this.button_setCalValue.Name = "button_setCalValue";
            this.button_setCalValue.Size = new System.Drawing.Size(131, 45);
            this.button_setCalValue.TabIndex = 145;
            this.button_setCalValue.Text = "批量设定";
            this.button_setCalValue.UseVisualStyleBackColor = true;
            this.button_setCalValue.Click += new System.EventHandler(this.button_setCalValue_Click);
            // 
            // button_calDownload
            // 
            this.button_calDownload.BackColor = System.Drawing.Color.Transparent;
            this.button_calDownload.Location = new System.Drawing.Point(493, 338);
            this.button_calDownload.Name = "button_calDownload";
            this.button_calDownload.Size = new System.Drawing.Size(131, 44);
            this.button_calDownload.TabIndex = 144;
            this.button_calDownload.Text = "保存到BMS";
            this.button_calDownload.UseVisualStyleBackColor = false;
            this.button_calDownload.Click += new System.EventHandler(this.button_calDownload_Click);
            // 
            // textBox_calValue2
            // 
            this.textBox_calValue2.Location = new System.Drawing.Point(492, 101);
            this.textBox_calValue2.MaxLength = 7;
            this.textBox_calValue2.Name = "textBox_calValue2";
            this.textBox_calValue2.Size = new System.Drawing.Size(131, 21);
            this.textBox_calValue2.TabIndex = 143;
            this.textBox_calValue2.Text = "4000.0";
            this.textBox_calValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_calValue1
            // 
            this.textBox_calValue1.Location = new System.Drawing.Point(492, 49);
            this.textBox_calValue1.MaxLength = 7;
            this.textBox_calValue1.Name = "textBox_calValue1";
            this.textBox_calValue1.Size = new System.Drawing.Size(131, 21);
            this.textBox_calValue1.TabIndex = 142;
            this.textBox_calValue1.Text = "2500.0";
            this.textBox_calValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(494, 83);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(95, 12);
            this.label137.TabIndex = 141;
            this.label137.Text = "电芯校准值2(mV)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(491, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 12);
            this.label11.TabIndex = 140;
            this.label11.Text = "电芯校准值1(mV)";
            // 
            // groupBox27
            // 
            this.groupBox27.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox27.Controls.Add(this.gridSoftCal);
            this.groupBox27.Location = new System.Drawing.Point(15, 3);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(451, 598);
            this.groupBox27.TabIndex = 138;
            this.groupBox27.TabStop = false;
            // 
            // gridSoftCal
            // 
            this.gridSoftCal.AllowUserToAddRows = false;
            this.gridSoftCal.AllowUserToDeleteRows = false;
            this.gridSoftCal.AllowUserToResizeColumns = false;
            this.gridSoftCal.AllowUserToResizeRows = false;
            this.gridSoftCal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSoftCal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.item,
            this.cal1,
            this.get1,
            this.diff1,
            this.cal2,
            this.get2,
            this.diff2,
            this.reserve});
            this.gridSoftCal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSoftCal.Location = new System.Drawing.Point(3, 17);
            this.gridSoftCal.Name = "gridSoftCal";
            this.gridSoftCal.RowHeadersVisible = false;
            this.gridSoftCal.RowHeadersWidth = 62;
            this.gridSoftCal.RowTemplate.Height = 23;
            this.gridSoftCal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridSoftCal.Size = new System.Drawing.Size(445, 578);
            this.gridSoftCal.TabIndex = 0;
            // 
            // item
            // 
            this.item.Frozen = true;
            this.item.HeaderText = "";
            this.item.MinimumWidth = 8;
            this.item.Name = "item";
            this.item.ReadOnly = true;
            this.item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.item.Width = 60;
            // 
            // cal1
            // 
            this.cal1.Frozen = true;
            this.cal1.HeaderText = "校准值1";
            this.cal1.MaxInputLength = 7;
            this.cal1.MinimumWidth = 8;
            this.cal1.Name = "cal1";
            this.cal1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cal1.Width = 60;
            // 
            // get1
            // 
            this.get1.Frozen = true;
            this.get1.HeaderText = "读取1";
            this.get1.MaxInputLength = 6;
            this.get1.MinimumWidth = 8;
            this.get1.Name = "get1";
            this.get1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.get1.Width = 60;
            // 
            // diff1
            // 
            this.diff1.Frozen = true;
            this.diff1.HeaderText = "差值1";
            this.diff1.MinimumWidth = 8;
            this.diff1.Name = "diff1";
            this.diff1.ReadOnly = true;
            this.diff1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.diff1.Width = 60;
            // 
            // cal2
            // 
            this.cal2.Frozen = true;
            this.cal2.HeaderText = "校准值2";
            this.cal2.MaxInputLength = 7;
            this.cal2.MinimumWidth = 8;
            this.cal2.Name = "cal2";
            this.cal2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cal2.Width = 60;
            // 
            // get2
            // 
            this.get2.Frozen = true;
            this.get2.HeaderText = "读取2";
            this.get2.MaxInputLength = 6;
            this.get2.MinimumWidth = 8;
            this.get2.Name = "get2";
            this.get2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.get2.Width = 60;
            // 
            // diff2
            // 
            this.diff2.Frozen = true;
            this.diff2.HeaderText = "差值2";
            this.diff2.MinimumWidth = 8;
            this.diff2.Name = "diff2";
            this.diff2.ReadOnly = true;
            this.diff2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.diff2.Width = 60;
            // 
            // reserve
            // 
            this.reserve.FillWeight = 300F;
            this.reserve.HeaderText = "";
            this.reserve.MinimumWidth = 8;
            this.reserve.Name = "reserve";
            this.reserve.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.reserve.Width = 150;
            // 
            // button_FactoryReset
            // 
            this.button_FactoryReset.Location = new System.Drawing.Point(818, 462);
            this.button_FactoryReset.Name = "button_FactoryReset";
            this.button_FactoryReset.Size = new System.Drawing.Size(100, 35);
            this.button_FactoryReset.TabIndex = 157;
            this.button_FactoryReset.Text = "恢复出厂设置";
            this.button_FactoryReset.UseVisualStyleBackColor = true;
            this.button_FactoryReset.Click += new System.EventHandler(this.button_FactoryReset_Click);
            // 
            // button_CurrentOffset
            // 
            this.button_CurrentOffset.Location = new System.Drawing.Point(818, 411);
            this.button_CurrentOffset.Name = "button_CurrentOffset";
            this.button_CurrentOffset.Size = new System.Drawing.Size(100, 35);
            this.button_CurrentOffset.TabIndex = 156;
            this.button_CurrentOffset.Text = "电流零点修正";
            this.button_CurrentOffset.UseVisualStyleBackColor = true;
            this.button_CurrentOffset.Click += new System.EventHandler(this.button_CurrentOffset_Click);
            // 
            // button_powerdown
            // 
            this.button_powerdown.Location = new System.Drawing.Point(818, 363);
            this.button_powerdown.Name = "button_powerdown";
            this.button_powerdown.Size = new System.Drawing.Size(100, 35);
            this.button_powerdown.TabIndex = 153;
            this.button_powerdown.Text = "进入关机";
            this.button_powerdown.UseVisualStyleBackColor = true;
            this.button_powerdown.Click += new System.EventHandler(this.button_powerdown_Click);
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(818, 316);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(100, 35);
            this.button_reset.TabIndex = 152;
            this.button_reset.Text = "复位BMS";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // tabPage_BmsCfg
            // 
            this.tabPage_BmsCfg.Controls.Add(this.button_FactoryReset);
            this.tabPage_BmsCfg.Controls.Add(this.button_CurrentOffset);
            this.tabPage_BmsCfg.Controls.Add(this.button_powerdown);
            this.tabPage_BmsCfg.Controls.Add(this.button_reset);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox26);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox36);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox38);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox39);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox37);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox17);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox35);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox20);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox25);
            this.tabPage_BmsCfg.Controls.Add(this.button_bmscfgset);
            this.tabPage_BmsCfg.Controls.Add(this.label_bmscfg_read_time);
            this.tabPage_BmsCfg.Controls.Add(this.label_bmscfg_set_time);
            this.tabPage_BmsCfg.Controls.Add(this.button_bmscfg_export);
            this.tabPage_BmsCfg.Controls.Add(this.button_bmscfg_import);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox34);
            this.tabPage_BmsCfg.Controls.Add(this.button_bmscfgread);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox18);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox19);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox21);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox22);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox23);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox24);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox16);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox_soc);
            this.tabPage_BmsCfg.Controls.Add(this.groupBox_alarm);
            this.tabPage_BmsCfg.Controls.Add(this.label185);
            this.tabPage_BmsCfg.Controls.Add(this.textBox_ivresis);
            this.tabPage_BmsCfg.Controls.Add(this.textBox_designcap);
            this.tabPage_BmsCfg.Controls.Add(this.textBox_cellssum);
            this.tabPage_BmsCfg.Controls.Add(this.textBox_modbusaddr);
            this.tabPage_BmsCfg.Controls.Add(this.label186);
            this.tabPage_BmsCfg.Controls.Add(this.label187);
            this.tabPage_BmsCfg.Controls.Add(this.label188);
            this.tabPage_BmsCfg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_BmsCfg.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BmsCfg.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_BmsCfg.Name = "tabPage_BmsCfg";
            this.tabPage_BmsCfg.Size = new System.Drawing.Size(1000, 608);
            this.tabPage_BmsCfg.TabIndex = 6;
            this.tabPage_BmsCfg.Text = "BMS参数";
            this.tabPage_BmsCfg.UseVisualStyleBackColor = true;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.label138);
            this.groupBox26.Controls.Add(this.label139);
            this.groupBox26.Controls.Add(this.label148);
            this.groupBox26.Controls.Add(this.checkBox_tdiff);
            this.groupBox26.Controls.Add(this.textBox_tdiffdelay);
            this.groupBox26.Controls.Add(this.label149);
            this.groupBox26.Controls.Add(this.label150);
            this.groupBox26.Controls.Add(this.textBox_tdiff);
            this.groupBox26.Controls.Add(this.textBox_tdiffrelease);
            this.groupBox26.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox26.Location = new System.Drawing.Point(620, 448);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(146, 144);
            this.groupBox26.TabIndex = 257;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "温差保护";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("宋体", 9F);
            this.label138.Location = new System.Drawing.Point(6, 84);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(65, 12);
            this.label138.TabIndex = 231;
            this.label138.Text = "判定延时_S";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("宋体", 9F);
            this.label139.Location = new System.Drawing.Point(6, 25);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(29, 12);
            this.label139.TabIndex = 230;
            this.label139.Text = "使能";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("宋体", 9F);
            this.label148.Location = new System.Drawing.Point(6, 91);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(0, 12);
            this.label148.TabIndex = 228;
            // 
            // checkBox_tdiff
            // 
            this.checkBox_tdiff.AutoSize = true;
            this.checkBox_tdiff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_tdiff.Location = new System.Drawing.Point(84, 24);
            this.checkBox_tdiff.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_tdiff.Name = "checkBox_tdiff";
            this.checkBox_tdiff.Size = new System.Drawing.Size(15, 14);
            this.checkBox_tdiff.TabIndex = 214;
            this.checkBox_tdiff.UseVisualStyleBackColor = true;
            // 
            // textBox_tdiffdelay
            // 
            this.textBox_tdiffdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_tdiffdelay.Location = new System.Drawing.Point(84, 78);
            this.textBox_tdiffdelay.Name = "textBox_tdiffdelay";
            this.textBox_tdiffdelay.Size = new System.Drawing.Size(47, 21);
            this.textBox_tdiffdelay.TabIndex = 227;
            this.textBox_tdiffdelay.Text = "0";
            this.textBox_tdiffdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("宋体", 9F);
            this.label149.Location = new System.Drawing.Point(6, 51);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(47, 12);
            this.label149.TabIndex = 225;
            this.label149.Text = "阈值_℃";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("宋体", 9F);
            this.label150.Location = new System.Drawing.Point(6, 113);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(71, 12);
            this.label150.TabIndex = 229;
            this.label150.Text = "释放阈值_℃";
            // 
            // textBox_tdiff
            // 
            this.textBox_tdiff.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_tdiff.Location = new System.Drawing.Point(84, 46);
            this.textBox_tdiff.Name = "textBox_tdiff";
            this.textBox_tdiff.Size = new System.Drawing.Size(47, 21);
            this.textBox_tdiff.TabIndex = 224;
            this.textBox_tdiff.Text = "0";
            this.textBox_tdiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tdiffrelease
            // 
            this.textBox_tdiffrelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_tdiffrelease.Location = new System.Drawing.Point(84, 109);
            this.textBox_tdiffrelease.Name = "textBox_tdiffrelease";
            this.textBox_tdiffrelease.Size = new System.Drawing.Size(47, 21);
            this.textBox_tdiffrelease.TabIndex = 226;
            this.textBox_tdiffrelease.Text = "0";
            this.textBox_tdiffrelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.label294);
            this.groupBox36.Controls.Add(this.label295);
            this.groupBox36.Controls.Add(this.label296);
            this.groupBox36.Controls.Add(this.checkBox_dsgutp);
            this.groupBox36.Controls.Add(this.textBox_dsgutpdelay);
            this.groupBox36.Controls.Add(this.label297);
            this.groupBox36.Controls.Add(this.label298);
            this.groupBox36.Controls.Add(this.textBox_dsgutp);
            this.groupBox36.Controls.Add(this.textBox_dsgutprelease);
            this.groupBox36.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox36.Location = new System.Drawing.Point(468, 448);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(146, 144);
            this.groupBox36.TabIndex = 253;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "放电低温保护";
            // 
            // label294
            // 
            this.label294.AutoSize = true;
            this.label294.Font = new System.Drawing.Font("宋体", 9F);
            this.label294.Location = new System.Drawing.Point(6, 84);
            this.label294.Name = "label294";
            this.label294.Size = new System.Drawing.Size(65, 12);
            this.label294.TabIndex = 231;
            this.label294.Text = "判定延时_S";
            // 
            // label295
            // 
            this.label295.AutoSize = true;
            this.label295.Font = new System.Drawing.Font("宋体", 9F);
            this.label295.Location = new System.Drawing.Point(6, 25);
            this.label295.Name = "label295";
            this.label295.Size = new System.Drawing.Size(29, 12);
            this.label295.TabIndex = 230;
            this.label295.Text = "使能";
            // 
            // label296
            // 
            this.label296.AutoSize = true;
            this.label296.Font = new System.Drawing.Font("宋体", 9F);
            this.label296.Location = new System.Drawing.Point(6, 91);
            this.label296.Name = "label296";
            this.label296.Size = new System.Drawing.Size(0, 12);
            this.label296.TabIndex = 228;
            // 
            // checkBox_dsgutp
            // 
            this.checkBox_dsgutp.AutoSize = true;
            this.checkBox_dsgutp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dsgutp.Location = new System.Drawing.Point(84, 24);
            this.checkBox_dsgutp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_dsgutp.Name = "checkBox_dsgutp";
            this.checkBox_dsgutp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_dsgutp.TabIndex = 214;
            this.checkBox_dsgutp.UseVisualStyleBackColor = true;
            // 
            // textBox_dsgutpdelay
            // 
            this.textBox_dsgutpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgutpdelay.Location = new System.Drawing.Point(84, 78);
            this.textBox_dsgutpdelay.Name = "textBox_dsgutpdelay";
            this.textBox_dsgutpdelay.Size = new System.Drawing.Size(47, 21);
            this.textBox_dsgutpdelay.TabIndex = 227;
            this.textBox_dsgutpdelay.Text = "0";
            this.textBox_dsgutpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label297
            // 
            this.label297.AutoSize = true;
        }
        #endregion
    }
}
