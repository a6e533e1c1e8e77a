using System.Windows.Forms;

namespace BMS_Unified
{
    /// <summary>
    /// 简单的输入对话框，返回输入的文字，取消时返回空字符串。
    /// </summary>
    public static class Prompt
    {
        public static string ShowDialog(string text, string caption)
        {
            Form prompt = new Form();
            prompt.Width = 300;
            prompt.Height = 150;
            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.Text = caption;
            prompt.StartPosition = FormStartPosition.CenterScreen;
            prompt.MaximizeBox = false;
            prompt.MinimizeBox = false;
            Label textLabel = new Label() { Left = 20, Top = 15, Width = 250, Text = text };
            // Typed text is displayed as '*'.
            TextBox textBox = new TextBox() { Left = 20, Top = 40, Width = 250, PasswordChar = '*' };
            Button confirmation = new Button() { Text = "确定", Left = 110, Width = 75, Top = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button() { Text = "取消", Left = 195, Width = 75, Top = 75, DialogResult = DialogResult.Cancel };
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(cancel);
            // Enter triggers OK and Escape triggers Cancel.
            prompt.AcceptButton = confirmation;
            prompt.CancelButton = cancel;
            using (prompt)
            {
                // Closing from the title bar also counts as Cancel, and OK with an empty box also
                // returns "", so callers cannot tell the two cases apart. The text is read before
                // using disposes the form.
                return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : "";
            }
        }
    }
}
