namespace BMS_Unified
{
    partial class TORTAVIA
    {
        /// <summary>
        /// Lays out Flag1–Flag3 and Status5 boxes; only the Clear buttons get handlers.
        /// </summary>
        private void InitializeComponentPart4()
        {
            checkBox_TS1UTDFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1UTDFlag.TabIndex = 125;
            checkBox_TS1UTDFlag.UseVisualStyleBackColor = true;

            checkBox_TS1OTDFlag.AutoSize = true;
            checkBox_TS1OTDFlag.Location = new System.Drawing.Point(173, 188);
            checkBox_TS1OTDFlag.Name = "checkBox_TS1OTDFlag";
            checkBox_TS1OTDFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1OTDFlag.TabIndex = 140;
            checkBox_TS1OTDFlag.UseVisualStyleBackColor = true;

            checkBox_TS0UTCStatus.AutoSize = true;
            checkBox_TS0UTCStatus.Location = new System.Drawing.Point(118, 231);
            checkBox_TS0UTCStatus.Name = "checkBox_TS0UTCStatus";
            checkBox_TS0UTCStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_TS0UTCStatus.TabIndex = 149;
            checkBox_TS0UTCStatus.UseVisualStyleBackColor = true;

            label97.AutoSize = true;
            label97.Location = new System.Drawing.Point(14, 143);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(59, 12);
            label97.TabIndex = 128;
            label97.Text = "TS1_UTC：";

            checkBox_TS1UTCStatus.AutoSize = true;
            checkBox_TS1UTCStatus.Location = new System.Drawing.Point(118, 145);
            checkBox_TS1UTCStatus.Name = "checkBox_TS1UTCStatus";
            checkBox_TS1UTCStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1UTCStatus.TabIndex = 129;
            checkBox_TS1UTCStatus.UseVisualStyleBackColor = true;

            label93.AutoSize = true;
            label93.Location = new System.Drawing.Point(14, 229);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(59, 12);
            label93.TabIndex = 148;
            label93.Text = "TS0_UTC：";

            checkBox_TS1OTDStatus.AutoSize = true;
            checkBox_TS1OTDStatus.Location = new System.Drawing.Point(118, 188);
            checkBox_TS1OTDStatus.Name = "checkBox_TS1OTDStatus";
            checkBox_TS1OTDStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1OTDStatus.TabIndex = 139;
            checkBox_TS1OTDStatus.UseVisualStyleBackColor = true;

            checkBox_TS1UTCFlag.AutoSize = true;
            checkBox_TS1UTCFlag.Location = new System.Drawing.Point(173, 145);
            checkBox_TS1UTCFlag.Name = "checkBox_TS1UTCFlag";
            checkBox_TS1UTCFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1UTCFlag.TabIndex = 130;
            checkBox_TS1UTCFlag.UseVisualStyleBackColor = true;

            checkBox_TS0UTDFlag.AutoSize = true;
            checkBox_TS0UTDFlag.Location = new System.Drawing.Point(173, 209);
            checkBox_TS0UTDFlag.Name = "checkBox_TS0UTDFlag";
            checkBox_TS0UTDFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_TS0UTDFlag.TabIndex = 145;
            checkBox_TS0UTDFlag.UseVisualStyleBackColor = true;

            label96.AutoSize = true;
            label96.Location = new System.Drawing.Point(14, 165);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(59, 12);
            label96.TabIndex = 133;
            label96.Text = "TS1_OTC：";

            label95.AutoSize = true;
            label95.Location = new System.Drawing.Point(14, 187);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(59, 12);
            label95.TabIndex = 138;
            label95.Text = "TS1_OTD：";

            checkBox_TS0UTDStatus.AutoSize = true;
            checkBox_TS0UTDStatus.Location = new System.Drawing.Point(118, 209);
            checkBox_TS0UTDStatus.Name = "checkBox_TS0UTDStatus";
            checkBox_TS0UTDStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_TS0UTDStatus.TabIndex = 144;
            checkBox_TS0UTDStatus.UseVisualStyleBackColor = true;

            checkBox_TS1OTCStatus.AutoSize = true;
            checkBox_TS1OTCStatus.Location = new System.Drawing.Point(118, 167);
            checkBox_TS1OTCStatus.Name = "checkBox_TS1OTCStatus";
            checkBox_TS1OTCStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1OTCStatus.TabIndex = 134;
            checkBox_TS1OTCStatus.UseVisualStyleBackColor = true;

            checkBox_TS1OTCFlag.AutoSize = true;
            checkBox_TS1OTCFlag.Location = new System.Drawing.Point(173, 167);
            checkBox_TS1OTCFlag.Name = "checkBox_TS1OTCFlag";
            checkBox_TS1OTCFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_TS1OTCFlag.TabIndex = 135;
            checkBox_TS1OTCFlag.UseVisualStyleBackColor = true;

            label94.AutoSize = true;
            label94.Location = new System.Drawing.Point(14, 208);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(59, 12);
            label94.TabIndex = 143;
            label94.Text = "TS0_UTD：";

            groupBox12.Controls.Add(this.checkBox_DischargMosStatus);
            groupBox12.Controls.Add(this.label121);
            groupBox12.Controls.Add(this.checkBox_ChargMosStatus);
            groupBox12.Controls.Add(this.label122);
            groupBox12.Controls.Add(this.checkBox_PchgMosStatus);
            groupBox12.Controls.Add(this.label123);
            groupBox12.Controls.Add(this.checkBox_PdsgMosStatus);
            groupBox12.Controls.Add(this.label124);
            groupBox12.Controls.Add(this.checkBox_Ts0TransformStatus);
            groupBox12.Controls.Add(this.label125);
            groupBox12.Controls.Add(this.checkBox_Ts1TransformStatus);
            groupBox12.Controls.Add(this.label126);
            groupBox12.Controls.Add(this.checkBox_Ts2TransformStatus);
            groupBox12.Controls.Add(this.label129);
            groupBox12.Controls.Add(this.label130);
            groupBox12.Location = new System.Drawing.Point(514, 255);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(257, 245);
            groupBox12.TabIndex = 3;
            groupBox12.TabStop = false;
            groupBox12.Text = "Status5";

            checkBox_DischargMosStatus.AutoSize = true;
            checkBox_DischargMosStatus.Location = new System.Drawing.Point(110, 203);
            checkBox_DischargMosStatus.Name = "checkBox_DischargMosStatus";
            checkBox_DischargMosStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_DischargMosStatus.TabIndex = 104;
            checkBox_DischargMosStatus.UseVisualStyleBackColor = true;

            label121.AutoSize = true;
            label121.Location = new System.Drawing.Point(15, 201);
            label121.Name = "label121";
            label121.Size = new System.Drawing.Size(77, 12);
            label121.TabIndex = 103;
            label121.Text = "放电管状态：";

            checkBox_ChargMosStatus.AutoSize = true;
            checkBox_ChargMosStatus.Location = new System.Drawing.Point(110, 176);
            checkBox_ChargMosStatus.Name = "checkBox_ChargMosStatus";
            checkBox_ChargMosStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_ChargMosStatus.TabIndex = 99;
            checkBox_ChargMosStatus.UseVisualStyleBackColor = true;

            label122.AutoSize = true;
            label122.Location = new System.Drawing.Point(15, 175);
            label122.Name = "label122";
            label122.Size = new System.Drawing.Size(77, 12);
            label122.TabIndex = 98;
            label122.Text = "充电管状态：";

            checkBox_PchgMosStatus.AutoSize = true;
            checkBox_PchgMosStatus.Location = new System.Drawing.Point(110, 149);
            checkBox_PchgMosStatus.Name = "checkBox_PchgMosStatus";
            checkBox_PchgMosStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_PchgMosStatus.TabIndex = 94;
            checkBox_PchgMosStatus.UseVisualStyleBackColor = true;

            label123.AutoSize = true;
            label123.Location = new System.Drawing.Point(15, 147);
            label123.Name = "label123";
            label123.Size = new System.Drawing.Size(89, 12);
            label123.TabIndex = 93;
            label123.Text = "预充电管状态：";

            checkBox_PdsgMosStatus.AutoSize = true;
            checkBox_PdsgMosStatus.Location = new System.Drawing.Point(110, 121);
            checkBox_PdsgMosStatus.Name = "checkBox_PdsgMosStatus";
            checkBox_PdsgMosStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_PdsgMosStatus.TabIndex = 89;
            checkBox_PdsgMosStatus.UseVisualStyleBackColor = true;

            label124.AutoSize = true;
            label124.Location = new System.Drawing.Point(15, 120);
            label124.Name = "label124";
            label124.Size = new System.Drawing.Size(89, 12);
            label124.TabIndex = 88;
            label124.Text = "预放电管状态：";

            checkBox_Ts0TransformStatus.AutoSize = true;
            checkBox_Ts0TransformStatus.Location = new System.Drawing.Point(110, 95);
            checkBox_Ts0TransformStatus.Name = "checkBox_Ts0TransformStatus";
            checkBox_Ts0TransformStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_Ts0TransformStatus.TabIndex = 84;
            checkBox_Ts0TransformStatus.UseVisualStyleBackColor = true;

            label125.AutoSize = true;
            label125.Location = new System.Drawing.Point(15, 93);
            label125.Name = "label125";
            label125.Size = new System.Drawing.Size(59, 12);
            label125.TabIndex = 83;
            label125.Text = "TS0转换：";

            checkBox_Ts1TransformStatus.AutoSize = true;
            checkBox_Ts1TransformStatus.Location = new System.Drawing.Point(110, 67);
            checkBox_Ts1TransformStatus.Name = "checkBox_Ts1TransformStatus";
            checkBox_Ts1TransformStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_Ts1TransformStatus.TabIndex = 79;
            checkBox_Ts1TransformStatus.UseVisualStyleBackColor = true;

            label126.AutoSize = true;
            label126.Location = new System.Drawing.Point(15, 65);
            label126.Name = "label126";
            label126.Size = new System.Drawing.Size(59, 12);
            label126.TabIndex = 78;
            label126.Text = "TS1转换：";

            checkBox_Ts2TransformStatus.AutoSize = true;
            checkBox_Ts2TransformStatus.Location = new System.Drawing.Point(110, 40);
            checkBox_Ts2TransformStatus.Name = "checkBox_Ts2TransformStatus";
            checkBox_Ts2TransformStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_Ts2TransformStatus.TabIndex = 4;
            checkBox_Ts2TransformStatus.UseVisualStyleBackColor = true;

            label129.AutoSize = true;
            label129.Location = new System.Drawing.Point(101, 16);
            label129.Name = "label129";
            label129.Size = new System.Drawing.Size(41, 12);
            label129.TabIndex = 1;
            label129.Text = "状态位";

            label130.AutoSize = true;
            label130.Location = new System.Drawing.Point(15, 39);
            label130.Name = "label130";
            label130.Size = new System.Drawing.Size(59, 12);
            label130.TabIndex = 0;
            label130.Text = "TS2转换：";

            groupBox10.Controls.Add(this.button_Flag3Clear);
            groupBox10.Controls.Add(this.checkBox_McuAdcTransformIE);
            groupBox10.Controls.Add(this.checkBox_McuAdcTransformFlag);
            groupBox10.Controls.Add(this.label103);
            groupBox10.Controls.Add(this.checkBox_McuSafeDetecIE);
            groupBox10.Controls.Add(this.checkBox_McuSafeDetecFlag);
            groupBox10.Controls.Add(this.label104);
            groupBox10.Controls.Add(this.checkBox_McuCoDetecIE);
            groupBox10.Controls.Add(this.checkBox_McuCoDetecFlag);
            groupBox10.Controls.Add(this.label105);
            groupBox10.Controls.Add(this.checkBox_AutoSafeDetecIE);
            groupBox10.Controls.Add(this.checkBox_AutoSafeDetecFlag);
            groupBox10.Controls.Add(this.label106);
            groupBox10.Controls.Add(this.checkBox_AutoCoDetcIE);
            groupBox10.Controls.Add(this.checkBox_AutoCoDetcFlag);
            groupBox10.Controls.Add(this.label107);
            groupBox10.Controls.Add(this.checkBox_ADC2TransformIE);
            groupBox10.Controls.Add(this.checkBox_ADC2TransformFlag);
            groupBox10.Controls.Add(this.label60);
            groupBox10.Controls.Add(this.label61);
            groupBox10.Controls.Add(this.label62);
            groupBox10.Controls.Add(this.label63);
            groupBox10.Location = new System.Drawing.Point(514, 3);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(257, 245);
            groupBox10.TabIndex = 2;
            groupBox10.TabStop = false;
            groupBox10.Text = "Flag3";

            button_Flag3Clear.Location = new System.Drawing.Point(6, 208);
            button_Flag3Clear.Name = "button_Flag3Clear";
            button_Flag3Clear.Size = new System.Drawing.Size(81, 28);
            button_Flag3Clear.TabIndex = 204;
            button_Flag3Clear.Text = "Flag3清除";
            button_Flag3Clear.UseVisualStyleBackColor = true;
            button_Flag3Clear.Click += new System.EventHandler(this.button_Flag3Clear_Click);

            checkBox_McuAdcTransformIE.AutoSize = true;
            checkBox_McuAdcTransformIE.Location = new System.Drawing.Point(229, 168);
            checkBox_McuAdcTransformIE.Name = "checkBox_McuAdcTransformIE";
            checkBox_McuAdcTransformIE.Size = new System.Drawing.Size(15, 14);
            checkBox_McuAdcTransformIE.TabIndex = 101;
            checkBox_McuAdcTransformIE.UseVisualStyleBackColor = true;

            checkBox_McuAdcTransformFlag.AutoSize = true;
            checkBox_McuAdcTransformFlag.Location = new System.Drawing.Point(166, 168);
            checkBox_McuAdcTransformFlag.Name = "checkBox_McuAdcTransformFlag";
            checkBox_McuAdcTransformFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_McuAdcTransformFlag.TabIndex = 100;
            checkBox_McuAdcTransformFlag.UseVisualStyleBackColor = true;

            label103.AutoSize = true;
            label103.Location = new System.Drawing.Point(18, 167);
            label103.Name = "label103";
            label103.Size = new System.Drawing.Size(83, 12);
            label103.TabIndex = 98;
            label103.Text = "MCU-ADC转换：";

            checkBox_McuSafeDetecIE.AutoSize = true;
            checkBox_McuSafeDetecIE.Location = new System.Drawing.Point(229, 143);
            checkBox_McuSafeDetecIE.Name = "checkBox_McuSafeDetecIE";
            checkBox_McuSafeDetecIE.Size = new System.Drawing.Size(15, 14);
            checkBox_McuSafeDetecIE.TabIndex = 96;
            checkBox_McuSafeDetecIE.UseVisualStyleBackColor = true;

            checkBox_McuSafeDetecFlag.AutoSize = true;
            checkBox_McuSafeDetecFlag.Location = new System.Drawing.Point(166, 143);
            checkBox_McuSafeDetecFlag.Name = "checkBox_McuSafeDetecFlag";
            checkBox_McuSafeDetecFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_McuSafeDetecFlag.TabIndex = 95;
            checkBox_McuSafeDetecFlag.UseVisualStyleBackColor = true;

            label104.AutoSize = true;
            label104.Location = new System.Drawing.Point(18, 141);
            label104.Name = "label104";
            label104.Size = new System.Drawing.Size(83, 12);
            label104.TabIndex = 93;
            label104.Text = "MCU安全检测：";

            checkBox_McuCoDetecIE.AutoSize = true;
            checkBox_McuCoDetecIE.Location = new System.Drawing.Point(229, 117);
            checkBox_McuCoDetecIE.Name = "checkBox_McuCoDetecIE";
            checkBox_McuCoDetecIE.Size = new System.Drawing.Size(15, 14);
            checkBox_McuCoDetecIE.TabIndex = 91;
            checkBox_McuCoDetecIE.UseVisualStyleBackColor = true;

            checkBox_McuCoDetecFlag.AutoSize = true;
            checkBox_McuCoDetecFlag.Location = new System.Drawing.Point(166, 117);
            checkBox_McuCoDetecFlag.Name = "checkBox_McuCoDetecFlag";
            checkBox_McuCoDetecFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_McuCoDetecFlag.TabIndex = 90;
            checkBox_McuCoDetecFlag.UseVisualStyleBackColor = true;

            label105.AutoSize = true;
            label105.Location = new System.Drawing.Point(18, 115);
            label105.Name = "label105";
            label105.Size = new System.Drawing.Size(83, 12);
            label105.TabIndex = 88;
            label105.Text = "MCU断线检测：";

            checkBox_AutoSafeDetecIE.AutoSize = true;
            checkBox_AutoSafeDetecIE.Location = new System.Drawing.Point(229, 91);
            checkBox_AutoSafeDetecIE.Name = "checkBox_AutoSafeDetecIE";
            checkBox_AutoSafeDetecIE.Size = new System.Drawing.Size(15, 14);
            checkBox_AutoSafeDetecIE.TabIndex = 86;
            checkBox_AutoSafeDetecIE.UseVisualStyleBackColor = true;

            checkBox_AutoSafeDetecFlag.AutoSize = true;
            checkBox_AutoSafeDetecFlag.Location = new System.Drawing.Point(166, 91);
            checkBox_AutoSafeDetecFlag.Name = "checkBox_AutoSafeDetecFlag";
            checkBox_AutoSafeDetecFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_AutoSafeDetecFlag.TabIndex = 85;
            checkBox_AutoSafeDetecFlag.UseVisualStyleBackColor = true;

            label106.AutoSize = true;
            label106.Location = new System.Drawing.Point(18, 89);
            label106.Name = "label106";
            label106.Size = new System.Drawing.Size(89, 12);
            label106.TabIndex = 83;
            label106.Text = "Auto安全检测：";

            checkBox_AutoCoDetcIE.AutoSize = true;
            checkBox_AutoCoDetcIE.Location = new System.Drawing.Point(229, 65);
            checkBox_AutoCoDetcIE.Name = "checkBox_AutoCoDetcIE";
            checkBox_AutoCoDetcIE.Size = new System.Drawing.Size(15, 14);
            checkBox_AutoCoDetcIE.TabIndex = 81;
            checkBox_AutoCoDetcIE.UseVisualStyleBackColor = true;

            checkBox_AutoCoDetcFlag.AutoSize = true;
            checkBox_AutoCoDetcFlag.Location = new System.Drawing.Point(166, 65);
            checkBox_AutoCoDetcFlag.Name = "checkBox_AutoCoDetcFlag";
            checkBox_AutoCoDetcFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_AutoCoDetcFlag.TabIndex = 80;
            checkBox_AutoCoDetcFlag.UseVisualStyleBackColor = true;

            label107.AutoSize = true;
            label107.Location = new System.Drawing.Point(18, 64);
            label107.Name = "label107";
            label107.Size = new System.Drawing.Size(89, 12);
            label107.TabIndex = 78;
            label107.Text = "Auto断线检测：";

            checkBox_ADC2TransformIE.AutoSize = true;
            checkBox_ADC2TransformIE.Location = new System.Drawing.Point(229, 40);
            checkBox_ADC2TransformIE.Name = "checkBox_ADC2TransformIE";
            checkBox_ADC2TransformIE.Size = new System.Drawing.Size(15, 14);
            checkBox_ADC2TransformIE.TabIndex = 6;
            checkBox_ADC2TransformIE.UseVisualStyleBackColor = true;

            checkBox_ADC2TransformFlag.AutoSize = true;
            checkBox_ADC2TransformFlag.Location = new System.Drawing.Point(166, 40);
            checkBox_ADC2TransformFlag.Name = "checkBox_ADC2TransformFlag";
            checkBox_ADC2TransformFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_ADC2TransformFlag.TabIndex = 5;
            checkBox_ADC2TransformFlag.UseVisualStyleBackColor = true;

            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(220, 17);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(29, 12);
            label60.TabIndex = 3;
            label60.Text = "中断";

            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(154, 16);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(41, 12);
            label61.TabIndex = 2;
            label61.Text = "标志位";

            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(101, 16);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(41, 12);
            label62.TabIndex = 1;
            label62.Text = "状态位";

            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(18, 39);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(65, 12);
            label63.TabIndex = 0;
            label63.Text = "ADC2转换：";

            groupBox9.Controls.Add(this.button_Flag2Clear);
            groupBox9.Controls.Add(this.checkBox_IdleIE);
            groupBox9.Controls.Add(this.checkBox_IdleFlag);
            groupBox9.Controls.Add(this.checkBox_IdleStatus);
            groupBox9.Controls.Add(this.label78);
            groupBox9.Controls.Add(this.checkBox_ChargIE);
            groupBox9.Controls.Add(this.checkBox_ChargFlag);
            groupBox9.Controls.Add(this.checkBox_ChargStatus);
            groupBox9.Controls.Add(this.label79);
            groupBox9.Controls.Add(this.checkBox_DischargIE);
            groupBox9.Controls.Add(this.checkBox_DischargFlag);
            groupBox9.Controls.Add(this.checkBox_DischargStatus);
            groupBox9.Controls.Add(this.label80);
            groupBox9.Controls.Add(this.checkBox_LdonIE);
            groupBox9.Controls.Add(this.checkBox_LdonFlag);
            groupBox9.Controls.Add(this.checkBox_LdonStatus);
            groupBox9.Controls.Add(this.label81);
            groupBox9.Controls.Add(this.checkBox_LdoffIE);
            groupBox9.Controls.Add(this.checkBox_LdoffFlag);
            groupBox9.Controls.Add(this.checkBox_LdoffStatus);
            groupBox9.Controls.Add(this.label82);
            groupBox9.Controls.Add(this.checkBox_ChgrinIE);
            groupBox9.Controls.Add(this.checkBox_ChgrinFlag);
            groupBox9.Controls.Add(this.checkBox_ChgrinStatus);
            groupBox9.Controls.Add(this.label83);
            groupBox9.Controls.Add(this.checkBox_ChgroffIE);
            groupBox9.Controls.Add(this.checkBox_ChgroffFlag);
            groupBox9.Controls.Add(this.checkBox_ChgroffStatus);
            groupBox9.Controls.Add(this.label84);
            groupBox9.Controls.Add(this.checkBox_SoftBalanceOverTimeIE);
            groupBox9.Controls.Add(this.checkBox_SoftBalanceOverTimeFlag);
            groupBox9.Controls.Add(this.label85);
            groupBox9.Controls.Add(this.checkBox_CodeWkupIE);
            groupBox9.Controls.Add(this.checkBox_CodeWkupFlag);
            groupBox9.Controls.Add(this.label86);
            groupBox9.Controls.Add(this.checkBox_SleepIE);
            groupBox9.Controls.Add(this.checkBox_SleepFlag);
            groupBox9.Controls.Add(this.checkBox_SleepStatus);
            groupBox9.Controls.Add(this.label87);
            groupBox9.Controls.Add(this.checkBox_InchgWkupIE);
            groupBox9.Controls.Add(this.checkBox_InchgWkupFlag);
            groupBox9.Controls.Add(this.label88);
            groupBox9.Controls.Add(this.checkBox_ChginWkupIE);
            groupBox9.Controls.Add(this.checkBox_ChginWkupFlag);
            groupBox9.Controls.Add(this.label89);
            groupBox9.Controls.Add(this.checkBox_LdonWkupIE);
            groupBox9.Controls.Add(this.checkBox_LdonWkupFlag);
            groupBox9.Controls.Add(this.label90);
            groupBox9.Controls.Add(this.checkBox_IndsgWkupIE);
            groupBox9.Controls.Add(this.checkBox_IndsgWkupFlag);
            groupBox9.Controls.Add(this.label91);
            groupBox9.Controls.Add(this.checkBox_CcofIE);
            groupBox9.Controls.Add(this.checkBox_CcofFlag);
            groupBox9.Controls.Add(this.label92);
            groupBox9.Controls.Add(this.checkBox_CcufIE);
            groupBox9.Controls.Add(this.checkBox_CcufFlag);
            groupBox9.Controls.Add(this.label56);
            groupBox9.Controls.Add(this.label57);
            groupBox9.Controls.Add(this.label58);
            groupBox9.Controls.Add(this.label59);
            groupBox9.Location = new System.Drawing.Point(248, 1);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(260, 587);
            groupBox9.TabIndex = 1;
            groupBox9.TabStop = false;
            groupBox9.Text = "Flag2";

            button_Flag2Clear.Location = new System.Drawing.Point(78, 552);
            button_Flag2Clear.Name = "button_Flag2Clear";
            button_Flag2Clear.Size = new System.Drawing.Size(81, 28);
            button_Flag2Clear.TabIndex = 203;
            button_Flag2Clear.Text = "Flag2清除";
            button_Flag2Clear.UseVisualStyleBackColor = true;
            button_Flag2Clear.Click += new System.EventHandler(this.button_Flag2Clear_Click);

            checkBox_IdleIE.AutoSize = true;
            checkBox_IdleIE.Location = new System.Drawing.Point(220, 424);
            checkBox_IdleIE.Name = "checkBox_IdleIE";
            checkBox_IdleIE.Size = new System.Drawing.Size(15, 14);
            checkBox_IdleIE.TabIndex = 151;
            checkBox_IdleIE.UseVisualStyleBackColor = true;

            checkBox_IdleFlag.AutoSize = true;
            checkBox_IdleFlag.Location = new System.Drawing.Point(167, 424);
            checkBox_IdleFlag.Name = "checkBox_IdleFlag";
            checkBox_IdleFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_IdleFlag.TabIndex = 150;
            checkBox_IdleFlag.UseVisualStyleBackColor = true;

            checkBox_IdleStatus.AutoSize = true;
            checkBox_IdleStatus.Location = new System.Drawing.Point(109, 421);
            checkBox_IdleStatus.Name = "checkBox_IdleStatus";
            checkBox_IdleStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_IdleStatus.TabIndex = 149;
            checkBox_IdleStatus.UseVisualStyleBackColor = true;

            label78.AutoSize = true;
            label78.Location = new System.Drawing.Point(5, 423);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(65, 12);
            label78.TabIndex = 148;
            label78.Text = "静置状态：";

            checkBox_ChargIE.AutoSize = true;
            checkBox_ChargIE.Location = new System.Drawing.Point(220, 399);
            checkBox_ChargIE.Name = "checkBox_ChargIE";
            checkBox_ChargIE.Size = new System.Drawing.Size(15, 14);
            checkBox_ChargIE.TabIndex = 146;
            checkBox_ChargIE.UseVisualStyleBackColor = true;

            checkBox_ChargFlag.AutoSize = true;
            checkBox_ChargFlag.Location = new System.Drawing.Point(167, 399);
            checkBox_ChargFlag.Name = "checkBox_ChargFlag";
            checkBox_ChargFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_ChargFlag.TabIndex = 145;
            checkBox_ChargFlag.UseVisualStyleBackColor = true;

            checkBox_ChargStatus.AutoSize = true;
            checkBox_ChargStatus.Location = new System.Drawing.Point(109, 396);
            checkBox_ChargStatus.Name = "checkBox_ChargStatus";
            checkBox_ChargStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_ChargStatus.TabIndex = 144;
            checkBox_ChargStatus.UseVisualStyleBackColor = true;

            label79.AutoSize = true;
            label79.Location = new System.Drawing.Point(5, 397);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(65, 12);
            label79.TabIndex = 143;
            label79.Text = "充电状态：";

            checkBox_DischargIE.AutoSize = true;
            checkBox_DischargIE.Location = new System.Drawing.Point(220, 373);
            checkBox_DischargIE.Name = "checkBox_DischargIE";
            checkBox_DischargIE.Size = new System.Drawing.Size(15, 14);
            checkBox_DischargIE.TabIndex = 141;
            checkBox_DischargIE.UseVisualStyleBackColor = true;

            checkBox_DischargFlag.AutoSize = true;
            checkBox_DischargFlag.Location = new System.Drawing.Point(167, 373);
            checkBox_DischargFlag.Name = "checkBox_DischargFlag";
            checkBox_DischargFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_DischargFlag.TabIndex = 140;
            checkBox_DischargFlag.UseVisualStyleBackColor = true;

            checkBox_DischargStatus.AutoSize = true;
            checkBox_DischargStatus.Location = new System.Drawing.Point(109, 371);
            checkBox_DischargStatus.Name = "checkBox_DischargStatus";
            checkBox_DischargStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_DischargStatus.TabIndex = 139;
            checkBox_DischargStatus.UseVisualStyleBackColor = true;

            label80.AutoSize = true;
            label80.Location = new System.Drawing.Point(5, 371);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(65, 12);
            label80.TabIndex = 138;
            label80.Text = "放电状态：";

            checkBox_LdonIE.AutoSize = true;
            checkBox_LdonIE.Location = new System.Drawing.Point(220, 347);
            checkBox_LdonIE.Name = "checkBox_LdonIE";
            checkBox_LdonIE.Size = new System.Drawing.Size(15, 14);
            checkBox_LdonIE.TabIndex = 136;
            checkBox_LdonIE.UseVisualStyleBackColor = true;

            checkBox_LdonFlag.AutoSize = true;
            checkBox_LdonFlag.Location = new System.Drawing.Point(167, 347);
            checkBox_LdonFlag.Name = "checkBox_LdonFlag";
            checkBox_LdonFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_LdonFlag.TabIndex = 135;
            checkBox_LdonFlag.UseVisualStyleBackColor = true;

            checkBox_LdonStatus.AutoSize = true;
            checkBox_LdonStatus.Location = new System.Drawing.Point(109, 345);
            checkBox_LdonStatus.Name = "checkBox_LdonStatus";
            checkBox_LdonStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_LdonStatus.TabIndex = 134;
            checkBox_LdonStatus.UseVisualStyleBackColor = true;

            label81.AutoSize = true;
            label81.Location = new System.Drawing.Point(5, 345);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(65, 12);
            label81.TabIndex = 133;
            label81.Text = "负载接入：";

            checkBox_LdoffIE.AutoSize = true;
            checkBox_LdoffIE.Location = new System.Drawing.Point(220, 321);
            checkBox_LdoffIE.Name = "checkBox_LdoffIE";
            checkBox_LdoffIE.Size = new System.Drawing.Size(15, 14);
            checkBox_LdoffIE.TabIndex = 131;
            checkBox_LdoffIE.UseVisualStyleBackColor = true;

            checkBox_LdoffFlag.AutoSize = true;
            checkBox_LdoffFlag.Location = new System.Drawing.Point(167, 321);
            checkBox_LdoffFlag.Name = "checkBox_LdoffFlag";
            checkBox_LdoffFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_LdoffFlag.TabIndex = 130;
            checkBox_LdoffFlag.UseVisualStyleBackColor = true;

            checkBox_LdoffStatus.AutoSize = true;
            checkBox_LdoffStatus.Location = new System.Drawing.Point(109, 321);
            checkBox_LdoffStatus.Name = "checkBox_LdoffStatus";
            checkBox_LdoffStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_LdoffStatus.TabIndex = 129;
            checkBox_LdoffStatus.UseVisualStyleBackColor = true;

            label82.AutoSize = true;
            label82.Location = new System.Drawing.Point(5, 320);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(65, 12);
            label82.TabIndex = 128;
            label82.Text = "负载移除：";

            checkBox_ChgrinIE.AutoSize = true;
            checkBox_ChgrinIE.Location = new System.Drawing.Point(220, 296);
            checkBox_ChgrinIE.Name = "checkBox_ChgrinIE";
            checkBox_ChgrinIE.Size = new System.Drawing.Size(15, 14);
            checkBox_ChgrinIE.TabIndex = 126;
            checkBox_ChgrinIE.UseVisualStyleBackColor = true;

            checkBox_ChgrinFlag.AutoSize = true;
            checkBox_ChgrinFlag.Location = new System.Drawing.Point(167, 296);
            checkBox_ChgrinFlag.Name = "checkBox_ChgrinFlag";
            checkBox_ChgrinFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_ChgrinFlag.TabIndex = 125;
            checkBox_ChgrinFlag.UseVisualStyleBackColor = true;

            checkBox_ChgrinStatus.AutoSize = true;
            checkBox_ChgrinStatus.Location = new System.Drawing.Point(109, 297);
            checkBox_ChgrinStatus.Name = "checkBox_ChgrinStatus";
            checkBox_ChgrinStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_ChgrinStatus.TabIndex = 124;
            checkBox_ChgrinStatus.UseVisualStyleBackColor = true;

            label83.AutoSize = true;
            label83.Location = new System.Drawing.Point(5, 295);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(77, 12);
            label83.TabIndex = 123;
            label83.Text = "充电器接入：";

            checkBox_ChgroffIE.AutoSize = true;
            checkBox_ChgroffIE.Location = new System.Drawing.Point(220, 271);
            checkBox_ChgroffIE.Name = "checkBox_ChgroffIE";
            checkBox_ChgroffIE.Size = new System.Drawing.Size(15, 14);
            checkBox_ChgroffIE.TabIndex = 121;
            checkBox_ChgroffIE.UseVisualStyleBackColor = true;

            checkBox_ChgroffFlag.AutoSize = true;
            checkBox_ChgroffFlag.Location = new System.Drawing.Point(167, 271);
            checkBox_ChgroffFlag.Name = "checkBox_ChgroffFlag";
            checkBox_ChgroffFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_ChgroffFlag.TabIndex = 120;
            checkBox_ChgroffFlag.UseVisualStyleBackColor = true;

            checkBox_ChgroffStatus.AutoSize = true;
            checkBox_ChgroffStatus.Location = new System.Drawing.Point(109, 272);
            checkBox_ChgroffStatus.Name = "checkBox_ChgroffStatus";
            checkBox_ChgroffStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_ChgroffStatus.TabIndex = 119;
            checkBox_ChgroffStatus.UseVisualStyleBackColor = true;

            label84.AutoSize = true;
            label84.Location = new System.Drawing.Point(5, 269);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(77, 12);
            label84.TabIndex = 118;
            label84.Text = "充电器移除：";

            checkBox_SoftBalanceOverTimeIE.AutoSize = true;
            checkBox_SoftBalanceOverTimeIE.Location = new System.Drawing.Point(220, 245);
            checkBox_SoftBalanceOverTimeIE.Name = "checkBox_SoftBalanceOverTimeIE";
            checkBox_SoftBalanceOverTimeIE.Size = new System.Drawing.Size(15, 14);
            checkBox_SoftBalanceOverTimeIE.TabIndex = 116;
            checkBox_SoftBalanceOverTimeIE.UseVisualStyleBackColor = true;

            checkBox_SoftBalanceOverTimeFlag.AutoSize = true;
            checkBox_SoftBalanceOverTimeFlag.Location = new System.Drawing.Point(167, 245);
            checkBox_SoftBalanceOverTimeFlag.Name = "checkBox_SoftBalanceOverTimeFlag";
            checkBox_SoftBalanceOverTimeFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_SoftBalanceOverTimeFlag.TabIndex = 115;
            checkBox_SoftBalanceOverTimeFlag.UseVisualStyleBackColor = true;

            label85.AutoSize = true;
            label85.Location = new System.Drawing.Point(5, 243);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(89, 12);
            label85.TabIndex = 113;
            label85.Text = "软件均衡超时：";

            checkBox_CodeWkupIE.AutoSize = true;
            checkBox_CodeWkupIE.Location = new System.Drawing.Point(220, 219);
            checkBox_CodeWkupIE.Name = "checkBox_CodeWkupIE";
            checkBox_CodeWkupIE.Size = new System.Drawing.Size(15, 14);
            checkBox_CodeWkupIE.TabIndex = 111;
            checkBox_CodeWkupIE.UseVisualStyleBackColor = true;

            checkBox_CodeWkupFlag.AutoSize = true;
            checkBox_CodeWkupFlag.Location = new System.Drawing.Point(167, 219);
            checkBox_CodeWkupFlag.Name = "checkBox_CodeWkupFlag";
            checkBox_CodeWkupFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_CodeWkupFlag.TabIndex = 110;
            checkBox_CodeWkupFlag.UseVisualStyleBackColor = true;

            label86.AutoSize = true;
            label86.Location = new System.Drawing.Point(5, 217);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(65, 12);
            label86.TabIndex = 108;
            label86.Text = "指令唤醒：";

            checkBox_SleepIE.AutoSize = true;
            checkBox_SleepIE.Location = new System.Drawing.Point(220, 193);
            checkBox_SleepIE.Name = "checkBox_SleepIE";
            checkBox_SleepIE.Size = new System.Drawing.Size(15, 14);
            checkBox_SleepIE.TabIndex = 106;
            checkBox_SleepIE.UseVisualStyleBackColor = true;

            checkBox_SleepFlag.AutoSize = true;
            checkBox_SleepFlag.Location = new System.Drawing.Point(167, 193);
            checkBox_SleepFlag.Name = "checkBox_SleepFlag";
            checkBox_SleepFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_SleepFlag.TabIndex = 105;
            checkBox_SleepFlag.UseVisualStyleBackColor = true;

            checkBox_SleepStatus.AutoSize = true;
            checkBox_SleepStatus.Location = new System.Drawing.Point(109, 193);
            checkBox_SleepStatus.Name = "checkBox_SleepStatus";
            checkBox_SleepStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_SleepStatus.TabIndex = 104;
            checkBox_SleepStatus.UseVisualStyleBackColor = true;

            label87.AutoSize = true;
            label87.Location = new System.Drawing.Point(5, 192);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(41, 12);
            label87.TabIndex = 103;
            label87.Text = "休眠：";

            checkBox_InchgWkupIE.AutoSize = true;
            checkBox_InchgWkupIE.Location = new System.Drawing.Point(220, 168);
            checkBox_InchgWkupIE.Name = "checkBox_InchgWkupIE";
            checkBox_InchgWkupIE.Size = new System.Drawing.Size(15, 14);
            checkBox_InchgWkupIE.TabIndex = 101;
            checkBox_InchgWkupIE.UseVisualStyleBackColor = true;

            checkBox_InchgWkupFlag.AutoSize = true;
            checkBox_InchgWkupFlag.Location = new System.Drawing.Point(167, 168);
            checkBox_InchgWkupFlag.Name = "checkBox_InchgWkupFlag";
            checkBox_InchgWkupFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_InchgWkupFlag.TabIndex = 100;
            checkBox_InchgWkupFlag.UseVisualStyleBackColor = true;

            label88.AutoSize = true;
            label88.Location = new System.Drawing.Point(5, 167);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(89, 12);
            label88.TabIndex = 98;
            label88.Text = "充电电流唤醒：";

            checkBox_ChginWkupIE.AutoSize = true;
            checkBox_ChginWkupIE.Location = new System.Drawing.Point(220, 143);
            checkBox_ChginWkupIE.Name = "checkBox_ChginWkupIE";
            checkBox_ChginWkupIE.Size = new System.Drawing.Size(15, 14);
            checkBox_ChginWkupIE.TabIndex = 96;
            checkBox_ChginWkupIE.UseVisualStyleBackColor = true;

            checkBox_ChginWkupFlag.AutoSize = true;
            checkBox_ChginWkupFlag.Location = new System.Drawing.Point(167, 143);
            checkBox_ChginWkupFlag.Name = "checkBox_ChginWkupFlag";
            checkBox_ChginWkupFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_ChginWkupFlag.TabIndex = 95;
            checkBox_ChginWkupFlag.UseVisualStyleBackColor = true;

            label89.AutoSize = true;
            label89.Location = new System.Drawing.Point(5, 141);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(77, 12);
            label89.TabIndex = 93;
            label89.Text = "充电器唤醒：";

            checkBox_LdonWkupIE.AutoSize = true;
            checkBox_LdonWkupIE.Location = new System.Drawing.Point(220, 117);
            checkBox_LdonWkupIE.Name = "checkBox_LdonWkupIE";
            checkBox_LdonWkupIE.Size = new System.Drawing.Size(15, 14);
            checkBox_LdonWkupIE.TabIndex = 91;
            checkBox_LdonWkupIE.UseVisualStyleBackColor = true;

            checkBox_LdonWkupFlag.AutoSize = true;
            checkBox_LdonWkupFlag.Location = new System.Drawing.Point(167, 117);
            checkBox_LdonWkupFlag.Name = "checkBox_LdonWkupFlag";
            checkBox_LdonWkupFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_LdonWkupFlag.TabIndex = 90;
            checkBox_LdonWkupFlag.UseVisualStyleBackColor = true;

            label90.AutoSize = true;
            label90.Location = new System.Drawing.Point(5, 115);
            label90.Name = "label90";
            label90.Size = new System.Drawing.Size(65, 12);
            label90.TabIndex = 88;
            label90.Text = "负载唤醒：";

            checkBox_IndsgWkupIE.AutoSize = true;
            checkBox_IndsgWkupIE.Location = new System.Drawing.Point(220, 91);
            checkBox_IndsgWkupIE.Name = "checkBox_IndsgWkupIE";
            checkBox_IndsgWkupIE.Size = new System.Drawing.Size(15, 14);
            checkBox_IndsgWkupIE.TabIndex = 86;
            checkBox_IndsgWkupIE.UseVisualStyleBackColor = true;

            checkBox_IndsgWkupFlag.AutoSize = true;
            checkBox_IndsgWkupFlag.Location = new System.Drawing.Point(167, 91);
            checkBox_IndsgWkupFlag.Name = "checkBox_IndsgWkupFlag";
            checkBox_IndsgWkupFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_IndsgWkupFlag.TabIndex = 85;
            checkBox_IndsgWkupFlag.UseVisualStyleBackColor = true;

            label91.AutoSize = true;
            label91.Location = new System.Drawing.Point(5, 89);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(89, 12);
            label91.TabIndex = 83;
            label91.Text = "放电电流唤醒：";

            checkBox_CcofIE.AutoSize = true;
            checkBox_CcofIE.Location = new System.Drawing.Point(220, 65);
            checkBox_CcofIE.Name = "checkBox_CcofIE";
            checkBox_CcofIE.Size = new System.Drawing.Size(15, 14);
            checkBox_CcofIE.TabIndex = 81;
            checkBox_CcofIE.UseVisualStyleBackColor = true;

            checkBox_CcofFlag.AutoSize = true;
            checkBox_CcofFlag.Location = new System.Drawing.Point(167, 65);
            checkBox_CcofFlag.Name = "checkBox_CcofFlag";
            checkBox_CcofFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_CcofFlag.TabIndex = 80;
            checkBox_CcofFlag.UseVisualStyleBackColor = true;

            label92.AutoSize = true;
            label92.Location = new System.Drawing.Point(5, 64);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(89, 12);
            label92.TabIndex = 78;
            label92.Text = "库仑计上溢出：";

            checkBox_CcufIE.AutoSize = true;
            checkBox_CcufIE.Location = new System.Drawing.Point(220, 40);
            checkBox_CcufIE.Name = "checkBox_CcufIE";
            checkBox_CcufIE.Size = new System.Drawing.Size(15, 14);
            checkBox_CcufIE.TabIndex = 6;
            checkBox_CcufIE.UseVisualStyleBackColor = true;

            checkBox_CcufFlag.AutoSize = true;
            checkBox_CcufFlag.Location = new System.Drawing.Point(167, 40);
            checkBox_CcufFlag.Name = "checkBox_CcufFlag";
            checkBox_CcufFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_CcufFlag.TabIndex = 5;
            checkBox_CcufFlag.UseVisualStyleBackColor = true;

            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(213, 17);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(29, 12);
            label56.TabIndex = 3;
            label56.Text = "中断";

            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(157, 16);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(41, 12);
            label57.TabIndex = 2;
            label57.Text = "标志位";

            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(93, 17);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(41, 12);
            label58.TabIndex = 1;
            label58.Text = "状态位";

            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(5, 39);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(89, 12);
            label59.TabIndex = 0;
            label59.Text = "库仑计下溢出：";

            groupBox8.Controls.Add(this.button_Flag1Clear);
            groupBox8.Controls.Add(this.checkBox_OVIE);
            groupBox8.Controls.Add(this.checkBox_OVFlag);
            groupBox8.Controls.Add(this.checkBox_OVStatus);
            groupBox8.Controls.Add(this.label77);
            groupBox8.Controls.Add(this.checkBox_UVIE);
            groupBox8.Controls.Add(this.checkBox_UVFlag);
            groupBox8.Controls.Add(this.checkBox_UVStatus);
            groupBox8.Controls.Add(this.label70);
            groupBox8.Controls.Add(this.checkBox_OCD1IE);
            groupBox8.Controls.Add(this.checkBox_OCD1Flag);
            groupBox8.Controls.Add(this.checkBox_OCD1Status);
            groupBox8.Controls.Add(this.label71);
            groupBox8.Controls.Add(this.checkBox_OCD2IE);
            groupBox8.Controls.Add(this.checkBox_OCD2Flag);
            groupBox8.Controls.Add(this.checkBox_OCD2Status);
            groupBox8.Controls.Add(this.label72);
            groupBox8.Controls.Add(this.checkBox_SCIE);
            groupBox8.Controls.Add(this.checkBox_SCFlag);
            groupBox8.Controls.Add(this.checkBox_SCStatus);
            groupBox8.Controls.Add(this.label73);
            groupBox8.Controls.Add(this.checkBox_OCCIE);
            groupBox8.Controls.Add(this.checkBox_OCCFlag);
            groupBox8.Controls.Add(this.checkBox_OCCStatus);
            groupBox8.Controls.Add(this.label74);
            groupBox8.Controls.Add(this.checkBox_OCDpwmIE);
            groupBox8.Controls.Add(this.checkBox_OCDpwmFlag);
            groupBox8.Controls.Add(this.checkBox_OCDpwmStatus);
            groupBox8.Controls.Add(this.label75);
            groupBox8.Controls.Add(this.checkBox_SCpwmIE);
            groupBox8.Controls.Add(this.checkBox_SCpwmFlag);
            groupBox8.Controls.Add(this.checkBox_SCpwmStatus);
            groupBox8.Controls.Add(this.label76);
            groupBox8.Controls.Add(this.checkBox_OTDIE);
            groupBox8.Controls.Add(this.checkBox_OTDFlag);
            groupBox8.Controls.Add(this.checkBox_OTDStatus);
            groupBox8.Controls.Add(this.label69);
            groupBox8.Controls.Add(this.checkBox_OTCIE);
            groupBox8.Controls.Add(this.checkBox_OTCFlag);
            groupBox8.Controls.Add(this.checkBox_OTCStatus);
            groupBox8.Controls.Add(this.label68);
            groupBox8.Controls.Add(this.checkBox_UTCIE);
            groupBox8.Controls.Add(this.checkBox_UTCFlag);
            groupBox8.Controls.Add(this.checkBox_UTCStatus);
            groupBox8.Controls.Add(this.label67);
            groupBox8.Controls.Add(this.checkBox_UTDIE);
            groupBox8.Controls.Add(this.checkBox_UTDFlag);
            groupBox8.Controls.Add(this.checkBox_UTDStatus);
            groupBox8.Controls.Add(this.label66);
            groupBox8.Controls.Add(this.checkBox_OhtIE);
            groupBox8.Controls.Add(this.checkBox_OhtFlag);
            groupBox8.Controls.Add(this.checkBox_OhtStatus);
            groupBox8.Controls.Add(this.label65);
            groupBox8.Controls.Add(this.checkBox_CoIE);
            groupBox8.Controls.Add(this.checkBox_CoFlag);
            groupBox8.Controls.Add(this.checkBox_CoStatus);
            groupBox8.Controls.Add(this.label64);
            groupBox8.Controls.Add(this.checkBox_PorIE);
            groupBox8.Controls.Add(this.checkBox_PorFlag);
            groupBox8.Controls.Add(this.checkBox_PorStatus);
            groupBox8.Controls.Add(this.label55);
            groupBox8.Controls.Add(this.label44);
            groupBox8.Controls.Add(this.label14);
            groupBox8.Controls.Add(this.label13);
            groupBox8.Location = new System.Drawing.Point(3, 3);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(239, 585);
            groupBox8.TabIndex = 0;
            groupBox8.TabStop = false;
            groupBox8.Text = "Flag1";

            button_Flag1Clear.Location = new System.Drawing.Point(71, 551);
            button_Flag1Clear.Name = "button_Flag1Clear";
            button_Flag1Clear.Size = new System.Drawing.Size(81, 28);
            button_Flag1Clear.TabIndex = 202;
            button_Flag1Clear.Text = "Flag1清除";
            button_Flag1Clear.UseVisualStyleBackColor = true;
            button_Flag1Clear.Click += new System.EventHandler(this.button_Flag1Clear_Click);

            checkBox_OVIE.AutoSize = true;
            checkBox_OVIE.Location = new System.Drawing.Point(205, 399);
            checkBox_OVIE.Name = "checkBox_OVIE";
            checkBox_OVIE.Size = new System.Drawing.Size(15, 14);
            checkBox_OVIE.TabIndex = 76;
            checkBox_OVIE.UseVisualStyleBackColor = true;

            checkBox_OVFlag.AutoSize = true;
            checkBox_OVFlag.Location = new System.Drawing.Point(159, 399);
            checkBox_OVFlag.Name = "checkBox_OVFlag";
            checkBox_OVFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_OVFlag.TabIndex = 75;
            checkBox_OVFlag.UseVisualStyleBackColor = true;

            checkBox_OVStatus.AutoSize = true;
            checkBox_OVStatus.Location = new System.Drawing.Point(110, 399);
            checkBox_OVStatus.Name = "checkBox_OVStatus";
            checkBox_OVStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_OVStatus.TabIndex = 74;
            checkBox_OVStatus.UseVisualStyleBackColor = true;

            label77.AutoSize = true;
            label77.Location = new System.Drawing.Point(9, 397);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(41, 12);
            label77.TabIndex = 73;
            label77.Text = "过充：";

            checkBox_UVIE.AutoSize = true;
            checkBox_UVIE.Location = new System.Drawing.Point(205, 373);
            checkBox_UVIE.Name = "checkBox_UVIE";
            checkBox_UVIE.Size = new System.Drawing.Size(15, 14);
            checkBox_UVIE.TabIndex = 71;
            checkBox_UVIE.UseVisualStyleBackColor = true;

            checkBox_UVFlag.AutoSize = true;
            checkBox_UVFlag.Location = new System.Drawing.Point(159, 373);
            checkBox_UVFlag.Name = "checkBox_UVFlag";
            checkBox_UVFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_UVFlag.TabIndex = 70;
            checkBox_UVFlag.UseVisualStyleBackColor = true;

            checkBox_UVStatus.AutoSize = true;
            checkBox_UVStatus.Location = new System.Drawing.Point(110, 373);
            checkBox_UVStatus.Name = "checkBox_UVStatus";
            checkBox_UVStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_UVStatus.TabIndex = 69;
            checkBox_UVStatus.UseVisualStyleBackColor = true;

            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(9, 371);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(41, 12);
            label70.TabIndex = 68;
            label70.Text = "过放：";

            checkBox_OCD1IE.AutoSize = true;
            checkBox_OCD1IE.Location = new System.Drawing.Point(205, 347);
            checkBox_OCD1IE.Name = "checkBox_OCD1IE";
            checkBox_OCD1IE.Size = new System.Drawing.Size(15, 14);
            checkBox_OCD1IE.TabIndex = 66;
            checkBox_OCD1IE.UseVisualStyleBackColor = true;

            checkBox_OCD1Flag.AutoSize = true;
            checkBox_OCD1Flag.Location = new System.Drawing.Point(159, 347);
            checkBox_OCD1Flag.Name = "checkBox_OCD1Flag";
            checkBox_OCD1Flag.Size = new System.Drawing.Size(15, 14);
            checkBox_OCD1Flag.TabIndex = 65;
            checkBox_OCD1Flag.UseVisualStyleBackColor = true;

            checkBox_OCD1Status.AutoSize = true;
            checkBox_OCD1Status.Location = new System.Drawing.Point(110, 347);
            checkBox_OCD1Status.Name = "checkBox_OCD1Status";
            checkBox_OCD1Status.Size = new System.Drawing.Size(15, 14);
            checkBox_OCD1Status.TabIndex = 64;
            checkBox_OCD1Status.UseVisualStyleBackColor = true;

            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(9, 345);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(47, 12);
            label71.TabIndex = 63;
            label71.Text = "过流1：";

            checkBox_OCD2IE.AutoSize = true;
            checkBox_OCD2IE.Location = new System.Drawing.Point(205, 321);
            checkBox_OCD2IE.Name = "checkBox_OCD2IE";
            checkBox_OCD2IE.Size = new System.Drawing.Size(15, 14);
            checkBox_OCD2IE.TabIndex = 61;
            checkBox_OCD2IE.UseVisualStyleBackColor = true;

            checkBox_OCD2Flag.AutoSize = true;
            checkBox_OCD2Flag.Location = new System.Drawing.Point(159, 321);
            checkBox_OCD2Flag.Name = "checkBox_OCD2Flag";
            checkBox_OCD2Flag.Size = new System.Drawing.Size(15, 14);
            checkBox_OCD2Flag.TabIndex = 60;
            checkBox_OCD2Flag.UseVisualStyleBackColor = true;

            checkBox_OCD2Status.AutoSize = true;
            checkBox_OCD2Status.Location = new System.Drawing.Point(110, 321);
            checkBox_OCD2Status.Name = "checkBox_OCD2Status";
            checkBox_OCD2Status.Size = new System.Drawing.Size(15, 14);
            checkBox_OCD2Status.TabIndex = 59;
            checkBox_OCD2Status.UseVisualStyleBackColor = true;

            label72.AutoSize = true;
            label72.Location = new System.Drawing.Point(9, 320);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(47, 12);
            label72.TabIndex = 58;
            label72.Text = "过流2：";

            checkBox_SCIE.AutoSize = true;
            checkBox_SCIE.Location = new System.Drawing.Point(205, 296);
            checkBox_SCIE.Name = "checkBox_SCIE";
            checkBox_SCIE.Size = new System.Drawing.Size(15, 14);
            checkBox_SCIE.TabIndex = 56;
            checkBox_SCIE.UseVisualStyleBackColor = true;

            checkBox_SCFlag.AutoSize = true;
            checkBox_SCFlag.Location = new System.Drawing.Point(159, 296);
            checkBox_SCFlag.Name = "checkBox_SCFlag";
            checkBox_SCFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_SCFlag.TabIndex = 55;
            checkBox_SCFlag.UseVisualStyleBackColor = true;

            checkBox_SCStatus.AutoSize = true;
            checkBox_SCStatus.Location = new System.Drawing.Point(110, 296);
            checkBox_SCStatus.Name = "checkBox_SCStatus";
            checkBox_SCStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_SCStatus.TabIndex = 54;
            checkBox_SCStatus.UseVisualStyleBackColor = true;

            label73.AutoSize = true;
            label73.Location = new System.Drawing.Point(9, 295);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(41, 12);
            label73.TabIndex = 53;
            label73.Text = "短路：";

            checkBox_OCCIE.AutoSize = true;
            checkBox_OCCIE.Location = new System.Drawing.Point(205, 271);
            checkBox_OCCIE.Name = "checkBox_OCCIE";
            checkBox_OCCIE.Size = new System.Drawing.Size(15, 14);
            checkBox_OCCIE.TabIndex = 51;
            checkBox_OCCIE.UseVisualStyleBackColor = true;

            checkBox_OCCFlag.AutoSize = true;
            checkBox_OCCFlag.Location = new System.Drawing.Point(159, 271);
            checkBox_OCCFlag.Name = "checkBox_OCCFlag";
            checkBox_OCCFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_OCCFlag.TabIndex = 50;
            checkBox_OCCFlag.UseVisualStyleBackColor = true;

            checkBox_OCCStatus.AutoSize = true;
            checkBox_OCCStatus.Location = new System.Drawing.Point(110, 271);
            checkBox_OCCStatus.Name = "checkBox_OCCStatus";
            checkBox_OCCStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_OCCStatus.TabIndex = 49;
            checkBox_OCCStatus.UseVisualStyleBackColor = true;

            label74.AutoSize = true;
            label74.Location = new System.Drawing.Point(9, 269);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(65, 12);
            label74.TabIndex = 48;
            label74.Text = "充电过流：";

            checkBox_OCDpwmIE.AutoSize = true;
            checkBox_OCDpwmIE.Location = new System.Drawing.Point(205, 245);
            checkBox_OCDpwmIE.Name = "checkBox_OCDpwmIE";
            checkBox_OCDpwmIE.Size = new System.Drawing.Size(15, 14);
            checkBox_OCDpwmIE.TabIndex = 46;
            checkBox_OCDpwmIE.UseVisualStyleBackColor = true;

            checkBox_OCDpwmFlag.AutoSize = true;
            checkBox_OCDpwmFlag.Location = new System.Drawing.Point(159, 245);
            checkBox_OCDpwmFlag.Name = "checkBox_OCDpwmFlag";
            checkBox_OCDpwmFlag.Size = new System.Drawing.Size(15, 14);
            checkBox_OCDpwmFlag.TabIndex = 45;
            checkBox_OCDpwmFlag.UseVisualStyleBackColor = true;

            checkBox_OCDpwmStatus.AutoSize = true;
            checkBox_OCDpwmStatus.Location = new System.Drawing.Point(110, 245);
            checkBox_OCDpwmStatus.Name = "checkBox_OCDpwmStatus";
            checkBox_OCDpwmStatus.Size = new System.Drawing.Size(15, 14);
            checkBox_OCDpwmStatus.TabIndex = 44;
            checkBox_OCDpwmStatus.UseVisualStyleBackColor = true;

            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(9, 243);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(83, 12);
            label75.TabIndex = 43;
            label75.Text = "过流（PWM）：";

            checkBox_SCpwmIE.AutoSize = true;
        }
    }
}
