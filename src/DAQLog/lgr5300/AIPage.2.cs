using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using galsaren.lgr5300;
using galsaren;

namespace DAQLog.lgr5300
{
	/// <summary>
	/// Analog Log settings
	/// </summary>
	public class AIPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The caller's config block, held by pointer and only handed to AIAdapter.Channels. This
		/// page never frees it.
		/// </summary>
		private unsafe USB1616LGRConfig* _cfg;

		private DataGridView aiGrid;
		private BindingSource aiBS, modeBS, rangeBS, unitsBS;
		/// <summary>
		/// Starts true, so the first click on the Log header turns logging off for every channel.
		/// </summary>
		private bool enableAll;

		private DataGridViewTextBoxColumn colChan;
		private DataGridViewCheckBoxColumn colOn;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewComboBoxColumn colMode;
		private DataGridViewComboBoxColumn colRange;
		private DataGridViewComboBoxColumn colUnits;

		/// <summary>
		/// These are seeded from channel 0. Header clicks cycle from these values, not from each
		/// row's own value.
		/// </summary>
		private eVRange curRange;
		private eAIMode curMode;
		private eAIUnits curUnits;

		private bool _readOnly;

		/// <summary>
		/// Constuctor, read-only
		/// </summary>
		/// <param name="cfg"></param>
		/// <param name="ro"></param>
		public unsafe AIPage(USB1616LGRConfig* cfg, bool ro)
		{
			this._cfg = cfg;
			this.enableAll = true;
			this._readOnly = ro;

			this.InitializeComponent();

			//Set the grid to not generate the columns automatically
			this.aiGrid.AutoGenerateColumns = false;

			// Create data source
			this.aiBS = new BindingSource();
			// The grid is not bound yet. Binding happens in AIPage_Load, after the columns get
			// their property names.
			this.aiBS.DataSource = AIAdapter.Channels(this._cfg);

			// Create data sources for range and units
			this.unitsBS = new BindingSource();
			this.unitsBS.DataSource = AIAdapter.Units();

			// Use range values on the first channel to create a range data source
			AIAdapter adapter = (AIAdapter)aiBS.List[0];
			this.rangeBS = new BindingSource();
			// The column's range list comes from channel 0. Each row's own valid ranges are set on
			// the editor in aiGrid_EditingControlShowing.
			this.rangeBS.DataSource = adapter.Ranges();

			//Save state in case user clicks heading
			this.curMode = adapter.Mode;
			this.curRange = adapter.Range;
			this.curUnits = adapter.Unit;

			// Adjust heigth of window to accommodate each channel
			// Get size of Parent's DisplayRectangle
			Rectangle dRect = this.DisplayRectangle;
			// Height = Size.Height, plus Padding.Top, plus/minus scroll height
			int height = this.Height - dRect.Height;

			// Get number of channels to display
			int chanCnt = this.aiBS.List.Count;
			// Get logical height of row
			int rowht = this.aiGrid.RowTemplate.Height;
			// Determine physical size of grid
			Rectangle gridRect = this.aiGrid.DisplayRectangle;
			// Grid chrome is the grid height minus its display height. For example, 3 px chrome, 8
			// rows of 22 px and a 23 px header give a grid height of 3 + 176 + 23 = 202.
			int gridht = this.aiGrid.Height - gridRect.Height;
			// Compute the total height of the controls on this panel
			gridht = gridht + (chanCnt * rowht);
			gridht = gridht + this.aiGrid.ColumnHeadersHeight;

			// This the Top of grid within panel
			Point pt = this.aiGrid.Location;
			// Add the grid's top offset inside the page, 5 px as laid out.
			height = height + pt.Y;
			// Add Heights of each row
			height = height + gridht;
			// Add Padding.Bottom
			Padding pad = this.Padding;
			// The page height is chrome plus grid top plus grid height plus bottom padding. For
			// example, 0 + 5 + 202 + 5 = 212, still limited by MaximumSize height 405.
			height = height + pad.Bottom;

			// Resize the Size to fit all items
			this.Height = height;
			this.aiGrid.Height = gridht + 5;

		}

