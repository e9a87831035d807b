/*
 * Custom painting for a DataGridView that lets the grid draw its own content over gradient
 * backgrounds. The header row and each data row are filled with a gradient first. The matching
 * background paint parts are then switched off so that text, borders and glyphs are drawn on top
 * of the gradient.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// Grid that paints its column headers with a vertical gradient (ColumnHeaderColorBegin to End)
    /// and its rows with gradients: selected rows SelectedRowColor1 to 2, rows whose index is not a
    /// multiple of SecondaryLength the secondary colours, the others the primary colours.
    /// </summary>
    public class JMDataGridView : DataGridView
    {
        public Color ColumnHeaderColorBegin { get; set; } = Color.White;
        public Color ColumnHeaderColorEnd { get; set; } = Color.FromArgb(51, 161, 224);
        public Color PrimaryRowcolorBegin { get; set; } = Color.White;
        public Color PrimaryRowcolorEnd { get; set; } = Color.White;
        public int SecondaryLength { get; set; } = 2;
        public Color SecondaryRowColorBegin { get; set; } = Color.White;
        public Color SecondaryRowColorEnd { get; set; } = Color.White;
        public Color SelectedRowColor1 { get; set; } = Color.White;
        public Color SelectedRowColor2 { get; set; } = Color.FromArgb(171, 217, 254);
        public int[] SxColumnsIndex { get; set; }
        public int[] SxColumnsIndexLen { get; set; }
        public string Zxmlname { get; set; }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // The base runs first so that CellPainting handlers can claim a cell by setting
            // Handled, which then skips the gradient.
            base.OnCellPainting(e);
            // Only row index -1 is painted here, which covers the column headers and the top-left
            // corner cell.
            if (e.Handled || e.RowIndex != -1 || !Fill(e.Graphics, e.CellBounds, ColumnHeaderColorBegin, ColumnHeaderColorEnd)) return;
            // Every part except the background is painted, so the header text, borders and sort
            // glyph appear over the gradient.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
            e.Handled = true;
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            // With SecondaryLength 2, rows 1, 3 and 5 are secondary. With 3, rows 1, 2, 4 and 5
            // are secondary while 0 and 3 are primary. A length of zero or less makes every row
            // primary and avoids a modulo by zero.
            bool secondary = SecondaryLength > 0 && e.RowIndex % SecondaryLength != 0;
            if (e.Handled || !Fill(e.Graphics, e.RowBounds,
                selected ? SelectedRowColor1 : (secondary ? SecondaryRowColorBegin : PrimaryRowcolorBegin),
                selected ? SelectedRowColor2 : (secondary ? SecondaryRowColorEnd : PrimaryRowcolorEnd))) return;
            // Cells skip their own background and selection fill, leaving the row gradient visible
            // beneath them.
            e.PaintParts &= ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
        }

        private static bool Fill(Graphics g, Rectangle r, Color begin, Color end)
        {
            // Returns false for an empty area so the caller falls back to default painting.
            if (r.Width <= 0 || r.Height <= 0) return false;
            // The 90° angle runs the gradient top to bottom. The brush spans one pixel more than
            // the filled area.
            using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width, r.Height + 1), begin, end, 90F))
                g.FillRectangle(b, r);
            return true;
        }
    }
}
