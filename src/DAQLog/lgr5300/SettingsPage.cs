/*
 * Shows and edits a data logger configuration that the control reaches through raw pointers it
 * holds but does not own. On load it fills the channel grid, builds the pre- and post-trigger grid
 * from a DAQAdapter, and selects the current time stamp. Edits then flow back in two ways. Name
 * and unit or format changes in the channel grid go to the channel adapter for that row. A new
 * time stamp choice is written to the configuration through Module1.SetSampleTime. The pointed-to
 * memory must stay valid for as long as the control can raise events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using galsaren.lgr5300;
using galsaren;

namespace DAQLog.lgr5300 {
	public partial class SettingsPage : UserControl {
		private Container components;
		unsafe private USB1616LGRConfig* _cfg;
		unsafe private USB1616LGRDataLog* _dataLog;
		private BindingSource unitsBS;
		private DataGridView daqScanGrid;
		private DataGridView scanGridView;
		private DataGridViewTextBoxColumn colScanCount;
		private DataGridViewTextBoxColumn colRate;
		private ComboBox timeStampComboBox;
		private Label label1;
		private DataGridViewTextBoxColumn colChan;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colMode;
		private DataGridViewTextBoxColumn colOption;
		private DataGridViewComboBoxColumn colUnits;

		/// <summary>
		/// Holds one channel adapter per channel grid row, in row order. Handlers look up the entry
		/// by row index and test its type to choose between the AIAdapter, CIAdapter and DIAdapter
		/// paths.
		/// </summary>
		private ArrayList _chanList;

		unsafe public SettingsPage(USB1616LGRDataLog* dl, USB1616LGRConfig* cfg) {
			_cfg = cfg;
			_dataLog = dl;
			// If building the controls or the unit list throws, the finally block disposes the
			// partly built control before the exception propagates.
			bool ok = false;
			try {
				InitializeComponent();

				unitsBS = new BindingSource();
				unitsBS.DataSource = AIAdapter.Units();
				ok = true;
			}
			finally {
				if (!ok) {
					base.Dispose(true);
				}
			}
		}

		private void ReleaseResources() {
			{
				if (components != null) {
					components.Dispose();
				}
			}
			{
				if (unitsBS != null) {
					unitsBS.Dispose();
				}
			}
		}

		/// <summary>
		/// Owned components and the binding source are released only on an explicit Dispose, not
		/// from a finalizer. The finally block makes sure base disposal still runs if releasing
		/// them throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					ReleaseResources();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}

		private void InitializeComponent() {
			DataGridViewColumn[] scanColumns = null;
			DataGridViewColumn[] daqColumns = null;
			DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle chanStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle modeStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle optionStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle daqAlternatingRowStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle scanCountStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rateStyle = new DataGridViewCellStyle();
			scanGridView = new DataGridView();
			colChan = new DataGridViewTextBoxColumn();
			colName = new DataGridViewTextBoxColumn();
			colMode = new DataGridViewTextBoxColumn();
			colOption = new DataGridViewTextBoxColumn();
			colUnits = new DataGridViewComboBoxColumn();
			daqScanGrid = new DataGridView();
			colScanCount = new DataGridViewTextBoxColumn();
			colRate = new DataGridViewTextBoxColumn();
			timeStampComboBox = new ComboBox();
			label1 = new Label();
			((System.ComponentModel.ISupportInitialize)scanGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)daqScanGrid).BeginInit();
			SuspendLayout();
			//
			// scanGridView
			//
			scanGridView.AllowUserToAddRows = false;
			scanGridView.AllowUserToDeleteRows = false;
			Color menuColor = System.Drawing.SystemColors.Menu;
			alternatingRowStyle.BackColor = menuColor;
			scanGridView.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			scanGridView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
							| AnchorStyles.Left)));
			scanGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			scanColumns = new System.Windows.Forms.DataGridViewColumn[] {colChan, colName, colMode, colOption, colUnits};
			scanGridView.Columns.AddRange(scanColumns);
			Point scanGridLocation = new System.Drawing.Point(17, 133);
			scanGridView.Location = scanGridLocation;
			scanGridView.Name = "scanGridView";
			scanGridView.RowHeadersVisible = false;
			scanGridView.Size = new System.Drawing.Size(464, 191);
			scanGridView.TabIndex = 2;
			scanGridView.CellValueChanged += scanGridView_CellValueChanged;
			scanGridView.EditingControlShowing += scanGridView_EditingControlShowing;
			scanGridView.DataError += scanGridView_DataError;
			//
			// colChan
			//
			colChan.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			chanStyle.ForeColor = Color.Gray;
			colChan.DefaultCellStyle = chanStyle;
			colChan.HeaderText = "Channel";
			colChan.MinimumWidth = 80;
			colChan.Name = "colChan";
			colChan.ReadOnly = true;
			colChan.Width = 80;
			//
			// colName
			//
			colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colName.HeaderText = "Name";
			colName.Name = "colName";
			//
			// colMode
			//
			colMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			modeStyle.ForeColor = Color.Gray;
			colMode.DefaultCellStyle = modeStyle;
			colMode.FillWeight = 80;
			colMode.HeaderText = "Mode";
			colMode.MinimumWidth = 80;
			colMode.Name = "colMode";
			colMode.ReadOnly = true;
			colMode.Width = 80;
			//
			// colOption
			//
			colOption.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			optionStyle.ForeColor = Color.Gray;
			colOption.DefaultCellStyle = optionStyle;
			colOption.HeaderText = "";
			colOption.Name = "colOption";
			colOption.ReadOnly = true;
			//
			// colUnits
			//
			colUnits.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			colUnits.FlatStyle = FlatStyle.Flat;
			colUnits.HeaderText = "Units/Format";
			colUnits.Name = "colUnits";
			//
			// daqScanGrid
			//
			daqScanGrid.AllowUserToAddRows = false;
			daqScanGrid.AllowUserToDeleteRows = false;
			daqScanGrid.AllowUserToResizeRows = false;
			Color daqMenuColor = System.Drawing.SystemColors.Menu;
			daqAlternatingRowStyle.BackColor = daqMenuColor;
			daqScanGrid.AlternatingRowsDefaultCellStyle = daqAlternatingRowStyle;
			daqScanGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			daqColumns = new System.Windows.Forms.DataGridViewColumn[] {colScanCount, colRate};
			daqScanGrid.Columns.AddRange(daqColumns);
			Point daqGridLocation = new Point(17, 50);
			daqScanGrid.Location = daqGridLocation;
			daqScanGrid.Name = "daqScanGrid";
			daqScanGrid.RowHeadersWidth = 120;
			daqScanGrid.Size = new Size(464, 77);
			daqScanGrid.TabIndex = 1;
			//
			// colScanCount
			//
			colScanCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			scanCountStyle.ForeColor = Color.Gray;
			colScanCount.DefaultCellStyle = scanCountStyle;
			colScanCount.HeaderText = "Count (Scans)";
			colScanCount.Name = "colScanCount";
			colScanCount.ReadOnly = true;
			colScanCount.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// colRate
			//
			colRate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			rateStyle.ForeColor = Color.Gray;
			colRate.DefaultCellStyle = rateStyle;
			colRate.HeaderText = "Rate(Hz)";
			colRate.Name = "colRate";
			colRate.ReadOnly = true;
			colRate.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// timeStampComboBox
			//
			timeStampComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			timeStampComboBox.FormattingEnabled = true;
			Point timeStampLocation = new Point(137, 23);
			timeStampComboBox.Location = timeStampLocation;
			timeStampComboBox.Name = "timeStampComboBox";
			timeStampComboBox.Size = new Size(344, 21);
			timeStampComboBox.TabIndex = 0;
			//
			// label1
			//
			Point labelLocation = new Point(20, 23);
			label1.Location = labelLocation;
			label1.Name = "label1";
			label1.Size = new Size(111, 20);
			label1.TabIndex = 3;
			label1.Text = "Time Stamp:";
			label1.TextAlign = ContentAlignment.MiddleRight;
			//
			// SettingsPage
			//
			Controls.Add(label1);
			Controls.Add(timeStampComboBox);
			Controls.Add(daqScanGrid);
			Controls.Add(scanGridView);
			Name = "SettingsPage";
			Size = new Size(500, 338);
			Load += SettingsPage_Load;
			((System.ComponentModel.ISupportInitialize)scanGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)daqScanGrid).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// The order matters here. daqScanGrid_Init may write a sample time of 0 when pacing is
		/// off, and the combo then reads that value back. The change handler is attached last, so
		/// setting the initial selection does not write to the configuration.
		/// </summary>
		unsafe private void SettingsPage_Load(object sender, EventArgs e) {
			scanGridView_Init(global::Module1.GetChannelList(_cfg));
			daqScanGrid_Init();
			timeStampComboBox.DataSource = TimeStampType.TimeStampTypes();
			timeStampComboBox.DisplayMember = "Name";
			timeStampComboBox.ValueMember = "Code";
			timeStampComboBox.SelectedValue = (eTimeStampType)global::Module1.GetSampleTime((Config*)_cfg);
			timeStampComboBox.SelectedValueChanged += timeStampComboBox_SelectedValueChanged;
		}
		/// <summary>
		/// One row per entry of the scan list (12-byte entries from +12 to +16 of its header, the
		/// channel's shared handle at +4 of each entry), in scan order. Each entry is matched by
		/// its channel address against the analog (+392), digital (+416) and counter (+440)
		/// channel lists of the configuration, and the adapter for that list position goes into
		/// _chanList. Rows are built detached and then added, so filling them raises no
		/// CellValueChanged. The Units/Format cell lists the unit names for analog channels and
		/// the format names otherwise.
		/// </summary>
		unsafe private void scanGridView_Init(NativeOperatorShims.DequeHeader* chanList) {
			_chanList = new ArrayList();
			byte* last = (byte*)*(int*)((byte*)chanList + 16);
			for (byte* entry = (byte*)*(int*)((byte*)chanList + 12); entry != last; entry += 12) {
				int channel = *(int*)(entry + 4);
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(scanGridView);
				DataGridViewComboBoxCell unitCell = (DataGridViewComboBoxCell)row.Cells[colUnits.Index];
				int index;

				if ((index = ChannelIndex((byte*)_cfg + 392, channel)) >= 0) {
					AIAdapter ai = new AIAdapter(_cfg, index);
					_chanList.Add(ai);
					row.Cells[colChan.Index].Value = string.Format("AI {0}", index);
					row.Cells[colName.Index].Value = ai.Name;
					row.Cells[colMode.Index].Value = ai.Mode.ToString();
					foreach (AnalogRangeType range in ai.Ranges()) {
						if (range.Code == ai.Range) row.Cells[colOption.Index].Value = range.Name;
					}
					unitCell.Items.AddRange(Enum.GetNames(typeof(eAIUnits)));
					unitCell.Value = Enum.GetName(typeof(eAIUnits), ai.Unit);
				}
				else if ((index = ChannelIndex((byte*)_cfg + 416, channel)) >= 0) {
					DIAdapter di = new DIAdapter(_cfg, index);
					_chanList.Add(di);
					row.Cells[colChan.Index].Value = string.Format("DI {0}", index);
					row.Cells[colName.Index].Value = di.Name;
					unitCell.Items.AddRange(Enum.GetNames(typeof(eDIFormat)));
					unitCell.Value = Enum.GetName(typeof(eDIFormat), di.Format);
				}
				else if ((index = ChannelIndex((byte*)_cfg + 440, channel)) >= 0) {
					CIAdapter ci = new CIAdapter(_cfg, index);
					_chanList.Add(ci);
					row.Cells[colChan.Index].Value = string.Format("CI {0}", index);
					row.Cells[colName.Index].Value = ci.Name;
					row.Cells[colMode.Index].Value = ci.Mode.ToString();
					row.Cells[colOption.Index].Value = ci.Option.ToString();
					unitCell.Items.AddRange(Enum.GetNames(typeof(eDIFormat)));
					unitCell.Value = Enum.GetName(typeof(eDIFormat), ci.Format);
				}
				else {
					continue;
				}
				scanGridView.Rows.Add(row);
			}
		}

		/// <summary>
		/// Position of the channel at address channel in the vector of 8-byte shared handles at
		/// list (first element at +12, last at +16), or -1 when it is not there.
		/// </summary>
		unsafe private static int ChannelIndex(byte* list, int channel) {
			int index = 0;
			byte* last = (byte*)*(int*)(list + 16);
			for (byte* element = (byte*)*(int*)(list + 12); element != last; element += 8, index++) {
				if (*(int*)element == channel) return index;
			}
			return -1;
		}

		private void scanGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			// Cancels every data error the grid reports, so its default error dialog never
			// appears.
			e.Cancel = true;
		}

		/// <summary>
		/// Only the Name and Units/Format columns are editable, so any column other than Name is
		/// treated as the unit or format. The text is parsed back into the enum by name, and
		/// Enum.Parse throws if the text is not a member name.
		/// </summary>
		private void scanGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// determine it's an AI or DI channel
			AIAdapter ai = null;
			CIAdapter ci = null;
			DIAdapter di = null;
			if (e.RowIndex < 0 || e.RowIndex >= _chanList.Count) return;
			ai = _chanList[e.RowIndex] as AIAdapter;
			ci = _chanList[e.RowIndex] as CIAdapter;
			di = _chanList[e.RowIndex] as DIAdapter;

			if (ai != null) {
				if (e.ColumnIndex == colName.Index) {
					ai.Name = scanGridView.CurrentCell.Value.ToString();
				}
				else {
					ai.Unit = (eAIUnits)Enum.Parse(typeof(eAIUnits), scanGridView.CurrentCell.Value.ToString());
				}
			}
			else if (ci != null) {
				if (e.ColumnIndex == colName.Index) {
					ci.Name = scanGridView.CurrentCell.Value.ToString();
				}
				else {
					ci.Format = (eDIFormat)Enum.Parse(typeof(eDIFormat), scanGridView.CurrentCell.Value.ToString());
				}
			}

			// DIO
			else if (di != null) {
				if (e.ColumnIndex == colName.Index) {
					di.Name = scanGridView.CurrentCell.Value.ToString();
				}
				else {
					di.Format = (eDIFormat)Enum.Parse(typeof(eDIFormat), scanGridView.CurrentCell.Value.ToString());
				}
			}
		}

		/// <summary>
		/// Builds two rows, Pre-Trigger and Post-Trigger, each holding a scan count and a rate.
		/// Counts are read in scans and rates in Hz. The adapter is disposed in the finally block
		/// even if reading fails.
		/// </summary>
		unsafe private void daqScanGrid_Init() {
			DataGridViewTextBoxCell cell;
			DAQAdapter daq = null;
			DataGridViewRow row = null;
			cell = null;
			bool pacing = true;
			daq = new DAQAdapter(_cfg);
			try {
				daq.DurationUnit = eDAQDuration.scans;
				pacing = true;
				// With no pacing there is no rate to show, so both rate cells read NA. The time
				// stamp choice is also locked, and the sample time is set to 0.
				if (daq.PacingUnit == eDAQPacing.External) {
					pacing = false;
					timeStampComboBox.Enabled = false;
					timeStampComboBox.SelectedValue = eTimeStampType.None;
					global::Module1.SetSampleTime((Config*)_cfg, 0);
				}
				else {
					daq.PacingUnit = eDAQPacing.Hz;
				}
				// do PreTrig first
				row = new DataGridViewRow();
				row.HeaderCell.Value = "Pre-Trigger";

				// Scan count
				cell = new DataGridViewTextBoxCell();
				// Pre-trigger values only apply when a trigger type is set. The post-trigger count
				// is always shown.
				if (daq.TriggerType == eTrigType.Immediate) {
					cell.Value = "NA";
				}
				else {
					cell.Value = daq.PreTrigLength.ToString();
				}
				row.Cells.Add(cell);

				// rate
				cell = new DataGridViewTextBoxCell();
				if (daq.TriggerType == eTrigType.Immediate || !pacing) {
					cell.Value = "NA";
				}
				else {
					cell.Value = daq.PreTrigRate.ToString();
				}
				row.Cells.Add(cell);

				daqScanGrid.Rows.Add(row);

				// Scan count
				row = new DataGridViewRow();
				row.HeaderCell.Value = "Post-Trigger";
				cell = new DataGridViewTextBoxCell();
				cell.Value = daq.PostTrigLength.ToString();

				row.Cells.Add(cell);

				// rate
				cell = new DataGridViewTextBoxCell();
				if (pacing) {
					cell.Value = daq.PostTrigRate.ToString();
				}
				else {
					cell.Value = "NA";
				}
				row.Cells.Add(cell);

				daqScanGrid.Rows.Add(row);
			}
			finally {
				daq.Dispose();
			}
		}

		unsafe private void timeStampComboBox_SelectedValueChanged(object sender, EventArgs e) {
			// SelectedValue is the Code member of the chosen item, because the ValueMember was set
			// to it on load.
			global::Module1.SetSampleTime((Config*)_cfg, (int)timeStampComboBox.SelectedValue);
		}

		private void combo_SelectionChangeCommitted(object sender, EventArgs e) {
			// Commits the edit right away, so CellValueChanged fires without waiting for the user
			// to leave the cell.
			scanGridView.EndEdit();
		}

		/// <summary>
		/// Only combo editors are handled here; the Name column's text editor returns early. The
		/// grid can reuse the same editor for different cells, so each handler is removed before it
		/// is added, keeping a single subscription. The combo is preset to the enum name of the
		/// row's current unit or format.
		/// </summary>
		private void scanGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
			// Set the event handler when a ComboBox editor is showing.
			DataGridViewComboBoxEditingControl combo = null;

			combo = e.Control as DataGridViewComboBoxEditingControl;
			if (combo == null) return;

			int rowIndex = scanGridView.CurrentCell.RowIndex;

			AIAdapter ai = null;
			CIAdapter ci = null;
			DIAdapter di = null;

			ai = _chanList[rowIndex] as AIAdapter;
			ci = _chanList[rowIndex] as CIAdapter;
			di = _chanList[rowIndex] as DIAdapter;

			if (ai != null) {
				combo.SelectedItem = Enum.GetName(typeof(eAIUnits), ai.Unit);
			}
			else if (ci != null) {
				combo.SelectedItem = Enum.GetName(typeof(eDIFormat), ci.Format);
			}
			else if (di != null) {
				combo.SelectedItem = Enum.GetName(typeof(eDIFormat), di.Format);
			}

			// make sure we don't have multiple handlers
			combo.SelectedValueChanged -= combo_SelectedValueChanged;
			combo.SelectedValueChanged += combo_SelectedValueChanged;

			// make sure we don't have multiple handlers
			combo.SelectionChangeCommitted -= combo_SelectionChangeCommitted;
			combo.SelectionChangeCommitted += combo_SelectionChangeCommitted;
		}


		private void scanGridView_MouseDown(object sender, MouseEventArgs ea) {
			DataGridView.HitTestInfo info = null;

			info = scanGridView.HitTest(ea.X, ea.Y);

			if (info.Type != DataGridViewHitTestType.Cell) return;

			// allow for click in column beyond channel/name/mode
			if (info.ColumnIndex > 2)
				scanGridView.CurrentCell = scanGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
		}

		private void combo_SelectedValueChanged(object sender, EventArgs e) {
			DataGridViewComboBoxEditingControl combo = null;

			combo = sender as DataGridViewComboBoxEditingControl;
			if (combo == null || combo.SelectedItem == null) return;
			// Stores the item's text, which CellValueChanged later parses back into the enum by
			// name.
			scanGridView.CurrentCell.Value = combo.SelectedItem.ToString();
		}
	}
}