		/// <summary>
		/// Constuctor
		/// </summary>
		/// <param name="cfg"></param>
		public unsafe AIPage(USB1616LGRConfig* cfg)
		{
			this._cfg = cfg;
			this.enableAll = true;
			this._readOnly = false;

			this.InitializeComponent();

			//Set the grid to not generate the columns automatically
			this.aiGrid.AutoGenerateColumns = false;

			// Create data source
			this.aiBS = new BindingSource();
			this.aiBS.DataSource = AIAdapter.Channels(this._cfg);

			// Create data sources for range and units
			this.unitsBS = new BindingSource();
			this.unitsBS.DataSource = AIAdapter.Units();

			// Use range values on the first channel to create a range data source
			AIAdapter adapter = (AIAdapter)aiBS.List[0];
			this.rangeBS = new BindingSource();
			this.rangeBS.DataSource = adapter.Ranges();

			//Save state in case user clicks heading
			this.curMode = adapter.Mode;
			this.curRange = adapter.Range;
			this.curUnits = adapter.Unit;

			// Adjust heigth of window to accommodate each channel
			// Get size of Parent's DisplayRectangle
			Rectangle dRect = this.DisplayRectangle;
			// Height = Size.Height, plus Padding.Top, plus/minus scroll height
			int height = this.Height - dRect.Height;

			// Get number of channels to display
			int chanCnt = this.aiBS.List.Count;
			// Get logical height of row
			int rowht = this.aiGrid.RowTemplate.Height;
			// Determine physical size of grid
			Rectangle gridRect = this.aiGrid.DisplayRectangle;
			int gridht = this.aiGrid.Height - gridRect.Height;
			// Compute the total height of the controls on this panel
			gridht = gridht + (chanCnt * rowht);
			gridht = gridht + this.aiGrid.ColumnHeadersHeight;

			// This the Top of grid within panel
			Point pt = this.aiGrid.Location;
			height = height + pt.Y;
			// Add Heights of each row
			height = height + gridht;
			// Add Padding.Bottom
			Padding pad = this.Padding;
			height = height + pad.Bottom;

			// Resize the Size to fit all items
			this.Height = height;
			this.aiGrid.Height = gridht + 5;

		}

		/// <summary>
		/// Dispose of UI and UI data sources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Each binding source is disposed only if it was created. modeBS is never assigned
				// here, so its null check matters.
				if (this.aiBS != null) this.aiBS.Dispose();
				if (this.modeBS != null) this.modeBS.Dispose();
				if (this.rangeBS != null) this.rangeBS.Dispose();
				if (this.unitsBS != null) this.unitsBS.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code
		private System.ComponentModel.Container components = null;
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = null;
			DataGridViewCellStyle dataGridViewCellStyle2 = null;
			DataGridViewColumn[] dataGridViewColumnArray1 = null;

