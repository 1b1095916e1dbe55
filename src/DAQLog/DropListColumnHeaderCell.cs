/*
 * A column header that draws a drop-down arrow beside its text. Clicking it lists the items of
 * DataSource; picking one calls every registered handler with the item's value, so a page can
 * write that value to every row of the column (the drop-list twin of CheckBoxColumnHeaderCell).
 * The value is the item's ValueMember property when the owning column is a combo box column with
 * a ValueMember, else the item itself; the text is its DisplayMember, else ToString().
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog
{
    /// <summary>
    /// Paint stores where the arrow was drawn and OnMouseClick tests clicks against that place, so
    /// until the first Paint the region is empty with Left 0 and every left click inside the cell
    /// opens the list.
    /// </summary>
    public class DropListColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// objCol receives the column that owns the clicked header cell.
        /// </summary>
        public delegate void ColumnHeaderItemSelectedHandler(Object objCol, ColumnHeaderItemSelectedEventArgs args);

        public class ColumnHeaderItemSelectedEventArgs : EventArgs
        {
            private object _value;

            public object Value
            {
                get { return _value; }
            }

            public ColumnHeaderItemSelectedEventArgs(object value)
            {
                _value = value;
            }
        }

        /// <summary>
        /// The triangle is drawn ArrowWidth - 4 = 12 pixels wide, with its left edge ArrowWidth + 2
        /// = 18 pixels in from the cell's right edge.
        /// </summary>
        private const int ArrowWidth = 16;
        /// <summary>
        /// After Paint this holds cell-relative coordinates, the same frame as the X of the cell
        /// mouse events.
        /// </summary>
        private Rectangle _arrowRegion;

        public object DataSource { get; set; }

        public event ColumnHeaderItemSelectedHandler OnColumnHeaderItemSelected;

        public DropListColumnHeaderCell() : base()
        {
        }

        /// <summary>Copies the common header settings from oldHeaderCell, as CheckBoxColumnHeaderCell does.</summary>
        public DropListColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell) : base()
        {
            this.ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            this.ErrorText = oldHeaderCell.ErrorText;
            this.Tag = oldHeaderCell.Tag;
            this.ToolTipText = oldHeaderCell.ToolTipText;
            this.Value = oldHeaderCell.Value;
            this.ValueType = oldHeaderCell.ValueType;
            if (oldHeaderCell.HasStyle)
            {
                this.Style = oldHeaderCell.Style;
            }
            // Only a source cell of this type has a DataSource to carry over; handlers are not
            // copied here, unlike Clone.
            DropListColumnHeaderCell dl = oldHeaderCell as DropListColumnHeaderCell;
            if (dl != null)
            {
                DataSource = dl.DataSource;
            }
        }

        public override object Clone()
        {
            DropListColumnHeaderCell cell = (DropListColumnHeaderCell)base.Clone();
            cell.DataSource = DataSource;
            // Delegates are immutable, so the clone gets the current handler list, and later
            // subscriptions on either cell do not reach the other.
            cell.OnColumnHeaderItemSelected = OnColumnHeaderItemSelected;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            // For a header at X 100, Y 0, 80 wide and 22 high: left = 180 - 16 - 2 = 162, top =
            // (22 - 6) / 2 = 8, giving a 12 by 6 box and the triangle (162,8), (174,8), (168,14).
            _arrowRegion = new Rectangle(cellBounds.Right - ArrowWidth - 2, cellBounds.Y + (cellBounds.Height - 6) / 2, ArrowWidth - 4, 6);
            Point[] arrow =
            {
                new Point(_arrowRegion.Left, _arrowRegion.Top),
                new Point(_arrowRegion.Right, _arrowRegion.Top),
                new Point(_arrowRegion.Left + _arrowRegion.Width / 2, _arrowRegion.Bottom)
            };
            graphics.FillPolygon(SystemBrushes.ControlText, arrow);
            // In the example above the region becomes Left 62, Top 8, which is what OnMouseClick
            // compares e.X against.
            _arrowRegion.Offset(-cellBounds.X, -cellBounds.Y);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The 4 pixel slack lets a click just left of the arrow count, so in the example any X
            // from 58 opens the list; clicks further left go to the base handling.
            if (DataSource is IEnumerable && e.Button == MouseButtons.Left && e.X >= _arrowRegion.Left - 4)
            {
                ContextMenuStrip list = new ContextMenuStrip();
                foreach (object item in (IEnumerable)DataSource)
                {
                    // A null display value gives an empty entry rather than failing on ToString.
                    ToolStripItem entry = list.Items.Add(Member(item, "DisplayMember") == null ? "" : Member(item, "DisplayMember").ToString());
                    // The value rides on the item's Tag, and the handler reads it back from the
                    // clicked sender instead of from the loop variable.
                    entry.Tag = Member(item, "ValueMember");
                    entry.Click += delegate(object sender, EventArgs args)
                    {
                        if (OnColumnHeaderItemSelected != null)
                        {
                            OnColumnHeaderItemSelected(this.OwningColumn, new ColumnHeaderItemSelectedEventArgs(((ToolStripItem)sender).Tag));
                        }
                    };
                }
                // Row index -1 selects the header cell, so the menu opens just below the header's
                // left edge in grid coordinates.
                Rectangle header = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
                list.Show(DataGridView, new Point(header.Left, header.Bottom));
                // Returning here keeps the click from also reaching the default header handling.
                return;
            }
            base.OnMouseClick(e);
        }

        /// <summary>Hands Mono's header clicks on to OnMouseClick, as CheckBoxColumnHeaderCell does.</summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // Removing before adding keeps a cell from subscribing twice when it is attached to
            // the same grid again.
            if (DataGridView != null && Type.GetType("Mono.Runtime") != null)
            {
                DataGridView.ColumnHeaderMouseClick -= DataGridView_ColumnHeaderMouseClick;
                DataGridView.ColumnHeaderMouseClick += DataGridView_ColumnHeaderMouseClick;
            }
        }

        private void DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The grid raises this event for every header, so only clicks on this cell's own
            // column are passed on.
            if (sender == DataGridView && OwningColumn != null && e.ColumnIndex == OwningColumn.Index)
            {
                OnMouseClick(e);
            }
        }

        /// <summary>The item's property named by the owning combo column's DisplayMember or ValueMember.</summary>
        private object Member(object item, string which)
        {
            DataGridViewComboBoxColumn col = OwningColumn as DataGridViewComboBoxColumn;
            string name = col == null ? null : (which == "DisplayMember" ? col.DisplayMember : col.ValueMember);
            if (String.IsNullOrEmpty(name))
            {
                return item;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item)[name];
            return pd == null ? item : pd.GetValue(item);
        }
    }
}
