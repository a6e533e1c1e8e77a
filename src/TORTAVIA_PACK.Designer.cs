using System;
using System.Windows.Forms;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        private void label_pack_vuv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.textBox_packuv.Text = Convert.ToString(Convert.ToDouble(this.textBox_dsguvp.Text) * Convert.ToInt16(this.textBox_cellssum.Text) / 1000);
            this.textBox_packuvrelease.Text = Convert.ToString(Convert.ToDouble(this.textBox_dsguvprelease.Text) * Convert.ToInt16(this.textBox_cellssum.Text) / 1000);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
