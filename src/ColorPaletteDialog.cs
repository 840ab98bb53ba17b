/*
 * Shows a borderless grid of 24 colour swatches at a given screen point and returns the one
 * picked. Each swatch is a Label whose BackColor is its colour. A click copies that BackColor into
 * the public Color field and sets DialogResult, which closes a modal form. Callers show it with
 * ShowDialog and read Color only on OK; if no swatch is clicked, Color stays Color.Empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pRoMiSeFrontConfig
{
    /// <summary>
    /// A small borderless palette at a screen point: clicking a swatch sets Color and closes with
    /// DialogResult.OK; Esc cancels.
    /// </summary>
    public class ColorPaletteDialog : Form
    {
        private static readonly Color[] aryColors =
        {
            Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Maroon, Color.Yellow, Color.Olive,
            Color.Lime, Color.Green, Color.Aqua, Color.Teal, Color.Blue, Color.Navy, Color.Fuchsia, Color.Purple,
            Color.Orange, Color.Brown, Color.Pink, Color.Gold, Color.SkyBlue, Color.LightGreen, Color.Beige, Color.Lavender
        };

        public Color Color = Color.Empty;

        public ColorPaletteDialog(int x, int y)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // Lets the form's OnKeyDown see Esc whichever child control has focus.
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
            // The grid is eight columns by three rows of 24-pixel cells plus a 4-pixel margin:
            // 8*24+4 = 196 by 3*24+4 = 76. More than 24 colours would fall outside this size.
            ClientSize = new Size(8 * 24 + 4, 3 * 24 + 4);
            for (int i = 0; i < aryColors.Length; i++)
            {
                Label swatch = new Label();
                swatch.BackColor = aryColors[i];
                swatch.BorderStyle = BorderStyle.FixedSingle;
                // Index i maps to column i % 8 and row i / 8, so i = 10 lands at (4+2*24, 4+1*24)
                // = (52, 28). The 20-pixel swatch leaves a 4-pixel gap to the next one.
                swatch.Location = new Point(4 + (i % 8) * 24, 4 + (i / 8) * 24);
                swatch.Size = new Size(20, 20);
                swatch.Click += new EventHandler(swatch_Click);
                Controls.Add(swatch);
            }
        }

        private void swatch_Click(object sender, EventArgs e)
        {
            Color = ((Label)sender).BackColor;
            DialogResult = DialogResult.OK;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
            base.OnKeyDown(e);
        }
    }
}
