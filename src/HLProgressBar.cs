/*
 * Paints a progress bar itself: an outline, a fill proportional to Value over Maximum inside a
 * 3-pixel inset, and a percentage label. Visual-style rendering is used when supported, plain
 * system colors otherwise. ToggleLabel flips the flag that OnPaint reads, then repaints.
 */
using System.Drawing;
using System.Windows.Forms;

public class HLProgressBar : ProgressBar
{
    private bool labelVisible = true;

    public HLProgressBar()
    {
        // The control paints itself
        SetStyle(ControlStyles.UserPaint |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Rectangle rec = ClientRectangle;

        Graphics g = e.Graphics;

        // Draw the Progress Bar outline (visual styles are not available everywhere, e.g. Mono)
        if (ProgressBarRenderer.IsSupported)
            ProgressBarRenderer.DrawHorizontalBar(g, rec);
        else
            g.DrawRectangle(SystemPens.ControlDark, rec.X, rec.Y, rec.Width - 1, rec.Height - 1);

        // Shrink the rectangle by 3 pixels and use DrawHorizontalChunks
        rec.Inflate(-3, -3);

        // Draw progress
        if (Value > 0)
        {
            // The float cast keeps the ratio fractional. For example, Value 30, Maximum 120 and an
            // inset width of 194 give a 48-pixel fill.
            Rectangle clip = new Rectangle(rec.X, rec.Y,
             (int)(((float)Value / Maximum) * rec.Width), rec.Height);
            if (ProgressBarRenderer.IsSupported)
                ProgressBarRenderer.DrawHorizontalChunks(g, clip);
            else
                g.FillRectangle(SystemBrushes.Highlight, clip);
        }

        // Draw progress percent text
        string text = string.Format("{0}%", Value * 100 / Maximum);
        // The percentage is still computed, but blanking it leaves an empty string that draws
        // nothing.
        if (!labelVisible) text = "";
        using (Font f = new Font(FontFamily.GenericMonospace, 20f))
        {
            SizeF len = g.MeasureString(text, f);
            PointF location = new PointF(rec.Width / 2 - (len.Width / 2),
              rec.Height / 2 - (len.Height / 3));
            g.DrawString(text, f, Brushes.Black, location);
        }
    }

    public void ToggleLabel()
    {
        labelVisible = !labelVisible;

        // Repaints at once so the label change becomes visible.
        Invalidate();
    }
}
