/*
 * Positions, sizes and labels the front-end tab's fault checkboxes, configuration combo boxes and
 * readout fields, and wires the read and set buttons to click handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
    public partial class TORTAVIA:Form {
        private void InitializeComponentPart5()
        {
            checkBox_SCpwmIE.Location = new System.Drawing.Point(205, 219);
            checkBox_SCpwmIE.Name = "checkBox_SCpwmIE";
            checkBox_SCpwmIE.Size = new System.Drawing.Size(15, 14);
            checkBox_SCpwmIE.TabIndex = 41;
            checkBox_SCpwmIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_SCpwmFlag
            // 
            this.checkBox_SCpwmFlag.AutoSize = true;
            this.checkBox_SCpwmFlag.Location = new System.Drawing.Point(159, 219);
            this.checkBox_SCpwmFlag.Name = "checkBox_SCpwmFlag";
            this.checkBox_SCpwmFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SCpwmFlag.TabIndex = 40;
            this.checkBox_SCpwmFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_SCpwmStatus
            // 
            this.checkBox_SCpwmStatus.AutoSize = true;
            this.checkBox_SCpwmStatus.Location = new System.Drawing.Point(110, 219);
            this.checkBox_SCpwmStatus.Name = "checkBox_SCpwmStatus";
            this.checkBox_SCpwmStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SCpwmStatus.TabIndex = 39;
            this.checkBox_SCpwmStatus.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(9, 217);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(83, 12);
            this.label76.TabIndex = 38;
            this.label76.Text = "短路（PWM）：";
            // 
            // checkBox_OTDIE
            // 
            this.checkBox_OTDIE.AutoSize = true;
            this.checkBox_OTDIE.Location = new System.Drawing.Point(205, 193);
            this.checkBox_OTDIE.Name = "checkBox_OTDIE";
            this.checkBox_OTDIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OTDIE.TabIndex = 36;
            this.checkBox_OTDIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_OTDFlag
            // 
            this.checkBox_OTDFlag.AutoSize = true;
            this.checkBox_OTDFlag.Location = new System.Drawing.Point(159, 193);
            this.checkBox_OTDFlag.Name = "checkBox_OTDFlag";
            this.checkBox_OTDFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OTDFlag.TabIndex = 35;
            this.checkBox_OTDFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_OTDStatus
            // 
            this.checkBox_OTDStatus.AutoSize = true;
            this.checkBox_OTDStatus.Location = new System.Drawing.Point(110, 193);
            this.checkBox_OTDStatus.Name = "checkBox_OTDStatus";
            this.checkBox_OTDStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OTDStatus.TabIndex = 34;
            this.checkBox_OTDStatus.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(9, 192);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(65, 12);
            this.label69.TabIndex = 33;
            this.label69.Text = "放电过温：";
            // 
            // checkBox_OTCIE
            // 
            this.checkBox_OTCIE.AutoSize = true;
            this.checkBox_OTCIE.Location = new System.Drawing.Point(205, 168);
            this.checkBox_OTCIE.Name = "checkBox_OTCIE";
            this.checkBox_OTCIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OTCIE.TabIndex = 31;
            this.checkBox_OTCIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_OTCFlag
            // 
            this.checkBox_OTCFlag.AutoSize = true;
            this.checkBox_OTCFlag.Location = new System.Drawing.Point(159, 168);
            this.checkBox_OTCFlag.Name = "checkBox_OTCFlag";
            this.checkBox_OTCFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OTCFlag.TabIndex = 30;
            this.checkBox_OTCFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_OTCStatus
            // 
            this.checkBox_OTCStatus.AutoSize = true;
            this.checkBox_OTCStatus.Location = new System.Drawing.Point(110, 168);
            this.checkBox_OTCStatus.Name = "checkBox_OTCStatus";
            this.checkBox_OTCStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OTCStatus.TabIndex = 29;
            this.checkBox_OTCStatus.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(9, 167);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(65, 12);
            this.label68.TabIndex = 28;
            this.label68.Text = "充电过温：";
            // 
            // checkBox_UTCIE
            // 
            this.checkBox_UTCIE.AutoSize = true;
            this.checkBox_UTCIE.Location = new System.Drawing.Point(205, 143);
            this.checkBox_UTCIE.Name = "checkBox_UTCIE";
            this.checkBox_UTCIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_UTCIE.TabIndex = 26;
            this.checkBox_UTCIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_UTCFlag
            // 
            this.checkBox_UTCFlag.AutoSize = true;
            this.checkBox_UTCFlag.Location = new System.Drawing.Point(159, 143);
            this.checkBox_UTCFlag.Name = "checkBox_UTCFlag";
            this.checkBox_UTCFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_UTCFlag.TabIndex = 25;
            this.checkBox_UTCFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_UTCStatus
            // 
            this.checkBox_UTCStatus.AutoSize = true;
            this.checkBox_UTCStatus.Location = new System.Drawing.Point(110, 143);
            this.checkBox_UTCStatus.Name = "checkBox_UTCStatus";
            this.checkBox_UTCStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_UTCStatus.TabIndex = 24;
            this.checkBox_UTCStatus.UseVisualStyleBackColor = true;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(9, 141);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(65, 12);
            this.label67.TabIndex = 23;
            this.label67.Text = "充电低温：";
            // 
            // checkBox_UTDIE
            // 
            this.checkBox_UTDIE.AutoSize = true;
            this.checkBox_UTDIE.Location = new System.Drawing.Point(205, 117);
            this.checkBox_UTDIE.Name = "checkBox_UTDIE";
            this.checkBox_UTDIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_UTDIE.TabIndex = 21;
            this.checkBox_UTDIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_UTDFlag
            // 
            this.checkBox_UTDFlag.AutoSize = true;
            this.checkBox_UTDFlag.Location = new System.Drawing.Point(159, 117);
            this.checkBox_UTDFlag.Name = "checkBox_UTDFlag";
            this.checkBox_UTDFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_UTDFlag.TabIndex = 20;
            this.checkBox_UTDFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_UTDStatus
            // 
            this.checkBox_UTDStatus.AutoSize = true;
            this.checkBox_UTDStatus.Location = new System.Drawing.Point(110, 117);
            this.checkBox_UTDStatus.Name = "checkBox_UTDStatus";
            this.checkBox_UTDStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_UTDStatus.TabIndex = 19;
            this.checkBox_UTDStatus.UseVisualStyleBackColor = true;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(9, 115);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(65, 12);
            this.label66.TabIndex = 18;
            this.label66.Text = "放电低温：";
            // 
            // checkBox_OhtIE
            // 
            this.checkBox_OhtIE.AutoSize = true;
            this.checkBox_OhtIE.Location = new System.Drawing.Point(205, 91);
            this.checkBox_OhtIE.Name = "checkBox_OhtIE";
            this.checkBox_OhtIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OhtIE.TabIndex = 16;
            this.checkBox_OhtIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_OhtFlag
            // 
            this.checkBox_OhtFlag.AutoSize = true;
            this.checkBox_OhtFlag.Location = new System.Drawing.Point(159, 91);
            this.checkBox_OhtFlag.Name = "checkBox_OhtFlag";
            this.checkBox_OhtFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OhtFlag.TabIndex = 15;
            this.checkBox_OhtFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_OhtStatus
            // 
            this.checkBox_OhtStatus.AutoSize = true;
            this.checkBox_OhtStatus.Location = new System.Drawing.Point(110, 91);
            this.checkBox_OhtStatus.Name = "checkBox_OhtStatus";
            this.checkBox_OhtStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_OhtStatus.TabIndex = 14;
            this.checkBox_OhtStatus.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(9, 89);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(65, 12);
            this.label65.TabIndex = 13;
            this.label65.Text = "内部过热：";
            // 
            // checkBox_CoIE
            // 
            this.checkBox_CoIE.AutoSize = true;
            this.checkBox_CoIE.Location = new System.Drawing.Point(205, 65);
            this.checkBox_CoIE.Name = "checkBox_CoIE";
            this.checkBox_CoIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_CoIE.TabIndex = 11;
            this.checkBox_CoIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_CoFlag
            // 
            this.checkBox_CoFlag.AutoSize = true;
            this.checkBox_CoFlag.Location = new System.Drawing.Point(159, 65);
            this.checkBox_CoFlag.Name = "checkBox_CoFlag";
            this.checkBox_CoFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_CoFlag.TabIndex = 10;
            this.checkBox_CoFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_CoStatus
            // 
            this.checkBox_CoStatus.AutoSize = true;
            this.checkBox_CoStatus.Location = new System.Drawing.Point(110, 65);
            this.checkBox_CoStatus.Name = "checkBox_CoStatus";
            this.checkBox_CoStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_CoStatus.TabIndex = 9;
            this.checkBox_CoStatus.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(9, 64);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(65, 12);
            this.label64.TabIndex = 8;
            this.label64.Text = "断线检测：";
            // 
            // checkBox_PorIE
            // 
            this.checkBox_PorIE.AutoSize = true;
            this.checkBox_PorIE.Location = new System.Drawing.Point(205, 40);
            this.checkBox_PorIE.Name = "checkBox_PorIE";
            this.checkBox_PorIE.Size = new System.Drawing.Size(15, 14);
            this.checkBox_PorIE.TabIndex = 6;
            this.checkBox_PorIE.UseVisualStyleBackColor = true;
            // 
            // checkBox_PorFlag
            // 
            this.checkBox_PorFlag.AutoSize = true;
            this.checkBox_PorFlag.Location = new System.Drawing.Point(159, 40);
            this.checkBox_PorFlag.Name = "checkBox_PorFlag";
            this.checkBox_PorFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_PorFlag.TabIndex = 5;
            this.checkBox_PorFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_PorStatus
            // 
            this.checkBox_PorStatus.AutoSize = true;
            this.checkBox_PorStatus.Location = new System.Drawing.Point(110, 40);
            this.checkBox_PorStatus.Name = "checkBox_PorStatus";
            this.checkBox_PorStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_PorStatus.TabIndex = 4;
            this.checkBox_PorStatus.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(197, 17);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(29, 12);
            this.label55.TabIndex = 3;
            this.label55.Text = "中断";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(148, 16);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(41, 12);
            this.label44.TabIndex = 2;
            this.label44.Text = "标志位";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(101, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "状态位";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "上电复位：";
            // 
            // button_AfeInfoRead
            // 
            this.button_AfeInfoRead.Location = new System.Drawing.Point(10, 305);
            this.button_AfeInfoRead.Name = "button_AfeInfoRead";
            this.button_AfeInfoRead.Size = new System.Drawing.Size(60, 25);
            this.button_AfeInfoRead.TabIndex = 200;
            this.button_AfeInfoRead.Text = "读取";
            this.button_AfeInfoRead.UseVisualStyleBackColor = true;
            this.button_AfeInfoRead.Click += new System.EventHandler(this.button_AfeInfoRead_Click);
            // 
            // label_AfeInfoReadTime
            // 
            this.label_AfeInfoReadTime.AutoSize = true;
            this.label_AfeInfoReadTime.Location = new System.Drawing.Point(75, 311);
            this.label_AfeInfoReadTime.Name = "label_AfeInfoReadTime";
            this.label_AfeInfoReadTime.Size = new System.Drawing.Size(0, 12);
            this.label_AfeInfoReadTime.TabIndex = 201;
            // 
            // tabPage_AfeInfo
            // 
            this.tabPage_AfeInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_AfeInfo.Controls.Add(this.groupBox_FaultInfo);
            this.tabPage_AfeInfo.Controls.Add(this.groupBox_8802Info);
            this.tabPage_AfeInfo.Controls.Add(this.groupBox_PackInfo);
            this.tabPage_AfeInfo.Controls.Add(this.groupBox_CellInfo);
            this.tabPage_AfeInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AfeInfo.Name = "tabPage_AfeInfo";
            this.tabPage_AfeInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_AfeInfo.Size = new System.Drawing.Size(1000, 608);
            this.tabPage_AfeInfo.TabIndex = 0;
            this.tabPage_AfeInfo.Text = "前端信息 ";
            // 
            // groupBox_FaultInfo
            // 
            this.groupBox_FaultInfo.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox_FaultInfo.Controls.Add(this.textBox_Fault);
            this.groupBox_FaultInfo.Location = new System.Drawing.Point(421, 351);
            this.groupBox_FaultInfo.Name = "groupBox_FaultInfo";
            this.groupBox_FaultInfo.Size = new System.Drawing.Size(290, 248);
            this.groupBox_FaultInfo.TabIndex = 72;
            this.groupBox_FaultInfo.TabStop = false;
            this.groupBox_FaultInfo.Text = "故障信息";
            // 
            // textBox_Fault
            // 
            this.textBox_Fault.AllowDrop = true;
            this.textBox_Fault.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Fault.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Fault.CausesValidation = false;
            this.textBox_Fault.Location = new System.Drawing.Point(13, 22);
            this.textBox_Fault.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.textBox_Fault.MaxLength = 65536;
            this.textBox_Fault.Multiline = true;
            this.textBox_Fault.Name = "textBox_Fault";
            this.textBox_Fault.ReadOnly = true;
            this.textBox_Fault.Size = new System.Drawing.Size(262, 212);
            this.textBox_Fault.TabIndex = 4;
            // 
            // groupBox_8802Info
            // 
            this.groupBox_8802Info.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox_8802Info.Controls.Add(this.groupBox7);
            this.groupBox_8802Info.Controls.Add(this.groupBox6);
            this.groupBox_8802Info.Controls.Add(this.groupBox5);
            this.groupBox_8802Info.Location = new System.Drawing.Point(717, 8);
            this.groupBox_8802Info.Name = "groupBox_8802Info";
            this.groupBox_8802Info.Size = new System.Drawing.Size(273, 591);
            this.groupBox_8802Info.TabIndex = 71;
            this.groupBox_8802Info.TabStop = false;
            this.groupBox_8802Info.Text = "前端配置";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button_AMG8802InfoSetting);
            this.groupBox7.Controls.Add(this.comboBox_IDLERange);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.comboBox_BuckoutputVol);
            this.groupBox7.Controls.Add(this.comboBox_sleepmode);
            this.groupBox7.Controls.Add(this.label38);
            this.groupBox7.Controls.Add(this.label39);
            this.groupBox7.Location = new System.Drawing.Point(6, 462);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(264, 120);
            this.groupBox7.TabIndex = 176;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "1F";
            // 
            // button_AMG8802InfoSetting
            // 
            this.button_AMG8802InfoSetting.Location = new System.Drawing.Point(148, 87);
            this.button_AMG8802InfoSetting.Name = "button_AMG8802InfoSetting";
            this.button_AMG8802InfoSetting.Size = new System.Drawing.Size(81, 28);
            this.button_AMG8802InfoSetting.TabIndex = 192;
            this.button_AMG8802InfoSetting.Text = "设置";
            this.button_AMG8802InfoSetting.UseVisualStyleBackColor = true;
            this.button_AMG8802InfoSetting.Click += new System.EventHandler(this.button_AMG8802InfoSetting_Click);
            // 
            // comboBox_IDLERange
            // 
            this.comboBox_IDLERange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IDLERange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_IDLERange.FormattingEnabled = true;
            this.comboBox_IDLERange.Location = new System.Drawing.Point(148, 61);
            this.comboBox_IDLERange.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_IDLERange.Name = "comboBox_IDLERange";
            this.comboBox_IDLERange.Size = new System.Drawing.Size(100, 20);
            this.comboBox_IDLERange.TabIndex = 190;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 189;
            this.label15.Text = "IDLE阈值：";
            // 
            // comboBox_BuckoutputVol
            // 
            this.comboBox_BuckoutputVol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BuckoutputVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_BuckoutputVol.FormattingEnabled = true;
            this.comboBox_BuckoutputVol.Location = new System.Drawing.Point(148, 37);
            this.comboBox_BuckoutputVol.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_BuckoutputVol.Name = "comboBox_BuckoutputVol";
            this.comboBox_BuckoutputVol.Size = new System.Drawing.Size(100, 20);
            this.comboBox_BuckoutputVol.TabIndex = 186;
            // 
            // comboBox_sleepmode
            // 
            this.comboBox_sleepmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sleepmode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_sleepmode.FormattingEnabled = true;
            this.comboBox_sleepmode.Location = new System.Drawing.Point(148, 13);
            this.comboBox_sleepmode.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_sleepmode.Name = "comboBox_sleepmode";
            this.comboBox_sleepmode.Size = new System.Drawing.Size(100, 20);
            this.comboBox_sleepmode.TabIndex = 185;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(4, 41);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 22;
            this.label38.Text = "Buck输出电压：";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(4, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(65, 12);
            this.label39.TabIndex = 24;
            this.label39.Text = "休眠模式：";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBox_ADC2ZeroRange);
            this.groupBox6.Controls.Add(this.comboBox_ADC2Enable);
            this.groupBox6.Controls.Add(this.label136);
            this.groupBox6.Controls.Add(this.label135);
            this.groupBox6.Controls.Add(this.comboBox_indsgth);
            this.groupBox6.Controls.Add(this.comboBox_LdchMd);
            this.groupBox6.Controls.Add(this.comboBox_ADC2AccuCrrt);
            this.groupBox6.Controls.Add(this.comboBox_ADC1AccuVol);
            this.groupBox6.Controls.Add(this.comboBox_ADC1AccuCrrt);
            this.groupBox6.Controls.Add(this.comboBox_TsDlySel);
            this.groupBox6.Controls.Add(this.comboBox_ChgDrvCrrt);
            this.groupBox6.Controls.Add(this.comboBox_Co_en);
            this.groupBox6.Controls.Add(this.comboBox_Chgon_indsg);
            this.groupBox6.Controls.Add(this.comboBox_Dsgon_inchg);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.label50);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.label48);
            this.groupBox6.Controls.Add(this.label49);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.label51);
            this.groupBox6.Location = new System.Drawing.Point(6, 119);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(261, 337);
            this.groupBox6.TabIndex = 175;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "1E";
            // 
            // comboBox_ADC2ZeroRange
            // 
            this.comboBox_ADC2ZeroRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ADC2ZeroRange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ADC2ZeroRange.FormattingEnabled = true;
            this.comboBox_ADC2ZeroRange.Location = new System.Drawing.Point(148, 301);
            this.comboBox_ADC2ZeroRange.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_ADC2ZeroRange.Name = "comboBox_ADC2ZeroRange";
            this.comboBox_ADC2ZeroRange.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ADC2ZeroRange.TabIndex = 188;
            // 
            // comboBox_ADC2Enable
            // 
            this.comboBox_ADC2Enable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ADC2Enable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ADC2Enable.FormattingEnabled = true;
            this.comboBox_ADC2Enable.Location = new System.Drawing.Point(148, 271);
            this.comboBox_ADC2Enable.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_ADC2Enable.Name = "comboBox_ADC2Enable";
            this.comboBox_ADC2Enable.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ADC2Enable.TabIndex = 187;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(6, 304);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(113, 12);
            this.label136.TabIndex = 186;
            this.label136.Text = "ADC2零区控制阈值：";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(6, 275);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(65, 12);
            this.label135.TabIndex = 185;
            this.label135.Text = "ADC2使能：";
            // 
            // comboBox_indsgth
            // 
            this.comboBox_indsgth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_indsgth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_indsgth.FormattingEnabled = true;
            this.comboBox_indsgth.Location = new System.Drawing.Point(148, 240);
            this.comboBox_indsgth.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_indsgth.Name = "comboBox_indsgth";
            this.comboBox_indsgth.Size = new System.Drawing.Size(100, 20);
            this.comboBox_indsgth.TabIndex = 184;
            // 
            // comboBox_LdchMd
            // 
            this.comboBox_LdchMd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LdchMd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_LdchMd.FormattingEnabled = true;
            this.comboBox_LdchMd.Location = new System.Drawing.Point(148, 215);
            this.comboBox_LdchMd.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_LdchMd.Name = "comboBox_LdchMd";
            this.comboBox_LdchMd.Size = new System.Drawing.Size(100, 20);
            this.comboBox_LdchMd.TabIndex = 183;
            // 
            // comboBox_ADC2AccuCrrt
            // 
            this.comboBox_ADC2AccuCrrt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ADC2AccuCrrt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ADC2AccuCrrt.FormattingEnabled = true;
            this.comboBox_ADC2AccuCrrt.Location = new System.Drawing.Point(148, 189);
            this.comboBox_ADC2AccuCrrt.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_ADC2AccuCrrt.Name = "comboBox_ADC2AccuCrrt";
            this.comboBox_ADC2AccuCrrt.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ADC2AccuCrrt.TabIndex = 182;
            // 
            // comboBox_ADC1AccuVol
            // 
            this.comboBox_ADC1AccuVol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ADC1AccuVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ADC1AccuVol.FormattingEnabled = true;
            this.comboBox_ADC1AccuVol.Location = new System.Drawing.Point(148, 164);
            this.comboBox_ADC1AccuVol.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_ADC1AccuVol.Name = "comboBox_ADC1AccuVol";
            this.comboBox_ADC1AccuVol.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ADC1AccuVol.TabIndex = 181;
            // 
            // comboBox_ADC1AccuCrrt
            // 
            this.comboBox_ADC1AccuCrrt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ADC1AccuCrrt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ADC1AccuCrrt.FormattingEnabled = true;
            this.comboBox_ADC1AccuCrrt.Location = new System.Drawing.Point(148, 139);
            this.comboBox_ADC1AccuCrrt.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_ADC1AccuCrrt.Name = "comboBox_ADC1AccuCrrt";
            this.comboBox_ADC1AccuCrrt.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ADC1AccuCrrt.TabIndex = 180;
            // 
            // comboBox_TsDlySel
            // 
            this.comboBox_TsDlySel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TsDlySel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_TsDlySel.FormattingEnabled = true;
            this.comboBox_TsDlySel.Location = new System.Drawing.Point(148, 113);
            this.comboBox_TsDlySel.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_TsDlySel.Name = "comboBox_TsDlySel";
            this.comboBox_TsDlySel.Size = new System.Drawing.Size(100, 20);
            this.comboBox_TsDlySel.TabIndex = 179;
            // 
            // comboBox_ChgDrvCrrt
            // 
            this.comboBox_ChgDrvCrrt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChgDrvCrrt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ChgDrvCrrt.FormattingEnabled = true;
            this.comboBox_ChgDrvCrrt.Location = new System.Drawing.Point(148, 89);
            this.comboBox_ChgDrvCrrt.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_ChgDrvCrrt.Name = "comboBox_ChgDrvCrrt";
            this.comboBox_ChgDrvCrrt.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ChgDrvCrrt.TabIndex = 178;
            // 
            // comboBox_Co_en
            // 
            this.comboBox_Co_en.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Co_en.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Co_en.FormattingEnabled = true;
            this.comboBox_Co_en.Location = new System.Drawing.Point(148, 64);
            this.comboBox_Co_en.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_Co_en.Name = "comboBox_Co_en";
            this.comboBox_Co_en.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Co_en.TabIndex = 177;
            // 
            // comboBox_Chgon_indsg
            // 
            this.comboBox_Chgon_indsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Chgon_indsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Chgon_indsg.FormattingEnabled = true;
            this.comboBox_Chgon_indsg.Location = new System.Drawing.Point(148, 39);
            this.comboBox_Chgon_indsg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_Chgon_indsg.Name = "comboBox_Chgon_indsg";
            this.comboBox_Chgon_indsg.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Chgon_indsg.TabIndex = 176;
            // 
            // comboBox_Dsgon_inchg
            // 
            this.comboBox_Dsgon_inchg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dsgon_inchg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Dsgon_inchg.FormattingEnabled = true;
            this.comboBox_Dsgon_inchg.Location = new System.Drawing.Point(148, 15);
            this.comboBox_Dsgon_inchg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_Dsgon_inchg.Name = "comboBox_Dsgon_inchg";
            this.comboBox_Dsgon_inchg.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Dsgon_inchg.TabIndex = 175;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(5, 192);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(89, 12);
            this.label42.TabIndex = 34;
            this.label42.Text = "ADC2电流精度：";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(2, 17);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(71, 12);
            this.label45.TabIndex = 45;
            this.label45.Text = "Dsgon使能：";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(5, 215);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(89, 12);
            this.label50.TabIndex = 58;
            this.label50.Text = "负载检测使能：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(2, 41);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(71, 12);
            this.label46.TabIndex = 46;
            this.label46.Text = "Chgon使能：";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(5, 65);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(89, 12);
            this.label47.TabIndex = 51;
            this.label47.Text = "断线检测使能：";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(4, 91);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(101, 12);
            this.label48.TabIndex = 52;
            this.label48.Text = "充电管驱动电流：";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(5, 119);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(113, 12);
            this.label49.TabIndex = 57;
            this.label49.Text = "温度建立时间延时：";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 144);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(89, 12);
            this.label40.TabIndex = 26;
            this.label40.Text = "ADC1电流精度：";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(4, 169);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(89, 12);
            this.label41.TabIndex = 28;
            this.label41.Text = "ADC1电压精度：";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(5, 241);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(101, 12);
            this.label51.TabIndex = 59;
            this.label51.Text = "放电电流比较器：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBox_NTCCount);
            this.groupBox5.Controls.Add(this.comboBox_CellsCount);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.comboBox_CheckPeriod);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Location = new System.Drawing.Point(6, 17);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(261, 95);
            this.groupBox5.TabIndex = 174;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "1C-1D";
            // 
            // comboBox_NTCCount
            // 
            this.comboBox_NTCCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NTCCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_NTCCount.FormattingEnabled = true;
            this.comboBox_NTCCount.Location = new System.Drawing.Point(148, 57);
            this.comboBox_NTCCount.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_NTCCount.Name = "comboBox_NTCCount";
            this.comboBox_NTCCount.Size = new System.Drawing.Size(100, 20);
            this.comboBox_NTCCount.TabIndex = 175;
            // 
            // comboBox_CellsCount
            // 
            this.comboBox_CellsCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CellsCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_CellsCount.FormattingEnabled = true;
            this.comboBox_CellsCount.Location = new System.Drawing.Point(148, 36);
            this.comboBox_CellsCount.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_CellsCount.Name = "comboBox_CellsCount";
            this.comboBox_CellsCount.Size = new System.Drawing.Size(100, 20);
            this.comboBox_CellsCount.TabIndex = 173;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(5, 17);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 12);
            this.label43.TabIndex = 39;
            this.label43.Text = "检测周期：";
            // 
            // comboBox_CheckPeriod
            // 
            this.comboBox_CheckPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CheckPeriod.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_CheckPeriod.FormattingEnabled = true;
            this.comboBox_CheckPeriod.Location = new System.Drawing.Point(148, 15);
            this.comboBox_CheckPeriod.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_CheckPeriod.Name = "comboBox_CheckPeriod";
            this.comboBox_CheckPeriod.Size = new System.Drawing.Size(100, 20);
            this.comboBox_CheckPeriod.TabIndex = 172;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(5, 39);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 12);
            this.label36.TabIndex = 0;
            this.label36.Text = "电芯串数：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(59, 12);
            this.label37.TabIndex = 2;
            this.label37.Text = "NTC个数：";
            // 
            // groupBox_PackInfo
            // 
            this.groupBox_PackInfo.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox_PackInfo.Controls.Add(this.button_AfeInfoRead);
            this.groupBox_PackInfo.Controls.Add(this.label_AfeInfoReadTime);
            this.groupBox_PackInfo.Controls.Add(this.button_crrt_cal);
            this.groupBox_PackInfo.Controls.Add(this.textBox_crrt2_cal_offset);
            this.groupBox_PackInfo.Controls.Add(this.label_crrt2_cal_offset);
            this.groupBox_PackInfo.Controls.Add(this.textBox_crrt2_cal_gain);
            this.groupBox_PackInfo.Controls.Add(this.label_crrt2_cal_gain);
            this.groupBox_PackInfo.Controls.Add(this.textBox_CoulombBox);
            this.groupBox_PackInfo.Controls.Add(this.label_Coulomb);
            this.groupBox_PackInfo.Controls.Add(this.label_Current_ADC1);
            this.groupBox_PackInfo.Controls.Add(this.textBox_Current_ADC1);
            this.groupBox_PackInfo.Controls.Add(this.textBox_PredischgMOS);
            this.groupBox_PackInfo.Controls.Add(this.label12);
            this.groupBox_PackInfo.Controls.Add(this.textBox_DischgMOS);
            this.groupBox_PackInfo.Controls.Add(this.label4);
            this.groupBox_PackInfo.Controls.Add(this.textBox_ChgMOS);
            this.groupBox_PackInfo.Controls.Add(this.label_ChgMOS);
            this.groupBox_PackInfo.Controls.Add(this.textBox_Current_ADC2);
            this.groupBox_PackInfo.Controls.Add(this.label_Current_ADC2);
            this.groupBox_PackInfo.Controls.Add(this.textBox_StackV);
            this.groupBox_PackInfo.Controls.Add(this.label1_Current_ADC1);
            this.groupBox_PackInfo.Location = new System.Drawing.Point(421, 7);
            this.groupBox_PackInfo.Name = "groupBox_PackInfo";
            this.groupBox_PackInfo.Size = new System.Drawing.Size(290, 339);
            this.groupBox_PackInfo.TabIndex = 69;
            this.groupBox_PackInfo.TabStop = false;
            this.groupBox_PackInfo.Text = "电池信息";
            // 
            // button_crrt_cal
            // 
            this.button_crrt_cal.Location = new System.Drawing.Point(211, 153);
            this.button_crrt_cal.Name = "button_crrt_cal";
            this.button_crrt_cal.Size = new System.Drawing.Size(64, 43);
            this.button_crrt_cal.TabIndex = 193;
            this.button_crrt_cal.Text = "设置";
            this.button_crrt_cal.UseVisualStyleBackColor = true;
            this.button_crrt_cal.Click += new System.EventHandler(this.button_crrt_cal_Click);
            // 
            // textBox_crrt2_cal_offset
            // 
            this.textBox_crrt2_cal_offset.Location = new System.Drawing.Point(123, 175);
            this.textBox_crrt2_cal_offset.MaxLength = 5;
            this.textBox_crrt2_cal_offset.Name = "textBox_crrt2_cal_offset";
            this.textBox_crrt2_cal_offset.Size = new System.Drawing.Size(80, 21);
            this.textBox_crrt2_cal_offset.TabIndex = 84;
            this.textBox_crrt2_cal_offset.Text = "0";
            // 
            // label_crrt2_cal_offset
            // 
            this.label_crrt2_cal_offset.AutoSize = true;
            this.label_crrt2_cal_offset.Location = new System.Drawing.Point(15, 181);
            this.label_crrt2_cal_offset.Name = "label_crrt2_cal_offset";
            this.label_crrt2_cal_offset.Size = new System.Drawing.Size(95, 12);
            this.label_crrt2_cal_offset.TabIndex = 83;
            this.label_crrt2_cal_offset.Text = "电流2偏置校准值";
            // 
            // textBox_crrt2_cal_gain
            // 
            this.textBox_crrt2_cal_gain.Location = new System.Drawing.Point(123, 151);
            this.textBox_crrt2_cal_gain.MaxLength = 8;
            this.textBox_crrt2_cal_gain.Name = "textBox_crrt2_cal_gain";
            this.textBox_crrt2_cal_gain.Size = new System.Drawing.Size(80, 21);
            this.textBox_crrt2_cal_gain.TabIndex = 82;
            this.textBox_crrt2_cal_gain.Text = "0";
            // 
            // label_crrt2_cal_gain
            // 
            this.label_crrt2_cal_gain.AutoSize = true;
            this.label_crrt2_cal_gain.Location = new System.Drawing.Point(15, 153);
            this.label_crrt2_cal_gain.Name = "label_crrt2_cal_gain";
            this.label_crrt2_cal_gain.Size = new System.Drawing.Size(95, 12);
            this.label_crrt2_cal_gain.TabIndex = 81;
            this.label_crrt2_cal_gain.Text = "电流2增益校准值";
            // 
            // textBox_CoulombBox
            // 
            this.textBox_CoulombBox.Location = new System.Drawing.Point(123, 119);
            this.textBox_CoulombBox.Name = "textBox_CoulombBox";
            this.textBox_CoulombBox.ReadOnly = true;
            this.textBox_CoulombBox.Size = new System.Drawing.Size(80, 21);
            this.textBox_CoulombBox.TabIndex = 80;
            this.textBox_CoulombBox.Text = "0";
            // 
            // label_Coulomb
            // 
            this.label_Coulomb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Coulomb.AutoSize = true;
            this.label_Coulomb.BackColor = System.Drawing.Color.Transparent;
            this.label_Coulomb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Coulomb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Coulomb.Location = new System.Drawing.Point(15, 119);
            this.label_Coulomb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Coulomb.Name = "label_Coulomb";
            this.label_Coulomb.Size = new System.Drawing.Size(41, 12);
            this.label_Coulomb.TabIndex = 79;
            this.label_Coulomb.Text = "库仑计";
            this.label_Coulomb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Current_ADC1
            // 
            this.label_Current_ADC1.AutoSize = true;
            this.label_Current_ADC1.Location = new System.Drawing.Point(17, 57);
            this.label_Current_ADC1.Name = "label_Current_ADC1";
            this.label_Current_ADC1.Size = new System.Drawing.Size(59, 12);
            this.label_Current_ADC1.TabIndex = 78;
            this.label_Current_ADC1.Text = "电流_ADC1";
            // 
            // textBox_Current_ADC1
            // 
            this.textBox_Current_ADC1.Location = new System.Drawing.Point(123, 55);
            this.textBox_Current_ADC1.Name = "textBox_Current_ADC1";
            this.textBox_Current_ADC1.ReadOnly = true;
            this.textBox_Current_ADC1.Size = new System.Drawing.Size(80, 21);
            this.textBox_Current_ADC1.TabIndex = 77;
            this.textBox_Current_ADC1.Text = "0";
            // 
            // textBox_PredischgMOS
            // 
            this.textBox_PredischgMOS.BackColor = System.Drawing.Color.White;
            this.textBox_PredischgMOS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_PredischgMOS.Location = new System.Drawing.Point(127, 268);
            this.textBox_PredischgMOS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.textBox_PredischgMOS.Name = "textBox_PredischgMOS";
            this.textBox_PredischgMOS.ReadOnly = true;
            this.textBox_PredischgMOS.Size = new System.Drawing.Size(76, 21);
            this.textBox_PredischgMOS.TabIndex = 76;
            this.textBox_PredischgMOS.Text = "断开";
            this.textBox_PredischgMOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Location = new System.Drawing.Point(11, 268);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 75;
            this.label12.Text = "预放电MOS:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DischgMOS
            // 
            this.textBox_DischgMOS.BackColor = System.Drawing.Color.White;
            this.textBox_DischgMOS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_DischgMOS.Location = new System.Drawing.Point(127, 217);
            this.textBox_DischgMOS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.textBox_DischgMOS.Name = "textBox_DischgMOS";
            this.textBox_DischgMOS.ReadOnly = true;
            this.textBox_DischgMOS.Size = new System.Drawing.Size(76, 21);
            this.textBox_DischgMOS.TabIndex = 74;
            this.textBox_DischgMOS.Text = "断开";
            this.textBox_DischgMOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(11, 242);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 73;
            this.label4.Text = "充电MOS:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_ChgMOS
            // 
            this.textBox_ChgMOS.BackColor = System.Drawing.Color.White;
            this.textBox_ChgMOS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_ChgMOS.Location = new System.Drawing.Point(127, 242);
            this.textBox_ChgMOS.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.textBox_ChgMOS.Name = "textBox_ChgMOS";
            this.textBox_ChgMOS.ReadOnly = true;
            this.textBox_ChgMOS.Size = new System.Drawing.Size(76, 21);
            this.textBox_ChgMOS.TabIndex = 72;
            this.textBox_ChgMOS.Text = "断开";
            this.textBox_ChgMOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_ChgMOS
            // 
            this.label_ChgMOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChgMOS.AutoSize = true;
            this.label_ChgMOS.BackColor = System.Drawing.Color.Transparent;
            this.label_ChgMOS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChgMOS.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_ChgMOS.Location = new System.Drawing.Point(11, 218);
            this.label_ChgMOS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ChgMOS.Name = "label_ChgMOS";
            this.label_ChgMOS.Size = new System.Drawing.Size(53, 12);
            this.label_ChgMOS.TabIndex = 71;
            this.label_ChgMOS.Text = "放电MOS:";
            this.label_ChgMOS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Current_ADC2
            // 
            this.textBox_Current_ADC2.Location = new System.Drawing.Point(123, 89);
            this.textBox_Current_ADC2.Name = "textBox_Current_ADC2";
            this.textBox_Current_ADC2.ReadOnly = true;
            this.textBox_Current_ADC2.Size = new System.Drawing.Size(80, 21);
            this.textBox_Current_ADC2.TabIndex = 70;
            this.textBox_Current_ADC2.Text = "0";
            this.textBox_Current_ADC2.TextChanged += new System.EventHandler(this.textBox_Current_ADC2_TextChanged);
            // 
            // label_Current_ADC2
            // 
            this.label_Current_ADC2.AutoSize = true;
            this.label_Current_ADC2.Location = new System.Drawing.Point(17, 92);
            this.label_Current_ADC2.Name = "label_Current_ADC2";
            this.label_Current_ADC2.Size = new System.Drawing.Size(59, 12);
            this.label_Current_ADC2.TabIndex = 69;
            this.label_Current_ADC2.Text = "电流_ADC2";
            // 
            // textBox_StackV
            // 
            this.textBox_StackV.Location = new System.Drawing.Point(123, 28);
            this.textBox_StackV.Name = "textBox_StackV";
            this.textBox_StackV.ReadOnly = true;
            this.textBox_StackV.Size = new System.Drawing.Size(80, 21);
            this.textBox_StackV.TabIndex = 19;
            this.textBox_StackV.Text = "0";
            // 
            // label1_Current_ADC1
            // 
            this.label1_Current_ADC1.AutoSize = true;
            this.label1_Current_ADC1.Location = new System.Drawing.Point(15, 32);
            this.label1_Current_ADC1.Name = "label1_Current_ADC1";
            this.label1_Current_ADC1.Size = new System.Drawing.Size(29, 12);
            this.label1_Current_ADC1.TabIndex = 22;
            this.label1_Current_ADC1.Text = "总压";
            // 
            // groupBox_CellInfo
            // 
            this.groupBox_CellInfo.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox_CellInfo.Controls.Add(this.textBox_MinCellT_Position);
            this.groupBox_CellInfo.Controls.Add(this.label_MinCellT_Position);
            this.groupBox_CellInfo.Controls.Add(this.label_CellT1);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance17);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MaxCellT_Position);
            this.groupBox_CellInfo.Controls.Add(this.label_MaxCellT_Position);
            this.groupBox_CellInfo.Controls.Add(this.textBox_CellT1);
            this.groupBox_CellInfo.Controls.Add(this.label_CellT2);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance16);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance15);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance14);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MinCellT);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance13);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MaxCellT);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance12);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance11);
            this.groupBox_CellInfo.Controls.Add(this.label_MaxCellT);
            this.groupBox_CellInfo.Controls.Add(this.label_DeltaV);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance10);
            this.groupBox_CellInfo.Controls.Add(this.textBox_DeltaV);
            this.groupBox_CellInfo.Controls.Add(this.label_MinCellT);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance09);
            this.groupBox_CellInfo.Controls.Add(this.textBox_CellT2);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance08);
            this.groupBox_CellInfo.Controls.Add(this.label_CellT3);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance07);
            this.groupBox_CellInfo.Controls.Add(this.textBox_CellT3);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance06);
            this.groupBox_CellInfo.Controls.Add(this.label_MinCellV);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance05);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance04);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance03);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance02);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MinCellV_Position);
            this.groupBox_CellInfo.Controls.Add(this.checkBox_Balance01);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MaxCellV);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MaxCellV_Position);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell17V);
            this.groupBox_CellInfo.Controls.Add(this.label_MinCellV_Position);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell17V);
            this.groupBox_CellInfo.Controls.Add(this.label_MaxCellV_Position);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell4V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_MinCellV);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell4V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell3V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell3V);
            this.groupBox_CellInfo.Controls.Add(this.label_MaxCellV);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell2V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell2V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell1V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell1V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell5V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell5V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell6V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell6V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell7V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell7V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell8V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell8V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell9V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell9V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell0V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell11V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell12V);
            this.groupBox_CellInfo.Controls.Add(this.label1_Cell13V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell14V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell15V);
            this.groupBox_CellInfo.Controls.Add(this.label_Cell16V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell10V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell11V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell12V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell13V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell14V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell15V);
            this.groupBox_CellInfo.Controls.Add(this.textBox_Cell16V);
            this.groupBox_CellInfo.Location = new System.Drawing.Point(6, 11);
            this.groupBox_CellInfo.Name = "groupBox_CellInfo";
            this.groupBox_CellInfo.Size = new System.Drawing.Size(410, 588);
            this.groupBox_CellInfo.TabIndex = 2;
            this.groupBox_CellInfo.TabStop = false;
            this.groupBox_CellInfo.Text = "电芯信息";
            // 
            // textBox_MinCellT_Position
            // 
            this.textBox_MinCellT_Position.Location = new System.Drawing.Point(339, 436);
            this.textBox_MinCellT_Position.Name = "textBox_MinCellT_Position";
            this.textBox_MinCellT_Position.ReadOnly = true;
            this.textBox_MinCellT_Position.Size = new System.Drawing.Size(64, 21);
            this.textBox_MinCellT_Position.TabIndex = 13;
            this.textBox_MinCellT_Position.Text = "0";
            // 
            // label_MinCellT_Position
            // 
            this.label_MinCellT_Position.AutoSize = true;
            this.label_MinCellT_Position.Location = new System.Drawing.Point(270, 439);
            this.label_MinCellT_Position.Name = "label_MinCellT_Position";
            this.label_MinCellT_Position.Size = new System.Drawing.Size(29, 12);
            this.label_MinCellT_Position.TabIndex = 14;
            this.label_MinCellT_Position.Text = "位置";
            // 
            // label_CellT1
            // 
            this.label_CellT1.AutoSize = true;
            this.label_CellT1.Location = new System.Drawing.Point(266, 208);
            this.label_CellT1.Name = "label_CellT1";
            this.label_CellT1.Size = new System.Drawing.Size(35, 12);
            this.label_CellT1.TabIndex = 4;
            this.label_CellT1.Text = "温度0";
            // 
            // checkBox_Balance17
            // 
            this.checkBox_Balance17.AutoSize = true;
            this.checkBox_Balance17.Enabled = false;
            this.checkBox_Balance17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance17.Location = new System.Drawing.Point(159, 549);
            this.checkBox_Balance17.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance17.Name = "checkBox_Balance17";
            this.checkBox_Balance17.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance17.TabIndex = 88;
            this.checkBox_Balance17.Text = "未均衡";
            this.checkBox_Balance17.UseVisualStyleBackColor = true;
            // 
            // textBox_MaxCellT_Position
            // 
            this.textBox_MaxCellT_Position.Location = new System.Drawing.Point(339, 355);
            this.textBox_MaxCellT_Position.Name = "textBox_MaxCellT_Position";
            this.textBox_MaxCellT_Position.ReadOnly = true;
            this.textBox_MaxCellT_Position.Size = new System.Drawing.Size(64, 21);
            this.textBox_MaxCellT_Position.TabIndex = 11;
            this.textBox_MaxCellT_Position.Text = "0";
            // 
            // label_MaxCellT_Position
            // 
            this.label_MaxCellT_Position.AutoSize = true;
            this.label_MaxCellT_Position.Location = new System.Drawing.Point(270, 359);
            this.label_MaxCellT_Position.Name = "label_MaxCellT_Position";
            this.label_MaxCellT_Position.Size = new System.Drawing.Size(29, 12);
            this.label_MaxCellT_Position.TabIndex = 12;
            this.label_MaxCellT_Position.Text = "位置";
            // 
            // textBox_CellT1
            // 
            this.textBox_CellT1.Location = new System.Drawing.Point(339, 203);
            this.textBox_CellT1.Name = "textBox_CellT1";
            this.textBox_CellT1.ReadOnly = true;
            this.textBox_CellT1.Size = new System.Drawing.Size(64, 21);
            this.textBox_CellT1.TabIndex = 3;
            this.textBox_CellT1.Text = "0℃";
            // 
            // label_CellT2
            // 
            this.label_CellT2.AutoSize = true;
            this.label_CellT2.Location = new System.Drawing.Point(266, 247);
            this.label_CellT2.Name = "label_CellT2";
            this.label_CellT2.Size = new System.Drawing.Size(35, 12);
            this.label_CellT2.TabIndex = 6;
            this.label_CellT2.Text = "温度1";
            // 
            // checkBox_Balance16
            // 
            this.checkBox_Balance16.AutoSize = true;
            this.checkBox_Balance16.Enabled = false;
            this.checkBox_Balance16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance16.Location = new System.Drawing.Point(159, 519);
            this.checkBox_Balance16.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance16.Name = "checkBox_Balance16";
            this.checkBox_Balance16.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance16.TabIndex = 87;
            this.checkBox_Balance16.Text = "未均衡";
            this.checkBox_Balance16.UseVisualStyleBackColor = true;
            // 
            // checkBox_Balance15
            // 
            this.checkBox_Balance15.AutoSize = true;
            this.checkBox_Balance15.Enabled = false;
            this.checkBox_Balance15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance15.Location = new System.Drawing.Point(159, 485);
            this.checkBox_Balance15.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance15.Name = "checkBox_Balance15";
            this.checkBox_Balance15.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance15.TabIndex = 86;
            this.checkBox_Balance15.Text = "未均衡";
            this.checkBox_Balance15.UseVisualStyleBackColor = true;
            // 
            // checkBox_Balance14
            // 
            this.checkBox_Balance14.AutoSize = true;
            this.checkBox_Balance14.Enabled = false;
            this.checkBox_Balance14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance14.Location = new System.Drawing.Point(159, 452);
            this.checkBox_Balance14.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance14.Name = "checkBox_Balance14";
            this.checkBox_Balance14.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance14.TabIndex = 85;
            this.checkBox_Balance14.Text = "未均衡";
            this.checkBox_Balance14.UseVisualStyleBackColor = true;
            // 
            // textBox_MinCellT
            // 
            this.textBox_MinCellT.Location = new System.Drawing.Point(340, 397);
            this.textBox_MinCellT.Name = "textBox_MinCellT";
            this.textBox_MinCellT.ReadOnly = true;
            this.textBox_MinCellT.Size = new System.Drawing.Size(63, 21);
            this.textBox_MinCellT.TabIndex = 9;
            this.textBox_MinCellT.Text = "0℃";
            // 
            // checkBox_Balance13
            // 
            this.checkBox_Balance13.AutoSize = true;
            this.checkBox_Balance13.Enabled = false;
            this.checkBox_Balance13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance13.Location = new System.Drawing.Point(159, 419);
            this.checkBox_Balance13.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance13.Name = "checkBox_Balance13";
            this.checkBox_Balance13.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Balance13.TabIndex = 83;
            this.checkBox_Balance13.Text = "未均衡";
            this.checkBox_Balance13.UseVisualStyleBackColor = true;
            // 
            // textBox_MaxCellT
            // 
            this.textBox_MaxCellT.Location = new System.Drawing.Point(340, 311);
            this.textBox_MaxCellT.Name = "textBox_MaxCellT";
            this.textBox_MaxCellT.ReadOnly = true;
            this.textBox_MaxCellT.Size = new System.Drawing.Size(63, 21);
            this.textBox_MaxCellT.TabIndex = 7;
            this.textBox_MaxCellT.Text = "0℃";
            // 
            // checkBox_Balance12
            // 
            this.checkBox_Balance12.AutoSize = true;
            this.checkBox_Balance12.Enabled = false;
            this.checkBox_Balance12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Balance12.Location = new System.Drawing.Point(159, 385);
            this.checkBox_Balance12.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_Balance12.Name = "checkBox_Balance12";
            this.checkBox_Balance12.Size = new System.Drawing.Size(60, 16);
        }
    }
}
