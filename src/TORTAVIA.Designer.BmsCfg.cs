namespace BMS_Unified
{
    public partial class TORTAVIA : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls must already be constructed; this only sets their layout, defaults and click
        /// handlers.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.label297.Font = new System.Drawing.Font("宋体", 9F);
            this.label297.Location = new System.Drawing.Point(6, 51);
            this.label297.Name = "label297";
            this.label297.Size = new System.Drawing.Size(47, 12);
            this.label297.TabIndex = 225;
            this.label297.Text = "阈值_℃";

            this.label298.AutoSize = true;
            this.label298.Font = new System.Drawing.Font("宋体", 9F);
            this.label298.Location = new System.Drawing.Point(6, 113);
            this.label298.Name = "label298";
            this.label298.Size = new System.Drawing.Size(71, 12);
            this.label298.TabIndex = 229;
            this.label298.Text = "释放阈值_℃";

            this.textBox_dsgutp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgutp.Location = new System.Drawing.Point(84, 46);
            this.textBox_dsgutp.Name = "textBox_dsgutp";
            this.textBox_dsgutp.Size = new System.Drawing.Size(47, 21);
            this.textBox_dsgutp.TabIndex = 224;
            this.textBox_dsgutp.Text = "0";
            this.textBox_dsgutp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_dsgutprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgutprelease.Location = new System.Drawing.Point(84, 109);
            this.textBox_dsgutprelease.Name = "textBox_dsgutprelease";
            this.textBox_dsgutprelease.Size = new System.Drawing.Size(47, 21);
            this.textBox_dsgutprelease.TabIndex = 226;
            this.textBox_dsgutprelease.Text = "0";
            this.textBox_dsgutprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox38.Controls.Add(this.label304);
            this.groupBox38.Controls.Add(this.label305);
            this.groupBox38.Controls.Add(this.label306);
            this.groupBox38.Controls.Add(this.checkBox_dsgotp);
            this.groupBox38.Controls.Add(this.textBox_dsgotpdelay);
            this.groupBox38.Controls.Add(this.label307);
            this.groupBox38.Controls.Add(this.label308);
            this.groupBox38.Controls.Add(this.textBox_dsgotp);
            this.groupBox38.Controls.Add(this.textBox_dsgotprelease);
            this.groupBox38.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox38.Location = new System.Drawing.Point(620, 302);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(146, 144);
            this.groupBox38.TabIndex = 252;
            this.groupBox38.TabStop = false;
            this.groupBox38.Text = "放电过温保护";

            this.label304.AutoSize = true;
            this.label304.Font = new System.Drawing.Font("宋体", 9F);
            this.label304.Location = new System.Drawing.Point(6, 84);
            this.label304.Name = "label304";
            this.label304.Size = new System.Drawing.Size(65, 12);
            this.label304.TabIndex = 231;
            this.label304.Text = "判定延时_S";

            this.label305.AutoSize = true;
            this.label305.Font = new System.Drawing.Font("宋体", 9F);
            this.label305.Location = new System.Drawing.Point(6, 25);
            this.label305.Name = "label305";
            this.label305.Size = new System.Drawing.Size(29, 12);
            this.label305.TabIndex = 230;
            this.label305.Text = "使能";

            this.label306.AutoSize = true;
            this.label306.Font = new System.Drawing.Font("宋体", 9F);
            this.label306.Location = new System.Drawing.Point(6, 91);
            this.label306.Name = "label306";
            this.label306.Size = new System.Drawing.Size(0, 12);
            this.label306.TabIndex = 228;

            this.checkBox_dsgotp.AutoSize = true;
            this.checkBox_dsgotp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dsgotp.Location = new System.Drawing.Point(82, 24);
            this.checkBox_dsgotp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_dsgotp.Name = "checkBox_dsgotp";
            this.checkBox_dsgotp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_dsgotp.TabIndex = 214;
            this.checkBox_dsgotp.UseVisualStyleBackColor = true;

            this.textBox_dsgotpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgotpdelay.Location = new System.Drawing.Point(82, 78);
            this.textBox_dsgotpdelay.Name = "textBox_dsgotpdelay";
            this.textBox_dsgotpdelay.Size = new System.Drawing.Size(45, 21);
            this.textBox_dsgotpdelay.TabIndex = 227;
            this.textBox_dsgotpdelay.Text = "0";
            this.textBox_dsgotpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label307.AutoSize = true;
            this.label307.Font = new System.Drawing.Font("宋体", 9F);
            this.label307.Location = new System.Drawing.Point(6, 51);
            this.label307.Name = "label307";
            this.label307.Size = new System.Drawing.Size(47, 12);
            this.label307.TabIndex = 225;
            this.label307.Text = "阈值_℃";

            this.label308.AutoSize = true;
            this.label308.Font = new System.Drawing.Font("宋体", 9F);
            this.label308.Location = new System.Drawing.Point(6, 113);
            this.label308.Name = "label308";
            this.label308.Size = new System.Drawing.Size(71, 12);
            this.label308.TabIndex = 229;
            this.label308.Text = "释放阈值_℃";

            this.textBox_dsgotp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgotp.Location = new System.Drawing.Point(82, 46);
            this.textBox_dsgotp.Name = "textBox_dsgotp";
            this.textBox_dsgotp.Size = new System.Drawing.Size(45, 21);
            this.textBox_dsgotp.TabIndex = 224;
            this.textBox_dsgotp.Text = "0";
            this.textBox_dsgotp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_dsgotprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgotprelease.Location = new System.Drawing.Point(82, 109);
            this.textBox_dsgotprelease.Name = "textBox_dsgotprelease";
            this.textBox_dsgotprelease.Size = new System.Drawing.Size(45, 21);
            this.textBox_dsgotprelease.TabIndex = 226;
            this.textBox_dsgotprelease.Text = "0";
            this.textBox_dsgotprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox39.Controls.Add(this.label309);
            this.groupBox39.Controls.Add(this.label310);
            this.groupBox39.Controls.Add(this.label311);
            this.groupBox39.Controls.Add(this.checkBox_chgutp);
            this.groupBox39.Controls.Add(this.textBox_chgutpdelay);
            this.groupBox39.Controls.Add(this.label312);
            this.groupBox39.Controls.Add(this.label313);
            this.groupBox39.Controls.Add(this.textBox_chgutp);
            this.groupBox39.Controls.Add(this.textBox_chgutprelease);
            this.groupBox39.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox39.Location = new System.Drawing.Point(316, 448);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(146, 144);
            this.groupBox39.TabIndex = 254;
            this.groupBox39.TabStop = false;
            this.groupBox39.Text = "充电低温保护";

            this.label309.AutoSize = true;
            this.label309.Font = new System.Drawing.Font("宋体", 9F);
            this.label309.Location = new System.Drawing.Point(6, 84);
            this.label309.Name = "label309";
            this.label309.Size = new System.Drawing.Size(65, 12);
            this.label309.TabIndex = 231;
            this.label309.Text = "判定延时_S";

            this.label310.AutoSize = true;
            this.label310.Font = new System.Drawing.Font("宋体", 9F);
            this.label310.Location = new System.Drawing.Point(6, 25);
            this.label310.Name = "label310";
            this.label310.Size = new System.Drawing.Size(29, 12);
            this.label310.TabIndex = 230;
            this.label310.Text = "使能";

            this.label311.AutoSize = true;
            this.label311.Font = new System.Drawing.Font("宋体", 9F);
            this.label311.Location = new System.Drawing.Point(6, 91);
            this.label311.Name = "label311";
            this.label311.Size = new System.Drawing.Size(0, 12);
            this.label311.TabIndex = 228;

            this.checkBox_chgutp.AutoSize = true;
            this.checkBox_chgutp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_chgutp.Location = new System.Drawing.Point(80, 24);
            this.checkBox_chgutp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_chgutp.Name = "checkBox_chgutp";
            this.checkBox_chgutp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_chgutp.TabIndex = 214;
            this.checkBox_chgutp.UseVisualStyleBackColor = true;

            this.textBox_chgutpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgutpdelay.Location = new System.Drawing.Point(80, 78);
            this.textBox_chgutpdelay.Name = "textBox_chgutpdelay";
            this.textBox_chgutpdelay.Size = new System.Drawing.Size(46, 21);
            this.textBox_chgutpdelay.TabIndex = 227;
            this.textBox_chgutpdelay.Text = "0";
            this.textBox_chgutpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label312.AutoSize = true;
            this.label312.Font = new System.Drawing.Font("宋体", 9F);
            this.label312.Location = new System.Drawing.Point(6, 51);
            this.label312.Name = "label312";
            this.label312.Size = new System.Drawing.Size(47, 12);
            this.label312.TabIndex = 225;
            this.label312.Text = "阈值_℃";

            this.label313.AutoSize = true;
            this.label313.Font = new System.Drawing.Font("宋体", 9F);
            this.label313.Location = new System.Drawing.Point(6, 113);
            this.label313.Name = "label313";
            this.label313.Size = new System.Drawing.Size(71, 12);
            this.label313.TabIndex = 229;
            this.label313.Text = "释放阈值_℃";

            this.textBox_chgutp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgutp.Location = new System.Drawing.Point(80, 46);
            this.textBox_chgutp.Name = "textBox_chgutp";
            this.textBox_chgutp.Size = new System.Drawing.Size(46, 21);
            this.textBox_chgutp.TabIndex = 224;
            this.textBox_chgutp.Text = "0";
            this.textBox_chgutp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_chgutprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgutprelease.Location = new System.Drawing.Point(80, 109);
            this.textBox_chgutprelease.Name = "textBox_chgutprelease";
            this.textBox_chgutprelease.Size = new System.Drawing.Size(46, 21);
            this.textBox_chgutprelease.TabIndex = 226;
            this.textBox_chgutprelease.Text = "0";
            this.textBox_chgutprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox37.Controls.Add(this.label299);
            this.groupBox37.Controls.Add(this.label300);
            this.groupBox37.Controls.Add(this.label301);
            this.groupBox37.Controls.Add(this.checkBox_chgotp);
            this.groupBox37.Controls.Add(this.textBox_chgotpdelay);
            this.groupBox37.Controls.Add(this.label302);
            this.groupBox37.Controls.Add(this.label303);
            this.groupBox37.Controls.Add(this.textBox_chgotp);
            this.groupBox37.Controls.Add(this.textBox_chgotprelease);
            this.groupBox37.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox37.Location = new System.Drawing.Point(468, 302);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(146, 144);
            this.groupBox37.TabIndex = 252;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "充电过温保护";

            this.label299.AutoSize = true;
            this.label299.Font = new System.Drawing.Font("宋体", 9F);
            this.label299.Location = new System.Drawing.Point(6, 84);
            this.label299.Name = "label299";
            this.label299.Size = new System.Drawing.Size(65, 12);
            this.label299.TabIndex = 231;
            this.label299.Text = "判定延时_S";

            this.label300.AutoSize = true;
            this.label300.Font = new System.Drawing.Font("宋体", 9F);
            this.label300.Location = new System.Drawing.Point(6, 25);
            this.label300.Name = "label300";
            this.label300.Size = new System.Drawing.Size(29, 12);
            this.label300.TabIndex = 230;
            this.label300.Text = "使能";

            this.label301.AutoSize = true;
            this.label301.Font = new System.Drawing.Font("宋体", 9F);
            this.label301.Location = new System.Drawing.Point(6, 91);
            this.label301.Name = "label301";
            this.label301.Size = new System.Drawing.Size(0, 12);
            this.label301.TabIndex = 228;

            this.checkBox_chgotp.AutoSize = true;
            this.checkBox_chgotp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_chgotp.Location = new System.Drawing.Point(80, 24);
            this.checkBox_chgotp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_chgotp.Name = "checkBox_chgotp";
            this.checkBox_chgotp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_chgotp.TabIndex = 214;
            this.checkBox_chgotp.UseVisualStyleBackColor = true;

            this.textBox_chgotpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgotpdelay.Location = new System.Drawing.Point(80, 78);
            this.textBox_chgotpdelay.Name = "textBox_chgotpdelay";
            this.textBox_chgotpdelay.Size = new System.Drawing.Size(47, 21);
            this.textBox_chgotpdelay.TabIndex = 227;
            this.textBox_chgotpdelay.Text = "0";
            this.textBox_chgotpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label302.AutoSize = true;
            this.label302.Font = new System.Drawing.Font("宋体", 9F);
            this.label302.Location = new System.Drawing.Point(6, 51);
            this.label302.Name = "label302";
            this.label302.Size = new System.Drawing.Size(47, 12);
            this.label302.TabIndex = 225;
            this.label302.Text = "阈值_℃";

            this.label303.AutoSize = true;
            this.label303.Font = new System.Drawing.Font("宋体", 9F);
            this.label303.Location = new System.Drawing.Point(6, 113);
            this.label303.Name = "label303";
            this.label303.Size = new System.Drawing.Size(71, 12);
            this.label303.TabIndex = 229;
            this.label303.Text = "释放阈值_℃";

            this.textBox_chgotp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgotp.Location = new System.Drawing.Point(80, 46);
            this.textBox_chgotp.Name = "textBox_chgotp";
            this.textBox_chgotp.Size = new System.Drawing.Size(47, 21);
            this.textBox_chgotp.TabIndex = 224;
            this.textBox_chgotp.Text = "0";
            this.textBox_chgotp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_chgotprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgotprelease.Location = new System.Drawing.Point(80, 109);
            this.textBox_chgotprelease.Name = "textBox_chgotprelease";
            this.textBox_chgotprelease.Size = new System.Drawing.Size(47, 21);
            this.textBox_chgotprelease.TabIndex = 226;
            this.textBox_chgotprelease.Text = "0";
            this.textBox_chgotprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox17.Controls.Add(this.label199);
            this.groupBox17.Controls.Add(this.label200);
            this.groupBox17.Controls.Add(this.label201);
            this.groupBox17.Controls.Add(this.checkBox_envotp);
            this.groupBox17.Controls.Add(this.textBox_envotpdelay);
            this.groupBox17.Controls.Add(this.label202);
            this.groupBox17.Controls.Add(this.label203);
            this.groupBox17.Controls.Add(this.textBox_envotp);
            this.groupBox17.Controls.Add(this.textBox_envotprelease);
            this.groupBox17.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox17.Location = new System.Drawing.Point(316, 302);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(146, 144);
            this.groupBox17.TabIndex = 252;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "环境过温保护";

            this.label199.AutoSize = true;
            this.label199.Font = new System.Drawing.Font("宋体", 9F);
            this.label199.Location = new System.Drawing.Point(6, 84);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(65, 12);
            this.label199.TabIndex = 231;
            this.label199.Text = "判定延时_S";

            this.label200.AutoSize = true;
            this.label200.Font = new System.Drawing.Font("宋体", 9F);
            this.label200.Location = new System.Drawing.Point(6, 25);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(29, 12);
            this.label200.TabIndex = 230;
            this.label200.Text = "使能";

            this.label201.AutoSize = true;
            this.label201.Font = new System.Drawing.Font("宋体", 9F);
            this.label201.Location = new System.Drawing.Point(6, 91);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(0, 12);
            this.label201.TabIndex = 228;

            this.checkBox_envotp.AutoSize = true;
            this.checkBox_envotp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_envotp.Location = new System.Drawing.Point(82, 24);
            this.checkBox_envotp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_envotp.Name = "checkBox_envotp";
            this.checkBox_envotp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_envotp.TabIndex = 214;
            this.checkBox_envotp.UseVisualStyleBackColor = true;

            this.textBox_envotpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_envotpdelay.Location = new System.Drawing.Point(82, 78);
            this.textBox_envotpdelay.Name = "textBox_envotpdelay";
            this.textBox_envotpdelay.Size = new System.Drawing.Size(46, 21);
            this.textBox_envotpdelay.TabIndex = 227;
            this.textBox_envotpdelay.Text = "0";
            this.textBox_envotpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label202.AutoSize = true;
            this.label202.Font = new System.Drawing.Font("宋体", 9F);
            this.label202.Location = new System.Drawing.Point(6, 51);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(47, 12);
            this.label202.TabIndex = 225;
            this.label202.Text = "阈值_℃";

            this.label203.AutoSize = true;
            this.label203.Font = new System.Drawing.Font("宋体", 9F);
            this.label203.Location = new System.Drawing.Point(6, 113);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(71, 12);
            this.label203.TabIndex = 229;
            this.label203.Text = "释放阈值_℃";

            this.textBox_envotp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_envotp.Location = new System.Drawing.Point(82, 46);
            this.textBox_envotp.Name = "textBox_envotp";
            this.textBox_envotp.Size = new System.Drawing.Size(46, 21);
            this.textBox_envotp.TabIndex = 224;
            this.textBox_envotp.Text = "0";
            this.textBox_envotp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_envotprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_envotprelease.Location = new System.Drawing.Point(82, 109);
            this.textBox_envotprelease.Name = "textBox_envotprelease";
            this.textBox_envotprelease.Size = new System.Drawing.Size(46, 21);
            this.textBox_envotprelease.TabIndex = 226;
            this.textBox_envotprelease.Text = "0";
            this.textBox_envotprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox35.Controls.Add(this.label289);
            this.groupBox35.Controls.Add(this.label290);
            this.groupBox35.Controls.Add(this.label291);
            this.groupBox35.Controls.Add(this.checkBox_dsgoc2);
            this.groupBox35.Controls.Add(this.textBox_dsgoc2delay);
            this.groupBox35.Controls.Add(this.label292);
            this.groupBox35.Controls.Add(this.label293);
            this.groupBox35.Controls.Add(this.textBox_dsgoc2);
            this.groupBox35.Controls.Add(this.textBox_dsgoc2release);
            this.groupBox35.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox35.Location = new System.Drawing.Point(772, 157);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(146, 144);
            this.groupBox35.TabIndex = 250;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "放电过流2";

            this.label289.AutoSize = true;
            this.label289.Font = new System.Drawing.Font("宋体", 9F);
            this.label289.Location = new System.Drawing.Point(6, 84);
            this.label289.Name = "label289";
            this.label289.Size = new System.Drawing.Size(71, 12);
            this.label289.TabIndex = 231;
            this.label289.Text = "判定延时_mS";

            this.label290.AutoSize = true;
            this.label290.Font = new System.Drawing.Font("宋体", 9F);
            this.label290.Location = new System.Drawing.Point(6, 25);
            this.label290.Name = "label290";
            this.label290.Size = new System.Drawing.Size(29, 12);
            this.label290.TabIndex = 230;
            this.label290.Text = "使能";

            this.label291.AutoSize = true;
            this.label291.Font = new System.Drawing.Font("宋体", 9F);
            this.label291.Location = new System.Drawing.Point(6, 91);
            this.label291.Name = "label291";
            this.label291.Size = new System.Drawing.Size(0, 12);
            this.label291.TabIndex = 228;

            this.checkBox_dsgoc2.AutoSize = true;
            this.checkBox_dsgoc2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dsgoc2.Location = new System.Drawing.Point(80, 24);
            this.checkBox_dsgoc2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_dsgoc2.Name = "checkBox_dsgoc2";
            this.checkBox_dsgoc2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_dsgoc2.TabIndex = 214;
            this.checkBox_dsgoc2.UseVisualStyleBackColor = true;

            this.textBox_dsgoc2delay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgoc2delay.Location = new System.Drawing.Point(80, 78);
            this.textBox_dsgoc2delay.Name = "textBox_dsgoc2delay";
            this.textBox_dsgoc2delay.Size = new System.Drawing.Size(48, 21);
            this.textBox_dsgoc2delay.TabIndex = 227;
            this.textBox_dsgoc2delay.Text = "10";
            this.textBox_dsgoc2delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label292.AutoSize = true;
            this.label292.Font = new System.Drawing.Font("宋体", 9F);
            this.label292.Location = new System.Drawing.Point(6, 51);
            this.label292.Name = "label292";
            this.label292.Size = new System.Drawing.Size(41, 12);
            this.label292.TabIndex = 225;
            this.label292.Text = "阈值_A";

            this.label293.AutoSize = true;
            this.label293.Font = new System.Drawing.Font("宋体", 9F);
            this.label293.Location = new System.Drawing.Point(6, 113);
            this.label293.Name = "label293";
            this.label293.Size = new System.Drawing.Size(65, 12);
            this.label293.TabIndex = 229;
            this.label293.Text = "释放阈值_S";

            this.textBox_dsgoc2.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgoc2.Location = new System.Drawing.Point(80, 46);
            this.textBox_dsgoc2.Name = "textBox_dsgoc2";
            this.textBox_dsgoc2.Size = new System.Drawing.Size(48, 21);
            this.textBox_dsgoc2.TabIndex = 224;
            this.textBox_dsgoc2.Text = "0.1";
            this.textBox_dsgoc2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_dsgoc2release.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgoc2release.Location = new System.Drawing.Point(80, 109);
            this.textBox_dsgoc2release.Name = "textBox_dsgoc2release";
            this.textBox_dsgoc2release.Size = new System.Drawing.Size(48, 21);
            this.textBox_dsgoc2release.TabIndex = 226;
            this.textBox_dsgoc2release.Text = "1";
            this.textBox_dsgoc2release.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox20.Controls.Add(this.label214);
            this.groupBox20.Controls.Add(this.label215);
            this.groupBox20.Controls.Add(this.label216);
            this.groupBox20.Controls.Add(this.checkBox_dsgoc1);
            this.groupBox20.Controls.Add(this.textBox_dsgoc1delay);
            this.groupBox20.Controls.Add(this.label217);
            this.groupBox20.Controls.Add(this.label218);
            this.groupBox20.Controls.Add(this.textBox_dsgoc1);
            this.groupBox20.Controls.Add(this.textBox_dsgoc1release);
            this.groupBox20.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox20.Location = new System.Drawing.Point(620, 157);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(146, 144);
            this.groupBox20.TabIndex = 250;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "放电过流1";

            this.label214.AutoSize = true;
            this.label214.Font = new System.Drawing.Font("宋体", 9F);
            this.label214.Location = new System.Drawing.Point(6, 84);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(71, 12);
            this.label214.TabIndex = 231;
            this.label214.Text = "判定延时_mS";

            this.label215.AutoSize = true;
            this.label215.Font = new System.Drawing.Font("宋体", 9F);
            this.label215.Location = new System.Drawing.Point(6, 25);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(29, 12);
            this.label215.TabIndex = 230;
            this.label215.Text = "使能";

            this.label216.AutoSize = true;
            this.label216.Font = new System.Drawing.Font("宋体", 9F);
            this.label216.Location = new System.Drawing.Point(6, 91);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(0, 12);
            this.label216.TabIndex = 228;

            this.checkBox_dsgoc1.AutoSize = true;
            this.checkBox_dsgoc1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dsgoc1.Location = new System.Drawing.Point(81, 24);
            this.checkBox_dsgoc1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_dsgoc1.Name = "checkBox_dsgoc1";
            this.checkBox_dsgoc1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_dsgoc1.TabIndex = 214;
            this.checkBox_dsgoc1.UseVisualStyleBackColor = true;

            this.textBox_dsgoc1delay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgoc1delay.Location = new System.Drawing.Point(81, 78);
            this.textBox_dsgoc1delay.Name = "textBox_dsgoc1delay";
            this.textBox_dsgoc1delay.Size = new System.Drawing.Size(44, 21);
            this.textBox_dsgoc1delay.TabIndex = 227;
            this.textBox_dsgoc1delay.Text = "10";
            this.textBox_dsgoc1delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label217.AutoSize = true;
            this.label217.Font = new System.Drawing.Font("宋体", 9F);
            this.label217.Location = new System.Drawing.Point(6, 51);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(41, 12);
            this.label217.TabIndex = 225;
            this.label217.Text = "阈值_A";

            this.label218.AutoSize = true;
            this.label218.Font = new System.Drawing.Font("宋体", 9F);
            this.label218.Location = new System.Drawing.Point(6, 113);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(65, 12);
            this.label218.TabIndex = 229;
            this.label218.Text = "释放阈值_S";

            this.textBox_dsgoc1.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgoc1.Location = new System.Drawing.Point(81, 46);
            this.textBox_dsgoc1.Name = "textBox_dsgoc1";
            this.textBox_dsgoc1.Size = new System.Drawing.Size(44, 21);
            this.textBox_dsgoc1.TabIndex = 224;
            this.textBox_dsgoc1.Text = "0.1";
            this.textBox_dsgoc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_dsgoc1release.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsgoc1release.Location = new System.Drawing.Point(81, 109);
            this.textBox_dsgoc1release.Name = "textBox_dsgoc1release";
            this.textBox_dsgoc1release.Size = new System.Drawing.Size(44, 21);
            this.textBox_dsgoc1release.TabIndex = 226;
            this.textBox_dsgoc1release.Text = "1";
            this.textBox_dsgoc1release.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox25.Controls.Add(this.label279);
            this.groupBox25.Controls.Add(this.label280);
            this.groupBox25.Controls.Add(this.label281);
            this.groupBox25.Controls.Add(this.checkBox_voltdiff);
            this.groupBox25.Controls.Add(this.textBox_voltdiffdelay);
            this.groupBox25.Controls.Add(this.label282);
            this.groupBox25.Controls.Add(this.label283);
            this.groupBox25.Controls.Add(this.textBox_voltdiff);
            this.groupBox25.Controls.Add(this.textBox_voltdiffrelease);
            this.groupBox25.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox25.Location = new System.Drawing.Point(316, 157);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(146, 144);
            this.groupBox25.TabIndex = 253;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "压差保护";

            this.label279.AutoSize = true;
            this.label279.Font = new System.Drawing.Font("宋体", 9F);
            this.label279.Location = new System.Drawing.Point(6, 84);
            this.label279.Name = "label279";
            this.label279.Size = new System.Drawing.Size(71, 12);
            this.label279.TabIndex = 231;
            this.label279.Text = "判定延时_mS";

            this.label280.AutoSize = true;
            this.label280.Font = new System.Drawing.Font("宋体", 9F);
            this.label280.Location = new System.Drawing.Point(6, 25);
            this.label280.Name = "label280";
            this.label280.Size = new System.Drawing.Size(29, 12);
            this.label280.TabIndex = 230;
            this.label280.Text = "使能";

            this.label281.AutoSize = true;
            this.label281.Font = new System.Drawing.Font("宋体", 9F);
            this.label281.Location = new System.Drawing.Point(6, 91);
            this.label281.Name = "label281";
            this.label281.Size = new System.Drawing.Size(0, 12);
            this.label281.TabIndex = 228;

            this.checkBox_voltdiff.AutoSize = true;
            this.checkBox_voltdiff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_voltdiff.Location = new System.Drawing.Point(80, 24);
            this.checkBox_voltdiff.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_voltdiff.Name = "checkBox_voltdiff";
            this.checkBox_voltdiff.Size = new System.Drawing.Size(15, 14);
            this.checkBox_voltdiff.TabIndex = 214;
            this.checkBox_voltdiff.UseVisualStyleBackColor = true;

            this.textBox_voltdiffdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_voltdiffdelay.Location = new System.Drawing.Point(80, 78);
            this.textBox_voltdiffdelay.Name = "textBox_voltdiffdelay";
            this.textBox_voltdiffdelay.Size = new System.Drawing.Size(46, 21);
            this.textBox_voltdiffdelay.TabIndex = 227;
            this.textBox_voltdiffdelay.Text = "10";
            this.textBox_voltdiffdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label282.AutoSize = true;
            this.label282.Font = new System.Drawing.Font("宋体", 9F);
            this.label282.Location = new System.Drawing.Point(6, 51);
            this.label282.Name = "label282";
            this.label282.Size = new System.Drawing.Size(47, 12);
            this.label282.TabIndex = 225;
            this.label282.Text = "阈值_mV";

            this.label283.AutoSize = true;
            this.label283.Font = new System.Drawing.Font("宋体", 9F);
            this.label283.Location = new System.Drawing.Point(6, 113);
            this.label283.Name = "label283";
            this.label283.Size = new System.Drawing.Size(71, 12);
            this.label283.TabIndex = 229;
            this.label283.Text = "释放阈值_mV";

            this.textBox_voltdiff.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_voltdiff.Location = new System.Drawing.Point(80, 46);
            this.textBox_voltdiff.Name = "textBox_voltdiff";
            this.textBox_voltdiff.Size = new System.Drawing.Size(46, 21);
            this.textBox_voltdiff.TabIndex = 224;
            this.textBox_voltdiff.Text = "0";
            this.textBox_voltdiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_voltdiffrelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_voltdiffrelease.Location = new System.Drawing.Point(80, 109);
            this.textBox_voltdiffrelease.Name = "textBox_voltdiffrelease";
            this.textBox_voltdiffrelease.Size = new System.Drawing.Size(46, 21);
            this.textBox_voltdiffrelease.TabIndex = 226;
            this.textBox_voltdiffrelease.Text = "0";
            this.textBox_voltdiffrelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.button_bmscfgset.Location = new System.Drawing.Point(29, 377);
            this.button_bmscfgset.Name = "button_bmscfgset";
            this.button_bmscfgset.Size = new System.Drawing.Size(96, 36);
            this.button_bmscfgset.TabIndex = 256;
            this.button_bmscfgset.Text = "设置";
            this.button_bmscfgset.UseVisualStyleBackColor = true;
            this.button_bmscfgset.Click += new System.EventHandler(this.button_bmscfgset_Click);

            this.label_bmscfg_read_time.AutoSize = true;
            this.label_bmscfg_read_time.Font = new System.Drawing.Font("宋体", 8F);
            this.label_bmscfg_read_time.ForeColor = System.Drawing.Color.Green;
            this.label_bmscfg_read_time.Location = new System.Drawing.Point(27, 365);
            this.label_bmscfg_read_time.Name = "label_bmscfg_read_time";
            this.label_bmscfg_read_time.Size = new System.Drawing.Size(0, 11);
            this.label_bmscfg_read_time.TabIndex = 259;

            this.label_bmscfg_set_time.AutoSize = true;
            this.label_bmscfg_set_time.Font = new System.Drawing.Font("宋体", 8F);
            this.label_bmscfg_set_time.ForeColor = System.Drawing.Color.Blue;
            this.label_bmscfg_set_time.Location = new System.Drawing.Point(27, 415);
            this.label_bmscfg_set_time.Name = "label_bmscfg_set_time";
            this.label_bmscfg_set_time.Size = new System.Drawing.Size(0, 11);
            this.label_bmscfg_set_time.TabIndex = 260;

            this.button_bmscfg_export.Location = new System.Drawing.Point(29, 427);
            this.button_bmscfg_export.Name = "button_bmscfg_export";
            this.button_bmscfg_export.Size = new System.Drawing.Size(96, 36);
            this.button_bmscfg_export.TabIndex = 257;
            this.button_bmscfg_export.Text = "导出参数";
            this.button_bmscfg_export.UseVisualStyleBackColor = true;
            this.button_bmscfg_export.Click += new System.EventHandler(this.button_bmscfg_export_Click);

            this.button_bmscfg_import.Location = new System.Drawing.Point(29, 477);
            this.button_bmscfg_import.Name = "button_bmscfg_import";
            this.button_bmscfg_import.Size = new System.Drawing.Size(96, 36);
            this.button_bmscfg_import.TabIndex = 258;
            this.button_bmscfg_import.Text = "导入参数";
            this.button_bmscfg_import.UseVisualStyleBackColor = true;
            this.button_bmscfg_import.Click += new System.EventHandler(this.button_bmscfg_import_Click);

            this.groupBox34.Controls.Add(this.label284);
            this.groupBox34.Controls.Add(this.label285);
            this.groupBox34.Controls.Add(this.label286);
            this.groupBox34.Controls.Add(this.checkBox_deepuvp);
            this.groupBox34.Controls.Add(this.textBox_deepuvpdelay);
            this.groupBox34.Controls.Add(this.label287);
            this.groupBox34.Controls.Add(this.label288);
            this.groupBox34.Controls.Add(this.textBox_deepuvp);
            this.groupBox34.Controls.Add(this.textBox_deepuvprelease);
            this.groupBox34.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox34.Location = new System.Drawing.Point(165, 157);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(146, 144);
            this.groupBox34.TabIndex = 252;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "深度放电保护";

            this.label284.AutoSize = true;
            this.label284.Font = new System.Drawing.Font("宋体", 9F);
            this.label284.Location = new System.Drawing.Point(6, 84);
            this.label284.Name = "label284";
            this.label284.Size = new System.Drawing.Size(71, 12);
            this.label284.TabIndex = 231;
            this.label284.Text = "判定延时_mS";

            this.label285.AutoSize = true;
            this.label285.Font = new System.Drawing.Font("宋体", 9F);
            this.label285.Location = new System.Drawing.Point(6, 25);
            this.label285.Name = "label285";
            this.label285.Size = new System.Drawing.Size(29, 12);
            this.label285.TabIndex = 230;
            this.label285.Text = "使能";

            this.label286.AutoSize = true;
            this.label286.Font = new System.Drawing.Font("宋体", 9F);
            this.label286.Location = new System.Drawing.Point(6, 91);
            this.label286.Name = "label286";
            this.label286.Size = new System.Drawing.Size(0, 12);
            this.label286.TabIndex = 228;

            this.checkBox_deepuvp.AutoSize = true;
            this.checkBox_deepuvp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_deepuvp.Location = new System.Drawing.Point(77, 24);
            this.checkBox_deepuvp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_deepuvp.Name = "checkBox_deepuvp";
            this.checkBox_deepuvp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_deepuvp.TabIndex = 214;
            this.checkBox_deepuvp.UseVisualStyleBackColor = true;

            this.textBox_deepuvpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_deepuvpdelay.Location = new System.Drawing.Point(77, 78);
            this.textBox_deepuvpdelay.Name = "textBox_deepuvpdelay";
            this.textBox_deepuvpdelay.Size = new System.Drawing.Size(50, 21);
            this.textBox_deepuvpdelay.TabIndex = 227;
            this.textBox_deepuvpdelay.Text = "10";
            this.textBox_deepuvpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label287.AutoSize = true;
            this.label287.Font = new System.Drawing.Font("宋体", 9F);
            this.label287.Location = new System.Drawing.Point(6, 51);
            this.label287.Name = "label287";
            this.label287.Size = new System.Drawing.Size(47, 12);
            this.label287.TabIndex = 225;
            this.label287.Text = "阈值_mV";

            this.label288.AutoSize = true;
            this.label288.Font = new System.Drawing.Font("宋体", 9F);
            this.label288.Location = new System.Drawing.Point(6, 113);
            this.label288.Name = "label288";
            this.label288.Size = new System.Drawing.Size(71, 12);
            this.label288.TabIndex = 229;
            this.label288.Text = "释放阈值_mV";

            this.textBox_deepuvp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_deepuvp.Location = new System.Drawing.Point(77, 46);
            this.textBox_deepuvp.Name = "textBox_deepuvp";
            this.textBox_deepuvp.Size = new System.Drawing.Size(50, 21);
            this.textBox_deepuvp.TabIndex = 224;
            this.textBox_deepuvp.Text = "0";
            this.textBox_deepuvp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_deepuvprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_deepuvprelease.Location = new System.Drawing.Point(77, 109);
            this.textBox_deepuvprelease.Name = "textBox_deepuvprelease";
            this.textBox_deepuvprelease.Size = new System.Drawing.Size(50, 21);
            this.textBox_deepuvprelease.TabIndex = 226;
            this.textBox_deepuvprelease.Text = "0";
            this.textBox_deepuvprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.button_bmscfgread.Location = new System.Drawing.Point(29, 327);
            this.button_bmscfgread.Name = "button_bmscfgread";
            this.button_bmscfgread.Size = new System.Drawing.Size(96, 36);
            this.button_bmscfgread.TabIndex = 255;
            this.button_bmscfgread.Text = "读取";
            this.button_bmscfgread.UseVisualStyleBackColor = true;
            this.button_bmscfgread.Click += new System.EventHandler(this.button_bmscfgread_Click);

            this.groupBox18.Controls.Add(this.label204);
            this.groupBox18.Controls.Add(this.label205);
            this.groupBox18.Controls.Add(this.label206);
            this.groupBox18.Controls.Add(this.checkBox_powerotp);
            this.groupBox18.Controls.Add(this.textBox_powerotpdelay);
            this.groupBox18.Controls.Add(this.label207);
            this.groupBox18.Controls.Add(this.label208);
            this.groupBox18.Controls.Add(this.textBox_powerotp);
            this.groupBox18.Controls.Add(this.textBox_powerotprelease);
            this.groupBox18.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox18.Location = new System.Drawing.Point(165, 302);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(146, 144);
            this.groupBox18.TabIndex = 251;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "功率过温保护";

            this.label204.AutoSize = true;
            this.label204.Font = new System.Drawing.Font("宋体", 9F);
            this.label204.Location = new System.Drawing.Point(6, 84);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(65, 12);
            this.label204.TabIndex = 231;
            this.label204.Text = "判定延时_S";

            this.label205.AutoSize = true;
            this.label205.Font = new System.Drawing.Font("宋体", 9F);
            this.label205.Location = new System.Drawing.Point(6, 25);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(29, 12);
            this.label205.TabIndex = 230;
            this.label205.Text = "使能";

            this.label206.AutoSize = true;
            this.label206.Font = new System.Drawing.Font("宋体", 9F);
            this.label206.Location = new System.Drawing.Point(6, 91);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(0, 12);
            this.label206.TabIndex = 228;

            this.checkBox_powerotp.AutoSize = true;
            this.checkBox_powerotp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_powerotp.Location = new System.Drawing.Point(80, 24);
            this.checkBox_powerotp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_powerotp.Name = "checkBox_powerotp";
            this.checkBox_powerotp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_powerotp.TabIndex = 214;
            this.checkBox_powerotp.UseVisualStyleBackColor = true;

            this.textBox_powerotpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_powerotpdelay.Location = new System.Drawing.Point(80, 78);
            this.textBox_powerotpdelay.Name = "textBox_powerotpdelay";
            this.textBox_powerotpdelay.Size = new System.Drawing.Size(50, 21);
            this.textBox_powerotpdelay.TabIndex = 227;
            this.textBox_powerotpdelay.Text = "0";
            this.textBox_powerotpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label207.AutoSize = true;
            this.label207.Font = new System.Drawing.Font("宋体", 9F);
            this.label207.Location = new System.Drawing.Point(6, 51);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(47, 12);
            this.label207.TabIndex = 225;
            this.label207.Text = "阈值_℃";

            this.label208.AutoSize = true;
            this.label208.Font = new System.Drawing.Font("宋体", 9F);
            this.label208.Location = new System.Drawing.Point(6, 113);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(71, 12);
            this.label208.TabIndex = 229;
            this.label208.Text = "释放阈值_℃";

            this.textBox_powerotp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_powerotp.Location = new System.Drawing.Point(80, 46);
            this.textBox_powerotp.Name = "textBox_powerotp";
            this.textBox_powerotp.Size = new System.Drawing.Size(50, 21);
            this.textBox_powerotp.TabIndex = 224;
            this.textBox_powerotp.Text = "0";
            this.textBox_powerotp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_powerotprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_powerotprelease.Location = new System.Drawing.Point(80, 109);
            this.textBox_powerotprelease.Name = "textBox_powerotprelease";
            this.textBox_powerotprelease.Size = new System.Drawing.Size(50, 21);
            this.textBox_powerotprelease.TabIndex = 226;
            this.textBox_powerotprelease.Text = "0";
            this.textBox_powerotprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox19.Controls.Add(this.label209);
            this.groupBox19.Controls.Add(this.label210);
            this.groupBox19.Controls.Add(this.label211);
            this.groupBox19.Controls.Add(this.checkBox_dsguvp);
            this.groupBox19.Controls.Add(this.textBox_dsguvpdelay);
            this.groupBox19.Controls.Add(this.label212);
            this.groupBox19.Controls.Add(this.label213);
            this.groupBox19.Controls.Add(this.textBox_dsguvp);
            this.groupBox19.Controls.Add(this.textBox_dsguvprelease);
            this.groupBox19.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox19.Location = new System.Drawing.Point(772, 12);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(146, 144);
            this.groupBox19.TabIndex = 254;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "过放电压保护";

            this.label209.AutoSize = true;
            this.label209.Font = new System.Drawing.Font("宋体", 9F);
            this.label209.Location = new System.Drawing.Point(6, 84);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(71, 12);
            this.label209.TabIndex = 231;
            this.label209.Text = "判定延时_mS";

            this.label210.AutoSize = true;
            this.label210.Font = new System.Drawing.Font("宋体", 9F);
            this.label210.Location = new System.Drawing.Point(6, 25);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(29, 12);
            this.label210.TabIndex = 230;
            this.label210.Text = "使能";

            this.label211.AutoSize = true;
            this.label211.Font = new System.Drawing.Font("宋体", 9F);
            this.label211.Location = new System.Drawing.Point(6, 91);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(0, 12);
            this.label211.TabIndex = 228;

            this.checkBox_dsguvp.AutoSize = true;
            this.checkBox_dsguvp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dsguvp.Location = new System.Drawing.Point(80, 25);
            this.checkBox_dsguvp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_dsguvp.Name = "checkBox_dsguvp";
            this.checkBox_dsguvp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_dsguvp.TabIndex = 214;
            this.checkBox_dsguvp.UseVisualStyleBackColor = true;

            this.textBox_dsguvpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsguvpdelay.Location = new System.Drawing.Point(80, 79);
            this.textBox_dsguvpdelay.Name = "textBox_dsguvpdelay";
            this.textBox_dsguvpdelay.Size = new System.Drawing.Size(48, 21);
            this.textBox_dsguvpdelay.TabIndex = 227;
            this.textBox_dsguvpdelay.Text = "10";
            this.textBox_dsguvpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label212.AutoSize = true;
            this.label212.Font = new System.Drawing.Font("宋体", 9F);
            this.label212.Location = new System.Drawing.Point(6, 51);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(71, 12);
            this.label212.TabIndex = 225;
            this.label212.Text = "过放阈值_mV";

            this.label213.AutoSize = true;
            this.label213.Font = new System.Drawing.Font("宋体", 9F);
            this.label213.Location = new System.Drawing.Point(6, 113);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(71, 12);
            this.label213.TabIndex = 229;
            this.label213.Text = "释放阈值_mV";

            this.textBox_dsguvp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsguvp.Location = new System.Drawing.Point(80, 47);
            this.textBox_dsguvp.Name = "textBox_dsguvp";
            this.textBox_dsguvp.Size = new System.Drawing.Size(48, 21);
            this.textBox_dsguvp.TabIndex = 224;
            this.textBox_dsguvp.Text = "0";
            this.textBox_dsguvp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_dsguvprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_dsguvprelease.Location = new System.Drawing.Point(80, 110);
            this.textBox_dsguvprelease.Name = "textBox_dsguvprelease";
            this.textBox_dsguvprelease.Size = new System.Drawing.Size(48, 21);
            this.textBox_dsguvprelease.TabIndex = 226;
            this.textBox_dsguvprelease.Text = "0";
            this.textBox_dsguvprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox21.Controls.Add(this.label219);
            this.groupBox21.Controls.Add(this.label220);
            this.groupBox21.Controls.Add(this.label221);
            this.groupBox21.Controls.Add(this.checkBox_chgovp);
            this.groupBox21.Controls.Add(this.textBox_chgovpdelay);
            this.groupBox21.Controls.Add(this.label222);
            this.groupBox21.Controls.Add(this.label223);
            this.groupBox21.Controls.Add(this.textBox_chgovp);
            this.groupBox21.Controls.Add(this.textBox_chgovprelease);
            this.groupBox21.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox21.Location = new System.Drawing.Point(620, 12);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(146, 144);
            this.groupBox21.TabIndex = 252;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "过充电压保护";

            this.label219.AutoSize = true;
            this.label219.Font = new System.Drawing.Font("宋体", 9F);
            this.label219.Location = new System.Drawing.Point(6, 84);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(71, 12);
            this.label219.TabIndex = 231;
            this.label219.Text = "判定延时_mS";

            this.label220.AutoSize = true;
            this.label220.Font = new System.Drawing.Font("宋体", 9F);
            this.label220.Location = new System.Drawing.Point(6, 25);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(29, 12);
            this.label220.TabIndex = 230;
            this.label220.Text = "使能";

            this.label221.AutoSize = true;
            this.label221.Font = new System.Drawing.Font("宋体", 9F);
            this.label221.Location = new System.Drawing.Point(6, 91);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(0, 12);
            this.label221.TabIndex = 228;

            this.checkBox_chgovp.AutoSize = true;
            this.checkBox_chgovp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_chgovp.Location = new System.Drawing.Point(80, 24);
            this.checkBox_chgovp.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_chgovp.Name = "checkBox_chgovp";
            this.checkBox_chgovp.Size = new System.Drawing.Size(15, 14);
            this.checkBox_chgovp.TabIndex = 214;
            this.checkBox_chgovp.UseVisualStyleBackColor = true;

            this.textBox_chgovpdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgovpdelay.Location = new System.Drawing.Point(80, 78);
            this.textBox_chgovpdelay.Name = "textBox_chgovpdelay";
            this.textBox_chgovpdelay.Size = new System.Drawing.Size(43, 21);
            this.textBox_chgovpdelay.TabIndex = 227;
            this.textBox_chgovpdelay.Text = "10";
            this.textBox_chgovpdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label222.AutoSize = true;
            this.label222.Font = new System.Drawing.Font("宋体", 9F);
            this.label222.Location = new System.Drawing.Point(6, 51);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(71, 12);
            this.label222.TabIndex = 225;
            this.label222.Text = "过充阈值_mV";

            this.label223.AutoSize = true;
            this.label223.Font = new System.Drawing.Font("宋体", 9F);
            this.label223.Location = new System.Drawing.Point(6, 113);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(71, 12);
            this.label223.TabIndex = 229;
            this.label223.Text = "释放阈值_mV";

            this.textBox_chgovp.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgovp.Location = new System.Drawing.Point(80, 46);
            this.textBox_chgovp.Name = "textBox_chgovp";
            this.textBox_chgovp.Size = new System.Drawing.Size(43, 21);
            this.textBox_chgovp.TabIndex = 224;
            this.textBox_chgovp.Text = "0";
            this.textBox_chgovp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_chgovprelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_chgovprelease.Location = new System.Drawing.Point(80, 109);
            this.textBox_chgovprelease.Name = "textBox_chgovprelease";
            this.textBox_chgovprelease.Size = new System.Drawing.Size(43, 21);
            this.textBox_chgovprelease.TabIndex = 226;
            this.textBox_chgovprelease.Text = "0";
            this.textBox_chgovprelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox22.Controls.Add(this.label224);
            this.groupBox22.Controls.Add(this.label225);
            this.groupBox22.Controls.Add(this.label226);
            this.groupBox22.Controls.Add(this.checkBox_packuv);
            this.groupBox22.Controls.Add(this.textBox_packuvdelay);
            this.groupBox22.Controls.Add(this.label_pack_vuv);
            this.groupBox22.Controls.Add(this.label228);
            this.groupBox22.Controls.Add(this.textBox_packuv);
            this.groupBox22.Controls.Add(this.textBox_packuvrelease);
            this.groupBox22.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox22.Location = new System.Drawing.Point(468, 12);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(146, 144);
            this.groupBox22.TabIndex = 248;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "总压过放保护";

            this.label224.AutoSize = true;
            this.label224.Font = new System.Drawing.Font("宋体", 9F);
            this.label224.Location = new System.Drawing.Point(6, 84);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(71, 12);
            this.label224.TabIndex = 231;
            this.label224.Text = "判定延时_mS";

            this.label225.AutoSize = true;
            this.label225.Font = new System.Drawing.Font("宋体", 9F);
            this.label225.Location = new System.Drawing.Point(6, 25);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(29, 12);
            this.label225.TabIndex = 230;
            this.label225.Text = "使能";

            this.label226.AutoSize = true;
            this.label226.Font = new System.Drawing.Font("宋体", 9F);
            this.label226.Location = new System.Drawing.Point(6, 91);
            this.label226.Name = "label226";
            this.label226.Size = new System.Drawing.Size(0, 12);
            this.label226.TabIndex = 228;

            this.checkBox_packuv.AutoSize = true;
            this.checkBox_packuv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_packuv.Location = new System.Drawing.Point(81, 24);
            this.checkBox_packuv.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.checkBox_packuv.Name = "checkBox_packuv";
            this.checkBox_packuv.Size = new System.Drawing.Size(15, 14);
            this.checkBox_packuv.TabIndex = 214;
            this.checkBox_packuv.UseVisualStyleBackColor = true;

            this.textBox_packuvdelay.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_packuvdelay.Location = new System.Drawing.Point(81, 78);
            this.textBox_packuvdelay.Name = "textBox_packuvdelay";
            this.textBox_packuvdelay.Size = new System.Drawing.Size(48, 21);
            this.textBox_packuvdelay.TabIndex = 227;
            this.textBox_packuvdelay.Text = "10";
            this.textBox_packuvdelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.label_pack_vuv.AutoSize = true;
            this.label_pack_vuv.Font = new System.Drawing.Font("宋体", 9F);
            this.label_pack_vuv.Location = new System.Drawing.Point(6, 51);
            this.label_pack_vuv.Name = "label_pack_vuv";
            this.label_pack_vuv.Size = new System.Drawing.Size(65, 12);
            this.label_pack_vuv.TabIndex = 225;
            this.label_pack_vuv.Text = "过放阈值_V";
            this.label_pack_vuv.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label_pack_vuv_MouseDoubleClick);

            this.label228.AutoSize = true;
            this.label228.Font = new System.Drawing.Font("宋体", 9F);
            this.label228.Location = new System.Drawing.Point(6, 113);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(65, 12);
            this.label228.TabIndex = 229;
            this.label228.Text = "释放阈值_V";

            this.textBox_packuv.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_packuv.Location = new System.Drawing.Point(81, 46);
            this.textBox_packuv.Name = "textBox_packuv";
            this.textBox_packuv.Size = new System.Drawing.Size(48, 21);
            this.textBox_packuv.TabIndex = 224;
            this.textBox_packuv.Text = "0.0";
            this.textBox_packuv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.textBox_packuvrelease.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_packuvrelease.Location = new System.Drawing.Point(81, 109);
            this.textBox_packuvrelease.Name = "textBox_packuvrelease";
            this.textBox_packuvrelease.Size = new System.Drawing.Size(48, 21);
            this.textBox_packuvrelease.TabIndex = 226;
            this.textBox_packuvrelease.Text = "0.0";
            this.textBox_packuvrelease.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.groupBox23.Controls.Add(this.label229);
            this.groupBox23.Controls.Add(this.label230);
            this.groupBox23.Controls.Add(this.label231);
            this.groupBox23.Controls.Add(this.checkBox_chgoc);
            this.groupBox23.Controls.Add(this.textBox_chgocdelay);
            this.groupBox23.Controls.Add(this.label232);
            this.groupBox23.Controls.Add(this.label233);
            this.groupBox23.Controls.Add(this.textBox_chgoc);
            this.groupBox23.Controls.Add(this.textBox_chgocrelease);
            this.groupBox23.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox23.Location = new System.Drawing.Point(468, 157);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(146, 144);
            this.groupBox23.TabIndex = 249;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "充电过流";

            this.label229.AutoSize = true;
            this.label229.Font = new System.Drawing.Font("宋体", 9F);
            this.label229.Location = new System.Drawing.Point(6, 84);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(71, 12);
            this.label229.TabIndex = 231;
            this.label229.Text = "判定延时_mS";

            this.label230.AutoSize = true;
            this.label230.Font = new System.Drawing.Font("宋体", 9F);
            this.label230.Location = new System.Drawing.Point(6, 25);
            this.label230.Name = "label230";
        }
    }
}
