/*
 * A text cell that is drawn as one cell over the rows TopRow..BottomRow of its column, showing the
 * value of the top row, so a channel number can span the rows of its group.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog
{
    public class VMergedDGVCell : DataGridViewTextBoxCell
    {
        public int TopRow { get; set; }

        public int BottomRow { get; set; }

        public override object Clone()
        {
            VMergedDGVCell cell = (VMergedDGVCell)base.Clone();
            cell.TopRow = TopRow;
            cell.BottomRow = BottomRow;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // The merged rectangle spans the heights of all rows of the group; this row draws its slice.
            int above = 0, total = 0;
            for (int i = TopRow; i <= BottomRow && i < DataGridView.Rows.Count; i++)
            {
                if (i < rowIndex)
                {
                    above += DataGridView.Rows[i].Height;
                }
                total += DataGridView.Rows[i].Height;
            }
            Rectangle merged = new Rectangle(cellBounds.X, cellBounds.Y - above, cellBounds.Width, total);
            using (SolidBrush back = new SolidBrush(cellStyle.BackColor))
            {
                graphics.SetClip(cellBounds);
                graphics.FillRectangle(back, merged);
                using (Pen grid = new Pen(DataGridView.GridColor))
                {
                    graphics.DrawLine(grid, merged.Right - 1, merged.Top, merged.Right - 1, merged.Bottom - 1);
                    graphics.DrawLine(grid, merged.Left, merged.Bottom - 1, merged.Right - 1, merged.Bottom - 1);
                }
                object top = DataGridView.Rows[TopRow].Cells[ColumnIndex].FormattedValue;
                TextRenderer.DrawText(graphics, top == null ? "" : top.ToString(), cellStyle.Font, merged,
                    cellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                graphics.ResetClip();
            }
        }
    }
}
