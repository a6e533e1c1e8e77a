using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        // 软件初始化
        private void InitializeComponentPart3()
        {
			// 
			// comboBox_UTCDelay
			// 
			this.comboBox_UTCDelay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_UTCDelay.FormattingEnabled = true;
			this.comboBox_UTCDelay.Location = new System.Drawing.Point(124, 263);
			this.comboBox_UTCDelay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_UTCDelay.Name = "comboBox_UTCDelay";
			this.comboBox_UTCDelay.Size = new System.Drawing.Size(82, 20);
			this.comboBox_UTCDelay.TabIndex = 184;
			// 
			// comboBox_UTDThreshold
			// 
			this.comboBox_UTDThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UTDThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_UTDThreshold.FormattingEnabled = true;
			this.comboBox_UTDThreshold.Location = new System.Drawing.Point(124, 225);
			this.comboBox_UTDThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_UTDThreshold.Name = "comboBox_UTDThreshold";
			this.comboBox_UTDThreshold.Size = new System.Drawing.Size(82, 20);
			this.comboBox_UTDThreshold.TabIndex = 183;
			this.comboBox_UTDThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_UTDThreshold_SelectedIndexChanged);
			// 
			// comboBox_UTCThreshold
			// 
			this.comboBox_UTCThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UTCThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_UTCThreshold.FormattingEnabled = true;
			this.comboBox_UTCThreshold.Location = new System.Drawing.Point(123, 193);
			this.comboBox_UTCThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_UTCThreshold.Name = "comboBox_UTCThreshold";
			this.comboBox_UTCThreshold.Size = new System.Drawing.Size(82, 20);
			this.comboBox_UTCThreshold.TabIndex = 182;
			this.comboBox_UTCThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_UTCThreshold_SelectedIndexChanged);
			// 
			// comboBox_OTDThresholdRelease
			// 
			this.comboBox_OTDThresholdRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OTDThresholdRelease.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OTDThresholdRelease.FormattingEnabled = true;
			this.comboBox_OTDThresholdRelease.Location = new System.Drawing.Point(123, 159);
			this.comboBox_OTDThresholdRelease.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OTDThresholdRelease.Name = "comboBox_OTDThresholdRelease";
			this.comboBox_OTDThresholdRelease.Size = new System.Drawing.Size(82, 20);
			this.comboBox_OTDThresholdRelease.TabIndex = 181;
			// 
			// comboBox_OTCThresholdRelease
			// 
			this.comboBox_OTCThresholdRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OTCThresholdRelease.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OTCThresholdRelease.FormattingEnabled = true;
			this.comboBox_OTCThresholdRelease.Location = new System.Drawing.Point(122, 124);
			this.comboBox_OTCThresholdRelease.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OTCThresholdRelease.Name = "comboBox_OTCThresholdRelease";
			this.comboBox_OTCThresholdRelease.Size = new System.Drawing.Size(82, 20);
			this.comboBox_OTCThresholdRelease.TabIndex = 180;
			// 
			// comboBox_OTDelay
			// 
			this.comboBox_OTDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OTDelay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OTDelay.FormattingEnabled = true;
			this.comboBox_OTDelay.Location = new System.Drawing.Point(122, 91);
			this.comboBox_OTDelay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OTDelay.Name = "comboBox_OTDelay";
			this.comboBox_OTDelay.Size = new System.Drawing.Size(82, 20);
			this.comboBox_OTDelay.TabIndex = 179;
			// 
			// comboBox_OTDThreshold
			// 
			this.comboBox_OTDThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OTDThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OTDThreshold.FormattingEnabled = true;
			this.comboBox_OTDThreshold.Location = new System.Drawing.Point(122, 61);
			this.comboBox_OTDThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OTDThreshold.Name = "comboBox_OTDThreshold";
			this.comboBox_OTDThreshold.Size = new System.Drawing.Size(82, 20);
			this.comboBox_OTDThreshold.TabIndex = 178;
			this.comboBox_OTDThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_OTDThreshold_SelectedIndexChanged);
			// 
			// comboBox_OTCThreshold
			// 
			this.comboBox_OTCThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OTCThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OTCThreshold.FormattingEnabled = true;
			this.comboBox_OTCThreshold.Location = new System.Drawing.Point(122, 29);
			this.comboBox_OTCThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OTCThreshold.Name = "comboBox_OTCThreshold";
			this.comboBox_OTCThreshold.Size = new System.Drawing.Size(82, 20);
			this.comboBox_OTCThreshold.TabIndex = 177;
			this.comboBox_OTCThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_OTCThreshold_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 95);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 4;
            this.label28.Text = "过温延时：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "充电过温阈值:";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Window;
			this.groupBox2.Controls.Add(this.textBox_CurrentMark);
			this.groupBox2.Controls.Add(this.button_CurrentThresholdSetting);
			this.groupBox2.Controls.Add(this.comboBox_OCCReleaseMode);
			this.groupBox2.Controls.Add(this.comboBox_OCCDelay);
			this.groupBox2.Controls.Add(this.comboBox_OCCThreshold);
			this.groupBox2.Controls.Add(this.label26);
			this.groupBox2.Controls.Add(this.label25);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.comboBox_OCDReleaseMode);
			this.groupBox2.Controls.Add(this.comboBox_SCDelay);
			this.groupBox2.Controls.Add(this.comboBox_SCThreshold);
			this.groupBox2.Controls.Add(this.comboBox_OCD2Delay);
			this.groupBox2.Controls.Add(this.comboBox_OCD2Threshold);
			this.groupBox2.Controls.Add(this.comboBox_OCD1Delay);
			this.groupBox2.Controls.Add(this.comboBox_OCD1Threshold);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Location = new System.Drawing.Point(236, 3);
            this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(241, 585);
			this.groupBox2.TabIndex = 63;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "电流保护";
			// 
			// textBox_CurrentMark
			// 
			this.textBox_CurrentMark.Location = new System.Drawing.Point(17, 428);
			this.textBox_CurrentMark.Multiline = true;
			this.textBox_CurrentMark.Name = "textBox_CurrentMark";
			this.textBox_CurrentMark.Size = new System.Drawing.Size(196, 93);
			this.textBox_CurrentMark.TabIndex = 181;
			// 
			// button_CurrentThresholdSetting
			// 
			this.button_CurrentThresholdSetting.Location = new System.Drawing.Point(82, 552);
			this.button_CurrentThresholdSetting.Name = "button_CurrentThresholdSetting";
			this.button_CurrentThresholdSetting.Size = new System.Drawing.Size(81, 28);
			this.button_CurrentThresholdSetting.TabIndex = 180;
			this.button_CurrentThresholdSetting.Text = "设置";
			this.button_CurrentThresholdSetting.UseVisualStyleBackColor = true;
			this.button_CurrentThresholdSetting.Click += new System.EventHandler(this.button_CurrentThresholdSetting_Click);
			// 
			// comboBox_OCCReleaseMode
			// 
			this.comboBox_OCCReleaseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCCReleaseMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCCReleaseMode.FormattingEnabled = true;
			this.comboBox_OCCReleaseMode.Location = new System.Drawing.Point(133, 99);
			this.comboBox_OCCReleaseMode.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCCReleaseMode.Name = "comboBox_OCCReleaseMode";
			this.comboBox_OCCReleaseMode.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCCReleaseMode.TabIndex = 178;
			// 
			// comboBox_OCCDelay
			// 
			this.comboBox_OCCDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCCDelay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCCDelay.FormattingEnabled = true;
			this.comboBox_OCCDelay.Location = new System.Drawing.Point(133, 64);
			this.comboBox_OCCDelay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCCDelay.Name = "comboBox_OCCDelay";
			this.comboBox_OCCDelay.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCCDelay.TabIndex = 177;
			// 
			// comboBox_OCCThreshold
			// 
			this.comboBox_OCCThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCCThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCCThreshold.FormattingEnabled = true;
			this.comboBox_OCCThreshold.Location = new System.Drawing.Point(133, 29);
			this.comboBox_OCCThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCCThreshold.Name = "comboBox_OCCThreshold";
			this.comboBox_OCCThreshold.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCCThreshold.TabIndex = 176;
			this.comboBox_OCCThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_OCCThreshold_SelectedIndexChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(15, 103);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(101, 12);
			this.label26.TabIndex = 175;
			this.label26.Text = "充电过流恢复方式";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(15, 71);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(89, 12);
			this.label25.TabIndex = 174;
			this.label25.Text = "充电过流延时：";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(15, 35);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(89, 12);
			this.label24.TabIndex = 173;
			this.label24.Text = "充电过流阈值：";
			// 
			// comboBox_OCDReleaseMode
			// 
			this.comboBox_OCDReleaseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCDReleaseMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCDReleaseMode.FormattingEnabled = true;
			this.comboBox_OCDReleaseMode.Location = new System.Drawing.Point(133, 344);
			this.comboBox_OCDReleaseMode.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCDReleaseMode.Name = "comboBox_OCDReleaseMode";
			this.comboBox_OCDReleaseMode.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCDReleaseMode.TabIndex = 163;
			// 
			// comboBox_SCDelay
			// 
			this.comboBox_SCDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SCDelay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_SCDelay.FormattingEnabled = true;
			this.comboBox_SCDelay.Location = new System.Drawing.Point(133, 309);
			this.comboBox_SCDelay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_SCDelay.Name = "comboBox_SCDelay";
			this.comboBox_SCDelay.Size = new System.Drawing.Size(80, 20);
			this.comboBox_SCDelay.TabIndex = 162;
			// 
			// comboBox_SCThreshold
			// 
			this.comboBox_SCThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SCThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_SCThreshold.FormattingEnabled = true;
			this.comboBox_SCThreshold.Location = new System.Drawing.Point(133, 273);
			this.comboBox_SCThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_SCThreshold.Name = "comboBox_SCThreshold";
			this.comboBox_SCThreshold.Size = new System.Drawing.Size(80, 20);
			this.comboBox_SCThreshold.TabIndex = 161;
			// 
			// comboBox_OCD2Delay
			// 
			this.comboBox_OCD2Delay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCD2Delay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCD2Delay.FormattingEnabled = true;
			this.comboBox_OCD2Delay.Location = new System.Drawing.Point(133, 239);
			this.comboBox_OCD2Delay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCD2Delay.Name = "comboBox_OCD2Delay";
			this.comboBox_OCD2Delay.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCD2Delay.TabIndex = 160;
			// 
			// comboBox_OCD2Threshold
			// 
			this.comboBox_OCD2Threshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCD2Threshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCD2Threshold.FormattingEnabled = true;
			this.comboBox_OCD2Threshold.Location = new System.Drawing.Point(133, 204);
			this.comboBox_OCD2Threshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCD2Threshold.Name = "comboBox_OCD2Threshold";
			this.comboBox_OCD2Threshold.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCD2Threshold.TabIndex = 159;
			this.comboBox_OCD2Threshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_OCD2Threshold_SelectedIndexChanged);
			// 
			// comboBox_OCD1Delay
			// 
			this.comboBox_OCD1Delay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCD1Delay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCD1Delay.FormattingEnabled = true;
			this.comboBox_OCD1Delay.Location = new System.Drawing.Point(133, 169);
			this.comboBox_OCD1Delay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCD1Delay.Name = "comboBox_OCD1Delay";
			this.comboBox_OCD1Delay.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCD1Delay.TabIndex = 158;
			// 
			// comboBox_OCD1Threshold
			// 
			this.comboBox_OCD1Threshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OCD1Threshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OCD1Threshold.FormattingEnabled = true;
			this.comboBox_OCD1Threshold.Location = new System.Drawing.Point(133, 135);
			this.comboBox_OCD1Threshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OCD1Threshold.Name = "comboBox_OCD1Threshold";
			this.comboBox_OCD1Threshold.Size = new System.Drawing.Size(80, 20);
			this.comboBox_OCD1Threshold.TabIndex = 157;
			this.comboBox_OCD1Threshold.SelectedIndexChanged += new System.EventHandler(this.comboBox_OCD1Threshold_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 344);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(113, 12);
            this.label22.TabIndex = 7;
            this.label22.Text = "放电过流恢复方式：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 311);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "短路延时：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 175);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 12);
            this.label20.TabIndex = 5;
            this.label20.Text = "放电过流1延时：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 208);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "放电过流2阈值：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 241);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 12);
            this.label18.TabIndex = 3;
            this.label18.Text = "放电过流2延时：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 276);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "短路阈值：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "放电过流1阈值：";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Window;
			this.groupBox3.Controls.Add(this.textBox_VoltageMark);
			this.groupBox3.Controls.Add(this.button_VoltageThresholdSetting);
			this.groupBox3.Controls.Add(this.comboBox_PreChgVol_Threshold);
			this.groupBox3.Controls.Add(this.label_PreCharge);
			this.groupBox3.Controls.Add(this.comboBox_UVThresholdRelease);
			this.groupBox3.Controls.Add(this.comboBox_OverDischargeDelay);
			this.groupBox3.Controls.Add(this.comboBox_UVThreshold);
			this.groupBox3.Controls.Add(this.comboBox_OVThresholdRelease);
			this.groupBox3.Controls.Add(this.comboBox_OverChargeDelay);
			this.groupBox3.Controls.Add(this.comboBox_OVThreshold);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(230, 585);
			this.groupBox3.TabIndex = 62;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "电压保护";
			// 
			// textBox_VoltageMark
			// 
			this.textBox_VoltageMark.Location = new System.Drawing.Point(20, 428);
			this.textBox_VoltageMark.Multiline = true;
			this.textBox_VoltageMark.Name = "textBox_VoltageMark";
			this.textBox_VoltageMark.Size = new System.Drawing.Size(197, 93);
			this.textBox_VoltageMark.TabIndex = 172;
			// 
			// button_VoltageThresholdSetting
			// 
			this.button_VoltageThresholdSetting.Location = new System.Drawing.Point(81, 552);
			this.button_VoltageThresholdSetting.Name = "button_VoltageThresholdSetting";
			this.button_VoltageThresholdSetting.Size = new System.Drawing.Size(81, 28);
			this.button_VoltageThresholdSetting.TabIndex = 171;
			this.button_VoltageThresholdSetting.Text = "设置";
			this.button_VoltageThresholdSetting.UseVisualStyleBackColor = true;
			this.button_VoltageThresholdSetting.Click += new System.EventHandler(this.button_VoltageThresholdSetting_Click);
			// 
			// comboBox_PreChgVol_Threshold
			// 
			this.comboBox_PreChgVol_Threshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_PreChgVol_Threshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_PreChgVol_Threshold.FormattingEnabled = true;
			this.comboBox_PreChgVol_Threshold.Location = new System.Drawing.Point(114, 255);
			this.comboBox_PreChgVol_Threshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_PreChgVol_Threshold.Name = "comboBox_PreChgVol_Threshold";
			this.comboBox_PreChgVol_Threshold.Size = new System.Drawing.Size(76, 20);
			this.comboBox_PreChgVol_Threshold.TabIndex = 163;
			// 
			// label_PreCharge
			// 
			this.label_PreCharge.AutoSize = true;
			this.label_PreCharge.Location = new System.Drawing.Point(10, 257);
			this.label_PreCharge.Name = "label_PreCharge";
			this.label_PreCharge.Size = new System.Drawing.Size(83, 12);
			this.label_PreCharge.TabIndex = 162;
			this.label_PreCharge.Text = "预充电压阈值:";
			// 
			// comboBox_UVThresholdRelease
			// 
			this.comboBox_UVThresholdRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UVThresholdRelease.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_UVThresholdRelease.FormattingEnabled = true;
			this.comboBox_UVThresholdRelease.Location = new System.Drawing.Point(114, 217);
			this.comboBox_UVThresholdRelease.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_UVThresholdRelease.Name = "comboBox_UVThresholdRelease";
			this.comboBox_UVThresholdRelease.Size = new System.Drawing.Size(76, 20);
			this.comboBox_UVThresholdRelease.TabIndex = 161;
			// 
			// comboBox_OverDischargeDelay
			// 
			this.comboBox_OverDischargeDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OverDischargeDelay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OverDischargeDelay.FormattingEnabled = true;
			this.comboBox_OverDischargeDelay.Location = new System.Drawing.Point(114, 181);
			this.comboBox_OverDischargeDelay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OverDischargeDelay.Name = "comboBox_OverDischargeDelay";
			this.comboBox_OverDischargeDelay.Size = new System.Drawing.Size(76, 20);
			this.comboBox_OverDischargeDelay.TabIndex = 160;
			// 
			// comboBox_UVThreshold
			// 
			this.comboBox_UVThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UVThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_UVThreshold.FormattingEnabled = true;
			this.comboBox_UVThreshold.Location = new System.Drawing.Point(114, 143);
			this.comboBox_UVThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_UVThreshold.Name = "comboBox_UVThreshold";
			this.comboBox_UVThreshold.Size = new System.Drawing.Size(76, 20);
			this.comboBox_UVThreshold.TabIndex = 159;
			// 
			// comboBox_OVThresholdRelease
			// 
			this.comboBox_OVThresholdRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OVThresholdRelease.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OVThresholdRelease.FormattingEnabled = true;
			this.comboBox_OVThresholdRelease.Location = new System.Drawing.Point(114, 104);
			this.comboBox_OVThresholdRelease.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OVThresholdRelease.Name = "comboBox_OVThresholdRelease";
			this.comboBox_OVThresholdRelease.Size = new System.Drawing.Size(76, 20);
			this.comboBox_OVThresholdRelease.TabIndex = 158;
			// 
			// comboBox_OverChargeDelay
			// 
			this.comboBox_OverChargeDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OverChargeDelay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OverChargeDelay.FormattingEnabled = true;
			this.comboBox_OverChargeDelay.Location = new System.Drawing.Point(114, 71);
			this.comboBox_OverChargeDelay.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OverChargeDelay.Name = "comboBox_OverChargeDelay";
			this.comboBox_OverChargeDelay.Size = new System.Drawing.Size(76, 20);
			this.comboBox_OverChargeDelay.TabIndex = 157;
			// 
			// comboBox_OVThreshold
			// 
			this.comboBox_OVThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_OVThreshold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_OVThreshold.FormattingEnabled = true;
			this.comboBox_OVThreshold.Location = new System.Drawing.Point(114, 35);
			this.comboBox_OVThreshold.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.comboBox_OVThreshold.Name = "comboBox_OVThreshold";
			this.comboBox_OVThreshold.Size = new System.Drawing.Size(76, 20);
			this.comboBox_OVThreshold.TabIndex = 156;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 215);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "过放释放阈值:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 181);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "过放延时:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "过放阈值:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "过充释放阈值:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "过充延时:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "过充阈值:";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.button_BalanceSetting);
            this.groupBox11.Controls.Add(this.checkBox_Cell17BalanceEnable);
            this.groupBox11.Controls.Add(this.label134);
            this.groupBox11.Controls.Add(this.checkBox_Cell16BalanceEnable);
            this.groupBox11.Controls.Add(this.label133);
            this.groupBox11.Controls.Add(this.checkBox_Cell15BalanceEnable);
            this.groupBox11.Controls.Add(this.label132);
            this.groupBox11.Controls.Add(this.checkBox_Cell14BalanceEnable);
            this.groupBox11.Controls.Add(this.label131);
            this.groupBox11.Controls.Add(this.checkBox_Cell13BalanceEnable);
            this.groupBox11.Controls.Add(this.label128);
            this.groupBox11.Controls.Add(this.checkBox_Cell12BalanceEnable);
            this.groupBox11.Controls.Add(this.label127);
            this.groupBox11.Controls.Add(this.checkBox_Cell11BalanceEnable);
            this.groupBox11.Controls.Add(this.label120);
            this.groupBox11.Controls.Add(this.checkBox_Cell10BalanceEnable);
            this.groupBox11.Controls.Add(this.label119);
            this.groupBox11.Controls.Add(this.checkBox_Cell9BalanceEnable);
            this.groupBox11.Controls.Add(this.label118);
            this.groupBox11.Controls.Add(this.checkBox_Cell8BalanceEnable);
            this.groupBox11.Controls.Add(this.label116);
            this.groupBox11.Controls.Add(this.checkBox_Cell7BalanceEnable);
            this.groupBox11.Controls.Add(this.label115);
            this.groupBox11.Controls.Add(this.checkBox_Cell6BalanceEnable);
            this.groupBox11.Controls.Add(this.label114);
            this.groupBox11.Controls.Add(this.checkBox_Cell5BalanceEnable);
            this.groupBox11.Controls.Add(this.label113);
            this.groupBox11.Controls.Add(this.checkBox_Cell4BalanceEnable);
            this.groupBox11.Controls.Add(this.label112);
            this.groupBox11.Controls.Add(this.checkBox_Cell3BalanceEnable);
            this.groupBox11.Controls.Add(this.label111);
            this.groupBox11.Controls.Add(this.checkBox_Cell2BalanceEnable);
            this.groupBox11.Controls.Add(this.label110);
            this.groupBox11.Controls.Add(this.checkBox_Cell1BalanceEnable);
            this.groupBox11.Controls.Add(this.label117);
            this.groupBox11.Controls.Add(this.button_BalanceParaSetting);
            this.groupBox11.Controls.Add(this.textBox_BalanceMark);
            this.groupBox11.Controls.Add(this.comboBox_BalanceStartVoltage);
            this.groupBox11.Controls.Add(this.label54);
            this.groupBox11.Controls.Add(this.comboBox_BalanceMode);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Controls.Add(this.comboBox_BalanceDifferenceVoltage);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Location = new System.Drawing.Point(724, 5);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(223, 583);
            this.groupBox11.TabIndex = 198;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "均衡";
            // 
            // button_BalanceSetting
            // 
            this.button_BalanceSetting.Location = new System.Drawing.Point(100, 387);
            this.button_BalanceSetting.Name = "button_BalanceSetting";
            this.button_BalanceSetting.Size = new System.Drawing.Size(91, 25);
            this.button_BalanceSetting.TabIndex = 232;
            this.button_BalanceSetting.Text = "手动均衡设置";
            this.button_BalanceSetting.UseVisualStyleBackColor = true;
            this.button_BalanceSetting.Click += new System.EventHandler(this.button_BalanceSetting_Click);
            // 
            // checkBox_Cell17BalanceEnable
            // 
            this.checkBox_Cell17BalanceEnable.AutoSize = true;
            this.checkBox_Cell17BalanceEnable.Location = new System.Drawing.Point(69, 359);
            this.checkBox_Cell17BalanceEnable.Name = "checkBox_Cell17BalanceEnable";
            this.checkBox_Cell17BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell17BalanceEnable.TabIndex = 231;
            this.checkBox_Cell17BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(4, 359);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(53, 12);
            this.label134.TabIndex = 230;
            this.label134.Text = "Cell17：";
            // 
            // checkBox_Cell16BalanceEnable
            // 
            this.checkBox_Cell16BalanceEnable.AutoSize = true;
            this.checkBox_Cell16BalanceEnable.Location = new System.Drawing.Point(157, 337);
            this.checkBox_Cell16BalanceEnable.Name = "checkBox_Cell16BalanceEnable";
            this.checkBox_Cell16BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell16BalanceEnable.TabIndex = 229;
            this.checkBox_Cell16BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(98, 337);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(53, 12);
            this.label133.TabIndex = 228;
            this.label133.Text = "Cell16：";
            // 
            // checkBox_Cell15BalanceEnable
            // 
            this.checkBox_Cell15BalanceEnable.AutoSize = true;
            this.checkBox_Cell15BalanceEnable.Location = new System.Drawing.Point(69, 337);
            this.checkBox_Cell15BalanceEnable.Name = "checkBox_Cell15BalanceEnable";
            this.checkBox_Cell15BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell15BalanceEnable.TabIndex = 227;
            this.checkBox_Cell15BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(4, 337);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(53, 12);
            this.label132.TabIndex = 226;
            this.label132.Text = "Cell15：";
            // 
            // checkBox_Cell14BalanceEnable
            // 
            this.checkBox_Cell14BalanceEnable.AutoSize = true;
            this.checkBox_Cell14BalanceEnable.Location = new System.Drawing.Point(157, 316);
            this.checkBox_Cell14BalanceEnable.Name = "checkBox_Cell14BalanceEnable";
            this.checkBox_Cell14BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell14BalanceEnable.TabIndex = 225;
            this.checkBox_Cell14BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(98, 316);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(53, 12);
            this.label131.TabIndex = 224;
            this.label131.Text = "Cell14：";
            // 
            // checkBox_Cell13BalanceEnable
            // 
            this.checkBox_Cell13BalanceEnable.AutoSize = true;
            this.checkBox_Cell13BalanceEnable.Location = new System.Drawing.Point(69, 316);
            this.checkBox_Cell13BalanceEnable.Name = "checkBox_Cell13BalanceEnable";
            this.checkBox_Cell13BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell13BalanceEnable.TabIndex = 223;
            this.checkBox_Cell13BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(4, 316);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(53, 12);
            this.label128.TabIndex = 222;
            this.label128.Text = "Cell13：";
            // 
            // checkBox_Cell12BalanceEnable
            // 
            this.checkBox_Cell12BalanceEnable.AutoSize = true;
            this.checkBox_Cell12BalanceEnable.Location = new System.Drawing.Point(157, 295);
            this.checkBox_Cell12BalanceEnable.Name = "checkBox_Cell12BalanceEnable";
            this.checkBox_Cell12BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell12BalanceEnable.TabIndex = 221;
            this.checkBox_Cell12BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(98, 295);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(53, 12);
            this.label127.TabIndex = 220;
            this.label127.Text = "Cell12：";
            // 
            // checkBox_Cell11BalanceEnable
            // 
            this.checkBox_Cell11BalanceEnable.AutoSize = true;
            this.checkBox_Cell11BalanceEnable.Location = new System.Drawing.Point(69, 295);
            this.checkBox_Cell11BalanceEnable.Name = "checkBox_Cell11BalanceEnable";
            this.checkBox_Cell11BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell11BalanceEnable.TabIndex = 219;
            this.checkBox_Cell11BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(4, 295);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(53, 12);
            this.label120.TabIndex = 218;
            this.label120.Text = "Cell11：";
            // 
            // checkBox_Cell10BalanceEnable
            // 
            this.checkBox_Cell10BalanceEnable.AutoSize = true;
            this.checkBox_Cell10BalanceEnable.Location = new System.Drawing.Point(157, 273);
            this.checkBox_Cell10BalanceEnable.Name = "checkBox_Cell10BalanceEnable";
            this.checkBox_Cell10BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell10BalanceEnable.TabIndex = 217;
            this.checkBox_Cell10BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(98, 273);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(53, 12);
            this.label119.TabIndex = 216;
            this.label119.Text = "Cell10：";
            // 
            // checkBox_Cell9BalanceEnable
            // 
            this.checkBox_Cell9BalanceEnable.AutoSize = true;
            this.checkBox_Cell9BalanceEnable.Location = new System.Drawing.Point(69, 273);
            this.checkBox_Cell9BalanceEnable.Name = "checkBox_Cell9BalanceEnable";
            this.checkBox_Cell9BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell9BalanceEnable.TabIndex = 215;
            this.checkBox_Cell9BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(10, 273);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(47, 12);
            this.label118.TabIndex = 214;
            this.label118.Text = "Cell9：";
            // 
            // checkBox_Cell8BalanceEnable
            // 
            this.checkBox_Cell8BalanceEnable.AutoSize = true;
            this.checkBox_Cell8BalanceEnable.Location = new System.Drawing.Point(157, 253);
            this.checkBox_Cell8BalanceEnable.Name = "checkBox_Cell8BalanceEnable";
            this.checkBox_Cell8BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell8BalanceEnable.TabIndex = 213;
            this.checkBox_Cell8BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(104, 253);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(47, 12);
            this.label116.TabIndex = 212;
            this.label116.Text = "Cell8：";
            // 
            // checkBox_Cell7BalanceEnable
            // 
            this.checkBox_Cell7BalanceEnable.AutoSize = true;
            this.checkBox_Cell7BalanceEnable.Location = new System.Drawing.Point(69, 253);
            this.checkBox_Cell7BalanceEnable.Name = "checkBox_Cell7BalanceEnable";
            this.checkBox_Cell7BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell7BalanceEnable.TabIndex = 211;
            this.checkBox_Cell7BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(10, 253);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(47, 12);
            this.label115.TabIndex = 210;
            this.label115.Text = "Cell7：";
            // 
            // checkBox_Cell6BalanceEnable
            // 
            this.checkBox_Cell6BalanceEnable.AutoSize = true;
            this.checkBox_Cell6BalanceEnable.Location = new System.Drawing.Point(157, 232);
            this.checkBox_Cell6BalanceEnable.Name = "checkBox_Cell6BalanceEnable";
            this.checkBox_Cell6BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell6BalanceEnable.TabIndex = 209;
            this.checkBox_Cell6BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(104, 232);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(47, 12);
            this.label114.TabIndex = 208;
            this.label114.Text = "Cell6：";
            // 
            // checkBox_Cell5BalanceEnable
            // 
            this.checkBox_Cell5BalanceEnable.AutoSize = true;
            this.checkBox_Cell5BalanceEnable.Location = new System.Drawing.Point(69, 232);
            this.checkBox_Cell5BalanceEnable.Name = "checkBox_Cell5BalanceEnable";
            this.checkBox_Cell5BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell5BalanceEnable.TabIndex = 207;
            this.checkBox_Cell5BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(10, 232);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(47, 12);
            this.label113.TabIndex = 206;
            this.label113.Text = "Cell5：";
            // 
            // checkBox_Cell4BalanceEnable
            // 
            this.checkBox_Cell4BalanceEnable.AutoSize = true;
            this.checkBox_Cell4BalanceEnable.Location = new System.Drawing.Point(157, 211);
            this.checkBox_Cell4BalanceEnable.Name = "checkBox_Cell4BalanceEnable";
            this.checkBox_Cell4BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell4BalanceEnable.TabIndex = 205;
            this.checkBox_Cell4BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(104, 211);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(47, 12);
            this.label112.TabIndex = 204;
            this.label112.Text = "Cell4：";
            // 
            // checkBox_Cell3BalanceEnable
            // 
            this.checkBox_Cell3BalanceEnable.AutoSize = true;
            this.checkBox_Cell3BalanceEnable.Location = new System.Drawing.Point(69, 211);
            this.checkBox_Cell3BalanceEnable.Name = "checkBox_Cell3BalanceEnable";
            this.checkBox_Cell3BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell3BalanceEnable.TabIndex = 203;
            this.checkBox_Cell3BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(10, 211);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(47, 12);
            this.label111.TabIndex = 202;
            this.label111.Text = "Cell3：";
            // 
            // checkBox_Cell2BalanceEnable
            // 
            this.checkBox_Cell2BalanceEnable.AutoSize = true;
            this.checkBox_Cell2BalanceEnable.Location = new System.Drawing.Point(157, 191);
            this.checkBox_Cell2BalanceEnable.Name = "checkBox_Cell2BalanceEnable";
            this.checkBox_Cell2BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell2BalanceEnable.TabIndex = 201;
            this.checkBox_Cell2BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(104, 191);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(47, 12);
            this.label110.TabIndex = 200;
            this.label110.Text = "Cell2：";
            // 
            // checkBox_Cell1BalanceEnable
            // 
            this.checkBox_Cell1BalanceEnable.AutoSize = true;
            this.checkBox_Cell1BalanceEnable.Location = new System.Drawing.Point(69, 191);
            this.checkBox_Cell1BalanceEnable.Name = "checkBox_Cell1BalanceEnable";
            this.checkBox_Cell1BalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Cell1BalanceEnable.TabIndex = 199;
            this.checkBox_Cell1BalanceEnable.UseVisualStyleBackColor = true;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(10, 191);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(47, 12);
            this.label117.TabIndex = 198;
            this.label117.Text = "Cell1：";
            // 
            // button_BalanceParaSetting
            // 
            this.button_BalanceParaSetting.Location = new System.Drawing.Point(100, 129);
            this.button_BalanceParaSetting.Name = "button_BalanceParaSetting";
            this.button_BalanceParaSetting.Size = new System.Drawing.Size(91, 28);
            this.button_BalanceParaSetting.TabIndex = 197;
            this.button_BalanceParaSetting.Text = "自动均衡设置";
            this.button_BalanceParaSetting.UseVisualStyleBackColor = true;
            this.button_BalanceParaSetting.Click += new System.EventHandler(this.button_BalanceParaSetting_Click);
            // 
            // textBox_BalanceMark
            // 
            this.textBox_BalanceMark.Location = new System.Drawing.Point(27, 425);
            this.textBox_BalanceMark.Multiline = true;
            this.textBox_BalanceMark.Name = "textBox_BalanceMark";
            this.textBox_BalanceMark.Size = new System.Drawing.Size(160, 93);
            this.textBox_BalanceMark.TabIndex = 197;
            // 
            // comboBox_BalanceStartVoltage
            // 
            this.comboBox_BalanceStartVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BalanceStartVoltage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_BalanceStartVoltage.FormattingEnabled = true;
            this.comboBox_BalanceStartVoltage.Location = new System.Drawing.Point(96, 25);
            this.comboBox_BalanceStartVoltage.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_BalanceStartVoltage.Name = "comboBox_BalanceStartVoltage";
            this.comboBox_BalanceStartVoltage.Size = new System.Drawing.Size(102, 20);
            this.comboBox_BalanceStartVoltage.TabIndex = 184;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(14, 80);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(59, 12);
            this.label54.TabIndex = 182;
            this.label54.Text = "均衡方式:";
            // 
            // comboBox_BalanceMode
            // 
            this.comboBox_BalanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BalanceMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_BalanceMode.FormattingEnabled = true;
            this.comboBox_BalanceMode.Location = new System.Drawing.Point(96, 80);
            this.comboBox_BalanceMode.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_BalanceMode.Name = "comboBox_BalanceMode";
            this.comboBox_BalanceMode.Size = new System.Drawing.Size(102, 20);
            this.comboBox_BalanceMode.TabIndex = 187;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(14, 55);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(59, 12);
            this.label53.TabIndex = 185;
            this.label53.Text = "均衡压差:";
            // 
            // comboBox_BalanceDifferenceVoltage
            // 
            this.comboBox_BalanceDifferenceVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BalanceDifferenceVoltage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_BalanceDifferenceVoltage.FormattingEnabled = true;
            this.comboBox_BalanceDifferenceVoltage.Location = new System.Drawing.Point(96, 52);
            this.comboBox_BalanceDifferenceVoltage.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.comboBox_BalanceDifferenceVoltage.Name = "comboBox_BalanceDifferenceVoltage";
            this.comboBox_BalanceDifferenceVoltage.Size = new System.Drawing.Size(102, 20);
            this.comboBox_BalanceDifferenceVoltage.TabIndex = 186;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(14, 29);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(83, 12);
            this.label52.TabIndex = 183;
            this.label52.Text = "均衡启动电压:";
            // 
            // tabPage_AfeStatus
            // 
            this.tabPage_AfeStatus.Controls.Add(this.button_AfeStatusRead);
            this.tabPage_AfeStatus.Controls.Add(this.label_AfeStatusReadTime);
            this.tabPage_AfeStatus.Controls.Add(this.groupBox14);
            this.tabPage_AfeStatus.Controls.Add(this.groupBox12);
            this.tabPage_AfeStatus.Controls.Add(this.groupBox10);
            this.tabPage_AfeStatus.Controls.Add(this.groupBox9);
            this.tabPage_AfeStatus.Controls.Add(this.groupBox8);
            this.tabPage_AfeStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AfeStatus.Name = "tabPage_AfeStatus";
            this.tabPage_AfeStatus.Size = new System.Drawing.Size(1000, 608);
            this.tabPage_AfeStatus.TabIndex = 3;
            this.tabPage_AfeStatus.Text = "前端状态&标志位 ";
            this.tabPage_AfeStatus.UseVisualStyleBackColor = true;
            // 
            // button_AfeStatusRead
            // 
            this.button_AfeStatusRead.Location = new System.Drawing.Point(720, 560);
            this.button_AfeStatusRead.Name = "button_AfeStatusRead";
            this.button_AfeStatusRead.Size = new System.Drawing.Size(80, 30);
            this.button_AfeStatusRead.TabIndex = 202;
            this.button_AfeStatusRead.Text = "读取";
            this.button_AfeStatusRead.UseVisualStyleBackColor = true;
            this.button_AfeStatusRead.Click += new System.EventHandler(this.button_AfeStatusRead_Click);
            // 
            // label_AfeStatusReadTime
            // 
            this.label_AfeStatusReadTime.AutoSize = true;
            this.label_AfeStatusReadTime.Location = new System.Drawing.Point(810, 568);
            this.label_AfeStatusReadTime.Name = "label_AfeStatusReadTime";
            this.label_AfeStatusReadTime.Size = new System.Drawing.Size(0, 12);
            this.label_AfeStatusReadTime.TabIndex = 203;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label1);
            this.groupBox14.Controls.Add(this.label3);
            this.groupBox14.Controls.Add(this.button_Flag4Clear);
            this.groupBox14.Controls.Add(this.label102);
            this.groupBox14.Controls.Add(this.checkBox_TS0OTDFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS2UTDStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS2UTDFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS0OTDStatus);
            this.groupBox14.Controls.Add(this.label101);
            this.groupBox14.Controls.Add(this.checkBox_TS2UTCStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS0OTCFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS2UTCFlag);
            this.groupBox14.Controls.Add(this.label100);
            this.groupBox14.Controls.Add(this.checkBox_TS2OTCStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS0OTCStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS2OTCFlag);
            this.groupBox14.Controls.Add(this.label99);
            this.groupBox14.Controls.Add(this.label108);
            this.groupBox14.Controls.Add(this.checkBox_TS2OTDStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS2OTDFlag);
            this.groupBox14.Controls.Add(this.label109);
            this.groupBox14.Controls.Add(this.label98);
            this.groupBox14.Controls.Add(this.checkBox_TS1UTDStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS0UTCFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS1UTDFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS1OTDFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS0UTCStatus);
            this.groupBox14.Controls.Add(this.label97);
            this.groupBox14.Controls.Add(this.checkBox_TS1UTCStatus);
            this.groupBox14.Controls.Add(this.label93);
            this.groupBox14.Controls.Add(this.checkBox_TS1OTDStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS1UTCFlag);
            this.groupBox14.Controls.Add(this.checkBox_TS0UTDFlag);
            this.groupBox14.Controls.Add(this.label96);
            this.groupBox14.Controls.Add(this.label95);
            this.groupBox14.Controls.Add(this.checkBox_TS0UTDStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS1OTCStatus);
            this.groupBox14.Controls.Add(this.checkBox_TS1OTCFlag);
            this.groupBox14.Controls.Add(this.label94);
            this.groupBox14.Location = new System.Drawing.Point(777, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(218, 340);
            this.groupBox14.TabIndex = 5;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Flag4";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(157, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "标志位";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(105, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "状态位";
            // 
            // button_Flag4Clear
            // 
            this.button_Flag4Clear.Location = new System.Drawing.Point(90, 305);
            this.button_Flag4Clear.Name = "button_Flag4Clear";
            this.button_Flag4Clear.Size = new System.Drawing.Size(91, 28);
            this.button_Flag4Clear.TabIndex = 205;
            this.button_Flag4Clear.Text = "Flag4清除";
            this.button_Flag4Clear.UseVisualStyleBackColor = true;
            this.button_Flag4Clear.Click += new System.EventHandler(this.button_Flag4Clear_Click);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(14, 35);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(59, 12);
            this.label102.TabIndex = 103;
            this.label102.Text = "TS2_UTD：";
            // 
            // checkBox_TS0OTDFlag
            // 
            this.checkBox_TS0OTDFlag.AutoSize = true;
            this.checkBox_TS0OTDFlag.Location = new System.Drawing.Point(173, 275);
            this.checkBox_TS0OTDFlag.Name = "checkBox_TS0OTDFlag";
            this.checkBox_TS0OTDFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS0OTDFlag.TabIndex = 158;
            this.checkBox_TS0OTDFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS2UTDStatus
            // 
            this.checkBox_TS2UTDStatus.AutoSize = true;
            this.checkBox_TS2UTDStatus.Location = new System.Drawing.Point(118, 37);
            this.checkBox_TS2UTDStatus.Name = "checkBox_TS2UTDStatus";
            this.checkBox_TS2UTDStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2UTDStatus.TabIndex = 104;
            this.checkBox_TS2UTDStatus.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS2UTDFlag
            // 
            this.checkBox_TS2UTDFlag.AutoSize = true;
            this.checkBox_TS2UTDFlag.Location = new System.Drawing.Point(173, 37);
            this.checkBox_TS2UTDFlag.Name = "checkBox_TS2UTDFlag";
            this.checkBox_TS2UTDFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2UTDFlag.TabIndex = 105;
            this.checkBox_TS2UTDFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS0OTDStatus
            // 
            this.checkBox_TS0OTDStatus.AutoSize = true;
            this.checkBox_TS0OTDStatus.Location = new System.Drawing.Point(118, 275);
            this.checkBox_TS0OTDStatus.Name = "checkBox_TS0OTDStatus";
            this.checkBox_TS0OTDStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS0OTDStatus.TabIndex = 157;
            this.checkBox_TS0OTDStatus.UseVisualStyleBackColor = true;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(14, 57);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(59, 12);
            this.label101.TabIndex = 108;
            this.label101.Text = "TS2_UTC：";
            // 
            // checkBox_TS2UTCStatus
            // 
            this.checkBox_TS2UTCStatus.AutoSize = true;
            this.checkBox_TS2UTCStatus.Location = new System.Drawing.Point(118, 59);
            this.checkBox_TS2UTCStatus.Name = "checkBox_TS2UTCStatus";
            this.checkBox_TS2UTCStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2UTCStatus.TabIndex = 109;
            this.checkBox_TS2UTCStatus.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS0OTCFlag
            // 
            this.checkBox_TS0OTCFlag.AutoSize = true;
            this.checkBox_TS0OTCFlag.Location = new System.Drawing.Point(173, 253);
            this.checkBox_TS0OTCFlag.Name = "checkBox_TS0OTCFlag";
            this.checkBox_TS0OTCFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS0OTCFlag.TabIndex = 155;
            this.checkBox_TS0OTCFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS2UTCFlag
            // 
            this.checkBox_TS2UTCFlag.AutoSize = true;
            this.checkBox_TS2UTCFlag.Location = new System.Drawing.Point(173, 59);
            this.checkBox_TS2UTCFlag.Name = "checkBox_TS2UTCFlag";
            this.checkBox_TS2UTCFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2UTCFlag.TabIndex = 110;
            this.checkBox_TS2UTCFlag.UseVisualStyleBackColor = true;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(14, 79);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(59, 12);
            this.label100.TabIndex = 113;
            this.label100.Text = "TS2_OTC：";
            // 
            // checkBox_TS2OTCStatus
            // 
            this.checkBox_TS2OTCStatus.AutoSize = true;
            this.checkBox_TS2OTCStatus.Location = new System.Drawing.Point(118, 80);
            this.checkBox_TS2OTCStatus.Name = "checkBox_TS2OTCStatus";
            this.checkBox_TS2OTCStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2OTCStatus.TabIndex = 114;
            this.checkBox_TS2OTCStatus.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS0OTCStatus
            // 
            this.checkBox_TS0OTCStatus.AutoSize = true;
            this.checkBox_TS0OTCStatus.Location = new System.Drawing.Point(118, 253);
            this.checkBox_TS0OTCStatus.Name = "checkBox_TS0OTCStatus";
            this.checkBox_TS0OTCStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS0OTCStatus.TabIndex = 154;
            this.checkBox_TS0OTCStatus.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS2OTCFlag
            // 
            this.checkBox_TS2OTCFlag.AutoSize = true;
            this.checkBox_TS2OTCFlag.Location = new System.Drawing.Point(173, 80);
            this.checkBox_TS2OTCFlag.Name = "checkBox_TS2OTCFlag";
            this.checkBox_TS2OTCFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2OTCFlag.TabIndex = 115;
            this.checkBox_TS2OTCFlag.UseVisualStyleBackColor = true;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(14, 100);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(59, 12);
            this.label99.TabIndex = 118;
            this.label99.Text = "TS2_OTD：";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(14, 273);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(59, 12);
            this.label108.TabIndex = 153;
            this.label108.Text = "TS0_OTD：";
            // 
            // checkBox_TS2OTDStatus
            // 
            this.checkBox_TS2OTDStatus.AutoSize = true;
            this.checkBox_TS2OTDStatus.Location = new System.Drawing.Point(118, 101);
            this.checkBox_TS2OTDStatus.Name = "checkBox_TS2OTDStatus";
            this.checkBox_TS2OTDStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2OTDStatus.TabIndex = 119;
            this.checkBox_TS2OTDStatus.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS2OTDFlag
            // 
            this.checkBox_TS2OTDFlag.AutoSize = true;
            this.checkBox_TS2OTDFlag.Location = new System.Drawing.Point(173, 101);
            this.checkBox_TS2OTDFlag.Name = "checkBox_TS2OTDFlag";
            this.checkBox_TS2OTDFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS2OTDFlag.TabIndex = 120;
            this.checkBox_TS2OTDFlag.UseVisualStyleBackColor = true;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(14, 251);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(59, 12);
            this.label109.TabIndex = 152;
            this.label109.Text = "TS0_OTC：";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(14, 121);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(59, 12);
            this.label98.TabIndex = 123;
            this.label98.Text = "TS1_UTD：";
            // 
            // checkBox_TS1UTDStatus
            // 
            this.checkBox_TS1UTDStatus.AutoSize = true;
            this.checkBox_TS1UTDStatus.Location = new System.Drawing.Point(118, 123);
            this.checkBox_TS1UTDStatus.Name = "checkBox_TS1UTDStatus";
            this.checkBox_TS1UTDStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS1UTDStatus.TabIndex = 124;
            this.checkBox_TS1UTDStatus.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS0UTCFlag
            // 
            this.checkBox_TS0UTCFlag.AutoSize = true;
            this.checkBox_TS0UTCFlag.Location = new System.Drawing.Point(173, 231);
            this.checkBox_TS0UTCFlag.Name = "checkBox_TS0UTCFlag";
            this.checkBox_TS0UTCFlag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_TS0UTCFlag.TabIndex = 150;
            this.checkBox_TS0UTCFlag.UseVisualStyleBackColor = true;
            // 
            // checkBox_TS1UTDFlag
            // 
            this.checkBox_TS1UTDFlag.AutoSize = true;
            this.checkBox_TS1UTDFlag.Location = new System.Drawing.Point(173, 123);
            this.checkBox_TS1UTDFlag.Name = "checkBox_TS1UTDFlag";
        }
    }
}
