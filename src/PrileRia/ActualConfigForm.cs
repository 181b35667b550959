/*
 * Draws a top-most overlay that lists each key event marked isShow with its current value, stacked
 * on scaled header and row images. UpdateSize and OnPaint use the same scale and the same isShow
 * filter, so the client area fits the drawn rows. Refresh recomputes the size before repainting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrileRia
{
    // The overlay: each shown setting with its current value, on the MINI-GUI images at the GUI scale.
    internal class ActualConfigForm : System.Windows.Forms.Form
    {
        public ActualConfigForm()
        {
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ActualConfigForm";
            this.Text = "Overlay";
            this.TopMost = true;
            this.UpdateSize();
        }

        private void UpdateSize()
        {
            // GUIScaleValue is a percentage, so 150 gives a factor of 1.5.
            float scale = Module1.GUIScaleValue / 100f;
            int rows = Array.FindAll(GlobalKeyF.keyEventList, item => item.isShow).Length;
            // Height is the header plus one row image per shown item, then scaled: with a header
            // of 40, a row of 30 and three rows at 1.5, it is (40 + 90) times 1.5 = 195.
            this.ClientSize = new Size((int)(GlobalResources.topImg.Width * scale),
                (int)((GlobalResources.topImg.Height + rows * GlobalResources.middleImg.Height) * scale));
        }

        public override void Refresh()
        {
            this.UpdateSize();
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            float scale = Module1.GUIScaleValue / 100f;
            Image top = GlobalResources.topImg;
            Image middle = GlobalResources.middleImg;
            // The font is built on each paint from the scale and is disposed at the end of
            // OnPaint.
            Font font = new Font("Arial", 10 * scale, FontStyle.Bold);

            g.DrawImage(top, 0, 0, top.Width * scale, top.Height * scale);
            g.DrawString("Welvelia SmartDrive", font, Brushes.Black, 8 * scale, (top.Height * scale - font.Height) / 2);
            float y = top.Height * scale;
            foreach (KeyEventItem item in GlobalKeyF.keyEventList)
            {
                if (!item.isShow)
                    continue;
                float value = Module1.GetKeyConfigValue(item.type);
                g.DrawImage(middle, 0, y, middle.Width * scale, middle.Height * scale);
                // A NaN value prints as "-"; any other value prints with one decimal.
                g.DrawString(KeyEvent.GetName(item.type) + ": " + (float.IsNaN(value) ? "-" : value.ToString("0.0")),
                    font, Brushes.Black, 8 * scale, y + (middle.Height * scale - font.Height) / 2);
                y += middle.Height * scale;
            }
            font.Dispose();
        }
    }
}
