/*
 * Draws a check box and a text label inside a DataGridView column header and toggles the box on
 * mouse clicks, so a column can offer a select-all control. Paint records where the box was drawn.
 * OnMouseClick tests clicks against that recorded size, flips the state, repaints the grid and
 * calls every registered handler. Clone and the copying constructor carry the header settings and
 * the checked state over when the grid copies header cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DAQLog
{
  public class CheckBoxColumnHeaderCell : DataGridViewColumnHeaderCell {
    //the event handler
    public delegate void CheckedChangedHandler(Object objCol, CheckedChangedEventArgs args);
    //the event argument class

    public class CheckedChangedEventArgs : EventArgs
    {
      private bool _checked;

      public bool Checked
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
          return (_checked);
        }
      }

      public CheckedChangedEventArgs([MarshalAs(UnmanagedType.U1)]
        bool chkd )
      {
        _checked = chkd;
      }
    }

    private Rectangle _checkBoxRegion; 
    [MarshalAs(UnmanagedType.U1)]
    private bool _checked;
    private List<CheckedChangedHandler> _onCheckedChangedHandlers;
    /// <summary>
    /// Handlers are kept in a private list rather than a generated delegate field. Adding the same
    /// handler twice stores it only once, so one remove detaches it fully. Removing a handler
    /// before any has been added does nothing.
    /// </summary>
    public event CheckedChangedHandler OnCheckedChanged
    {
      add {
        if (_onCheckedChangedHandlers == null)
        {
          _onCheckedChangedHandlers = new List<CheckedChangedHandler>();
        }
        if (!_onCheckedChangedHandlers.Contains(value))
        {
          _onCheckedChangedHandlers.Add(value);
        }
      }
      remove {
        if (_onCheckedChangedHandlers == null)
          return;

        if (_onCheckedChangedHandlers.Contains(value))
        {
          _onCheckedChangedHandlers.Remove(value);
        }
      }
    }
    /// <summary>
    /// Calls the handlers in the order they were added, passing OwningColumn as the sender; the obj
    /// argument is ignored. Nothing happens if no handler was ever added.
    /// </summary>
    public void raise_OnCheckedChanged(Object obj, CheckedChangedEventArgs args )
    {
      CheckedChangedHandler handler = null;
      if (_onCheckedChangedHandlers==null)
        return;
      foreach (CheckedChangedHandler tmp in _onCheckedChangedHandlers)
      {
        handler = tmp;
        handler(this.OwningColumn, args);
      }
    }
    #region Constructors

    public CheckBoxColumnHeaderCell () : base ()
    {
      _checked = false;
    }

    /// <summary>
    /// Copies the common header settings from oldHeaderCell. The checked state is copied only when
    /// oldHeaderCell is itself a CheckBoxColumnHeaderCell; otherwise the new cell starts unchecked.
    /// </summary>
    public CheckBoxColumnHeaderCell (DataGridViewColumnHeaderCell oldHeaderCell)
      : base ()
    {
      _checked = false;
      CheckBoxColumnHeaderCell ct = null;
      bool bSkip = false;
      try
      {
        // in case some exceptions are thrown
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

        ct = oldHeaderCell as CheckBoxColumnHeaderCell;
        if (ct == null)
        {
          bSkip = true;
          return;
        }
        _checked = ct.Checked;
        bSkip = true;
      }
      finally {
        // bSkip is set on every normal exit, so this Dispose runs only when copying a property
        // threw, releasing the half-built cell before the exception continues.
        if (!bSkip)
        {
          base.Dispose(true);
        }
      }
    }
    #endregion

    public override Object Clone() {
      return ((CheckBoxColumnHeaderCell)new CheckBoxColumnHeaderCell(this));
    }
    protected override void Paint (Graphics graphics, Rectangle clipBounds,
      Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
      Object value, Object formattedValue, string errorText,
      DataGridViewCellStyle cellStyle,
      DataGridViewAdvancedBorderStyle advancedBorderStyle,
      DataGridViewPaintParts paintParts)
    {
      base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
               value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

      // The check box and the label count as content background, so nothing extra is drawn when
      // that part is not requested.
      if ((paintParts & DataGridViewPaintParts.ContentBackground) == 0)
        return;

      cellBounds.Height = (cellBounds.Height - 2);

      Point pt = cellBounds.Location;
      pt.X = (pt.X + 2);
      Size size = cellBounds.Size;
      size.Width = (size.Width - 2);

      Rectangle boundsAdj = this.BorderWidths(advancedBorderStyle);
      Rectangle rect = cellBounds;
      rect.X = (rect.X + (boundsAdj.X + 1));
      rect.Y = (rect.Y + boundsAdj.Bottom);
      rect.Height = (rect.Height - (boundsAdj.Bottom + boundsAdj.Height));
      rect.Width = (rect.Width - (boundsAdj.X + 1));

      Color backColorBrush = cellStyle.BackColor;
      using (SolidBrush backBrush = new SolidBrush (backColorBrush))
        graphics.FillRectangle (backBrush, rect);

      Size checkSize = rect.Size;
      // The box is the inner height minus 2, capped at 25 pixels: an inner height of 20 gives 18,
      // and 40 gives 25.
      int chkSize = ((checkSize.Height > 28) ? 25 : rect.Size.Height - 2);

      // Centres the box vertically: with a height of 40 and a box of 25, (40 - 25) / 2 = 7 pixels
      // from the top. The resulting region is stored for hit testing in OnMouseClick.
      int chkTop = rect.Location.Y + (rect.Size.Height - chkSize)/2;
      _checkBoxRegion = new Rectangle(rect.Location.X + 1, chkTop, chkSize, chkSize);

      if (this.Checked)
        ControlPaint.DrawCheckBox(graphics, _checkBoxRegion, ButtonState.Checked);
      else
        ControlPaint.DrawCheckBox(graphics, _checkBoxRegion, ButtonState.Normal);

      Size labelSize = rect.Size;
      // The label starts just right of the box, and its top sits one font height plus 1 pixel
      // above the bottom edge, so the text rests on the header's bottom line.
      Rectangle labelRect = new Rectangle(rect.Location.X + 1+ chkSize,
                      rect.Location.Y + rect.Size.Height - cellStyle.Font.Height - 1 ,
                      labelSize.Width - (chkSize + 1), labelSize.Height);

      RectangleF lblRect = new RectangleF(labelRect.Location, labelRect.Size);
      Color foreColorBrush = cellStyle.ForeColor;
      using (SolidBrush foreBrush = new SolidBrush(foreColorBrush))
        graphics.DrawString(value.ToString(), cellStyle.Font,
          foreBrush, lblRect);
    }

    protected override void OnMouseClick (DataGridViewCellMouseEventArgs e)
    {
      //if the check area of the header cell is clicked, toggle the check box

      Rectangle cellRect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
      if(_checkBoxRegion.Contains(new Point(e.X + cellRect.X, e.Y + cellRect.Y)))
      {
        _checked = !_checked;

        //must force the header row to update in order to see the check box change
        this.DataGridView.Invalidate();

        //raise the checked changed event
        raise_OnCheckedChanged(this, new CheckedChangedEventArgs(_checked));
      }

      base.OnMouseClick(e);
    }

    /// <summary>
    /// Mono's grid raises ColumnHeaderMouseClick for a header click but never calls the header
    /// cell's OnMouseClick, as .NET does; there the click is handed on from that event.
    /// </summary>
    protected override void OnDataGridViewChanged()
    {
      base.OnDataGridViewChanged();
      if (this.DataGridView != null && Type.GetType("Mono.Runtime") != null)
      {
        this.DataGridView.ColumnHeaderMouseClick -= DataGridView_ColumnHeaderMouseClick;
        this.DataGridView.ColumnHeaderMouseClick += DataGridView_ColumnHeaderMouseClick;
      }
    }

    private void DataGridView_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
    {
      if (sender == this.DataGridView && this.OwningColumn != null && e.ColumnIndex == this.OwningColumn.Index)
        OnMouseClick(e);
    }

    public bool Checked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _checked; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { _checked = value; }
    }
  }
}
