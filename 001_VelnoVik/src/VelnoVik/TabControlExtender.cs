using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// Form1's side tab control: a TabControl that paints its own headers (DrawMode OwnerDrawFixed)
    /// in the header colours, font and alignment it is given, the selected header in the selected
    /// colours.
    /// </summary>
    public class TabControlExtender : TabControl
    {
        public ContentAlignment HeaderAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public Color HeaderBackColor { get; set; } = SystemColors.Control;

        public Color HeaderForeColor { get; set; } = SystemColors.ControlText;

        public Color HeaderSelectedBackColor { get; set; } = SystemColors.Highlight;

        public Color HeaderSelectedForeColor { get; set; } = SystemColors.HighlightText;

        public Font HeaderFont { get; set; }

        /// <summary>The index of the selected tab page, -1 when none is selected.</summary>
        public int IndexByTab
        {
            get { return TabPages.IndexOf(SelectedTab); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = e.Index == SelectedIndex;
            int alignment = (int)HeaderAlignment;
            using (Brush back = new SolidBrush(selected ? HeaderSelectedBackColor : HeaderBackColor))
            using (Brush fore = new SolidBrush(selected ? HeaderSelectedForeColor : HeaderForeColor))
            using (StringFormat format = new StringFormat())
            {
                // ContentAlignment holds one bit per cell of a 3 x 3 grid: columns left, centre,
                // right; rows top (below 16), middle (below 256), bottom.
                format.Alignment = (alignment & 0x111) != 0 ? StringAlignment.Near : (alignment & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                format.LineAlignment = alignment < 16 ? StringAlignment.Near : alignment < 256 ? StringAlignment.Center : StringAlignment.Far;
                e.Graphics.FillRectangle(back, e.Bounds);
                e.Graphics.DrawString(TabPages[e.Index].Text, HeaderFont ?? Font, fore, e.Bounds, format);
            }
            base.OnDrawItem(e);
        }
    }
}
