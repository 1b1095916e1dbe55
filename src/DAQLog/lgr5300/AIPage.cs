/*
 * A UserControl that shows every analog input channel as a row in a grid bound to adapter objects
 * built from a configuration pointer. The constructor builds the channel, units and range binding
 * sources, seeds the bulk-edit state from channel 0 and sizes the page to fit every row. The Load
 * handler binds the grid, sets each column's property and choice list and, unless read-only,
 * replaces the Log, Mode, Range and Units header cells with controls that write one value into
 * every row. The editing handlers load each row's own choice list into the combo editor and commit
 * picks at once, and Dispose releases the binding sources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQLog.lgr5300
{
	/// <summary>
	/// AI page for LGR config dialog
	/// </summary>
	public partial class AIPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stored and handed to AIAdapter.Channels; the page itself never dereferences it.
		/// </summary>
		unsafe galsaren.lgr5300.USB1616LGRConfig* _cfg;
		private System.Windows.Forms.DataGridView aiGrid;
		private System.Windows.Forms.BindingSource aiBS;
		private System.Windows.Forms.BindingSource modeBS;
		private System.Windows.Forms.BindingSource rangeBS;
		private System.Windows.Forms.BindingSource unitsBS;

		/// <summary>
		/// The last value applied to all rows by a header click; the next click starts from it.
		/// </summary>
		private bool enableAll;
		private galsaren.eVRange curRange;
		private galsaren.eAIMode curMode;
		private galsaren.eAIUnits curUnits;

		private DataGridViewTextBoxColumn colChan;
		private DataGridViewCheckBoxColumn colOn;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewComboBoxColumn colMode;
		private DataGridViewComboBoxColumn colRange;
		private DataGridViewComboBoxColumn colUnits;
		/// <summary>
		/// Locks the Log, Mode and Range columns and their header controls. Units stays editable in
		/// either mode.
		/// </summary>
		private bool _readOnly;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// If any step throws, done stays false and the finally block disposes the partly built
		/// control before the exception propagates.
		/// </summary>
		public unsafe AIPage( galsaren.lgr5300.USB1616LGRConfig* cfg, bool ro )
		{
			_cfg = cfg;
			enableAll = true;
			_readOnly = ro;

			bool done = false;
			try {
				InitializeComponent();
				// Only the designer columns appear; Load binds them to adapter properties through
				// DataPropertyName.
				aiGrid.AutoGenerateColumns = false;

				aiBS = new BindingSource();
				aiBS.DataSource = galsaren.lgr5300.AIAdapter.Channels( _cfg );

				unitsBS = new BindingSource();
				unitsBS.DataSource = galsaren.lgr5300.AIAdapter.Units();

				// Needs at least one channel, and with an empty list this index fails. The first
				// channel's ranges serve the whole Range column and its header.
				galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter) this.aiBS.List[0];
				this.rangeBS = new BindingSource();
				this.rangeBS.DataSource = aia.Ranges();

				// Seeding from channel 0 makes the first header click cycle from that channel's
				// values.
				curMode = aia.Mode;
				curRange = aia.Range;
				curUnits = aia.Unit;

				// add height of list of analog inputs for indented ui
				int uiSz = this.Height - this.DisplayRectangle.Height;
				// Worked example with assumed sizes of 16 channels, 22-pixel rows, a 23-pixel
				// header and a 2-pixel grid frame: gridSz = 2 + 352 + 23 = 377. Adding the grid's
				// Y origin of 5 and a bottom padding of 5 gives 387, plus any page frame.
				int count = this.aiBS.List.Count;
				int hh = (int)(aiGrid.RowTemplate.Height);
				int gridSz = aiGrid.Height - aiGrid.DisplayRectangle.Height;
				gridSz += (count * hh);
				gridSz += aiGrid.ColumnHeadersHeight;
				// add the control origin
				Point org = aiGrid.Location;
				uiSz += org.Y;
				uiSz += gridSz;
				// add the bottom padding
				uiSz += this.Padding.Bottom;

				// The height is clamped by the page's MinimumSize and MaximumSize, which allow 300
				// to 405 pixels.
				this.Height = uiSz;

				// add padding fudging for the border
				aiGrid.Height = gridSz + 5;

				done = true;
			} finally {
				if (!done) {
					this.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Repeats the other constructor with editing allowed, so any change to the sizing must be
		/// made in both.
		/// </summary>
		public unsafe AIPage( galsaren.lgr5300.USB1616LGRConfig* cfg ) {
			_cfg = cfg;
			enableAll = true;
			_readOnly = false;

			bool done = false;
			try {
				InitializeComponent();
				aiGrid.AutoGenerateColumns = false;

				aiBS = new BindingSource();
				aiBS.DataSource = galsaren.lgr5300.AIAdapter.Channels( _cfg );

				unitsBS = new BindingSource();
				unitsBS.DataSource = galsaren.lgr5300.AIAdapter.Units();

				galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter) this.aiBS.List[0];
				this.rangeBS = new BindingSource();
				this.rangeBS.DataSource = aia.Ranges();

				curMode = aia.Mode;
				curRange = aia.Range;
				curUnits = aia.Unit;

				// add height of list of analog inputs for indented ui
				int uiSz = this.Height - this.DisplayRectangle.Height;
				int count = this.aiBS.List.Count;
				int hh = (int)(aiGrid.RowTemplate.Height);
				int gridSz = aiGrid.Height - aiGrid.DisplayRectangle.Height;
				gridSz += (count * hh);
				gridSz += aiGrid.ColumnHeadersHeight;
				// add the control origin
				Point org = aiGrid.Location;
				uiSz += org.Y;
				uiSz += gridSz;
				// add the bottom padding
				uiSz += this.Padding.Bottom;

				this.Height = uiSz;

				// add padding fudging for the border
				aiGrid.Height = gridSz + 5;

				done = true;
			} finally {
				if (!done) {
					this.Dispose( true );
				}
			}
		}

		/// <summary>
		/// The null checks skip binding sources that were never created.
		/// </summary>
		void DisposeResources() {
			if (this.components != null) {
				this.components.Dispose();
			}
			if (null != this.aiBS) {
				this.aiBS.Dispose();
			}
			if (null != this.modeBS) {
				this.modeBS.Dispose();
			}
			if (null != this.rangeBS) {
				this.rangeBS.Dispose();
			}
			if (null != this.unitsBS) {
				this.unitsBS.Dispose();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.aiGrid = new System.Windows.Forms.DataGridView();
			this.colChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colOn.CellTemplate = new NotifyingCheckBoxCell();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colRange = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colRange.CellTemplate = new NamedComboBoxCell();
			this.colUnits = new System.Windows.Forms.DataGridViewComboBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.aiGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// aiGrid
			// 
			this.aiGrid.AllowUserToAddRows = false;
			this.aiGrid.AllowUserToDeleteRows = false;
			this.aiGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
			this.aiGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.aiGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChan,
            this.colOn,
            this.colName,
            this.colMode,
            this.colRange,
            this.colUnits});
			this.aiGrid.Location = new System.Drawing.Point(5, 5);
			this.aiGrid.MaximumSize = new System.Drawing.Size(520, 0);
			this.aiGrid.MinimumSize = new System.Drawing.Size(0, 325);
			this.aiGrid.Name = "aiGrid";
			this.aiGrid.RowHeadersVisible = false;
			this.aiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.aiGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.aiGrid.Size = new System.Drawing.Size(520, 325);
			this.aiGrid.TabIndex = 0;
			this.aiGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.aiGrid_CellMouseLeave);
			this.aiGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.aiGrid_CellMouseEnter);
			this.aiGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.aiGrid_EditingControlShowing);
			this.aiGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.aiGrid_CurrentCellDirtyStateChanged);
			this.aiGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.aiGrid_DataError);
			// 
			// colChan
			// 
			this.colChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colChan.DefaultCellStyle = dataGridViewCellStyle2;
			this.colChan.HeaderText = "Chan";
			this.colChan.MinimumWidth = 50;
			this.colChan.Name = "colChan";
			this.colChan.ReadOnly = true;
			this.colChan.Width = 50;
			// 
			// colOn
			// 
			this.colOn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colOn.HeaderText = "Log";
			this.colOn.MinimumWidth = 55;
			this.colOn.Name = "colOn";
			this.colOn.Width = 55;
			// 
			// colName
			// 
			this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colName.FillWeight = 90F;
			this.colName.HeaderText = "Name";
			this.colName.MaxInputLength = 32;
			this.colName.MinimumWidth = 100;
			this.colName.Name = "colName";
			// 
			// colMode
			// 
			this.colMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colMode.HeaderText = "Mode";
			this.colMode.MinimumWidth = 100;
			this.colMode.Name = "colMode";
			// 
			// colRange
			// 
			this.colRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colRange.HeaderText = "Range";
			this.colRange.MinimumWidth = 100;
			this.colRange.Name = "colRange";
			// 
			// colUnits
			// 
			this.colUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colUnits.HeaderText = "Units";
			this.colUnits.MinimumWidth = 100;
			this.colUnits.Name = "colUnits";
			// 
			// AIPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.aiGrid);
			this.MaximumSize = new System.Drawing.Size(700, 405);
			this.MinimumSize = new System.Drawing.Size(0, 300);
			this.Name = "AIPage";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(530, 361);
			this.Load += new System.EventHandler(this.AIPage_Load);
			((System.ComponentModel.ISupportInitialize)(this.aiGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The grid is bound here rather than in the constructor. The height is then recomputed
		/// with one extra pixel per row, so 16 rows come out 16 pixels taller than the
		/// constructor's estimate.
		/// </summary>
		private void AIPage_Load(object sender, System.EventArgs e) {

			// add height of the analog inputs data to the page (row height, plus a pixel)
			int gridSz = this.aiGrid.Height - this.aiGrid.DisplayRectangle.Height;
			gridSz += (this.aiBS.List.Count * (this.aiGrid.RowTemplate.Height + 1));
			gridSz += this.aiGrid.ColumnHeadersHeight;
			this.aiGrid.Height = gridSz + 5;

			// Each DataPropertyName names a property on AIAdapter.
			this.colChan.DataPropertyName = "Chan";
			this.colName.DataPropertyName = "Name";
			this.colName.ReadOnly = _readOnly;

			this.colOn.DataPropertyName = "Enabled";
			this.colOn.ReadOnly = _readOnly;

			// Range cells store an AnalogRangeType Code and show its Name, so the cell value is
			// comparable with AIAdapter.Range.
			this.colRange.DataPropertyName = "Range";
			this.colRange.DisplayMember = "Name";
			this.colRange.ValueMember = "Code";
			this.colRange.DataSource = this.rangeBS;
			this.colRange.ReadOnly = _readOnly;

			// Units never gets ReadOnly, which matches the header click handler letting the Units
			// column through in read-only mode.
			this.colUnits.DataPropertyName = "Unit";
			this.colUnits.DataSource = this.unitsBS;

			this.colMode.DataPropertyName = "Mode";
			// The column lists all modes so that every row's value can be displayed.
			// EditingControlShowing narrows the list per row while editing.
			this.colMode.DataSource = galsaren.lgr5300.AIAdapter.AllModes();
			this.colMode.ReadOnly = _readOnly;
			// Bound once every column has its DataPropertyName (a column named after binding stays
			// empty under Mono).
			this.aiGrid.DataSource = this.aiBS;

			// The header controls write straight into the cells, so they are installed only when
			// editing is allowed.
			if (!_readOnly) {
				DropListColumnHeaderCell ddlchc;

				ddlchc = new DropListColumnHeaderCell( this.colMode.HeaderCell );
				ddlchc.DataSource = galsaren.lgr5300.AIAdapter.AllModes();
				ddlchc.OnColumnHeaderItemSelected += new DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler( aiGrid_ColumnItemSelected );
				this.colMode.HeaderCell = ddlchc;

				ddlchc = new DropListColumnHeaderCell( this.colRange.HeaderCell );
				ddlchc.DataSource = this.rangeBS;
				ddlchc.OnColumnHeaderItemSelected += new DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler( aiGrid_ColumnItemSelected );
				this.colRange.HeaderCell = ddlchc;

				ddlchc = new DropListColumnHeaderCell( this.colUnits.HeaderCell );
				ddlchc.DataSource = this.unitsBS;
				ddlchc.OnColumnHeaderItemSelected += new DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler( aiGrid_ColumnItemSelected );
				this.colUnits.HeaderCell = ddlchc;

				CheckBoxColumnHeaderCell cbchc = new CheckBoxColumnHeaderCell( this.colOn.HeaderCell );
				cbchc.OnCheckedChanged += new CheckBoxColumnHeaderCell.CheckedChangedHandler( aiGrid_EnabledChanged );
				this.colOn.HeaderCell = cbchc;
			}

			this.aiGrid.CellValueChanged += new DataGridViewCellEventHandler( aiGrid_CellValueChanged );
			// Pressing on a combo column makes that cell current first (see aiGrid_MouseDown).
			this.aiGrid.MouseDown += new MouseEventHandler( aiGrid_MouseDown );
		}

		/// <summary>
		/// Callback when dropdown column header item is selected
		/// </summary>
		/// <param name="col">IN DropList DataGridView column object that invoked the item selection</param>
		/// <param name="arg">IN arguments with selected column index and item selected</param>
		/// <remarks>
		/// Column cell is edited across all the non-read only rows
		/// </remarks>
		private void aiGrid_ColumnItemSelected( object col, DropListColumnHeaderCell.ColumnHeaderItemSelectedEventArgs arg )
		{
			// Each assignment goes through the bound cell to the row's adapter. For Mode the loop
			// stops at row index 8, so only rows 0 to 7 change.
			DataGridViewColumn gvColumn = col as DataGridViewColumn;
			foreach (DataGridViewRow row in gvColumn.DataGridView.Rows) {
				// don't edit the mode for higher channels
				if ((this.colMode == gvColumn) && (7 < row.Index)) {
					break;
				}
				row.Cells[gvColumn.Index].Value = arg.Value;
			}
		}

		/// <summary>
		/// Handle enabled state across all rows based on column header checkbox state changing
		/// </summary>
		/// <param name="colObj">IN column object that invoked the item selection</param>
		/// <param name="args">IN arguments with requested column header check state</param>
		/// <remarks>
		/// Column checkbox state is changed across all rows, regardless of read only state
		/// </remarks>
		private void aiGrid_EnabledChanged( object colObj, CheckBoxColumnHeaderCell.CheckedChangedEventArgs args ) {
			// Writes args.Checked into the Log cell of every row.
			DataGridViewCheckBoxColumn col = colObj as DataGridViewCheckBoxColumn;
			foreach (DataGridViewRow row in col.DataGridView.Rows) {
				row.Cells[col.Index].Value = args.Checked;
			}
		}

		/// <summary>
		/// Handle column header mouse clicks
		/// </summary>
		/// <param name="sender">IN (unused)</param>
		/// <param name="e">IN Cell mouse event arguments</param>
		/// <remarks>
		/// Mouse click on the log or mode columns cause toggling of enable and diff/SE for that group
		/// Mouse click on the range or units columns cause cycling through the available selections
		/// All mouse click handling needs to check for read only state for the column header control
		/// </remarks>
		private void aiGrid_ColumnHeaderMouseClick( object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e ) {
			// In read-only mode only the Units header reacts.
			if (this._readOnly && (e.ColumnIndex != this.colUnits.Index)) {
				return;
			}

			/* column headers in use are checkbox ("Log"), combo box ("Mode", "Range", "Units") */
			if (e.ColumnIndex == colOn.Index) {
				// the log (enable) column -  switch all on/off
				enableAll = !enableAll;
				// Flips the shared flag first, so successive clicks alternate all on and all off
				// whatever the rows hold.
				foreach (object obj in aiBS.List) {
					galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter)obj;
					if (aia.Enabled != enableAll) {
						aia.Enabled = enableAll;
					}
				}
			} else if (e.ColumnIndex == colMode.Index) {
				// the mode column - switch all on/off
				if (curMode == galsaren.eAIMode.SingleEnded) {
					curMode = galsaren.eAIMode.Differential;
				} else {
					curMode = galsaren.eAIMode.SingleEnded;
				}
				foreach (object obj in aiBS.List) {
					galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter)obj;
					// Stops at the first channel above 7, so the channels after it keep their
					// mode.
					if (aia.Chan > 7) {
						break;
					}
					if (aia.Mode != curMode) {
						aia.Mode = curMode;
					}
				}
			} else if (e.ColumnIndex == colRange.Index) {
				// the range column
				int newIndex = 0;
				// newIndex counts up to and including the match, so it ends as the index of the
				// next range. With 4 ranges and the current one at index 1, newIndex is 2. With
				// the current one at index 3, newIndex is 4, which wraps to 0. If no range
				// matches, it also wraps to 0.
				foreach (object obj in rangeBS) {
					galsaren.AnalogRangeType rng = (galsaren.AnalogRangeType)obj;
					newIndex++;
					if (rng.Code == curRange) {
						break;
					}
				}
				if (newIndex >= rangeBS.Count) {
					newIndex = 0;
				}

				curRange = ((galsaren.AnalogRangeType)rangeBS.List[newIndex]).Code;
				foreach (object obj in aiBS.List) {
					galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter)obj;
					if (aia.Range != curRange) {
						aia.Range = curRange;
					}
				}
			} else if (e.ColumnIndex == colUnits.Index) {
				// the units column
				int newIndex = 0;
				// The same next-with-wraparound step as for ranges, over the units list.
				foreach (object obj in unitsBS) {
					galsaren.eAIUnits unit = (galsaren.eAIUnits)obj;
					newIndex++;
					if (unit == curUnits) {
						break;
					}
				}
				if (newIndex >= unitsBS.Count) {
					newIndex = 0;
				}

				curUnits = (galsaren.eAIUnits)unitsBS.List[newIndex];
				foreach (object obj in aiBS.List) {
					galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter)obj;
					if (aia.Unit != curUnits) {
						aia.Unit = curUnits;
					}
				}
			}

			// The adapters were changed directly rather than through cells, so the grid is
			// repainted to show the new values.
			aiGrid.Refresh();
		}

		/// <summary>
		/// Row index -1 is the header row. The hand cursor marks headers that react to a click: Log
		/// and the columns after Name, or only Units when read-only. The wait cursor is left alone.
		/// </summary>
		private void aiGrid_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			if (this.Cursor == Cursors.WaitCursor) {
				return;
			} else if (e.RowIndex != -1) {
				aiGrid.Cursor = Cursors.Default;
			} else if (this._readOnly) {
				aiGrid.Cursor = (e.ColumnIndex == this.colUnits.Index) ? Cursors.Hand : Cursors.Default;
			} else if ((e.ColumnIndex == 1) || (2 < e.ColumnIndex)) {
				aiGrid.Cursor = Cursors.Hand;
			} else {
				aiGrid.Cursor = Cursors.Default;
			}
		}

		private void aiGrid_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			if (this.Cursor == Cursors.WaitCursor) {
				return;
			}
		}

		/// <summary>
		/// bs.Current is the adapter behind the row being edited, so each editor lists that
		/// channel's own choices.
		/// </summary>
		private void aiGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
			BindingSource bs = (BindingSource)aiGrid.DataSource;
			galsaren.lgr5300.AIAdapter aia = (galsaren.lgr5300.AIAdapter)bs.Current;

			if (this.colMode.Index == aiGrid.CurrentCell.ColumnIndex) {
				// map-out available selection items for this editing cell
				BindingList<galsaren.eAIMode> availModes = aia.Modes();

				// set up combo box for editing this column's cells
				DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)e.Control;
				combo.DataSource = availModes;
				combo.SelectedItem = aia.Mode;
				// The editing control is reused between cells. Removing before adding keeps
				// exactly one handler attached.
				combo.SelectionChangeCommitted -= new EventHandler( this.combo_SelectionChangeCommitted );
				combo.SelectionChangeCommitted += new EventHandler( this.combo_SelectionChangeCommitted );
			} else if (this.colRange.Index == aiGrid.CurrentCell.ColumnIndex) {
				DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)e.Control;
				// Range items bind by Code, so the selection is made with SelectedValue rather
				// than SelectedItem.
				combo.DataSource = aia.Ranges();
				combo.SelectedValue = aia.Range;
				combo.SelectionChangeCommitted -= new EventHandler( this.combo_SelectionChangeCommitted );
				combo.SelectionChangeCommitted += new EventHandler( this.combo_SelectionChangeCommitted );
			} else if (this.colUnits.Index == aiGrid.CurrentCell.ColumnIndex) {
				DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)e.Control;
				combo.DataSource = galsaren.lgr5300.AIAdapter.Units();
				combo.SelectedItem = aia.Unit;
				combo.SelectionChangeCommitted -= new EventHandler( this.combo_SelectionChangeCommitted );
				combo.SelectionChangeCommitted += new EventHandler( this.combo_SelectionChangeCommitted );
			}
		}

		/// <summary>
		/// Ends the edit as soon as the user picks an item, so the value reaches the adapter
		/// without leaving the cell.
		/// </summary>
		private void combo_SelectionChangeCommitted(object sender, EventArgs e) {
			aiGrid.EndEdit();
		}

		// this handler avoids the assert dialog in debug builds
		// this dialog is raised when the user writes over a combo box with an invalid item for that column
		private void aiGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			int col = e.ColumnIndex;
			int rw = e.RowIndex;
		}

		/// <summary>
		///  Commits column check box item checked state changes so that handlers are called in a timely fashion
		/// </summary>
		/// <param name="sender">IN (not used)</param>
		/// <param name="e">IN change event args</param>
		/// <remarks>
		/// Works around bug with column header checkbox handling in DaqGridAdapter::aiGrid_ColumnHeaderCheckStateChanged
		/// </remarks>
		private void aiGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
			// A checkbox cell otherwise stays dirty until it loses focus. Committing here raises
			// the value change on the click itself.
			if (colOn.Index == aiGrid.CurrentCell.ColumnIndex) {
				// work around bug with column header checkbox handling in DaqGridAdapter::aiGrid_ColumnHeaderCheckStateChanged
				aiGrid.CommitEdit( DataGridViewDataErrorContexts.Commit );
			}
		}

		/// <summary>
		/// A press on a Mode, Range or Units cell makes it current, so the edit that follows
		/// targets the clicked row. Header hits are ignored.
		/// </summary>
		private void aiGrid_MouseDown(object sender, MouseEventArgs ea) {
			DataGridView.HitTestInfo hti = null;
			hti = aiGrid.HitTest( ea.X, ea.Y );

			if ((DataGridViewHitTestType.Cell == hti.Type) &&
				(2 < hti.ColumnIndex)) {
				aiGrid.CurrentCell = aiGrid.Rows[hti.RowIndex].Cells[hti.ColumnIndex];
			}
		}

		/// <summary>
		/// A range change on a channel that feeds the multi-channel trigger moves that trigger's
		/// threshold and hysteresis, so the user is warned to check the Acquisition tab.
		/// </summary>
		private void aiGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (this.aiGrid.CurrentCell.ColumnIndex == this.colRange.Index)
			{
				// Get adapter for the current row
				BindingSource bs = (BindingSource)aiGrid.DataSource;
				// This uses the current row of the binding source, not e.RowIndex.
				galsaren.lgr5300.AIAdapter adapter = (galsaren.lgr5300.AIAdapter)bs.Current;

				// Give the warning
				if (adapter.MCT)
				{
					string strMsg = "Changing the range of this channel changes the threshold\n";
					strMsg += "(and hysteresis) used as a trigger for this input. \n\n";
					strMsg += "Please check trigger settings in the Acquisition tab.\n";
					string strCaption = "Multi-Channel Trigger Input";
					DialogResult rslt = MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// The finally block makes the base disposal run even if releasing this page's own
		/// resources throws. The finalizer path, with disposing false, only calls the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				try {
					this.DisposeResources();
				} finally {
					base.Dispose( true );
				}
			} else {
				base.Dispose( false );
			}
		}
	}

	/// <summary>
	/// Combo cell that shows the DisplayMember of the DataSource item whose ValueMember equals the
	/// cell value, and turns a shown name back into that value. Mono's combo cell formats and
	/// parses through DataGridViewCell alone (and its grid raises no CellParsing); on .NET the
	/// base cell already maps this way, so the result is the same there.
	/// </summary>
	internal class NamedComboBoxCell : DataGridViewComboBoxCell
	{
		private object ItemWith(string member, object value) {
			if (value != null && DataSource != null && !string.IsNullOrEmpty(member))
				foreach (object item in (System.Collections.IEnumerable)DataSource)
					if (Equals(Member(item, member), value))
						return item;
			return null;
		}

		private static object Member(object item, string member) {
			return TypeDescriptor.GetProperties(item)[member].GetValue(item);
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
			TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) {
			object shown = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
			object item = ItemWith(ValueMember, value);
			return item == null ? shown : Member(item, DisplayMember);
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
			TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) {
			object item = ItemWith(DisplayMember, formattedValue);
			return item == null ? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter) : Member(item, ValueMember);
		}
	}

	/// <summary>
	/// Check box cell that tells its grid of a click as .NET's cell does: CurrentCellDirtyStateChanged
	/// is raised, so the pages' handlers commit the toggle at once. Mono's cell only repaints. On .NET
	/// the toggle is already committed (or still dirty) by then, so nothing is raised twice.
	/// </summary>
	internal class NotifyingCheckBoxCell : DataGridViewCheckBoxCell
	{
		protected override void OnContentClick(DataGridViewCellEventArgs e) {
			base.OnContentClick(e);
			if (EditingCellValueChanged && !DataGridView.IsCurrentCellDirty)
				typeof(DataGridView).GetMethod("OnCurrentCellDirtyStateChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(DataGridView, new object[] { EventArgs.Empty });
		}
	}
}