			dataGridViewCellStyle1 = new DataGridViewCellStyle();
			dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.aiGrid = new DataGridView();
                        this.colChan = new DataGridViewTextBoxColumn();
                        this.colOn = new DataGridViewCheckBoxColumn();
                        this.colName = new DataGridViewTextBoxColumn();
                        this.colMode = new DataGridViewComboBoxColumn();
                        this.colRange = new DataGridViewComboBoxColumn();
                        this.colUnits = new DataGridViewComboBoxColumn();
                        ((ISupportInitialize)(this.aiGrid)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // aiGrid
                        // 
                        this.aiGrid.AllowUserToAddRows = false;
                        this.aiGrid.AllowUserToDeleteRows = false;
                        this.aiGrid.AllowUserToResizeRows = false;
                        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
                        this.aiGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
                        dataGridViewColumnArray1 = new DataGridViewColumn[] {
                        this.colChan,
                        this.colOn,
                        this.colName,
                        this.colMode,
                        this.colRange,
                        this.colUnits};
                        this.aiGrid.Columns.AddRange(dataGridViewColumnArray1);
                        this.aiGrid.Location = new System.Drawing.Point(5, 5);
                        this.aiGrid.MaximumSize = new System.Drawing.Size(520, 0);
                        this.aiGrid.MinimumSize = new System.Drawing.Size(500, 325);
                        this.aiGrid.Name = "aiGrid";
                        this.aiGrid.RowHeadersVisible = false;
                        this.aiGrid.Size = new System.Drawing.Size(520, 325);
                        this.aiGrid.TabIndex = 0;
                        this.aiGrid.CellMouseLeave += new DataGridViewCellEventHandler(this.aiGrid_CellMouseLeave);
                        this.aiGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.aiGrid_ColumnHeaderMouseClick);
                        this.aiGrid.CellMouseEnter += new DataGridViewCellEventHandler(this.aiGrid_CellMouseEnter);
                        this.aiGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.aiGrid_EditingControlShowing);
                        this.aiGrid.CurrentCellDirtyStateChanged += new EventHandler(this.aiGrid_CurrentCellDirtyStateChanged);
                        this.aiGrid.DataError += new DataGridViewDataErrorEventHandler(this.aiGrid_DataError);
			// 
			// colChan
			// 
			this.colChan.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colChan.DefaultCellStyle = dataGridViewCellStyle2;
			this.colChan.HeaderText = "Chan";
			this.colChan.MinimumWidth = 55;
			this.colChan.Name = "colChan";
			this.colChan.ReadOnly = true;
			this.colChan.Width = 57;
			// 
			// colOn
			// 
			this.colOn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.colOn.HeaderText = "Log";
			this.colOn.MinimumWidth = 45;
			this.colOn.Name = "colOn";
			this.colOn.Width = 45;
			// 
			// colName
			// 
			this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colName.FillWeight = 90F;
			this.colName.HeaderText = "Name";
			this.colName.MaxInputLength = 32;
			this.colName.MinimumWidth = 100;
			this.colName.Name = "colName";
			// 
			// colMode
			// 
			this.colMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.colMode.FlatStyle = FlatStyle.Flat;
			this.colMode.HeaderText = "Mode";
			this.colMode.MinimumWidth = 100;
			this.colMode.Name = "colMode";
			// 
			// colRange
			// 
			this.colRange.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.colRange.FlatStyle = FlatStyle.Flat;
			this.colRange.HeaderText = "Range";
			this.colRange.MinimumWidth = 90;
			this.colRange.Name = "colRange";
			this.colRange.Width = 90;
			// 
			// colUnits
			// 
			this.colUnits.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.colUnits.FlatStyle = FlatStyle.Flat;
			this.colUnits.HeaderText = "Units";
			this.colUnits.MinimumWidth = 80;
			this.colUnits.Name = "colUnits";
			this.colUnits.Width = 80;
			// 
			// AIPage
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.aiGrid);
			this.MaximumSize = new System.Drawing.Size(700, 405);
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "AIPage";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(530, 355);
			this.Load += new EventHandler(this.AIPage_Load);
			((ISupportInitialize)(this.aiGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// UI initialization on first show
		/// Sets UI from config structure, Turns on event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AIPage_Load(object sender, EventArgs e)
		{
			// Binding and column setup happen on Load. CellValueChanged is hooked only at the end,
			// so filling the grid does not raise the range warning.
			this.aiGrid.DataSource = this.aiBS;

			this.colChan.DataPropertyName = "Chan";
			this.colName.DataPropertyName = "Name";
			// Setup checkbox
			this.colOn.DataPropertyName = "Enabled";
			this.colOn.ReadOnly = this._readOnly;
			// Setup range
			this.colRange.DataPropertyName = "Range";
			this.colRange.DisplayMember = "Name";
			this.colRange.ValueMember = "Code";
			this.colRange.DataSource = this.rangeBS;
			this.colRange.ReadOnly = this._readOnly;
			// Setup units combo
			this.colUnits.DataPropertyName = "Unit";
			this.colUnits.DataSource = this.unitsBS;
			// Setup mode combo
			this.colMode.DataPropertyName = "Mode";
			this.colMode.DataSource = AIAdapter.AllModes();
			this.colMode.ReadOnly = this._readOnly;

			// Enable cell-changed event now that we're done initing
			this.aiGrid.CellValueChanged += new DataGridViewCellEventHandler(this.aiGrid_CellValueChanged);
		}

		/// <summary>
		/// Update state when user clicks on the column heading
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// In read-only mode, only the Units header reacts to clicks.
			if (this._readOnly && (e.ColumnIndex != colUnits.Index)) return;

			if (e.ColumnIndex == colOn.Index)
			{
				// One shared flag flips, and every channel is set to it. Rows checked one by one
				// do not change the flag.
				this.enableAll = !this.enableAll;
				foreach (object o in aiBS.List)
				{
					AIAdapter adapter = (AIAdapter)o;
					if (adapter.Enabled != this.enableAll) adapter.Enabled = this.enableAll;
				}
			}
			else if (e.ColumnIndex == colMode.Index)
			{
				//Update the curMode to the next one
				if (this.curMode == eAIMode.SingleEnded) this.curMode = eAIMode.Differential;
				else this.curMode = eAIMode.SingleEnded;
				// The loop stops at the first channel above 7, so this relies on the list being in
				// ascending channel order.
				foreach (object o in aiBS.List)
				{
					AIAdapter adapter = (AIAdapter)o;
					//All channels above 7 are only SE
					if (adapter.Chan > 7) break;
					//Set adapter's mode
					if (adapter.Mode != curMode) adapter.Mode = curMode;
				}
			}
			else if (e.ColumnIndex == colRange.Index)
			{
				// Find out what curRange is on the aiGrid
				int i = 0;
				// i ends one past the matching entry, so it already indexes the next range. With 4
				// ranges and the current one at index 1, i becomes 2. At index 3, i becomes 4 and
				// wraps to 0. With no match, it also wraps to 0.
				foreach (object o in this.rangeBS)
				{
					AnalogRangeType r = (AnalogRangeType)o;
					i++;
					if (r.Code == this.curRange)
					{
						//We have found the value that equals Chan[0]
						break;
					}
				}
				//Bump it to the next value and wrap to 0 if it's the end
				if (i >= this.rangeBS.Count) i = 0;
				//Write the new curRange and rangeBS values
				this.curRange = ((AnalogRangeType)rangeBS.List[i]).Code;
				// Synchronize the value with the source
				foreach (object o in aiBS.List)
				{
					AIAdapter adapter = (AIAdapter)o;
					if (adapter.Range != this.curRange) adapter.Range = this.curRange;
				}
			}
			else if (e.ColumnIndex == colUnits.Index)
			{
				// Find out what curUnits is on the aiGrid
				int i = 0;
				// Same stepping as for ranges. i points one past the current unit and wraps to 0
				// at the end or when there is no match.
				foreach (object o in this.unitsBS)
				{
					eAIUnits u = (eAIUnits)o;
					i++;
					if (u == this.curUnits)
					{
						//We have found the value that equals Chan[0]
						break;
					}
				}
				//Bump it to the next value and wrap to 0 if it's the end
				if (i >= this.unitsBS.Count) i = 0;
				//Write the new curUnits and unitsBS values
				this.curUnits = (eAIUnits)this.unitsBS.List[i];
				// Synchronize the value with the source
				foreach (object o in aiBS.List)
				{
					AIAdapter adapter = (AIAdapter)o;
					if (adapter.Unit != curUnits) adapter.Unit = curUnits;
				}
			}

			// Update the UI to reflect the new values
			aiGrid.Refresh();
		}

		/// <summary>
		/// Set the cursor to show what action will be taken on Column Header click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// This checks the page's cursor, not the grid's, so a wait cursor set on the page
			// leaves the grid cursor untouched.
			if (this.Cursor == Cursors.WaitCursor) return;					// Do nothing now
			else if (e.RowIndex != -1) this.aiGrid.Cursor = Cursors.Default;	// Non-header cells are default cursor
			// Column Headers
			else if (this._readOnly)
			{
				this.aiGrid.Cursor = (e.ColumnIndex == colUnits.Index) ? Cursors.Hand : Cursors.Default;
			}
			else if (e.ColumnIndex == colOn.Index || e.ColumnIndex > colName.Index)
			{
				// "> colName.Index" covers Mode, Range and Units by their column order. Reordering
				// the columns changes which headers show the hand cursor.
				this.aiGrid.Cursor = Cursors.Hand;
			}
			else
			{
				this.aiGrid.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Restore cursor on mouse leave
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (this.Cursor == Cursors.WaitCursor) return;
		}

		/// <summary>
		/// Populates the combo box editors just fot the duration of the edit action
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
		    // bs.Current is the row being edited, and it supplies the per-channel lists.
		    BindingSource bs = (BindingSource)aiGrid.DataSource;
			AIAdapter ai = (AIAdapter)bs.Current;

		    // Set mode to combo of modes for the current channel
		    if (this.colMode.Index == this.aiGrid.CurrentCell.ColumnIndex)
		    {
			    BindingList<eAIMode> modes = ((AIAdapter)ai).Modes();
			    DataGridViewComboBoxEditingControl modeCombo = (DataGridViewComboBoxEditingControl)e.Control;
			    modeCombo.DataSource = modes;
			    modeCombo.SelectedItem = ai.Mode;
			    // The editing control is reused between edits. Removing the handler before adding
			    // it keeps exactly one subscription.
			    modeCombo.SelectionChangeCommitted -= new EventHandler(this.combo_SelectionChangeCommitted);
			    modeCombo.SelectionChangeCommitted += new EventHandler(this.combo_SelectionChangeCommitted);
		    }
		    // Set range to combo of current channel's valid ranges
		    else if (this.colRange.Index == this.aiGrid.CurrentCell.ColumnIndex)
		    {
			    DataGridViewComboBoxEditingControl rangeCombo = (DataGridViewComboBoxEditingControl)e.Control;
			    rangeCombo.DataSource = ai.Ranges();
			    rangeCombo.SelectedValue = ai.Range;
			    rangeCombo.SelectionChangeCommitted -= new EventHandler(this.combo_SelectionChangeCommitted);
			    rangeCombo.SelectionChangeCommitted += new EventHandler(this.combo_SelectionChangeCommitted);
		    }
		    // Set units combo of current channel's units
		    else if (this.colUnits.Index == this.aiGrid.CurrentCell.ColumnIndex)
		    {
			    DataGridViewComboBoxEditingControl unitsCombo = (DataGridViewComboBoxEditingControl)e.Control;
			    unitsCombo.DataSource = AIAdapter.Units();
			    unitsCombo.SelectedItem = ai.Unit;
			    unitsCombo.SelectionChangeCommitted -= new EventHandler(this.combo_SelectionChangeCommitted);
			    unitsCombo.SelectionChangeCommitted += new EventHandler(this.combo_SelectionChangeCommitted);
		    }
		}

		/// <summary>
		/// Put the grid into edit mode on opening combobox editor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void combo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Ending the edit on commit pushes the chosen item to the adapter at once, without
			// waiting for the cell to lose focus.
			aiGrid.EndEdit();
		}

		/// <summary>
		/// Swallow data error messages
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// This handler does nothing. Handling the event stops the grid's default error dialog,
			// so bad cell values are dropped silently.
			int colIndex = e.ColumnIndex;
			int rowIndex = e.RowIndex;
		}

		/// <summary>
		/// Handle checkbox value changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (this.colOn.Index == this.aiGrid.CurrentCell.ColumnIndex)
			{
				// Committing the checkbox on the first dirty change writes Enabled to the adapter
				// immediately.
				this.aiGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Popup a warning if the range changes on a MultiChannel Trigger Input
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aiGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (this.aiGrid.CurrentCell.ColumnIndex == this.colRange.Index)
			{
				// Get adapter for the current row
				BindingSource bs = (BindingSource)aiGrid.DataSource;
				// This uses the current row of the binding source, not e.RowIndex.
				AIAdapter adapter = (AIAdapter)bs.Current;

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

		#endregion Event Handling
	}
}
