using System;
using System.Windows.Forms;

namespace BMS_Unified
{
    public partial class TORTAVIA : Form
    {
        private void label_pack_vuv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Both results are the box value times the cell count divided by 1000, in double
                // arithmetic. For example, 2800 and 16 give 44.8. If the second line throws, the
                // first box keeps its new value.
                this.textBox_packuv.Text = Convert.ToString(Convert.ToDouble(this.textBox_dsguvp.Text) * Convert.ToInt16(this.textBox_cellssum.Text) / 1000);
                this.textBox_packuvrelease.Text = Convert.ToString(Convert.ToDouble(this.textBox_dsguvprelease.Text) * Convert.ToInt16(this.textBox_cellssum.Text) / 1000);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("请检查数值", "发现错误");
            }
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
