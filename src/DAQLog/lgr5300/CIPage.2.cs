/*
 * Builds a three-grid editor for the counter channels of the device configuration that `_cfg`
 * points to, showing every channel row from one shared `BindingSource` (`ciBS`). The constructor
 * loads the channel adapters and the Modulo N display format; `CIPage_Load` later binds each
 * column to an adapter property and seeds the cycling state from counter 0. While a combo cell is
 * being edited, the per-row choice lists come from the adapter itself. Committed selections and
 * checkbox clicks are written back at once instead of waiting for the cell to lose focus. The
 * header-click handlers cycle one value through a list and copy it to many counters at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

// Counter Input form for some LGR & LongPro devices

namespace DAQLog.lgr5300
{
	public unsafe class CIPage : UserControl
	{
		/// <summary>
		/// Raw pointer into the device configuration. It is handed to `CIAdapter.Channels` and cast
		/// for `Module1.GetDeviceType`, so it must stay valid for as long as this control lives.
		/// </summary>
		private galsaren.lgr5300.USB1616LGRConfig* _cfg;
		/// <summary>
		/// Display and entry format for the Modulo N column. Parsing, validation and the radio
		/// buttons all read it, so it must be set before a radio button is changed.
		/// </summary>
		private galsaren.eDIFormat _format = galsaren.eDIFormat.Decimal;

		// binding source for counters
		private BindingSource ciBS = new BindingSource();
		/// <summary>
		/// Toggle state for the Log header: each toggle flips it and writes it to every counter.
		/// </summary>
		private bool enableAll = true;
		/// <summary>
		/// Mode value last applied from the header cycle, seeded from counter 0 in `CIPage_Load`.
		/// The Option, Tick Size and Index header cycles only touch counters whose `Mode` equals
		/// this value.
		/// </summary>
		private galsaren.eCIMode curMode;
		private BindingSource modesBS = new BindingSource();

		/// <summary>
		/// The `curCtr*` values and their binding sources hold the current cycle position and the
		/// choice lists, both taken from counter 0. They are rebuilt whenever the Mode header
		/// changes the mode.
		/// </summary>
		private galsaren.lgr5300.CounterOptionCode curCtrOption;
		private BindingSource curCtrOptionsBS = new BindingSource();

		private BindingSource curCtrTickSizesBS = new BindingSource();
		private galsaren.lgr5300.TickSizeCode curCtrTickSize;

		private BindingSource curCtrIndexModesBS = new BindingSource();
		private galsaren.lgr5300.IndexModeCode curCtrIndexMode;

		/// <summary>
		/// Toggle state for the Debounce header, seeded from counter 0's `DebounceApply`.
		/// </summary>
		private bool enableDebounce = false;
		private BindingSource dbncModesBS = new BindingSource();
		private galsaren.eDebounceMode dbncMode;

		private BindingSource dbncTimesBS = new BindingSource();
		private galsaren.eDebounceTime dbncTime;

		private BindingSource dbncEdgesBS = new BindingSource();
		private galsaren.eDebounceEdge dbncEdge;

		/// <summary>
		/// Modulo mode last applied from the Modulo Mode header cycle.
		/// </summary>
		private galsaren.eModuloMode curMM;
		private BindingSource mmBS = new BindingSource();

		private GroupBox DebounceGroup;
		private DataGridView debounceGrid;
		private DataGridView ciGrid;
		private GroupBox ctrConfigGroup;
		private Label label1;
		private RadioButton radioHexadecimal;
		private RadioButton radioDecimal;
		private DataGridView ciGrid2;
		private DataGridViewTextBoxColumn colChan2;
		private DataGridViewCheckBoxColumn colNoReset;
		private DataGridViewComboBoxColumn colZMode;
		private DataGridViewComboBoxColumn colIndexEdge;
		private DataGridViewTextBoxColumn colModuloN;
		private DataGridViewComboBoxColumn colModuloMode;
		private DataGridViewTextBoxColumn colDbncChan;
		private DataGridViewCheckBoxColumn colDbncEnabled;
		private DataGridViewComboBoxColumn colDbncMode;
		private DataGridViewComboBoxColumn colDbncTime;
		private DataGridViewComboBoxColumn colDbncEdge;
		private DataGridViewComboBoxColumn colBEdge;
		private DataGridViewTextBoxColumn colChan;
		private DataGridViewCheckBoxColumn colEnabled;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewComboBoxColumn colMode;
		private DataGridViewComboBoxColumn colOption;
		private DataGridViewComboBoxColumn colTickSize;

		/// <summary>
		/// When true, header cycling and format write-back do nothing, and the editable columns are
		/// made read-only in `CIPage_Load`.
		/// </summary>
		private bool _readOnly;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Read-only variant. It sets the ModuloN display format and checks the radio button that
		/// matches the stored format.
		/// </summary>
		public unsafe CIPage(galsaren.lgr5300.USB1616LGRConfig* cfg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ro) {
			_cfg = cfg;
			_readOnly = ro;

			galsaren.lgr5300.CIAdapter ciAdp = null;
			bool readOnlyOK = false;
			try {
				// `InitializeComponent` wires `radioDecimal_CheckedChanged`. Because `_format` is
				// set before `radioHexadecimal` is checked, the unchecking of Decimal that this
				// causes hits the handler's early return, and no counter is rewritten.
				this.InitializeComponent();
				// load all counter info into binding lists
				this.ciBS.DataSource = galsaren.lgr5300.CIAdapter.Channels(_cfg);

				// can query current format
				ciAdp = (galsaren.lgr5300.CIAdapter)ciBS.List[0];
				// The format is read from counter 0 only. `ciBS.List[0]` needs at least one
				// channel; otherwise an exception escapes and the `finally` block disposes the
				// half-built control.
				_format = ciAdp.Format;
				if (_format == galsaren.eDIFormat.Decimal) {
					this.colModuloN.DefaultCellStyle.Format = "D";
				} else {
					this.colModuloN.DefaultCellStyle.Format = "X";
					this.radioHexadecimal.Checked = true;
				}
				readOnlyOK = true;
			} finally {
				// If the constructor failed, the flag is still false, so the control is disposed
				// before the exception leaves the constructor.
				if (!readOnlyOK) {
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Editable variant. It checks whichever radio button matches the stored format, and its
		/// `_readOnly` stays false.
		/// </summary>
		public unsafe CIPage(galsaren.lgr5300.USB1616LGRConfig* cfg) {
			_cfg = cfg;

			galsaren.lgr5300.CIAdapter ciAdp = null;
			bool Writeable = false;
			try {
				this.InitializeComponent();
				// load all counter info into binding lists
				this.ciBS.DataSource = galsaren.lgr5300.CIAdapter.Channels(_cfg);

				// can query current format
				ciAdp = (galsaren.lgr5300.CIAdapter)ciBS.List[0];
				_format = ciAdp.Format;
				if (_format == galsaren.eDIFormat.Decimal) {
					this.colModuloN.DefaultCellStyle.Format = "D";
					this.radioDecimal.Checked = true;
				} else {
					this.colModuloN.DefaultCellStyle.Format = "X";
					this.radioHexadecimal.Checked = true;
				}
				Writeable = true;
			} finally {
				// This is the same cleanup-on-failure rule as in the read-only constructor: the
				// control is disposed only when the body did not finish.
				if (!Writeable) {
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Called only from `Dispose(true)`. It frees the designer container and every binding
		/// source this control created, including `ciBS`, which all three grids share.
		/// </summary>
		private void ReleaseResources() {
			if (this.components != null) {
				this.components.Dispose();
			}
			if (this.dbncTimesBS != null) {
				this.dbncTimesBS.Dispose();
			}
			if (this.dbncEdgesBS != null) {
				this.dbncEdgesBS.Dispose();
			}
			if (this.dbncModesBS != null) {
				this.dbncModesBS.Dispose();
			}
			if (this.modesBS != null) {
				this.modesBS.Dispose();
			}
			if (this.curCtrOptionsBS != null) {
				this.curCtrOptionsBS.Dispose();
			}
			if (this.curCtrTickSizesBS != null) {
				this.curCtrTickSizesBS.Dispose();
			}
			if (this.curCtrIndexModesBS != null) {
				this.curCtrIndexModesBS.Dispose();
			}
			if (this.mmBS != null) {
				this.mmBS.Dispose();
			}
			if (this.ciBS != null) {
				this.ciBS.Dispose();
			}
		}

		/// <summary>
		/// Builds the layout. The two grids in Counter Settings sit at y=18 and y=142 inside
		/// `ctrConfigGroup`, and the Debounce group starts at y=295. Each grid gets its own event
		/// handlers, except for `CellParsing`, `CellFormatting`, `CellValidating` and `DataError`,
		/// which the two counter grids share.
		/// </summary>
		private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.DebounceGroup = new System.Windows.Forms.GroupBox();
            this.debounceGrid = new System.Windows.Forms.DataGridView();
            this.colDbncChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDbncEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDbncMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDbncTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDbncEdge = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colBEdge = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ciGrid = new System.Windows.Forms.DataGridView();
            this.colChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOption = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTickSize = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ctrConfigGroup = new System.Windows.Forms.GroupBox();
            this.ciGrid2 = new System.Windows.Forms.DataGridView();
            this.colChan2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoReset = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colZMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIndexEdge = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colModuloN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModuloMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.radioHexadecimal = new System.Windows.Forms.RadioButton();
            this.radioDecimal = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.DebounceGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debounceGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciGrid)).BeginInit();
            this.ctrConfigGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ciGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // DebounceGroup
            // 
            this.DebounceGroup.Controls.Add(this.debounceGrid);
            this.DebounceGroup.Location = new System.Drawing.Point(0, 295);
            this.DebounceGroup.MaximumSize = new System.Drawing.Size(540, 140);
            this.DebounceGroup.MinimumSize = new System.Drawing.Size(518, 140);
            this.DebounceGroup.Name = "DebounceGroup";
            this.DebounceGroup.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.DebounceGroup.Size = new System.Drawing.Size(540, 140);
            this.DebounceGroup.TabIndex = 2;
            this.DebounceGroup.TabStop = false;
            this.DebounceGroup.Text = "Counter Input Settings";
            // 
            // debounceGrid
            // 
            this.debounceGrid.AllowUserToAddRows = false;
            this.debounceGrid.AllowUserToDeleteRows = false;
            this.debounceGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Menu;
            this.debounceGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.debounceGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.debounceGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.debounceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.debounceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDbncChan,
            this.colDbncEnabled,
            this.colDbncMode,
            this.colDbncTime,
            this.colDbncEdge,
            this.colBEdge});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.debounceGrid.DefaultCellStyle = dataGridViewCellStyle7;
            this.debounceGrid.Location = new System.Drawing.Point(5, 18);
            this.debounceGrid.MaximumSize = new System.Drawing.Size(0, 129);
            this.debounceGrid.MinimumSize = new System.Drawing.Size(520, 108);
            this.debounceGrid.Name = "debounceGrid";
            this.debounceGrid.RowHeadersVisible = false;
            this.debounceGrid.ShowEditingIcon = false;
            this.debounceGrid.Size = new System.Drawing.Size(520, 115);
            this.debounceGrid.TabIndex = 0;
            this.debounceGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.debounceGrid_EditingControlShowing);
            // 
            // colDbncChan
            // 
            this.colDbncChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDbncChan.HeaderText = "Ctr #";
            this.colDbncChan.MinimumWidth = 55;
            this.colDbncChan.Name = "colDbncChan";
            this.colDbncChan.ReadOnly = true;
            this.colDbncChan.Width = 55;
            // 
            // colDbncEnabled
            // 
            this.colDbncEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDbncEnabled.HeaderText = "Debounce";
            this.colDbncEnabled.MinimumWidth = 65;
            this.colDbncEnabled.Name = "colDbncEnabled";
            this.colDbncEnabled.Width = 65;
            // 
            // colDbncMode
            // 
            this.colDbncMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDbncMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDbncMode.HeaderText = "Debounce Mode";
            this.colDbncMode.MinimumWidth = 100;
            this.colDbncMode.Name = "colDbncMode";
            this.colDbncMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colDbncTime
            // 
            this.colDbncTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDbncTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDbncTime.HeaderText = "Debounce Time";
            this.colDbncTime.MinimumWidth = 100;
            this.colDbncTime.Name = "colDbncTime";
            // 
            // colDbncEdge
            // 
            this.colDbncEdge.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDbncEdge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDbncEdge.HeaderText = "Phase A Edge";
            this.colDbncEdge.MinimumWidth = 80;
            this.colDbncEdge.Name = "colDbncEdge";
            // 
            // colBEdge
            // 
            this.colBEdge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colBEdge.HeaderText = "Phase B Edge";
            this.colBEdge.MinimumWidth = 80;
            this.colBEdge.Name = "colBEdge";
            // 
            // ciGrid
            // 
            this.ciGrid.AllowUserToAddRows = false;
            this.ciGrid.AllowUserToDeleteRows = false;
            this.ciGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Menu;
            this.ciGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ciGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ciGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ciGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChan,
            this.colEnabled,
            this.colName,
            this.colMode,
            this.colOption,
            this.colTickSize});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ciGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.ciGrid.Location = new System.Drawing.Point(5, 18);
            this.ciGrid.MaximumSize = new System.Drawing.Size(0, 129);
            this.ciGrid.MinimumSize = new System.Drawing.Size(500, 108);
            this.ciGrid.Name = "ciGrid";
            this.ciGrid.RowHeadersVisible = false;
            this.ciGrid.Size = new System.Drawing.Size(520, 115);
            this.ciGrid.TabIndex = 2;
            this.ciGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.ciGrid_CellParsing);
            this.ciGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ciGrid_CellFormatting);
            this.ciGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ciGrid_CellValidating);
            this.ciGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.ciGrid_CurrentCellDirtyStateChanged);
            this.ciGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ciGrid_DataError);
            // 
            // colChan
            // 
            this.colChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colChan.HeaderText = "Ctr #";
            this.colChan.MinimumWidth = 55;
            this.colChan.Name = "colChan";
            this.colChan.ReadOnly = true;
            this.colChan.Width = 55;
            // 
            // colEnabled
            // 
            this.colEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEnabled.HeaderText = "Log";
            this.colEnabled.MinimumWidth = 45;
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.Width = 45;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.FillWeight = 90F;
            this.colName.HeaderText = "Name";
            this.colName.MaxInputLength = 32;
            this.colName.MinimumWidth = 90;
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
            // colOption
            // 
            this.colOption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colOption.HeaderText = "Option";
            this.colOption.MinimumWidth = 80;
            this.colOption.Name = "colOption";
            this.colOption.Width = 80;
            // 
            // colTickSize
            // 
            this.colTickSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTickSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colTickSize.HeaderText = "Tick Size";
            this.colTickSize.MinimumWidth = 90;
            this.colTickSize.Name = "colTickSize";
            this.colTickSize.Width = 90;
            // 
            // ctrConfigGroup
            // 
            this.ctrConfigGroup.Controls.Add(this.ciGrid2);
            this.ctrConfigGroup.Controls.Add(this.radioHexadecimal);
            this.ctrConfigGroup.Controls.Add(this.radioDecimal);
            this.ctrConfigGroup.Controls.Add(this.label1);
            this.ctrConfigGroup.Controls.Add(this.ciGrid);
            this.ctrConfigGroup.Location = new System.Drawing.Point(0, 0);
            this.ctrConfigGroup.MaximumSize = new System.Drawing.Size(540, 300);
            this.ctrConfigGroup.MinimumSize = new System.Drawing.Size(520, 290);
            this.ctrConfigGroup.Name = "ctrConfigGroup";
            this.ctrConfigGroup.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.ctrConfigGroup.Size = new System.Drawing.Size(540, 290);
            this.ctrConfigGroup.TabIndex = 3;
            this.ctrConfigGroup.TabStop = false;
            this.ctrConfigGroup.Text = "Counter Settings";
            // 
            // ciGrid2
            // 
            this.ciGrid2.AllowUserToAddRows = false;
            this.ciGrid2.AllowUserToDeleteRows = false;
            this.ciGrid2.AllowUserToResizeRows = false;
            this.ciGrid2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ciGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ciGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ciGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChan2,
            this.colNoReset,
            this.colZMode,
            this.colIndexEdge,
            this.colModuloN,
            this.colModuloMode});
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ciGrid2.DefaultCellStyle = dataGridViewCellStyle;
            this.ciGrid2.Location = new System.Drawing.Point(5, 142);
            this.ciGrid2.MinimumSize = new System.Drawing.Size(0, 108);
            this.ciGrid2.Name = "ciGrid2";
            this.ciGrid2.RowHeadersVisible = false;
            this.ciGrid2.Size = new System.Drawing.Size(520, 115);
            this.ciGrid2.TabIndex = 6;
            this.ciGrid2.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.ciGrid_CellParsing);
            this.ciGrid2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ciGrid_CellFormatting);
            this.ciGrid2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ciGrid_CellValidating);
            this.ciGrid2.CurrentCellDirtyStateChanged += new System.EventHandler(this.ciGrid2_CurrentCellDirtyStateChanged);
            this.ciGrid2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ciGrid_DataError);
            // 
            // colChan2
            // 
            this.colChan2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colChan2.HeaderText = "Ctr #";
            this.colChan2.MinimumWidth = 55;
            this.colChan2.Name = "colChan2";
            this.colChan2.ReadOnly = true;
            this.colChan2.Width = 55;
            // 
            // colNoReset
            // 
            this.colNoReset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colNoReset.HeaderText = "No Reset";
            this.colNoReset.MinimumWidth = 55;
            this.colNoReset.Name = "colNoReset";
            this.colNoReset.Width = 58;
            // 
            // colZMode
            // 
            this.colZMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colZMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colZMode.HeaderText = "Index";
            this.colZMode.MinimumWidth = 80;
            this.colZMode.Name = "colZMode";
            this.colZMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colZMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colZMode.Width = 80;
            // 
            // colIndexEdge
            // 
            this.colIndexEdge.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIndexEdge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIndexEdge.HeaderText = "Index Edge";
            this.colIndexEdge.MinimumWidth = 90;
            this.colIndexEdge.Name = "colIndexEdge";
            // 
            // colModuloN
            // 
            this.colModuloN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colModuloN.HeaderText = "Modulo N";
            this.colModuloN.MinimumWidth = 100;
            this.colModuloN.Name = "colModuloN";
            // 
            // colModuloMode
            // 
            this.colModuloMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colModuloMode.FillWeight = 80F;
            this.colModuloMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colModuloMode.HeaderText = "Modulo Mode";
            this.colModuloMode.MinimumWidth = 90;
            this.colModuloMode.Name = "colModuloMode";
            // 
            // radioHexadecimal
            // 
            this.radioHexadecimal.AutoSize = true;
            this.radioHexadecimal.Location = new System.Drawing.Point(136, 260);
            this.radioHexadecimal.Name = "radioHexadecimal";
            this.radioHexadecimal.Size = new System.Drawing.Size(86, 17);
            this.radioHexadecimal.TabIndex = 5;
            this.radioHexadecimal.Text = "Hexadecimal";
            this.radioHexadecimal.UseVisualStyleBackColor = true;
            // 
            // radioDecimal
            // 
            this.radioDecimal.AutoSize = true;
            this.radioDecimal.Checked = true;
            this.radioDecimal.Location = new System.Drawing.Point(55, 260);
            this.radioDecimal.Name = "radioDecimal";
            this.radioDecimal.Size = new System.Drawing.Size(63, 17);
            this.radioDecimal.TabIndex = 4;
            this.radioDecimal.TabStop = true;
            this.radioDecimal.Text = "Decimal";
            this.radioDecimal.UseVisualStyleBackColor = true;
            this.radioDecimal.CheckedChanged += new System.EventHandler(this.radioDecimal_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Format:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CIPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrConfigGroup);
            this.Controls.Add(this.DebounceGroup);
            this.MaximumSize = new System.Drawing.Size(900, 600);
            this.MinimumSize = new System.Drawing.Size(530, 320);
            this.Name = "CIPage";
            this.Size = new System.Drawing.Size(550, 457);
            this.Load += new System.EventHandler(this.CIPage_Load);
            this.ClientSizeChanged += new System.EventHandler(this.CIPage_ClientSizeChanged);
            this.DebounceGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debounceGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciGrid)).EndInit();
            this.ctrConfigGroup.ResumeLayout(false);
            this.ctrConfigGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ciGrid2)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Called when a `ciGrid` combo cell starts editing. It replaces that cell's list with the
		/// choices valid for the current row only. The column's own list, set in `CIPage_Load`,
		/// holds every possible value so that any stored value can still be displayed. All grids
		/// share `ciBS`, so `BS.Current` is the row being edited.
		/// </summary>
		private unsafe void ciGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {

			galsaren.lgr5300.CIAdapter adp = null;
			DataGridViewComboBoxEditingControl combo;
			DataGridViewComboBoxEditingControl combo4;
			DataGridViewComboBoxEditingControl combo2;
			System.ComponentModel.BindingList<galsaren.CounterModeType> modes;
			System.ComponentModel.BindingList<galsaren.lgr5300.CounterOptionType> options;
			System.ComponentModel.BindingList<galsaren.lgr5300.TickSizeType> tickSize;
			BindingSource BS = (BindingSource)this.ciGrid2.DataSource;

			adp = (galsaren.lgr5300.CIAdapter)BS.Current;
			// For Tick Size and Option, a null stored value selects `string.Empty`, which leaves
			// no item chosen instead of forcing one.
			if (this.colTickSize.Index == this.ciGrid.CurrentCell.ColumnIndex) {
				tickSize = adp.MyTickSizes();
				combo = (DataGridViewComboBoxEditingControl)e.Control;
				combo.DataSource = tickSize;
				if (adp.TickSize != null) {
					combo.SelectedValue = adp.TickSize;
				} else {
					combo.SelectedValue = string.Empty;
				}
				// The editing control is reused from cell to cell. Removing the handler before
				// adding it keeps exactly one subscription, so `EndEdit` runs once per commit.
				combo.SelectionChangeCommitted -= new EventHandler(combo_SelectionChangeCommitted);
				combo.SelectionChangeCommitted += new EventHandler(combo_SelectionChangeCommitted);
			} else if (this.colOption.Index == this.ciGrid.CurrentCell.ColumnIndex) {
				options = adp.Options();
				combo4 = (DataGridViewComboBoxEditingControl)e.Control;
				combo4.DataSource = options;
				if (adp.Option != null) {
					combo4.SelectedValue = adp.Option;
				} else {
					combo4.SelectedValue = string.Empty;
				}
				combo4.SelectionChangeCommitted -= new EventHandler(combo_SelectionChangeCommitted);
				combo4.SelectionChangeCommitted += new EventHandler(combo_SelectionChangeCommitted);
			} else if (this.colMode.Index == this.ciGrid.CurrentCell.ColumnIndex) {
				// The Mode choices depend on the device type read through `_cfg`, the same call
				// that `CIPage_Load` uses to fill the column's list.
				modes = adp.Modes(Module1.GetDeviceType((galsaren.LocationItem*)this._cfg));
				combo2 = (DataGridViewComboBoxEditingControl)e.Control;
				combo2.DataSource = modes;
				combo2.SelectedValue = adp.Mode;
				combo2.SelectionChangeCommitted -= new EventHandler(combo_SelectionChangeCommitted);
				combo2.SelectionChangeCommitted += new EventHandler(combo_SelectionChangeCommitted);
			}

		}

		/// <summary>
		/// Same pattern as `ciGrid_EditingControlShowing`, for the Index, Modulo Mode and Index
		/// Edge columns of `ciGrid2`. Each committed selection ends the edit on `ciGrid2`.
		/// </summary>
		private void ciGrid2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {

			galsaren.lgr5300.CIAdapter adp = null;
			DataGridViewComboBoxEditingControl combo;
			DataGridViewComboBoxEditingControl combo3;
			DataGridViewComboBoxEditingControl combo2;
			System.ComponentModel.BindingList<galsaren.lgr5300.IndexModeType> indexModes;
			BindingSource bindingSource = (BindingSource)this.ciGrid2.DataSource;

			adp = (galsaren.lgr5300.CIAdapter)bindingSource.Current;
			if (this.colZMode.Index == this.ciGrid2.CurrentCell.ColumnIndex) {
				indexModes = adp.IndexModes();
				combo = (DataGridViewComboBoxEditingControl)e.Control;
				combo.DataSource = indexModes;
				if (adp.IndexMode != null) {
					combo.SelectedValue = adp.IndexMode;
				} else {
					// A counter with no index mode is shown as `NoOp` instead of a blank
					// selection.
					combo.SelectedValue = galsaren.lgr5300.IndexModeCode.NoOp;
				}
				combo.SelectionChangeCommitted -= new EventHandler(combo2_SelectionChangeCommitted);
				combo.SelectionChangeCommitted += new EventHandler(combo2_SelectionChangeCommitted);
			} else if (this.colModuloMode.Index == this.ciGrid2.CurrentCell.ColumnIndex) {
				combo3 = (DataGridViewComboBoxEditingControl)e.Control;
				// Modulo modes do not vary per counter, so the shared list from `mmBS` is used.
				combo3.DataSource = this.mmBS.DataSource;
				combo3.SelectedValue = adp.ModuloMode;
				combo3.SelectionChangeCommitted -= new EventHandler(combo2_SelectionChangeCommitted);
				combo3.SelectionChangeCommitted += new EventHandler(combo2_SelectionChangeCommitted);
			} else if (this.colIndexEdge.Index == this.ciGrid2.CurrentCell.ColumnIndex) {
				combo2 = (DataGridViewComboBoxEditingControl)e.Control;
				combo2.DataSource = adp.Edges();
				combo2.SelectedValue = adp.IndexEdge;
				combo2.SelectionChangeCommitted -= new EventHandler(combo2_SelectionChangeCommitted);
				combo2.SelectionChangeCommitted += new EventHandler(combo2_SelectionChangeCommitted);
			}

		}

		/// <summary>
		/// Same pattern for the debounce grid. Phase A and Phase B edges both use the current
		/// adapter's `Edges()` list, while the time and mode lists are shared by all counters.
		/// </summary>
		private void debounceGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {

			galsaren.lgr5300.CIAdapter adp = null;
			DataGridViewComboBoxEditingControl combo2;
			DataGridViewComboBoxEditingControl combo;
			DataGridViewComboBoxEditingControl combo3;
			DataGridViewComboBoxEditingControl combo4;
			BindingSource bindingSource = (BindingSource)this.debounceGrid.DataSource;

			adp = (galsaren.lgr5300.CIAdapter)bindingSource.Current;
			if (this.colDbncEdge.Index == this.debounceGrid.CurrentCell.ColumnIndex) {
				combo4 = (DataGridViewComboBoxEditingControl)e.Control;
				combo4.DataSource = adp.Edges();
				combo4.SelectedValue = adp.AEdge;
				combo4.SelectionChangeCommitted -= new EventHandler(combo3_SelectionChangeCommitted);
				combo4.SelectionChangeCommitted += new EventHandler(combo3_SelectionChangeCommitted);
			} else if (this.colBEdge.Index == this.debounceGrid.CurrentCell.ColumnIndex) {
				combo2 = (DataGridViewComboBoxEditingControl)e.Control;
				combo2.DataSource = adp.Edges();
				combo2.SelectedValue = adp.BEdge;
				combo2.SelectionChangeCommitted -= new EventHandler(combo3_SelectionChangeCommitted);
				combo2.SelectionChangeCommitted += new EventHandler(combo3_SelectionChangeCommitted);
			} else if (this.colDbncTime.Index == this.debounceGrid.CurrentCell.ColumnIndex) {
				combo = (DataGridViewComboBoxEditingControl)e.Control;
				combo.DataSource = this.dbncTimesBS.DataSource;
				combo.SelectedValue = adp.DebounceTime;
				combo.SelectionChangeCommitted -= new EventHandler(combo3_SelectionChangeCommitted);
				combo.SelectionChangeCommitted += new EventHandler(combo3_SelectionChangeCommitted);
			} else if (this.colDbncMode.Index == this.debounceGrid.CurrentCell.ColumnIndex) {
				combo3 = (DataGridViewComboBoxEditingControl)e.Control;
				combo3.DataSource = this.dbncModesBS.DataSource;
				combo3.SelectedValue = adp.DebounceMode;
				combo3.SelectionChangeCommitted -= new EventHandler(combo3_SelectionChangeCommitted);
				combo3.SelectionChangeCommitted += new EventHandler(combo3_SelectionChangeCommitted);

			}

		}

		/// <summary>
		/// `EndEdit` pushes the chosen value into the bound adapter as soon as the user picks it,
		/// rather than when the cell loses focus.
		/// </summary>
		private void combo_SelectionChangeCommitted(object sender, EventArgs e) {
			this.ciGrid.EndEdit();
		}

		private void combo2_SelectionChangeCommitted(object sender, EventArgs e) {
			this.ciGrid2.EndEdit();
		}

		private void combo3_SelectionChangeCommitted(object sender, EventArgs e) {
			this.debounceGrid.EndEdit();
		}
 
		/// <summary>
		/// Cycles one setting to the next entry in its list and applies it to many counters. To
		/// find the next entry, it counts up to and including the current code. Example with
		/// [A,B,C]: current B gives `num`=2, so C is chosen; current C gives 3, which wraps to 0,
		/// so A. A code not found in the list also wraps to A.
		/// </summary>
		private void ciGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {

			if (_readOnly) {
				return;
			}

			if (e.ColumnIndex == this.colEnabled.Index) {
				// Flips the toggle: true becomes false and false becomes true. Every counter then
				// gets the same Log value, whatever its previous state.
				this.enableAll = !this.enableAll ? true : false;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					adp.Enabled = this.enableAll;
				}
			} else if (e.ColumnIndex == this.colMode.Index) {
				int num = 0;
				foreach (galsaren.CounterModeType mode in this.modesBS) {
					num++;
					if (this.curMode == mode.Code) {
						break;
					}
				}
				if (num >= this.modesBS.Count) {
					num = 0;
				}
				this.curMode = ((galsaren.CounterModeType)this.modesBS.List[num]).Code;
				// The mode is forced onto every counter, and later cycles use it as their filter.
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if (this.curMode != adp.Mode) {
						adp.Mode = this.curMode;
					}
				}
				// Changing the mode can change which options, tick sizes and index modes are
				// valid. The cycle lists and positions are therefore reloaded from counter 0,
				// which now has the new mode.
				galsaren.lgr5300.CIAdapter firstAdp = (galsaren.lgr5300.CIAdapter)this.ciBS.List[0];
				this.curCtrOption = firstAdp.Option;
				this.curCtrIndexMode = firstAdp.IndexMode;
				this.curCtrTickSize = firstAdp.TickSize;
				this.curCtrOptionsBS.DataSource = firstAdp.Options();
				this.curCtrTickSizesBS.DataSource = firstAdp.MyTickSizes();
				this.curCtrIndexModesBS.DataSource = firstAdp.IndexModes();
			} else if (this.colTickSize.Index == e.ColumnIndex) {
				int num2 = 0;
				foreach (galsaren.lgr5300.TickSizeType typ in this.curCtrTickSizesBS) {
					num2++;
					if (this.curCtrTickSize == typ.Code) {
						break;
					}
				}
				if (num2 >= this.curCtrTickSizesBS.Count) {
					num2 = 0;
				}
				this.curCtrTickSize = ((galsaren.lgr5300.TickSizeType)this.curCtrTickSizesBS.List[num2]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					// Only counters in the current mode get the tick size, since the list was
					// built for that mode.
					if ((this.curMode == adp.Mode) && (this.curCtrTickSize != adp.TickSize)) {
						adp.TickSize = this.curCtrTickSize;
					}
				}
			} else if (this.colOption.Index == e.ColumnIndex) {
				int num3 = 0;
				foreach (galsaren.lgr5300.CounterOptionType item in this.curCtrOptionsBS) {
					num3++;
					if (this.curCtrOption == item.Code) {
						break;
					}
				}
				if (num3 >= this.curCtrOptionsBS.Count) {
					num3 = 0;
				}
				this.curCtrOption = ((galsaren.lgr5300.CounterOptionType)this.curCtrOptionsBS.List[num3]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if ((this.curMode == adp.Mode) && (this.curCtrOption != adp.Option)) {
						adp.Option = this.curCtrOption;
					}
				}
			}
			// Adapter properties were changed directly rather than through cells, so the grid is
			// redrawn to show them.
			this.ciGrid.Refresh();
		}

		/// <summary>
		/// Like the other two header handlers, this one does nothing in read-only mode.
		/// </summary>
		private void ciGrid2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {

			if (_readOnly) {
				return;
			}

			// Index mode follows the same next-entry-with-wrap cycle as in
			// `ciGrid_ColumnHeaderMouseClick`, and likewise touches only counters in `curMode`.
			if (this.colZMode.Index == e.ColumnIndex) {
				int num = 0;
				foreach (galsaren.lgr5300.IndexModeType typ in this.curCtrIndexModesBS) {
					num++;
					if (this.curCtrIndexMode == typ.Code) {
						break;
					}
				}
				if (num >= this.curCtrIndexModesBS.Count) {
					num = 0;
				}
				this.curCtrIndexMode = ((galsaren.lgr5300.IndexModeType)this.curCtrIndexModesBS.List[num]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if ((this.curMode == adp.Mode) && (this.curCtrIndexMode != adp.IndexMode)) {
						adp.IndexMode = this.curCtrIndexMode;
					}
				}
			} else if (e.ColumnIndex == this.colModuloMode.Index) {
				// Modulo mode is applied to every counter, whatever its mode.
				int num2 = 0;
				foreach (galsaren.ModuloModeType typ in this.mmBS) {
					num2++;
					if (this.curMM == typ.Code) {
						break;
					}
				}
				if (num2 >= this.mmBS.Count) {
					num2 = 0;
				}
				this.curMM = ((galsaren.ModuloModeType)this.mmBS.List[num2]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if (this.curMM != adp.ModuloMode) {
						adp.ModuloMode = this.curMM;
					}
				}
			}
			this.ciGrid2.Refresh();
		}

		private void debounceGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {

			if (this._readOnly) {
				return;
			}

			// The Debounce toggle is skipped when the column is read-only, which is the case on
			// `LGR_5325` as well as in read-only mode.
			if (this.colDbncEnabled.Index == e.ColumnIndex && !this.colDbncEnabled.ReadOnly) {
				this.enableDebounce = !this.enableDebounce ? true : false;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					adp.DebounceApply = this.enableDebounce;
				}
			} else if (this.colDbncMode.Index == e.ColumnIndex) {
				int num = 0;
				foreach (galsaren.DebounceModeType mode in this.dbncModesBS) {
					num++;
					if (this.dbncMode == mode.Code) {
						break;
					}
				}
				if (num >= this.dbncModesBS.Count) {
					num = 0;
				}
				this.dbncMode = ((galsaren.DebounceModeType)this.dbncModesBS.List[num]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if (this.dbncMode != adp.DebounceMode) {
						adp.DebounceMode = this.dbncMode;
					}
				}
			} else if (this.colDbncTime.Index == e.ColumnIndex) {
				int num2 = 0;
				foreach (galsaren.DebounceTimeType typ in this.dbncTimesBS) {
					num2++;
					if (this.dbncTime == typ.Code) {
						break;
					}
				}
				if (num2 >= this.dbncTimesBS.Count) {
					num2 = 0;
				}
				this.dbncTime = ((galsaren.DebounceTimeType)this.dbncTimesBS.List[num2]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if (this.dbncTime != adp.DebounceTime) {
						adp.DebounceTime = this.dbncTime;
					}
				}
			} else if (this.colDbncEdge.Index == e.ColumnIndex) {
				int num2 = 0;
				foreach (galsaren.CounterEdgeType edge in this.dbncEdgesBS) {
					num2++;
					if (this.dbncEdge == edge.Code) {
						break;
					}
				}
				if (num2 >= this.dbncEdgesBS.Count) {
					num2 = 0;
				}
				this.dbncEdge = ((galsaren.CounterEdgeType)this.dbncEdgesBS.List[num2]).Code;
				foreach (galsaren.lgr5300.CIAdapter adp in this.ciBS) {
					if (this.dbncEdge != adp.AEdge) {
						adp.AEdge = this.dbncEdge;
					}
				}
			}
			this.debounceGrid.Refresh();
		}

		/// <summary>
		/// Finishes the binding once the control loads. Columns are mapped to adapter properties
		/// with automatic column generation turned off, so only the designed columns appear. The
		/// grids are bound to `ciBS` only after every column has its data source. The header-cycle
		/// state is then seeded from counter 0.
		/// </summary>
		private unsafe void CIPage_Load(object sender, EventArgs e) {
			galsaren.lgr5300.CIAdapter adp;

			this.ciGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.ciGrid_EditingControlShowing);
			this.ciGrid2.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.ciGrid2_EditingControlShowing);
			adp = (galsaren.lgr5300.CIAdapter)this.ciBS.List[0];
			// finish setting up grids
			this.ciGrid.AutoGenerateColumns = false;
			this.ciGrid2.AutoGenerateColumns = false;
			this.debounceGrid.AutoGenerateColumns = false;

			this.colChan.DataPropertyName = "Chan";
			this.colName.DataPropertyName = "Name";
			this.colEnabled.DataPropertyName = "Enabled";
			this.colEnabled.ReadOnly = _readOnly;

			this.colMode.DataPropertyName = "Mode";
			this.colMode.DisplayMember = "Name";
			this.colMode.ValueMember = "Code";
			// `modesBS` keeps this list so the Mode header cycle walks the same choices that the
			// column shows.
			this.modesBS.DataSource = adp.Modes(Module1.GetDeviceType((galsaren.LocationItem*)this._cfg));
			this.colMode.DataSource = this.modesBS;
			this.colMode.ReadOnly = _readOnly;

			this.colOption.DataPropertyName = "Option";
			this.colOption.DisplayMember = "Name";
			this.colOption.ValueMember = "Code";
			// The Option, Tick Size and Index columns get the complete code lists here. The
			// per-row subsets are only swapped in while a cell is being edited, so a stored code
			// outside the current subset still has a display name.
			this.colOption.DataSource = galsaren.lgr5300.CIAdapter.AllOptions(Module1.GetDeviceType((galsaren.LocationItem*)this._cfg));
			this.colOption.ReadOnly = _readOnly;

			this.colTickSize.DataPropertyName = "TickSize";
			this.colTickSize.DisplayMember = "Name";
			this.colTickSize.ValueMember = "Code";
			this.colTickSize.DataSource = galsaren.lgr5300.CIAdapter.TickSizes();
			this.colTickSize.ReadOnly = _readOnly;

			// counter settings group
			this.colChan2.DataPropertyName = "Chan";
			this.colNoReset.DataPropertyName = "FreeRun";

			this.colZMode.DataPropertyName = "IndexMode";
			this.colZMode.DisplayMember = "Name";
			this.colZMode.ValueMember = "Code";
			this.colZMode.DataSource = galsaren.lgr5300.CIAdapter.AllIndexModes();
			this.colZMode.ReadOnly = _readOnly;

			this.colIndexEdge.DataPropertyName = "IndexEdge";
			this.colIndexEdge.DisplayMember = "Name";
			this.colIndexEdge.ValueMember = "Code";
			this.colIndexEdge.DataSource = galsaren.lgr5300.CIAdapter.DebounceEdges();
			this.colIndexEdge.ReadOnly = _readOnly;

			this.colModuloN.DataPropertyName = "ModuloN";

			this.colModuloMode.DataPropertyName = "ModuloMode";
			this.colModuloMode.DisplayMember = "Name";
			this.colModuloMode.ValueMember = "Code";
			this.mmBS.DataSource = galsaren.lgr5300.CIAdapter.ModuloModes();
			this.colModuloMode.DataSource = this.mmBS;
			this.colModuloMode.ReadOnly = _readOnly;

			// debounce group
			this.colDbncChan.DataPropertyName = "Chan";
			this.colDbncEnabled.DataPropertyName = "DebounceApply";

			this.colDbncMode.DataPropertyName = "DebounceMode";
			this.colDbncMode.DisplayMember = "Name";
			this.colDbncMode.ValueMember = "Code";
			this.dbncModesBS.DataSource = galsaren.lgr5300.CIAdapter.DebounceModes();
			this.colDbncMode.DataSource = this.dbncModesBS;
			this.colDbncMode.ReadOnly = _readOnly;

			this.colDbncEdge.DataPropertyName = "AEdge";
			this.colDbncEdge.DisplayMember = "Name";
			this.colDbncEdge.ValueMember = "Code";
			this.colDbncEdge.DataSource = galsaren.lgr5300.CIAdapter.DebounceEdges();
			// `dbncEdgesBS` gets its own copy of the edge list, which the Phase A Edge header
			// cycle walks.
			this.dbncEdgesBS.DataSource = galsaren.lgr5300.CIAdapter.DebounceEdges();
			this.colDbncEdge.ReadOnly = _readOnly;

			this.colBEdge.DataPropertyName = "BEdge";
			this.colBEdge.DisplayMember = "Name";
			this.colBEdge.ValueMember = "Code";
			this.colBEdge.DataSource = galsaren.lgr5300.CIAdapter.DebounceEdges();
			this.colBEdge.ReadOnly = _readOnly;

			this.colDbncTime.DataPropertyName = "DebounceTime";
			this.colDbncTime.DisplayMember = "Name";
			this.colDbncTime.ValueMember = "Code";
			this.dbncTimesBS.DataSource = galsaren.lgr5300.CIAdapter.DebounceTimes();
			this.colDbncTime.DataSource = this.dbncTimesBS;
			this.colDbncTime.ReadOnly = _readOnly;

			// set up grids' data source
			this.ciGrid.DataSource = this.ciBS;
			this.ciGrid2.DataSource = this.ciBS;
			this.debounceGrid.DataSource = this.ciBS;

			// cannot enable/disable debounce on LGR-53xx, so prevent there
			colDbncEnabled.ReadOnly = (_readOnly == true || Module1.GetDeviceType((galsaren.LocationItem*)_cfg) == galsaren.eDeviceType.LGR_5325);

			//load the initial settings into counter enables
			this.enableAll = adp.Enabled;
			// The cycles start from counter 0's values, so the first header click moves past that
			// counter's setting.
			this.enableDebounce = adp.DebounceApply;
			this.dbncMode = adp.DebounceMode;
			this.dbncEdge = adp.AEdge;
			this.dbncTime = adp.DebounceTime;
			this.curMode = adp.Mode;

			this.curCtrOption = adp.Option;
			this.curCtrIndexMode = adp.IndexMode;
			this.curCtrOptionsBS.DataSource = adp.Options();
			this.curCtrTickSizesBS.DataSource = adp.MyTickSizes();
			this.curCtrIndexModesBS.DataSource = adp.IndexModes();

			this.curMM = adp.ModuloMode;
			this.curCtrTickSize = adp.TickSize;

			// enable immediate changes
			this.debounceGrid.CurrentCellDirtyStateChanged += new EventHandler(debounceGrid_CurrentCellDirtyStateChanged);
		}

		/// <summary>
		/// Shows a hand cursor only over header cells (`RowIndex` -1) of `ciGrid` columns 1 and 3
		/// to 5 (Log, Mode, Option, Tick Size). It does so only when the page is editable and no
		/// wait cursor is active.
		/// </summary>
		private void ciGrid_MouseEnter(object sender, DataGridViewCellEventArgs e) {

			if (this.Cursor == Cursors.WaitCursor) //cancel tooltip override if in the process of change
				return;
			// if not in the appropriate column, use the default cursor
			if (e.RowIndex > -1) {
				this.ciGrid.Cursor = Cursors.Default;
			} else if (_readOnly) {
				this.ciGrid.Cursor = Cursors.Default;
			} else if (e.ColumnIndex == 1 || e.ColumnIndex > 2) {
				this.ciGrid.Cursor = Cursors.Hand;
			} else {
				this.ciGrid.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Same rule for `ciGrid2`, using the header cells of columns 1, 2 and 4 (No Reset, Index,
		/// Modulo N).
		/// </summary>
		private void ciGrid2_MouseEnter(object sender, DataGridViewCellEventArgs e) {

			if (this.Cursor == Cursors.WaitCursor) { //cancel tooltip override if in the process of change
				return;
			}
			if (e.RowIndex > -1) {
				this.ciGrid2.Cursor = Cursors.Default;
			} else if (_readOnly) {
				this.ciGrid2.Cursor = Cursors.Default;
			} else if (e.ColumnIndex == 1) {
				this.ciGrid2.Cursor = Cursors.Hand;
			} else if (e.ColumnIndex == 2) {
				this.ciGrid2.Cursor = Cursors.Hand;
			} else if (e.ColumnIndex == 4) {
				this.ciGrid2.Cursor = Cursors.Hand;
			} else {
				this.ciGrid2.Cursor = Cursors.Default;
			}
		}

		private void ciGrid_MouseLeave(object sender, DataGridViewCellEventArgs e) {
			_ = this.Cursor == Cursors.WaitCursor; //cancel tooltip override if in the process of change
		}

		private void ciGrid2_MouseLeave(object sender, DataGridViewCellEventArgs e) {
			_ = this.Cursor == Cursors.WaitCursor; //cancel tooltip override if in the process of change
		}

		/// <summary>
		/// Only `radioDecimal` is wired, but its `CheckedChanged` fires both when it is checked and
		/// when it is unchecked, so one handler covers both directions. The guard returns when the
		/// radio buttons already agree with `_format`, as happens during construction.
		/// </summary>
		private void radioDecimal_CheckedChanged(object sender, EventArgs e) {
			if ((radioHexadecimal.Checked && _format == galsaren.eDIFormat.Hexadecimal) ||
				(radioDecimal.Checked && _format == galsaren.eDIFormat.Decimal)) {
				return;
			}
			if (radioDecimal.Checked) {
				_format = galsaren.eDIFormat.Decimal;
				// "D" and "X" are standard numeric format strings: 255 is shown as "255" or as
				// "FF".
				this.colModuloN.DefaultCellStyle.Format = "D";
			} else {
				_format = galsaren.eDIFormat.Hexadecimal;
				this.colModuloN.DefaultCellStyle.Format = "X";
			}
			System.Collections.IEnumerator enumerator = ciBS.List.GetEnumerator();
			while (!_readOnly && enumerator.MoveNext()) {
				galsaren.lgr5300.CIAdapter temp = (galsaren.lgr5300.CIAdapter)enumerator.Current;
				// Outside read-only mode, the new format is written to every counter, keeping the
				// shared-format rule that the constructor relies on.
				temp.Format = _format;
			}
			this.ciGrid.Refresh();
		}

		// this ensures bad input cannot blow up the app
		private void ciGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			System.Exception exc = e.Exception;
		}

		private void ciGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
		}


		private void ciGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// check if the cell with the new value was in the Modulo N column
			if (e.ColumnIndex == this.colModuloN.Index && e.RowIndex > -1) {
				DataGridViewCell thisCell = this.ciGrid[e.ColumnIndex, e.RowIndex];                
			}
		}

		private void ciGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			// The sender check is needed because `ciGrid` shares this handler: there, the column
			// index of Modulo N (4) belongs to Option. The check rejects any text that is not an
			// unsigned 32-bit integer in the current format and keeps the cell in edit mode.
			if (sender == this.ciGrid2 && e.ColumnIndex == this.colModuloN.Index && e.RowIndex > -1) {
				// Confirm that the cell is an integer
				System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Integer;
				uint result = 0;
				if (_format == galsaren.eDIFormat.Hexadecimal) {
					style = System.Globalization.NumberStyles.HexNumber;
				}
				// With `HexNumber`, "1F" is accepted as 31, while "0x1F", a sign, or anything
				// above FFFFFFFF is rejected. In decimal mode, a value such as "-5" fails because
				// it cannot be stored in a `uint`.
				if (!uint.TryParse(e.FormattedValue.ToString(), style, System.Globalization.CultureInfo.CurrentCulture, out result)) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Turns the typed Modulo N text into a `uint` for the bound property. If `TryParse` fails,
		/// `ParsingApplied` stays false and the grid falls back to its own conversion.
		/// </summary>
		private void ciGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e) {
			// confirm the cell to parse is in the target column
			if (e.ColumnIndex == this.colModuloN.Index && e.RowIndex > -1) {

				System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Integer;
				uint n = 0;
				if (_format == galsaren.eDIFormat.Hexadecimal) {
					style = System.Globalization.NumberStyles.HexNumber;
				}
				// try to compute the value from the user-input string
				if (uint.TryParse(e.Value.ToString(), style, System.Globalization.CultureInfo.CurrentCulture, out n)) {
					// return the integer value
					e.Value = n;
					e.ParsingApplied = true;
				}
            }
        }


		/// <summary>
		/// Example using the 520–540 limits: a display width of 600 gives 540, 500 gives 520, and
		/// 530 gives 530. Both group boxes use `ctrConfigGroup`'s limits, so they always end up the
		/// same width.
		/// </summary>
		private void CIPage_ClientSizeChanged(object sender, EventArgs e) {
			// get the width of the client rectangle & set groupboxes to
			// match, unless their maximum or minimum width constraints
			// make this impossible, in which case, set them appropriately

			// if display boundaries are wider than max width
			if (this.DisplayRectangle.Width > this.ctrConfigGroup.MaximumSize.Width) {
				// use the maximum
				this.ctrConfigGroup.Width = this.ctrConfigGroup.MaximumSize.Width;
				this.DebounceGroup.Width = this.ctrConfigGroup.MaximumSize.Width;
			} else if (this.DisplayRectangle.Width < this.ctrConfigGroup.MinimumSize.Width) {
				// if display boundaries are narrower than minimum width
				// use the minimum
				this.ctrConfigGroup.Width = this.ctrConfigGroup.MinimumSize.Width;
				this.DebounceGroup.Width = this.ctrConfigGroup.MinimumSize.Width;
			} else {
				// otherwise, use the width of the display area
				this.ctrConfigGroup.Width = this.DisplayRectangle.Width;
				this.DebounceGroup.Width = this.DisplayRectangle.Width;
			}
		}

		/// <summary>
		/// Checkbox cells only count as dirty until the cell is left. Committing at once makes a
		/// click on Log update the adapter immediately.
		/// </summary>
		private void ciGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e) {

			if (this.colEnabled.Index == this.ciGrid.CurrentCell.ColumnIndex) {
				this.ciGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Same immediate commit for the No Reset checkbox, which is bound to `FreeRun`.
		/// </summary>
		private void ciGrid2_CurrentCellDirtyStateChanged(object sender, EventArgs e) {

			if (this.colNoReset.Index == this.ciGrid2.CurrentCell.ColumnIndex) {
				this.ciGrid2.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}

		}

		/// <summary>
		/// Same immediate commit for the Debounce checkbox. This handler is attached at the end of
		/// `CIPage_Load` rather than in `InitializeComponent`.
		/// </summary>
		private void debounceGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e) {

			if (this.colDbncEnabled.Index == this.debounceGrid.CurrentCell.ColumnIndex) {
				this.debounceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}

		}

        /// <summary>
        /// With `disposing` set to true, the managed binding sources and the container are released
        /// first. The `finally` block makes sure the base control is disposed even if that release
        /// throws.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				try {
					ReleaseResources();
				}
				finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
        }

    }
}
