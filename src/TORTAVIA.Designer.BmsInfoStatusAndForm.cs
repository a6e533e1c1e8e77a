/*
 * Builds the form's disabled status checkboxes, read-only temperature and serial-number boxes, the
 * tab control and the main window settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BMS_Unified
{
	public partial class TORTAVIA : Form
	{
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TORTAVIA));
            // 
            // cb_lv2status_chgoc
            // 
            this.cb_lv2status_chgoc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_chgoc.Location = new System.Drawing.Point(2, 109);
            this.cb_lv2status_chgoc.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_chgoc.Name = "cb_lv2status_chgoc";
            this.cb_lv2status_chgoc.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_chgoc.TabIndex = 195;
            this.cb_lv2status_chgoc.Text = "充电过流";
            this.cb_lv2status_chgoc.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_dsgoc1
            // 
            this.cb_lv2status_dsgoc1.AutoSize = true;
            this.cb_lv2status_dsgoc1.Enabled = false;
            this.cb_lv2status_dsgoc1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_dsgoc1.Location = new System.Drawing.Point(2, 127);
            this.cb_lv2status_dsgoc1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_dsgoc1.Name = "cb_lv2status_dsgoc1";
            this.cb_lv2status_dsgoc1.Size = new System.Drawing.Size(78, 16);
            this.cb_lv2status_dsgoc1.TabIndex = 196;
            this.cb_lv2status_dsgoc1.Text = "放电过流1";
            this.cb_lv2status_dsgoc1.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_dsgoc2
            // 
            this.cb_lv2status_dsgoc2.AutoSize = true;
            this.cb_lv2status_dsgoc2.Enabled = false;
            this.cb_lv2status_dsgoc2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_dsgoc2.Location = new System.Drawing.Point(2, 145);
            this.cb_lv2status_dsgoc2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_dsgoc2.Name = "cb_lv2status_dsgoc2";
            this.cb_lv2status_dsgoc2.Size = new System.Drawing.Size(78, 16);
            this.cb_lv2status_dsgoc2.TabIndex = 197;
            this.cb_lv2status_dsgoc2.Text = "放电过流2";
            this.cb_lv2status_dsgoc2.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_shortcircuit
            // 
            this.cb_lv2status_shortcircuit.AutoSize = true;
            this.cb_lv2status_shortcircuit.Enabled = false;
            this.cb_lv2status_shortcircuit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_shortcircuit.Location = new System.Drawing.Point(2, 163);
            this.cb_lv2status_shortcircuit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_shortcircuit.Name = "cb_lv2status_shortcircuit";
            this.cb_lv2status_shortcircuit.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_shortcircuit.TabIndex = 198;
            this.cb_lv2status_shortcircuit.Text = "短路保护";
            this.cb_lv2status_shortcircuit.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_mosot
            // 
            this.cb_lv2status_mosot.AutoSize = true;
            this.cb_lv2status_mosot.Enabled = false;
            this.cb_lv2status_mosot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_mosot.Location = new System.Drawing.Point(2, 181);
            this.cb_lv2status_mosot.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_mosot.Name = "cb_lv2status_mosot";
            this.cb_lv2status_mosot.Size = new System.Drawing.Size(66, 16);
            this.cb_lv2status_mosot.TabIndex = 236;
            this.cb_lv2status_mosot.Text = "MOS高温";
            this.cb_lv2status_mosot.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_enwot
            // 
            this.cb_lv2status_enwot.AutoSize = true;
            this.cb_lv2status_enwot.Enabled = false;
            this.cb_lv2status_enwot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_enwot.Location = new System.Drawing.Point(2, 199);
            this.cb_lv2status_enwot.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_enwot.Name = "cb_lv2status_enwot";
            this.cb_lv2status_enwot.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_enwot.TabIndex = 237;
            this.cb_lv2status_enwot.Text = "环境高温";
            this.cb_lv2status_enwot.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_chgot
            // 
            this.cb_lv2status_chgot.AutoSize = true;
            this.cb_lv2status_chgot.Enabled = false;
            this.cb_lv2status_chgot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_chgot.Location = new System.Drawing.Point(2, 217);
            this.cb_lv2status_chgot.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_chgot.Name = "cb_lv2status_chgot";
            this.cb_lv2status_chgot.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_chgot.TabIndex = 199;
            this.cb_lv2status_chgot.Text = "充电高温";
            this.cb_lv2status_chgot.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_dsgot
            // 
            this.cb_lv2status_dsgot.AutoSize = true;
            this.cb_lv2status_dsgot.Enabled = false;
            this.cb_lv2status_dsgot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_dsgot.Location = new System.Drawing.Point(2, 235);
            this.cb_lv2status_dsgot.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_dsgot.Name = "cb_lv2status_dsgot";
            this.cb_lv2status_dsgot.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_dsgot.TabIndex = 200;
            this.cb_lv2status_dsgot.Text = "放电高温";
            this.cb_lv2status_dsgot.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_chgut
            // 
            this.cb_lv2status_chgut.AutoSize = true;
            this.cb_lv2status_chgut.Enabled = false;
            this.cb_lv2status_chgut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_chgut.Location = new System.Drawing.Point(2, 253);
            this.cb_lv2status_chgut.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_chgut.Name = "cb_lv2status_chgut";
            this.cb_lv2status_chgut.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_chgut.TabIndex = 201;
            this.cb_lv2status_chgut.Text = "充电低温";
            this.cb_lv2status_chgut.UseVisualStyleBackColor = true;
            // 
            // cb_lv2status_dsgut
            // 
            this.cb_lv2status_dsgut.AutoSize = true;
            this.cb_lv2status_dsgut.Enabled = false;
            this.cb_lv2status_dsgut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv2status_dsgut.Location = new System.Drawing.Point(2, 271);
            this.cb_lv2status_dsgut.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv2status_dsgut.Name = "cb_lv2status_dsgut";
            this.cb_lv2status_dsgut.Size = new System.Drawing.Size(72, 16);
            this.cb_lv2status_dsgut.TabIndex = 227;
            this.cb_lv2status_dsgut.Text = "放电低温";
            this.cb_lv2status_dsgut.UseVisualStyleBackColor = true;
            // 
            // groupBox_lv3status
            // 
            this.groupBox_lv3status.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_lv3status.Controls.Add(this.flowLayoutPanel_lv3);
            this.groupBox_lv3status.Location = new System.Drawing.Point(242, 17);
            this.groupBox_lv3status.MinimumSize = new System.Drawing.Size(120, 369);
            this.groupBox_lv3status.Name = "groupBox_lv3status";
            this.groupBox_lv3status.Size = new System.Drawing.Size(120, 369);
            this.groupBox_lv3status.TabIndex = 2;
            this.groupBox_lv3status.TabStop = false;
            this.groupBox_lv3status.Text = "LV3三级状况";
            // 
            // flowLayoutPanel_lv3
            // 
            this.flowLayoutPanel_lv3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_chgmoserr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_dsgmoserr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_afeerr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_mcuerr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_balanceerr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_heaterr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_ccrrterr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_eepromerr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_soclow);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_weterr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_collideerr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_illegalerr);
            this.flowLayoutPanel_lv3.Controls.Add(this.cb_lv3status_coerr);
            this.flowLayoutPanel_lv3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_lv3.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel_lv3.MinimumSize = new System.Drawing.Size(114, 351);
            this.flowLayoutPanel_lv3.Name = "flowLayoutPanel_lv3";
            this.flowLayoutPanel_lv3.Size = new System.Drawing.Size(114, 352);
            this.flowLayoutPanel_lv3.TabIndex = 0;
            this.flowLayoutPanel_lv3.WrapContents = false;
            // 
            // cb_lv3status_chgmoserr
            // 
            this.cb_lv3status_chgmoserr.AutoSize = true;
            this.cb_lv3status_chgmoserr.Enabled = false;
            this.cb_lv3status_chgmoserr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_chgmoserr.Location = new System.Drawing.Point(2, 1);
            this.cb_lv3status_chgmoserr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_chgmoserr.Name = "cb_lv3status_chgmoserr";
            this.cb_lv3status_chgmoserr.Size = new System.Drawing.Size(90, 16);
            this.cb_lv3status_chgmoserr.TabIndex = 204;
            this.cb_lv3status_chgmoserr.Text = "充电MOS损坏";
            this.cb_lv3status_chgmoserr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_dsgmoserr
            // 
            this.cb_lv3status_dsgmoserr.AutoSize = true;
            this.cb_lv3status_dsgmoserr.Enabled = false;
            this.cb_lv3status_dsgmoserr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_dsgmoserr.Location = new System.Drawing.Point(2, 19);
            this.cb_lv3status_dsgmoserr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_dsgmoserr.Name = "cb_lv3status_dsgmoserr";
            this.cb_lv3status_dsgmoserr.Size = new System.Drawing.Size(90, 16);
            this.cb_lv3status_dsgmoserr.TabIndex = 205;
            this.cb_lv3status_dsgmoserr.Text = "放电MOS损坏";
            this.cb_lv3status_dsgmoserr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_afeerr
            // 
            this.cb_lv3status_afeerr.AutoSize = true;
            this.cb_lv3status_afeerr.Enabled = false;
            this.cb_lv3status_afeerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_afeerr.Location = new System.Drawing.Point(2, 37);
            this.cb_lv3status_afeerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_afeerr.Name = "cb_lv3status_afeerr";
            this.cb_lv3status_afeerr.Size = new System.Drawing.Size(66, 16);
            this.cb_lv3status_afeerr.TabIndex = 206;
            this.cb_lv3status_afeerr.Text = "AFE异常";
            this.cb_lv3status_afeerr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_mcuerr
            // 
            this.cb_lv3status_mcuerr.AutoSize = true;
            this.cb_lv3status_mcuerr.Enabled = false;
            this.cb_lv3status_mcuerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_mcuerr.Location = new System.Drawing.Point(2, 55);
            this.cb_lv3status_mcuerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_mcuerr.Name = "cb_lv3status_mcuerr";
            this.cb_lv3status_mcuerr.Size = new System.Drawing.Size(66, 16);
            this.cb_lv3status_mcuerr.TabIndex = 207;
            this.cb_lv3status_mcuerr.Text = "MCU异常";
            this.cb_lv3status_mcuerr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_balanceerr
            // 
            this.cb_lv3status_balanceerr.AutoSize = true;
            this.cb_lv3status_balanceerr.Enabled = false;
            this.cb_lv3status_balanceerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_balanceerr.Location = new System.Drawing.Point(2, 73);
            this.cb_lv3status_balanceerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_balanceerr.Name = "cb_lv3status_balanceerr";
            this.cb_lv3status_balanceerr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_balanceerr.TabIndex = 208;
            this.cb_lv3status_balanceerr.Text = "均衡损坏";
            this.cb_lv3status_balanceerr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_heaterr
            // 
            this.cb_lv3status_heaterr.AutoSize = true;
            this.cb_lv3status_heaterr.Enabled = false;
            this.cb_lv3status_heaterr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_heaterr.Location = new System.Drawing.Point(2, 91);
            this.cb_lv3status_heaterr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_heaterr.Name = "cb_lv3status_heaterr";
            this.cb_lv3status_heaterr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_heaterr.TabIndex = 209;
            this.cb_lv3status_heaterr.Text = "加热损坏";
            this.cb_lv3status_heaterr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_ccrrterr
            // 
            this.cb_lv3status_ccrrterr.AutoSize = true;
            this.cb_lv3status_ccrrterr.Enabled = false;
            this.cb_lv3status_ccrrterr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_ccrrterr.Location = new System.Drawing.Point(2, 109);
            this.cb_lv3status_ccrrterr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_ccrrterr.Name = "cb_lv3status_ccrrterr";
            this.cb_lv3status_ccrrterr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_ccrrterr.TabIndex = 210;
            this.cb_lv3status_ccrrterr.Text = "恒流损坏";
            this.cb_lv3status_ccrrterr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_eepromerr
            // 
            this.cb_lv3status_eepromerr.AutoSize = true;
            this.cb_lv3status_eepromerr.Enabled = false;
            this.cb_lv3status_eepromerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_eepromerr.Location = new System.Drawing.Point(2, 127);
            this.cb_lv3status_eepromerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_eepromerr.Name = "cb_lv3status_eepromerr";
            this.cb_lv3status_eepromerr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_eepromerr.TabIndex = 211;
            this.cb_lv3status_eepromerr.Text = "外存损坏";
            this.cb_lv3status_eepromerr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_soclow
            // 
            this.cb_lv3status_soclow.AutoSize = true;
            this.cb_lv3status_soclow.Enabled = false;
            this.cb_lv3status_soclow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_soclow.Location = new System.Drawing.Point(2, 145);
            this.cb_lv3status_soclow.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_soclow.Name = "cb_lv3status_soclow";
            this.cb_lv3status_soclow.Size = new System.Drawing.Size(78, 16);
            this.cb_lv3status_soclow.TabIndex = 212;
            this.cb_lv3status_soclow.Text = "电量低2级";
            this.cb_lv3status_soclow.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_weterr
            // 
            this.cb_lv3status_weterr.AutoSize = true;
            this.cb_lv3status_weterr.Enabled = false;
            this.cb_lv3status_weterr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_weterr.Location = new System.Drawing.Point(2, 163);
            this.cb_lv3status_weterr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_weterr.Name = "cb_lv3status_weterr";
            this.cb_lv3status_weterr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_weterr.TabIndex = 213;
            this.cb_lv3status_weterr.Text = "进水故障";
            this.cb_lv3status_weterr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_collideerr
            // 
            this.cb_lv3status_collideerr.AutoSize = true;
            this.cb_lv3status_collideerr.Enabled = false;
            this.cb_lv3status_collideerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_collideerr.Location = new System.Drawing.Point(2, 181);
            this.cb_lv3status_collideerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_collideerr.Name = "cb_lv3status_collideerr";
            this.cb_lv3status_collideerr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_collideerr.TabIndex = 228;
            this.cb_lv3status_collideerr.Text = "振动故障";
            this.cb_lv3status_collideerr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_illegalerr
            // 
            this.cb_lv3status_illegalerr.AutoSize = true;
            this.cb_lv3status_illegalerr.Enabled = false;
            this.cb_lv3status_illegalerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_illegalerr.Location = new System.Drawing.Point(2, 199);
            this.cb_lv3status_illegalerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_illegalerr.Name = "cb_lv3status_illegalerr";
            this.cb_lv3status_illegalerr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_illegalerr.TabIndex = 229;
            this.cb_lv3status_illegalerr.Text = "非法拆除";
            this.cb_lv3status_illegalerr.UseVisualStyleBackColor = true;
            // 
            // cb_lv3status_coerr
            // 
            this.cb_lv3status_coerr.AutoSize = true;
            this.cb_lv3status_coerr.Enabled = false;
            this.cb_lv3status_coerr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_lv3status_coerr.Location = new System.Drawing.Point(2, 217);
            this.cb_lv3status_coerr.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_lv3status_coerr.Name = "cb_lv3status_coerr";
            this.cb_lv3status_coerr.Size = new System.Drawing.Size(72, 16);
            this.cb_lv3status_coerr.TabIndex = 238;
            this.cb_lv3status_coerr.Text = "断线故障";
            this.cb_lv3status_coerr.UseVisualStyleBackColor = true;
            // 
            // groupBox_sysstatus
            // 
            this.groupBox_sysstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_sysstatus.Controls.Add(this.flowLayoutPanel_sys);
            this.groupBox_sysstatus.Location = new System.Drawing.Point(365, 17);
            this.groupBox_sysstatus.MinimumSize = new System.Drawing.Size(135, 369);
            this.groupBox_sysstatus.Name = "groupBox_sysstatus";
            this.groupBox_sysstatus.Size = new System.Drawing.Size(185, 369);
            this.groupBox_sysstatus.TabIndex = 3;
            this.groupBox_sysstatus.TabStop = false;
            this.groupBox_sysstatus.Text = "系统状态";
            // 
            // flowLayoutPanel_sys
            // 
            this.flowLayoutPanel_sys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_chgmos);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_dsgmos);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_pchg);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_pdsg);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_chg);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_dsg);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_keysw);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_heat);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_beep);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_led);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_ccrrt);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_soclow);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_wdgrst);
            this.flowLayoutPanel_sys.Controls.Add(this.cb_sysstatus_scp);
            this.flowLayoutPanel_sys.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_sys.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel_sys.MinimumSize = new System.Drawing.Size(129, 352);
            this.flowLayoutPanel_sys.Name = "flowLayoutPanel_sys";
            this.flowLayoutPanel_sys.Size = new System.Drawing.Size(179, 352);
            this.flowLayoutPanel_sys.TabIndex = 0;
            this.flowLayoutPanel_sys.WrapContents = false;
            // 
            // cb_sysstatus_chgmos
            // 
            this.cb_sysstatus_chgmos.AutoSize = true;
            this.cb_sysstatus_chgmos.Enabled = false;
            this.cb_sysstatus_chgmos.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_chgmos.Location = new System.Drawing.Point(2, 1);
            this.cb_sysstatus_chgmos.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_chgmos.Name = "cb_sysstatus_chgmos";
            this.cb_sysstatus_chgmos.Size = new System.Drawing.Size(90, 16);
            this.cb_sysstatus_chgmos.TabIndex = 240;
            this.cb_sysstatus_chgmos.Text = "充电MOS状态";
            this.cb_sysstatus_chgmos.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_dsgmos
            // 
            this.cb_sysstatus_dsgmos.AutoSize = true;
            this.cb_sysstatus_dsgmos.Enabled = false;
            this.cb_sysstatus_dsgmos.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_dsgmos.Location = new System.Drawing.Point(2, 19);
            this.cb_sysstatus_dsgmos.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_dsgmos.Name = "cb_sysstatus_dsgmos";
            this.cb_sysstatus_dsgmos.Size = new System.Drawing.Size(90, 16);
            this.cb_sysstatus_dsgmos.TabIndex = 241;
            this.cb_sysstatus_dsgmos.Text = "放电MOS状态";
            this.cb_sysstatus_dsgmos.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_pchg
            // 
            this.cb_sysstatus_pchg.AutoSize = true;
            this.cb_sysstatus_pchg.Enabled = false;
            this.cb_sysstatus_pchg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_pchg.Location = new System.Drawing.Point(2, 37);
            this.cb_sysstatus_pchg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_pchg.Name = "cb_sysstatus_pchg";
            this.cb_sysstatus_pchg.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_pchg.TabIndex = 222;
            this.cb_sysstatus_pchg.Text = "预充状态";
            this.cb_sysstatus_pchg.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_pdsg
            // 
            this.cb_sysstatus_pdsg.AutoSize = true;
            this.cb_sysstatus_pdsg.Enabled = false;
            this.cb_sysstatus_pdsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_pdsg.Location = new System.Drawing.Point(2, 55);
            this.cb_sysstatus_pdsg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_pdsg.Name = "cb_sysstatus_pdsg";
            this.cb_sysstatus_pdsg.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_pdsg.TabIndex = 223;
            this.cb_sysstatus_pdsg.Text = "预放状态";
            this.cb_sysstatus_pdsg.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_chg
            // 
            this.cb_sysstatus_chg.AutoSize = true;
            this.cb_sysstatus_chg.Enabled = false;
            this.cb_sysstatus_chg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_chg.Location = new System.Drawing.Point(2, 73);
            this.cb_sysstatus_chg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_chg.Name = "cb_sysstatus_chg";
            this.cb_sysstatus_chg.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_chg.TabIndex = 216;
            this.cb_sysstatus_chg.Text = "充电状态";
            this.cb_sysstatus_chg.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_dsg
            // 
            this.cb_sysstatus_dsg.AutoSize = true;
            this.cb_sysstatus_dsg.Enabled = false;
            this.cb_sysstatus_dsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_dsg.Location = new System.Drawing.Point(2, 91);
            this.cb_sysstatus_dsg.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_dsg.Name = "cb_sysstatus_dsg";
            this.cb_sysstatus_dsg.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_dsg.TabIndex = 217;
            this.cb_sysstatus_dsg.Text = "放电状态";
            this.cb_sysstatus_dsg.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_keysw
            // 
            this.cb_sysstatus_keysw.AutoSize = true;
            this.cb_sysstatus_keysw.Enabled = false;
            this.cb_sysstatus_keysw.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_keysw.Location = new System.Drawing.Point(2, 109);
            this.cb_sysstatus_keysw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_keysw.Name = "cb_sysstatus_keysw";
            this.cb_sysstatus_keysw.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_keysw.TabIndex = 218;
            this.cb_sysstatus_keysw.Text = "弱电开关";
            this.cb_sysstatus_keysw.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_heat
            // 
            this.cb_sysstatus_heat.AutoSize = true;
            this.cb_sysstatus_heat.Enabled = false;
            this.cb_sysstatus_heat.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_heat.Location = new System.Drawing.Point(2, 127);
            this.cb_sysstatus_heat.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_heat.Name = "cb_sysstatus_heat";
            this.cb_sysstatus_heat.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_heat.TabIndex = 219;
            this.cb_sysstatus_heat.Text = "加热状态";
            this.cb_sysstatus_heat.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_beep
            // 
            this.cb_sysstatus_beep.AutoSize = true;
            this.cb_sysstatus_beep.Enabled = false;
            this.cb_sysstatus_beep.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_beep.Location = new System.Drawing.Point(2, 145);
            this.cb_sysstatus_beep.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_beep.Name = "cb_sysstatus_beep";
            this.cb_sysstatus_beep.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_beep.TabIndex = 220;
            this.cb_sysstatus_beep.Text = "蜂鸣状态";
            this.cb_sysstatus_beep.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_led
            // 
            this.cb_sysstatus_led.AutoSize = true;
            this.cb_sysstatus_led.Enabled = false;
            this.cb_sysstatus_led.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_led.Location = new System.Drawing.Point(2, 163);
            this.cb_sysstatus_led.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_led.Name = "cb_sysstatus_led";
            this.cb_sysstatus_led.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_led.TabIndex = 221;
            this.cb_sysstatus_led.Text = "显示状态";
            this.cb_sysstatus_led.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_ccrrt
            // 
            this.cb_sysstatus_ccrrt.AutoSize = true;
            this.cb_sysstatus_ccrrt.Enabled = false;
            this.cb_sysstatus_ccrrt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_ccrrt.Location = new System.Drawing.Point(2, 181);
            this.cb_sysstatus_ccrrt.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_ccrrt.Name = "cb_sysstatus_ccrrt";
            this.cb_sysstatus_ccrrt.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_ccrrt.TabIndex = 224;
            this.cb_sysstatus_ccrrt.Text = "恒流充电";
            this.cb_sysstatus_ccrrt.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_soclow
            // 
            this.cb_sysstatus_soclow.AutoSize = true;
            this.cb_sysstatus_soclow.Enabled = false;
            this.cb_sysstatus_soclow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_soclow.Location = new System.Drawing.Point(2, 199);
            this.cb_sysstatus_soclow.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_soclow.Name = "cb_sysstatus_soclow";
            this.cb_sysstatus_soclow.Size = new System.Drawing.Size(78, 16);
            this.cb_sysstatus_soclow.TabIndex = 225;
            this.cb_sysstatus_soclow.Text = "电量低1级";
            this.cb_sysstatus_soclow.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_wdgrst
            // 
            this.cb_sysstatus_wdgrst.AutoSize = true;
            this.cb_sysstatus_wdgrst.Enabled = false;
            this.cb_sysstatus_wdgrst.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_wdgrst.Location = new System.Drawing.Point(2, 217);
            this.cb_sysstatus_wdgrst.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_wdgrst.Name = "cb_sysstatus_wdgrst";
            this.cb_sysstatus_wdgrst.Size = new System.Drawing.Size(84, 16);
            this.cb_sysstatus_wdgrst.TabIndex = 226;
            this.cb_sysstatus_wdgrst.Text = "看门狗复位";
            this.cb_sysstatus_wdgrst.UseVisualStyleBackColor = true;
            // 
            // cb_sysstatus_scp
            // 
            this.cb_sysstatus_scp.AutoSize = true;
            this.cb_sysstatus_scp.Enabled = false;
            this.cb_sysstatus_scp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_sysstatus_scp.Location = new System.Drawing.Point(2, 235);
            this.cb_sysstatus_scp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.cb_sysstatus_scp.Name = "cb_sysstatus_scp";
            this.cb_sysstatus_scp.Size = new System.Drawing.Size(72, 16);
            this.cb_sysstatus_scp.TabIndex = 239;
            this.cb_sysstatus_scp.Text = "保险熔断";
            this.cb_sysstatus_scp.UseVisualStyleBackColor = true;
            // 
            // groupBox_temp
            // 
            this.groupBox_temp.Controls.Add(this.textBox_tv5);
            this.groupBox_temp.Controls.Add(this.label_tv2);
            this.groupBox_temp.Controls.Add(this.label_tv1);
            this.groupBox_temp.Controls.Add(this.label_tp);
            this.groupBox_temp.Controls.Add(this.label_tv4);
            this.groupBox_temp.Controls.Add(this.label_tv3);
            this.groupBox_temp.Controls.Add(this.label_tv5);
            this.groupBox_temp.Controls.Add(this.textBox_tv2);
            this.groupBox_temp.Controls.Add(this.textBox_tv1);
            this.groupBox_temp.Controls.Add(this.textBox_tvp);
            this.groupBox_temp.Controls.Add(this.textBox_tv4);
            this.groupBox_temp.Controls.Add(this.textBox_tv3);
            this.groupBox_temp.Controls.Add(this.label_tv6);
            this.groupBox_temp.Controls.Add(this.textBox_tv6);
            this.groupBox_temp.Controls.Add(this.textBox_tnmin);
            this.groupBox_temp.Controls.Add(this.label159);
            this.groupBox_temp.Controls.Add(this.textBox_tv7);
            this.groupBox_temp.Controls.Add(this.label157);
            this.groupBox_temp.Controls.Add(this.label_tv7);
            this.groupBox_temp.Controls.Add(this.label155);
            this.groupBox_temp.Controls.Add(this.label153);
            this.groupBox_temp.Controls.Add(this.textBox_tvmax);
            this.groupBox_temp.Controls.Add(this.textBox_tvmin);
            this.groupBox_temp.Controls.Add(this.textBox_tnmax);
            this.groupBox_temp.Location = new System.Drawing.Point(4, 117);
            this.groupBox_temp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_temp.MaximumSize = new System.Drawing.Size(267, 249);
            this.groupBox_temp.MinimumSize = new System.Drawing.Size(267, 249);
            this.groupBox_temp.Name = "groupBox_temp";
            this.groupBox_temp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_temp.Size = new System.Drawing.Size(267, 249);
            this.groupBox_temp.TabIndex = 249;
            this.groupBox_temp.TabStop = false;
            this.groupBox_temp.Text = "温度信息";
            // 
            // textBox_tv5
            // 
            this.textBox_tv5.Location = new System.Drawing.Point(50, 161);
            this.textBox_tv5.Name = "textBox_tv5";
            this.textBox_tv5.ReadOnly = true;
            this.textBox_tv5.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv5.TabIndex = 159;
            this.textBox_tv5.Text = "0℃";
            this.textBox_tv5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_tv2
            // 
            this.label_tv2.AutoSize = true;
            this.label_tv2.Location = new System.Drawing.Point(11, 68);
            this.label_tv2.Name = "label_tv2";
            this.label_tv2.Size = new System.Drawing.Size(35, 12);
            this.label_tv2.TabIndex = 126;
            this.label_tv2.Text = "温度2";
            // 
            // label_tv1
            // 
            this.label_tv1.AutoSize = true;
            this.label_tv1.Location = new System.Drawing.Point(11, 37);
            this.label_tv1.Name = "label_tv1";
            this.label_tv1.Size = new System.Drawing.Size(35, 12);
            this.label_tv1.TabIndex = 125;
            this.label_tv1.Text = "温度1";
            // 
            // label_tp
            // 
            this.label_tp.AutoSize = true;
            this.label_tp.Location = new System.Drawing.Point(149, 166);
            this.label_tp.Name = "label_tp";
            this.label_tp.Size = new System.Drawing.Size(29, 12);
            this.label_tp.TabIndex = 122;
            this.label_tp.Text = "功率";
            // 
            // label_tv4
            // 
            this.label_tv4.AutoSize = true;
            this.label_tv4.Location = new System.Drawing.Point(11, 131);
            this.label_tv4.Name = "label_tv4";
            this.label_tv4.Size = new System.Drawing.Size(35, 12);
            this.label_tv4.TabIndex = 152;
            this.label_tv4.Text = "温度4";
            // 
            // label_tv3
            // 
            this.label_tv3.AutoSize = true;
            this.label_tv3.Location = new System.Drawing.Point(11, 100);
            this.label_tv3.Name = "label_tv3";
            this.label_tv3.Size = new System.Drawing.Size(35, 12);
            this.label_tv3.TabIndex = 151;
            this.label_tv3.Text = "温度3";
            // 
            // label_tv5
            // 
            this.label_tv5.AutoSize = true;
            this.label_tv5.Location = new System.Drawing.Point(11, 165);
            this.label_tv5.Name = "label_tv5";
            this.label_tv5.Size = new System.Drawing.Size(35, 12);
            this.label_tv5.TabIndex = 160;
            this.label_tv5.Text = "温度5";
            // 
            // textBox_tv2
            // 
            this.textBox_tv2.Location = new System.Drawing.Point(50, 64);
            this.textBox_tv2.Name = "textBox_tv2";
            this.textBox_tv2.ReadOnly = true;
            this.textBox_tv2.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv2.TabIndex = 123;
            this.textBox_tv2.Text = "0℃";
            this.textBox_tv2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tv1
            // 
            this.textBox_tv1.Location = new System.Drawing.Point(50, 33);
            this.textBox_tv1.Name = "textBox_tv1";
            this.textBox_tv1.ReadOnly = true;
            this.textBox_tv1.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv1.TabIndex = 124;
            this.textBox_tv1.Text = "0℃";
            this.textBox_tv1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tvp
            // 
            this.textBox_tvp.Location = new System.Drawing.Point(188, 162);
            this.textBox_tvp.Name = "textBox_tvp";
            this.textBox_tvp.ReadOnly = true;
            this.textBox_tvp.Size = new System.Drawing.Size(64, 21);
            this.textBox_tvp.TabIndex = 121;
            this.textBox_tvp.Text = "0℃";
            this.textBox_tvp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tv4
            // 
            this.textBox_tv4.Location = new System.Drawing.Point(50, 127);
            this.textBox_tv4.Name = "textBox_tv4";
            this.textBox_tv4.ReadOnly = true;
            this.textBox_tv4.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv4.TabIndex = 149;
            this.textBox_tv4.Text = "0℃";
            this.textBox_tv4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tv3
            // 
            this.textBox_tv3.Location = new System.Drawing.Point(50, 96);
            this.textBox_tv3.Name = "textBox_tv3";
            this.textBox_tv3.ReadOnly = true;
            this.textBox_tv3.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv3.TabIndex = 150;
            this.textBox_tv3.Text = "0℃";
            this.textBox_tv3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_tv6
            // 
            this.label_tv6.AutoSize = true;
            this.label_tv6.Location = new System.Drawing.Point(11, 197);
            this.label_tv6.Name = "label_tv6";
            this.label_tv6.Size = new System.Drawing.Size(35, 12);
            this.label_tv6.TabIndex = 231;
            this.label_tv6.Text = "温度6";
            // 
            // textBox_tv6
            // 
            this.textBox_tv6.Location = new System.Drawing.Point(50, 193);
            this.textBox_tv6.Name = "textBox_tv6";
            this.textBox_tv6.ReadOnly = true;
            this.textBox_tv6.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv6.TabIndex = 230;
            this.textBox_tv6.Text = "0℃";
            this.textBox_tv6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tnmin
            // 
            this.textBox_tnmin.Location = new System.Drawing.Point(187, 128);
            this.textBox_tnmin.Name = "textBox_tnmin";
            this.textBox_tnmin.ReadOnly = true;
            this.textBox_tnmin.Size = new System.Drawing.Size(64, 21);
            this.textBox_tnmin.TabIndex = 136;
            this.textBox_tnmin.Text = "0";
            this.textBox_tnmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(148, 98);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(29, 12);
            this.label159.TabIndex = 132;
            this.label159.Text = "最小";
            // 
            // textBox_tv7
            // 
            this.textBox_tv7.Location = new System.Drawing.Point(188, 196);
            this.textBox_tv7.Name = "textBox_tv7";
            this.textBox_tv7.ReadOnly = true;
            this.textBox_tv7.Size = new System.Drawing.Size(64, 21);
            this.textBox_tv7.TabIndex = 232;
            this.textBox_tv7.Text = "0℃";
            this.textBox_tv7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(148, 34);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(29, 12);
            this.label157.TabIndex = 128;
            this.label157.Text = "最大";
            // 
            // label_tv7
            // 
            this.label_tv7.AutoSize = true;
            this.label_tv7.Location = new System.Drawing.Point(149, 200);
            this.label_tv7.Name = "label_tv7";
            this.label_tv7.Size = new System.Drawing.Size(29, 12);
            this.label_tv7.TabIndex = 233;
            this.label_tv7.Text = "环境";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(148, 66);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(29, 12);
            this.label155.TabIndex = 134;
            this.label155.Text = "位置";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(148, 132);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(29, 12);
            this.label153.TabIndex = 137;
            this.label153.Text = "位置";
            // 
            // textBox_tvmax
            // 
            this.textBox_tvmax.Location = new System.Drawing.Point(187, 30);
            this.textBox_tvmax.Name = "textBox_tvmax";
            this.textBox_tvmax.ReadOnly = true;
            this.textBox_tvmax.Size = new System.Drawing.Size(63, 21);
            this.textBox_tvmax.TabIndex = 127;
            this.textBox_tvmax.Text = "0℃";
            this.textBox_tvmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tvmin
            // 
            this.textBox_tvmin.Location = new System.Drawing.Point(187, 94);
            this.textBox_tvmin.Name = "textBox_tvmin";
            this.textBox_tvmin.ReadOnly = true;
            this.textBox_tvmin.Size = new System.Drawing.Size(63, 21);
            this.textBox_tvmin.TabIndex = 130;
            this.textBox_tvmin.Text = "0℃";
            this.textBox_tvmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_tnmax
            // 
            this.textBox_tnmax.Location = new System.Drawing.Point(187, 62);
            this.textBox_tnmax.Name = "textBox_tnmax";
            this.textBox_tnmax.ReadOnly = true;
            this.textBox_tnmax.Size = new System.Drawing.Size(64, 21);
            this.textBox_tnmax.TabIndex = 133;
            this.textBox_tnmax.Text = "0";
            this.textBox_tnmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label152);
            this.groupBox15.Controls.Add(this.label154);
            this.groupBox15.Controls.Add(this.textBox_PACKCODE);
            this.groupBox15.Controls.Add(this.textBox_BMSCODE);
            this.groupBox15.Location = new System.Drawing.Point(4, 10);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox15.MaximumSize = new System.Drawing.Size(270, 87);
            this.groupBox15.MinimumSize = new System.Drawing.Size(267, 87);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox15.Size = new System.Drawing.Size(267, 87);
            this.groupBox15.TabIndex = 2;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "BMS设备信息";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(12, 61);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(77, 12);
            this.label152.TabIndex = 129;
            this.label152.Text = "PACK序列号：";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(12, 30);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(71, 12);
            this.label154.TabIndex = 127;
            this.label154.Text = "BMS序列号：";
            // 
            // textBox_PACKCODE
            // 
            this.textBox_PACKCODE.Location = new System.Drawing.Point(89, 58);
            this.textBox_PACKCODE.Name = "textBox_PACKCODE";
            this.textBox_PACKCODE.ReadOnly = true;
            this.textBox_PACKCODE.Size = new System.Drawing.Size(165, 21);
            this.textBox_PACKCODE.TabIndex = 128;
            this.textBox_PACKCODE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_BMSCODE
            // 
            this.textBox_BMSCODE.Location = new System.Drawing.Point(89, 27);
            this.textBox_BMSCODE.Name = "textBox_BMSCODE";
            this.textBox_BMSCODE.ReadOnly = true;
            this.textBox_BMSCODE.Size = new System.Drawing.Size(165, 21);
            this.textBox_BMSCODE.TabIndex = 126;
            this.textBox_BMSCODE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(874, -126);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 1;
            this.label5.Visible = false;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage_BmsInfo);
            this.tabControl.Controls.Add(this.tabPage_BmsCfg);
            this.tabControl.Controls.Add(this.tabPage_SoftCal);
            this.tabControl.Controls.Add(this.tabPage_devpara);
            this.tabControl.Controls.Add(this.tabPage_Capacity);
            this.tabControl.Controls.Add(this.tabPage_IAP);
            this.tabControl.Controls.Add(this.tabPage_AfeInfo);
            this.tabControl.Controls.Add(this.tabPage_AfeStatus);
            this.tabControl.Controls.Add(this.tabPage_AfeCfg);
            this.tabControl.Controls.Add(this.tabPage_AFE);
            this.tabControl.Controls.Add(this.tabPage_AfeRegCtrl);
            this.tabControl.Location = new System.Drawing.Point(219, 2);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1008, 634);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // _hlProgressBar1
            // 
            this._hlProgressBar1.Location = new System.Drawing.Point(44, 30);
            this._hlProgressBar1.Name = "_hlProgressBar1";
            this._hlProgressBar1.Size = new System.Drawing.Size(126, 54);
            this._hlProgressBar1.TabIndex = 149;
            // 
            // TORTAVIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1227, 661);
            this.Controls.Add(this._hlProgressBar1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_ComPortSetting);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1188, 700);
            this.Name = "TORTAVIA";
            this.RightToLeftLayout = true;
            this.Text = "请在程序里面设置抬头";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AMG8802_RefDesignWinCC_FormClosing);
            this.Load += new System.EventHandler(this.AMG8802_RefDesignWinCC_Load);
            this.groupBox_ComPortSetting.ResumeLayout(false);
            this.groupBox_ComPortSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage_IAP.ResumeLayout(false);
            this.tabPage_IAP.PerformLayout();
            this.iap_panel1.ResumeLayout(false);
            this.iap_panel1.PerformLayout();
            this.tabPage_AfeRegCtrl.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.otpGrid)).EndInit();
            this.groupBoxRegPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.regGrid)).EndInit();
            this.tabPage_AFE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AfePara)).EndInit();
            this.tabPage_AfeCfg.ResumeLayout(false);
            this.tabPage_AfeCfg.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage_AfeStatus.ResumeLayout(false);
            this.tabPage_AfeStatus.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage_AfeInfo.ResumeLayout(false);
            this.groupBox_FaultInfo.ResumeLayout(false);
            this.groupBox_FaultInfo.PerformLayout();
            this.groupBox_8802Info.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox_PackInfo.ResumeLayout(false);
            this.groupBox_PackInfo.PerformLayout();
            this.groupBox_CellInfo.ResumeLayout(false);
            this.groupBox_CellInfo.PerformLayout();
            this.tabPage_Capacity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Capacity)).EndInit();
            this.tabPage_devpara.ResumeLayout(false);
            this.tabPage_devpara.PerformLayout();
            this.tabPage_SoftCal.ResumeLayout(false);
            this.tabPage_SoftCal.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSoftCal)).EndInit();
            this.tabPage_BmsCfg.ResumeLayout(false);
            this.tabPage_BmsCfg.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox_soc.ResumeLayout(false);
            this.groupBox_soc.PerformLayout();
            this.groupBox_alarm.ResumeLayout(false);
            this.groupBox_alarm.PerformLayout();
            this.tabPage_BmsInfo.ResumeLayout(false);
            this.tabPage_BmsInfo.PerformLayout();
            this.groupBox_CellVoltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox_lv1status.ResumeLayout(false);
            this.flowLayoutPanel_lv1.ResumeLayout(false);
            this.flowLayoutPanel_lv1.PerformLayout();
            this.groupBox_lv2status.ResumeLayout(false);
            this.flowLayoutPanel_lv2.ResumeLayout(false);
            this.flowLayoutPanel_lv2.PerformLayout();
            this.groupBox_lv3status.ResumeLayout(false);
            this.flowLayoutPanel_lv3.ResumeLayout(false);
            this.flowLayoutPanel_lv3.PerformLayout();
            this.groupBox_sysstatus.ResumeLayout(false);
            this.flowLayoutPanel_sys.ResumeLayout(false);
            this.flowLayoutPanel_sys.PerformLayout();
            this.groupBox_temp.ResumeLayout(false);
            this.groupBox_temp.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
