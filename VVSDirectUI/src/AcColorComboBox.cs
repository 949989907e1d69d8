/*
 * Drop-down list of the CAD colour numbers 1 to 255, each item drawn as a swatch of its colour
 * beside its number. ColorIndex is the chosen number and the text shows the same number; 0 (the
 * designer's default) or any number outside 1..255 means no choice and an empty text. Setting
 * ColorIndex, setting Text to a number or picking an item keep the two in step, because ColorIndex
 * is read from the selected item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public class AcColorComboBox : ComboBox
    {
        public AcColorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 255; i++)
                Items.Add(i.ToString());
        }

        public short ColorIndex
        {
            get { return (short)(SelectedIndex + 1); }
            set { SelectedIndex = value >= 1 && value <= 255 ? value - 1 : -1; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 5);
                using (Brush fill = new SolidBrush(AciColor(e.Index + 1)))
                    e.Graphics.FillRectangle(fill, swatch);
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                using (Brush text = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, text, swatch.Right + 4, e.Bounds.Y + 1);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>
        /// The CAD colour of a number: 1-9 the standard colours, 10-249 24 hues 15 degrees apart,
        /// each in five shades (255, 204, 153, 127, 76) at full and half saturation, 250-255 greys.
        /// </summary>
        private static Color AciColor(int index)
        {
            if (index < 10)
                return new[] { Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White, Color.Gray, Color.Silver }[index];
            if (index >= 250)
            {
                int grey = 51 + (index - 250) * 204 / 5;
                return Color.FromArgb(grey, grey, grey);
            }
            double hue = (index / 10 - 1) * 15 / 60.0;
            int v = new[] { 255, 204, 153, 127, 76 }[index % 10 / 2];
            int m = index % 2 == 1 ? v / 2 : 0;
            int x = m + (int)((v - m) * (1 - Math.Abs(hue % 2 - 1)));
            switch ((int)hue)
            {
                case 0: return Color.FromArgb(v, x, m);
                case 1: return Color.FromArgb(x, v, m);
                case 2: return Color.FromArgb(m, v, x);
                case 3: return Color.FromArgb(m, x, v);
                case 4: return Color.FromArgb(x, m, v);
                default: return Color.FromArgb(v, m, x);
            }
        }
    }
}
