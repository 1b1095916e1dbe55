/*
 * Builds a user control of three grids that edits counter channel settings held behind an
 * unmanaged configuration pointer. A constructor reads the channel list from the configuration
 * once. It binds the counter grid and the limits grid to that same list and the debounce grid to a
 * list built from it. The Init*Grid methods then bind the columns, fill the drop-down lists and,
 * unless the page is read-only, add header cells that write one value into every row. On Load the
 * editing, error and layout handlers are attached, grid heights are fitted to their row counts,
 * and debounce rows get merged channel cells in groups of three. During editing each combo editor
 * is refilled with the current row's own choices, and picking an item or ticking a box commits at
 * once.
 */
namespace DAQLog.lgr5300
{
    using galsaren.lgr5300;
    using galsaren;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

	/// <summary>
	/// Summary description for CIPage.
	/// </summary>
    public class CIPage : UserControl
    {
        /// <summary>
        /// Unmanaged configuration the page reads channels from; it is stored as given and never
        /// freed here. Calls that need the device type cast it to LocationItem* for
        /// Module1.LocationItemDeviceType.
        /// </summary>
        private unsafe USB1616LGRConfig* _cfg;
        /// <summary>
        /// Wraps the channel list for the counter grid. After construction its DataSource is the
        /// same BindingList object as lmtsBS, so both grids edit the same CIAdapter instances row
        /// for row.
        /// </summary>
        private BindingSource ciBS;
        /// <summary>
        /// Wraps the same channel list as ciBS, for the limits grid. Row N here is row N there, and
        /// the limits handlers rely on that when they index ciBS.List by the limits grid's row
        /// index.
        /// </summary>
        private BindingSource lmtsBS;
        /// <summary>
        /// Wraps the debounce list built from the channel list. Its row count drives the debounce
        /// grid height and the three-row merge groups in CIPage_Load.
        /// </summary>
        private BindingSource dbncBS;
        /// <summary>
        /// Holds the mode list built from the first channel. It feeds both colMode and that
        /// column's header drop list, so the header offers exactly the column's items.
        /// </summary>
        private BindingSource modesBS;
        private BindingSource curCtrOptionsBS;
        private BindingSource curCtrTickSizesBS;
        private BindingSource curCtrIndexModesBS;
        private BindingSource dbncModesBS;
        /// <summary>
        /// dbncModesBS and dbncTimesBS hold the whole-column lists for the debounce mode and time
        /// combos. Their DataSource lists are reused directly as editor lists in
        /// debounceGrid_EditingControlShowing.
        /// </summary>
        private BindingSource dbncTimesBS;
        private BindingSource dbncEdgesBS;
        /// <summary>
        /// mmBS, cwBS and fmtsBS hold the modulo mode, counter width and format lists for the
        /// limits grid. Their DataSource lists are reused as editor lists in
        /// ctrLimitsGrid_EditingControlShowing.
        /// </summary>
        private BindingSource mmBS;
        private BindingSource cwBS;
        private BindingSource fmtsBS;
        private System.Windows.Forms.FlowLayoutPanel ctrLayout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView ciGrid;
        private System.Windows.Forms.DataGridView ctrLimitsGrid;
        private System.Windows.Forms.DataGridView debounceGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChan;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colOption;
        private System.Windows.Forms.DataGridViewComboBoxColumn colZMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTickSize;
        private System.Windows.Forms.Label lblDbncHeight;
        private System.Windows.Forms.Label lblCtrHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLimitChan;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colReset;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDataSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModuloN;
        private System.Windows.Forms.DataGridViewComboBoxColumn colModuloMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDbncChan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDbncInput;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDbncEdge;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDbncEnabled;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDbncMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDbncTime;
        /// <summary>
        /// When true, the editable columns are made read-only and the Init*Grid methods skip the
        /// fill-all header cells, so no column-wide change can be made from a header.
        /// </summary>
        private bool _readOnly;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds an editable or read-only page over cfg; ro goes straight into _readOnly. The
        /// binding sources must exist before the Init*Grid calls because those methods assign into
        /// them, and _readOnly must be set before them because every ReadOnly flag and the header
        /// choice read it.
        /// </summary>
        public unsafe CIPage(USB1616LGRConfig* cfg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ro)
        {
            _cfg = cfg;
            //
            // Required for Windows Form Designer support
            //
            this.ciBS = new BindingSource();
            this.lmtsBS = new BindingSource();
            this.dbncBS = new BindingSource();
            this.modesBS = new BindingSource();
            this.curCtrOptionsBS = new BindingSource();
            this.curCtrTickSizesBS = new BindingSource();
            this.curCtrIndexModesBS = new BindingSource();
            this.dbncModesBS = new BindingSource();
            this.dbncTimesBS = new BindingSource();
            this.dbncEdgesBS = new BindingSource();
            this.mmBS = new BindingSource();
            this.cwBS = new BindingSource();
            this.fmtsBS = new BindingSource();

            // Set before InitializeComponent and the Init*Grid calls, which read it.
            _readOnly = ro;
            BindingList<CIAdapter> cal = null;
            CIAdapter c = null;
            // Becomes true only after every setup step finishes; the finally block uses it to tell
            // a failed construction from a successful one.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                // Builds one CIAdapter per counter channel from the configuration. Everything
                // below assumes the list has at least one item, because element 0 is read
                // directly.
                cal = CIAdapter.Channels(_cfg);
                // Both grids get one shared list rather than copies, so a value edited in either
                // grid lands in the same adapter object.
                this.ciBS.DataSource = this.lmtsBS.DataSource = cal;
                // The debounce rows come from the channel list plus the device type, so a
                // different device can yield a different set or count of input rows.
                this.dbncBS.DataSource = DebounceAdapter.DebounceList(cal, 
                                                                      global::Module1.LocationItemDeviceType((LocationItem*)_cfg));

                // The first channel only picks the column-wide default format for Modulo N.
                // ctrLimitsGrid_CellFormatting then overrides it per row from that row's own
                // Format.
                c = this.ciBS.List[0] as CIAdapter;
                // Decimal gives the standard "D" format and any other format gives "X". For
                // example, a modulo of 255 shows as "255" or as "FF".
                if (c.Format == eDIFormat.Decimal)
                {
                    this.colModuloN.DefaultCellStyle.Format = "D";
                }
                else
                {
                    this.colModuloN.DefaultCellStyle.Format = "X";
                }

                // Order matters: each Init*Grid call reads ciBS or dbncBS, so the data sources
                // must be set first. Each one also binds its grid last, after its columns are
                // configured.
                this.InitCounterGrid();
                this.InitLimitsGrid();
                this.InitDebounceGrid();
                flag = true;
            }
            finally
            {
                // On any exception above, flag is still false. The base Dispose implementation is
                // then called directly, which bypasses this class's override and so skips
                // ReleaseResources, and the exception still propagates to the caller.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same construction as the two-argument constructor, but the page is always editable.
        /// </summary>
        public unsafe CIPage(USB1616LGRConfig* cfg)
        {
            _cfg = cfg;
            //
            // Required for Windows Form Designer support
            //
            this.ciBS = new BindingSource();
            this.lmtsBS = new BindingSource();
            this.dbncBS = new BindingSource();
            this.modesBS = new BindingSource();
            this.curCtrOptionsBS = new BindingSource();
            this.curCtrTickSizesBS = new BindingSource();
            this.curCtrIndexModesBS = new BindingSource();
            this.dbncModesBS = new BindingSource();
            this.dbncTimesBS = new BindingSource();
            this.dbncEdgesBS = new BindingSource();
            this.mmBS = new BindingSource();
            this.cwBS = new BindingSource();
            this.fmtsBS = new BindingSource();
            // Always editable, so all header fill-all cells are installed and no column is forced
            // read-only.
            _readOnly = false;

            BindingList< CIAdapter> cal = null;
            CIAdapter c = null;
            bool flag = false;
            try
            {
                this.InitializeComponent();
                cal = CIAdapter.Channels(_cfg);
                this.ciBS.DataSource = this.lmtsBS.DataSource = cal;
                this.dbncBS.DataSource = DebounceAdapter.DebounceList(cal, 
                                                                      global::Module1.LocationItemDeviceType((LocationItem*)_cfg));

                // The cast here throws if the first item is not a CIAdapter, where the other
                // constructor's as-cast would give null and then fail on the Format access.
                c = (CIAdapter) this.ciBS.List[0];
                if (c.Format == eDIFormat.Decimal)
                {
                    this.colModuloN.DefaultCellStyle.Format = "D";
                }
                else
                {
                    this.colModuloN.DefaultCellStyle.Format = "X";
                }

                this.InitCounterGrid();
                this.InitLimitsGrid();
                this.InitDebounceGrid();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void ReleaseResources()
        {
            // components is assigned only from its null initializer in this code, so the check
            // normally skips it.
            if (components != null) 
            {
                components.Dispose();
            }
            // Every binding source created in the constructor is disposed here, whether or not it
            // was ever given data.
            this.dbncTimesBS.Dispose();
            this.dbncEdgesBS.Dispose();
            this.dbncModesBS.Dispose();
            this.modesBS.Dispose();
            this.curCtrOptionsBS.Dispose();
            this.curCtrTickSizesBS.Dispose();
            this.curCtrIndexModesBS.Dispose();
            this.mmBS.Dispose();
            this.fmtsBS.Dispose();
            this.dbncBS.Dispose();
            this.ciBS.Dispose();
            this.lmtsBS.Dispose();
            this.cwBS.Dispose();
        }

        /// <summary>
        /// When disposing, the binding sources are released first, and the finally block makes sure
        /// base disposal still runs if a release throws. Finalizer-path calls only pass false to
        /// the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

		#region Component Designer generated code
        /// <summary>
        /// Binds the debounce grid to dbncBS and sets up its combo columns by Code value with Name
        /// shown. In editable mode it replaces the Edge, Mode, Time and Debounce headers with cells
        /// that push one choice to every row. It also hooks the dirty-state event so Debounce
        /// checkbox clicks commit at once.
        /// </summary>
        protected unsafe void InitDebounceGrid()
        {
            DropListColumnHeaderCell hdrColEdit = null;
            CheckBoxColumnHeaderCell chkbxColHdr = null;

            // Without this the grid would add a column for every public property of the debounce
            // rows, on top of the columns created in InitializeComponent.
            this.debounceGrid.AutoGenerateColumns = false;

            this.colDbncChan.DataPropertyName = "Chan";
            this.colDbncInput.DataPropertyName = "Signal";
            this.colDbncEnabled.DataPropertyName = "Apply";

            // A combo cell stores the item's Code in the bound property and shows its Name. A
            // stored value that is missing from the column list raises DataError instead of
            // displaying.
            this.colDbncMode.DataPropertyName = "Mode";
            this.colDbncMode.DisplayMember = "Name";
            this.colDbncMode.ValueMember = "Code";

            this.dbncModesBS.DataSource = CIAdapter.DebounceModes();

            this.colDbncMode.DataSource = this.dbncModesBS;
            this.colDbncMode.ReadOnly = _readOnly;

            this.colDbncEdge.DataPropertyName = "Edge";
            this.colDbncEdge.DisplayMember = "Name";
            this.colDbncEdge.ValueMember = "Code";
            // The edge column takes its list directly rather than through a binding source, while
            // the editor gets a list from a separate call.
            this.colDbncEdge.DataSource = CIAdapter.DebounceEdges();
            this.colDbncEdge.ReadOnly = _readOnly;

            this.colDbncTime.DataPropertyName = "DebounceTime";
            this.colDbncTime.DisplayMember = "Name";
            this.colDbncTime.ValueMember = "Code";
            this.dbncTimesBS.DataSource = CIAdapter.DebounceTimes();
            this.colDbncTime.DataSource = this.dbncTimesBS;
            this.colDbncTime.ReadOnly = _readOnly;

            //Set the drop down column headers

            if (!_readOnly)
            {

                // Each header cell is built from the column's existing header cell, given its own
                // item list and wired to the shared fill-all handler. It is then installed as the
                // column header.
                hdrColEdit = new DropListColumnHeaderCell(this.colDbncEdge.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.DebounceEdges();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (debounceGrid_OnColumnHeaderItemSelection);
                this.colDbncEdge.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colDbncMode.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.DebounceModes();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (debounceGrid_OnColumnHeaderItemSelection);
                this.colDbncMode.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colDbncTime.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.DebounceTimes();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (debounceGrid_OnColumnHeaderItemSelection);
                this.colDbncTime.HeaderCell = hdrColEdit;

                // The Debounce header becomes a checkbox whose toggle sets every row's Apply value
                // through debounceGrid_EnabledChanged.
                chkbxColHdr = new CheckBoxColumnHeaderCell(this.colDbncEnabled.HeaderCell);
                chkbxColHdr.OnCheckedChanged += new CheckBoxColumnHeaderCell.CheckedChangedHandler(debounceGrid_EnabledChanged);
                this.colDbncEnabled.HeaderCell = chkbxColHdr;

            }

            // Bound only after the columns and headers are ready, so rows are created against the
            // final column setup.
            this.debounceGrid.DataSource = this.dbncBS;

            // The Debounce checkbox column is locked for read-only pages and also for the LGR_5325
            // device type, even on an editable page. Its header checkbox is still installed in
            // that case, and debounceGrid_EnabledChanged then leaves the rows as they are.
            this.colDbncEnabled.ReadOnly = _readOnly || global::Module1.LocationItemDeviceType((LocationItem*)_cfg) == eDeviceType.LGR_5325;

            // Needed so a checkbox click commits on the click itself and not only when the cell
            // loses focus.
            this.debounceGrid.CurrentCellDirtyStateChanged +=
                                        new
                                        EventHandler
                                        (debounceGrid_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// Binds the counter grid to ciBS. Each combo column gets a full list so every stored value
        /// can be displayed, and per-row editor lists are supplied later in
        /// ciGrid_EditingControlShowing. In editable mode it installs fill-all headers for Mode,
        /// Option, Index and Tick Size, plus a checkbox header for Log.
        /// </summary>
        protected unsafe void InitCounterGrid()
        {
            DropListColumnHeaderCell hdrColEdit = null;
            CheckBoxColumnHeaderCell chkbxColHdr = null;
            CIAdapter c = null;

            // The first channel's mode list serves the whole column; the list shown while editing
            // is rebuilt for the edited row.
            c = (CIAdapter) this.ciBS.List[0];
            this.ciGrid.AutoGenerateColumns = false;

            this.colChan.DataPropertyName = "Chan";
            this.colName.DataPropertyName = "Name";
            this.colEnabled.DataPropertyName = "Enabled";
            this.colEnabled.ReadOnly = _readOnly;

            // Use a single binding source for the Modes column
            this.colMode.DataPropertyName = "Mode";
            this.colMode.DisplayMember = "Name";
            this.colMode.ValueMember = "Code";
            // The mode list depends on the device type read from the configuration.
            this.modesBS.DataSource = c.Modes(global::Module1.LocationItemDeviceType((LocationItem*)_cfg));
            this.colMode.DataSource = this.modesBS;
            this.colMode.ReadOnly = _readOnly;

            this.colOption.DataPropertyName = "Option";
            this.colOption.DisplayMember = "Name";
            this.colOption.ValueMember = "Code";
            // The column uses every option for the device, so any row's stored option can be
            // shown. The row-specific subset appears only in the editor.
            this.colOption.DataSource = CIAdapter.AllOptions(global::Module1.LocationItemDeviceType((LocationItem*)_cfg));
            this.colOption.ReadOnly = _readOnly;

            this.colTickSize.DataPropertyName = "TickSize";
            this.colTickSize.DisplayMember = "Name";
            this.colTickSize.ValueMember = "Code";
            this.colTickSize.DataSource = CIAdapter.TickSizes();
            this.colTickSize.ReadOnly = _readOnly;

            this.colZMode.DataPropertyName = "IndexMode";
            this.colZMode.DisplayMember = "Name";
            this.colZMode.ValueMember = "Code";
            this.colZMode.DataSource = CIAdapter.AllIndexModes();
            this.colZMode.ReadOnly = _readOnly;

            //Set the drop down column headers

            if (!_readOnly)
            {
                hdrColEdit = new DropListColumnHeaderCell(this.colMode.HeaderCell);
                // The Mode header shares modesBS with the column itself, unlike the other headers,
                // which get a freshly returned list.
                hdrColEdit.DataSource = this.modesBS;
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ciGrid_OnColumnHeaderItemSelection);
                this.colMode.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colOption.HeaderCell);
                // The Option header offers every option for the device, so the value pushed to all
                // rows comes from the full list, not from any one row's subset.
                hdrColEdit.DataSource = CIAdapter.AllOptions(global::Module1.LocationItemDeviceType((LocationItem*)_cfg));
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ciGrid_OnColumnHeaderItemSelection);
                this.colOption.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colZMode.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.AllIndexModes();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ciGrid_OnColumnHeaderItemSelection);
                this.colZMode.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colTickSize.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.TickSizes();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ciGrid_OnColumnHeaderItemSelection);
                this.colTickSize.HeaderCell = hdrColEdit;

                // The Log header checkbox sets the Enabled value of every row through
                // ciGrid_EnabledChanged.
                chkbxColHdr = new CheckBoxColumnHeaderCell(this.colEnabled.HeaderCell);
                chkbxColHdr.OnCheckedChanged +=
                                            new
                                            CheckBoxColumnHeaderCell.CheckedChangedHandler
                                            (ciGrid_EnabledChanged);
                this.colEnabled.HeaderCell = chkbxColHdr;

            }

            // Bound after the column setup, like the other grids.
            this.ciGrid.DataSource = this.ciBS;

            // Commits Log checkbox clicks at once; see ciGrid_CurrentCellDirtyStateChanged.
            this.ciGrid.CurrentCellDirtyStateChanged +=
                                        new
                                        EventHandler
                                        (ciGrid_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// Binds the limits grid to lmtsBS, which shares the channel list with ciBS. It sets up the
        /// counter width, modulo mode and format combos, and in editable mode adds fill-all headers
        /// for them and a checkbox header for Reset. Modulo N is a plain text column whose parsing
        /// and display are handled by ctrLimitsGrid_CellParsing and ctrLimitsGrid_CellFormatting.
        /// </summary>
        protected void InitLimitsGrid()
        {
            DropListColumnHeaderCell hdrColEdit = null;
            CheckBoxColumnHeaderCell chkbxColHdr = null;

            this.ctrLimitsGrid.AutoGenerateColumns = false;

            this.colLimitChan.DataPropertyName = "Chan";
            this.colReset.DataPropertyName = "ResetOnStart";
            this.colReset.ReadOnly = _readOnly;
            this.colModuloN.DataPropertyName = "ModuloN";
            this.colModuloN.ReadOnly = _readOnly;

            this.colDataSize.DataPropertyName = "CounterWidth";
            this.colDataSize.DisplayMember = "Name";
            this.colDataSize.ValueMember = "Code";
            // Counter width is stored by Code and shown by Name.
            this.cwBS.DataSource = CIAdapter.CounterWidths();
            this.colDataSize.DataSource = this.cwBS;
            this.colDataSize.ReadOnly = _readOnly;

            this.colModuloMode.DataPropertyName = "ModuloMode";
            this.colModuloMode.DisplayMember = "Name";
            this.colModuloMode.ValueMember = "Code";
            // Modulo mode is stored by Code and shown by Name.
            this.mmBS.DataSource = CIAdapter.ModuloModes();
            this.colModuloMode.DataSource = this.mmBS;
            this.colModuloMode.ReadOnly = _readOnly;

            this.colFormat.DataPropertyName = "Format";
            // Format has no DisplayMember or ValueMember, so each list item is itself the stored
            // value. That is why its editor sets SelectedItem rather than SelectedValue.
            this.fmtsBS.DataSource = CIAdapter.Formats();
            this.colFormat.DataSource = this.fmtsBS;
            this.colFormat.ReadOnly = _readOnly;

            //Set the drop down column headers
            if (!_readOnly)
            {
                // Installs fill-all header drop lists for Counter Size, Modulo Mode and Format,
                // each on its own freshly returned list.
                hdrColEdit = new DropListColumnHeaderCell(this.colDataSize.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.CounterWidths();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ctrLimitsGrid_OnColumnHeaderItemSelection);
                this.colDataSize.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colModuloMode.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.ModuloModes();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ctrLimitsGrid_OnColumnHeaderItemSelection);
                this.colModuloMode.HeaderCell = hdrColEdit;

                hdrColEdit = new DropListColumnHeaderCell(this.colFormat.HeaderCell);
                hdrColEdit.DataSource = CIAdapter.Formats();
                hdrColEdit.OnColumnHeaderItemSelected +=
                                            new
                                            DropListColumnHeaderCell.ColumnHeaderItemSelectedHandler
                                            (this.ctrLimitsGrid_OnColumnHeaderItemSelection);
                this.colFormat.HeaderCell = hdrColEdit;

                // The Reset header checkbox sets every row's ResetOnStart through
                // ctrLimitsGrid_ResetChanged.
                chkbxColHdr = new CheckBoxColumnHeaderCell(this.colReset.HeaderCell);
                chkbxColHdr.OnCheckedChanged +=
                                            new
                                            CheckBoxColumnHeaderCell.CheckedChangedHandler
                                            (ctrLimitsGrid_ResetChanged);
                this.colReset.HeaderCell = chkbxColHdr;
            }

            // lmtsBS wraps the same list object as ciBS, so this grid shows the same channels in
            // the same order as the counter grid.
            this.ctrLimitsGrid.DataSource = this.lmtsBS;

            this.ctrLimitsGrid.CurrentCellDirtyStateChanged +=
                                        new
                                        EventHandler
                                        (this.ctrLimitsGrid_CurrentCellDirtyStateChanged);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewColumn[] columns1;
            System.Windows.Forms.DataGridViewColumn[] columns2;
            System.Windows.Forms.DataGridViewColumn[] columns3;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = null;
            dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ctrLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ciGrid = new System.Windows.Forms.DataGridView();
            this.colChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEnabled.CellTemplate = new NotifyingCheckBoxCell();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMode.CellTemplate = new NamedComboBoxCell();
            this.colOption = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOption.CellTemplate = new NamedComboBoxCell();
            this.colZMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colZMode.CellTemplate = new NamedComboBoxCell();
            this.colTickSize = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTickSize.CellTemplate = new NamedComboBoxCell();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctrLimitsGrid = new System.Windows.Forms.DataGridView();
            this.colLimitChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReset = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReset.CellTemplate = new NotifyingCheckBoxCell();
            this.colDataSize = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDataSize.CellTemplate = new NamedComboBoxCell();
            this.colModuloN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModuloN.CellTemplate = new ParsingTextBoxCell();
            this.colModuloMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colModuloMode.CellTemplate = new NamedComboBoxCell();
            this.colFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCtrHeight = new System.Windows.Forms.Label();
            this.lblDbncHeight = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.debounceGrid = new System.Windows.Forms.DataGridView();
            this.colDbncChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDbncChan.CellTemplate = new VMergedDGVCell();
            this.colDbncInput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDbncEdge = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDbncEdge.CellTemplate = new NamedComboBoxCell();
            this.colDbncEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDbncEnabled.CellTemplate = new NotifyingCheckBoxCell();
            this.colDbncMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDbncMode.CellTemplate = new NamedComboBoxCell();
            this.colDbncTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDbncTime.CellTemplate = new NamedComboBoxCell();
            this.ctrLayout.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrLimitsGrid)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debounceGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrLayout
            // 
            this.ctrLayout.Controls.Add(this.panel1);
            this.ctrLayout.Controls.Add(this.ciGrid);
            this.ctrLayout.Controls.Add(this.panel2);
            this.ctrLayout.Controls.Add(this.ctrLimitsGrid);
            this.ctrLayout.Controls.Add(this.panel3);
            this.ctrLayout.Controls.Add(this.debounceGrid);
            this.ctrLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ctrLayout.Location = new System.Drawing.Point(3, 3);
            this.ctrLayout.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ctrLayout.Name = "ctrLayout";
            this.ctrLayout.Padding = new System.Windows.Forms.Padding(1);
            this.ctrLayout.Size = new System.Drawing.Size(567, 662);
            this.ctrLayout.TabIndex = 12;
            this.ctrLayout.WrapContents = false;
            this.ctrLayout.ClientSizeChanged += new System.EventHandler(this.ctrLayout_ClientSizeChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(4, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel1.MinimumSize = new System.Drawing.Size(0, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(559, 15);
            this.panel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Counter Setup:";
            // 
            // ciGrid
            // 
            this.ciGrid.AllowUserToAddRows = false;
            this.ciGrid.AllowUserToDeleteRows = false;
            this.ciGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
            this.ciGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ciGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ciGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            columns1 = new System.Windows.Forms.DataGridViewColumn[] {
            this.colChan,
            this.colEnabled,
            this.colName,
            this.colMode,
            this.colOption,
            this.colZMode,
            this.colTickSize};
            this.ciGrid.Columns.AddRange(columns1);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ciGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.ciGrid.Location = new System.Drawing.Point(4, 19);
            this.ciGrid.MaximumSize = new System.Drawing.Size(580, 160);
            this.ciGrid.MinimumSize = new System.Drawing.Size( 0, 128);
            this.ciGrid.MultiSelect = false;
            this.ciGrid.Name = "ciGrid";
            this.ciGrid.RowHeadersVisible = false;
            this.ciGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.ciGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ciGrid.Size = new System.Drawing.Size(559, 135);
            this.ciGrid.TabIndex = 11;
            this.ciGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ciGrid_MouseDown);
            this.ciGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ciGrid_CellFormatting);
            this.ciGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ciGrid_CellValidating);
            this.ciGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ciGrid_CellEndEdit);
            // 
            // colChan
            // 
            this.colChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.colChan.DefaultCellStyle = dataGridViewCellStyle4;
            this.colChan.HeaderText = "Ctr #";
            this.colChan.MaxInputLength = 3;
            this.colChan.MinimumWidth = 50;
            this.colChan.Name = "colChan";
            this.colChan.ReadOnly = true;
            this.colChan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChan.Width = 50;
            // 
            // colEnabled
            // 
            this.colEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = false;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.colEnabled.DefaultCellStyle = dataGridViewCellStyle5;
            this.colEnabled.HeaderText = "Log";
            this.colEnabled.MinimumWidth = 55;
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEnabled.Width = 55;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.FillWeight = 40F;
            this.colName.HeaderText = "Name";
            this.colName.MaxInputLength = 32;
            this.colName.MinimumWidth = 80;
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMode
            // 
            this.colMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMode.FillWeight = 20F;
            this.colMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colMode.HeaderText = "Mode";
            this.colMode.MinimumWidth = 90;
            this.colMode.Name = "colMode";
            // 
            // colOption
            // 
            this.colOption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOption.FillWeight = 20F;
            this.colOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colOption.HeaderText = "Option";
            this.colOption.MinimumWidth = 90;
            this.colOption.Name = "colOption";
            this.colOption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colZMode
            // 
            this.colZMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colZMode.FillWeight = 20F;
            this.colZMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colZMode.HeaderText = "Index";
            this.colZMode.MinimumWidth = 90;
            this.colZMode.Name = "colZMode";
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
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Location = new System.Drawing.Point(4, 160);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel2.MinimumSize = new System.Drawing.Size(0, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(559, 15);
            this.panel2.TabIndex = 17;
            // 
            // ctrLimitsGrid
            // 
            this.ctrLimitsGrid.AllowUserToAddRows = false;
            this.ctrLimitsGrid.AllowUserToDeleteRows = false;
            this.ctrLimitsGrid.AllowUserToResizeColumns = false;
            this.ctrLimitsGrid.AllowUserToResizeRows = false;
            this.ctrLimitsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            columns2 = new System.Windows.Forms.DataGridViewColumn[] {
            this.colLimitChan,
            this.colReset,
            this.colDataSize,
            this.colModuloN,
            this.colModuloMode,
            this.colFormat};
            this.ctrLimitsGrid.Columns.AddRange(columns2);
            this.ctrLimitsGrid.Location = new System.Drawing.Point(4, 178);
            this.ctrLimitsGrid.MaximumSize = new System.Drawing.Size(580, 160);
            this.ctrLimitsGrid.MinimumSize = new System.Drawing.Size( 0, 128);
            this.ctrLimitsGrid.Name = "ctrLimitsGrid";
            this.ctrLimitsGrid.RowHeadersVisible = false;
            this.ctrLimitsGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.ctrLimitsGrid.Size = new System.Drawing.Size(559, 135);
            this.ctrLimitsGrid.TabIndex = 12;
            this.ctrLimitsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrLimitsGrid_MouseDown);
            this.ctrLimitsGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.ctrLimitsGrid_CellParsing);
            this.ctrLimitsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ctrLimitsGrid_CellFormatting);
            // 
            // colLimitChan
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLimitChan.DefaultCellStyle = dataGridViewCellStyle6;
            this.colLimitChan.HeaderText = "Ctr #";
            this.colLimitChan.MinimumWidth = 50;
            this.colLimitChan.Name = "colLimitChan";
            this.colLimitChan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLimitChan.Width = 50;
            // 
            // colReset
            // 
            this.colReset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colReset.HeaderText = "Reset";
            this.colReset.MinimumWidth = 55;
            this.colReset.Name = "colReset";
            this.colReset.Width = 55;
            // 
            // colDataSize
            // 
            this.colDataSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDataSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDataSize.HeaderText = "Counter Size";
            this.colDataSize.MinimumWidth = 100;
            this.colDataSize.Name = "colDataSize";
            this.colDataSize.Width = 110;
            // 
            // colModuloN
            // 
            this.colModuloN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colModuloN.HeaderText = "Modulo N";
            this.colModuloN.MaxInputLength = 10;
            this.colModuloN.MinimumWidth = 100;
            this.colModuloN.Name = "colModuloN";
            this.colModuloN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colModuloMode
            // 
            this.colModuloMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colModuloMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colModuloMode.HeaderText = "Modulo Mode";
            this.colModuloMode.MinimumWidth = 110;
            this.colModuloMode.Name = "colModuloMode";
            this.colModuloMode.Width = 120;
            // 
            // colFormat
            // 
            this.colFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFormat.HeaderText = "Format";
            this.colFormat.MinimumWidth = 100;
            this.colFormat.Name = "colFormat";
            this.colFormat.Width = 110;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.lblCtrHeight);
            this.panel3.Controls.Add(this.lblDbncHeight);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(4, 319);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel3.MinimumSize = new System.Drawing.Size(0, 15);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(559, 20);
            this.panel3.TabIndex = 18;
            // 
            // lblCtrHeight
            // 
            this.lblCtrHeight.AutoSize = true;
            this.lblCtrHeight.Location = new System.Drawing.Point(347, 6);
            this.lblCtrHeight.Name = "lblCtrHeight";
            this.lblCtrHeight.Size = new System.Drawing.Size(35, 13);
            this.lblCtrHeight.TabIndex = 20;
            this.lblCtrHeight.Text = "label3";
            this.lblCtrHeight.Visible = false;
            // 
            // lblDbncHeight
            // 
            this.lblDbncHeight.AutoSize = true;
            this.lblDbncHeight.Location = new System.Drawing.Point(477, 1);
            this.lblDbncHeight.Name = "lblDbncHeight";
            this.lblDbncHeight.Size = new System.Drawing.Size(35, 13);
            this.lblDbncHeight.TabIndex = 19;
            this.lblDbncHeight.Text = "label3";
            this.lblDbncHeight.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "Input Setup:";
            // 
            // debounceGrid
            // 
            this.debounceGrid.AllowUserToAddRows = false;
            this.debounceGrid.AllowUserToDeleteRows = false;
            this.debounceGrid.AllowUserToResizeColumns = false;
            this.debounceGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Menu;
            this.debounceGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.debounceGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.debounceGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.debounceGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.debounceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            columns3 = new System.Windows.Forms.DataGridViewColumn[] {
            this.colDbncChan,
            this.colDbncInput,
            this.colDbncEdge,
            this.colDbncEnabled,
            this.colDbncMode,
            this.colDbncTime};
            this.debounceGrid.Columns.AddRange(columns3);
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.debounceGrid.DefaultCellStyle = dataGridViewCellStyle9;
            this.debounceGrid.Location = new System.Drawing.Point(4, 342);
            this.debounceGrid.MaximumSize = new System.Drawing.Size(580, 350);
            this.debounceGrid.MinimumSize = new System.Drawing.Size( 0, 260);
            this.debounceGrid.Name = "debounceGrid";
            this.debounceGrid.RowHeadersVisible = false;
            this.debounceGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.debounceGrid.ShowEditingIcon = false;
            this.debounceGrid.Size = new System.Drawing.Size(559, 320);
            this.debounceGrid.TabIndex = 13;
            this.debounceGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.debounceGrid_MouseDown);
            this.debounceGrid.SizeChanged += new System.EventHandler(this.debounceGrid_SizeChanged);
            // 
            // colDbncChan
            // 
            this.colDbncChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDbncChan.DefaultCellStyle = dataGridViewCellStyle10;
            this.colDbncChan.HeaderText = "Ctr #";
            this.colDbncChan.MaxInputLength = 3;
            this.colDbncChan.MinimumWidth = 50;
            this.colDbncChan.Name = "colDbncChan";
            this.colDbncChan.ReadOnly = true;
            this.colDbncChan.Width = 50;
            // 
            // colDbncInput
            // 
            this.colDbncInput.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDbncInput.DefaultCellStyle = dataGridViewCellStyle11;
            this.colDbncInput.HeaderText = "Input";
            this.colDbncInput.MinimumWidth = 80;
            this.colDbncInput.Name = "colDbncInput";
            this.colDbncInput.ReadOnly = true;
            this.colDbncInput.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDbncInput.Width = 80;
            // 
            // colDbncEdge
            // 
            this.colDbncEdge.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDbncEdge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDbncEdge.HeaderText = "Edge";
            this.colDbncEdge.MinimumWidth = 100;
            this.colDbncEdge.Name = "colDbncEdge";
            // 
            // colDbncEnabled
            // 
            this.colDbncEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDbncEnabled.DataPropertyName = "Apply";
            this.colDbncEnabled.HeaderText = "Debounce";
            this.colDbncEnabled.MinimumWidth = 90;
            this.colDbncEnabled.Name = "colDbncEnabled";
            this.colDbncEnabled.Width = 90;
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
            // CIPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ctrLayout);
            this.MaximumSize = new System.Drawing.Size(900, 800);
            this.Name = "CIPage";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(573, 668);
            this.Load += new System.EventHandler(this.CIPage_Load);
            this.ClientSizeChanged += new System.EventHandler(this.CIPage_ClientSizeChanged);
            this.ctrLayout.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrLimitsGrid)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debounceGrid)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Runs each time a combo editor opens in the counter grid and replaces the editor's items
        /// with the lists allowed for the edited channel. It then selects the channel's current
        /// value and hooks the commit-on-pick handler. The column-wide lists set in InitCounterGrid
        /// still govern how cells display when they are not being edited.
        /// </summary>
        private unsafe void ciGrid_EditingControlShowing(object sender,
                                                DataGridViewEditingControlShowingEventArgs e)
        {
            CIAdapter c = null;
            DataGridViewComboBoxEditingControl
			ts = null,
			os = null,
			ms = null,
			zms = null;
            BindingList< IndexModeType> zml = null;
            BindingList< CounterModeType> ml = null;
            BindingList< CounterOptionType> ol = null;
            BindingList< TickSizeType> ts1 = null;
            BindingSource curBs = null;

            // The grid's current row follows the binding source position, so Current is the
            // adapter of the row being edited. The MouseDown handlers set CurrentCell first so
            // this holds for clicks too.
            curBs = (BindingSource)this.ciGrid.DataSource;
            c = (CIAdapter) curBs.Current;

            // The branch is chosen by the current cell's column; columns not handled below keep
            // the column-wide list.
            if (this.colTickSize.Index == this.ciGrid.CurrentCell.ColumnIndex)
            {
                // Tick sizes allowed for this channel, which can be fewer than the full TickSizes
                // list the column shows.
                ts1 = c.MyTickSizes();
                ts = (DataGridViewComboBoxEditingControl) e.Control;

                ts.DataSource = ts1;
                // With no tick size set, the editor is cleared and the commit-on-pick handler is
                // not attached, so a pick commits only when the cell is left.
                if (c.TickSize != null)
                {
                    ts.SelectedValue = c.TickSize;
                    // The grid reuses one editing control across cells. Removing the handler
                    // before adding it keeps exactly one subscription, so EndEdit does not run
                    // twice per pick.
                    ts.SelectionChangeCommitted -= new EventHandler(this.ciGrid_SelectionChangeCommitted);
                    ts.SelectionChangeCommitted += new EventHandler(this.ciGrid_SelectionChangeCommitted);
                }
                else
                {
                    // string.Empty matches no Code, so no item is shown as selected.
                    ts.SelectedValue = string.Empty;
                }
            }
            else if (this.colOption.Index == this.ciGrid.CurrentCell.ColumnIndex)
            {
                // The options offered depend on this channel. The column itself holds all of the
                // device's options, so any chosen option still displays after the edit.
                ol = c.Options();
                os = (DataGridViewComboBoxEditingControl) e.Control;
                os.DataSource = ol;
                if (c.Option != null)
                {
                    os.SelectedValue = c.Option;
                    os.SelectionChangeCommitted -= new EventHandler(this.ciGrid_SelectionChangeCommitted);
                    os.SelectionChangeCommitted += new EventHandler(this.ciGrid_SelectionChangeCommitted);
                }
                else
                {
                    os.SelectedValue = string.Empty;
                }
            }
            else if (this.colMode.Index == this.ciGrid.CurrentCell.ColumnIndex)
            {
                // Modes are rebuilt for this channel and the device type, so they can differ from
                // the first channel's list held in modesBS.
                ml = c.Modes(global::Module1.LocationItemDeviceType((LocationItem*)_cfg));
                ms = (DataGridViewComboBoxEditingControl) e.Control;
                ms.DataSource = ml;
                ms.SelectedValue = c.Mode;
                ms.SelectionChangeCommitted -= new EventHandler(this.ciGrid_SelectionChangeCommitted);
                ms.SelectionChangeCommitted += new EventHandler(this.ciGrid_SelectionChangeCommitted);
            }
            else if (this.colZMode.Index == this.ciGrid.CurrentCell.ColumnIndex)
            {
                zml = c.IndexModes();
                zms = (DataGridViewComboBoxEditingControl) e.Control;
                zms.DataSource = zml;
                // A channel without an index mode opens with NoOp selected. Unlike the tick size
                // and option branches, the commit handler is attached in both cases.
                if (c.IndexMode != null)
                {
                    zms.SelectedValue = c.IndexMode;
                }
                else
                {
                    zms.SelectedValue = IndexModeCode.NoOp;
                }
                zms.SelectionChangeCommitted -= new EventHandler(this.ciGrid_SelectionChangeCommitted);
                zms.SelectionChangeCommitted += new EventHandler(this.ciGrid_SelectionChangeCommitted);
            }
        }

        /// <summary>
        /// Debounce counterpart of ciGrid_EditingControlShowing for the edge, time and mode combos.
        /// It selects the row's current value and hooks commit-on-pick, but these editor lists are
        /// the same for every row.
        /// </summary>
        private void debounceGrid_EditingControlShowing(object sender,
                                                DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboBoxEditingControl  dec = null, tec = null, mec = null;
            DebounceAdapter da = null;
            BindingSource curBs = null;

            // Current is the debounce row being edited, kept in step with the clicked cell by
            // debounceGrid_MouseDown.
            curBs = (BindingSource)this.debounceGrid.DataSource;
            da = (DebounceAdapter) curBs.Current;

            if (this.colDbncEdge.Index == this.debounceGrid.CurrentCell.ColumnIndex)
            {
                dec = (DataGridViewComboBoxEditingControl) e.Control;
                // Edge gets a freshly returned list, while time and mode reuse the lists already
                // held by their binding sources.
                dec.DataSource = CIAdapter.DebounceEdges();
                dec.SelectedValue = da.Edge;
                dec.SelectionChangeCommitted -= new
                                            EventHandler
                                            (this.debounceGrid_SelectionChangeCommitted);
                dec.SelectionChangeCommitted += new
                                            EventHandler
                                            (this.debounceGrid_SelectionChangeCommitted);
            }
            else if (this.colDbncTime.Index == this.debounceGrid.CurrentCell.ColumnIndex)
            {
                tec = (DataGridViewComboBoxEditingControl) e.Control;
                tec.DataSource = this.dbncTimesBS.DataSource;
                tec.SelectedValue = da.DebounceTime;
                tec.SelectionChangeCommitted -= new
                                            EventHandler
                                            (this.debounceGrid_SelectionChangeCommitted);
                tec.SelectionChangeCommitted += new
                                            EventHandler
                                            (this.debounceGrid_SelectionChangeCommitted);
            }
            else if (this.colDbncMode.Index == this.debounceGrid.CurrentCell.ColumnIndex)
            {
                mec = (DataGridViewComboBoxEditingControl) e.Control;
                mec.DataSource = this.dbncModesBS.DataSource;
                mec.SelectedValue = da.Mode;
                mec.SelectionChangeCommitted -= new
                                            EventHandler
                                            (this.debounceGrid_SelectionChangeCommitted);
                mec.SelectionChangeCommitted += new
                                            EventHandler
                                            (this.debounceGrid_SelectionChangeCommitted);
            }
        }

        /// <summary>
        /// Fill-all handler for the counter grid's header drop lists: it writes the chosen value
        /// into that column's cell on every row. Each write goes through the cell binding into the
        /// shared CIAdapter, so limits rows that show the same channel see the change.
        /// </summary>
        private void ciGrid_OnColumnHeaderItemSelection(object col,
                                                        DropListColumnHeaderCell.
                                                        ColumnHeaderItemSelectedEventArgs
                                                        arg)
        {
            IEnumerator enumerator = null;
            DataGridViewColumn column = null;

            column = col as DataGridViewColumn;

            // Walks the rows of the column's own grid. col is the column whose header cell raised
            // the event.
            for (enumerator = ((IEnumerable)column.DataGridView.Rows).GetEnumerator();
                                                     enumerator.MoveNext();)
            {
                DataGridViewRow row = (DataGridViewRow) enumerator.Current;
                // The value is written to every row whatever that row's own editor list would
                // allow; a value the column list cannot display surfaces through ciGrid_DataError.
                row.Cells[column.Index].Value = arg.Value;
            }
        }

        /// <summary>
        /// Header checkbox handler for the Log column: every row's Enabled cell takes the header's
        /// new checked state. For example, unchecking the header clears Log on all channels.
        /// </summary>
        private void ciGrid_EnabledChanged(object colObj,  
                                           CheckBoxColumnHeaderCell.CheckedChangedEventArgs args)
        {
            IEnumerator enumerator = null;
            DataGridViewCheckBoxColumn column = null;

            column = colObj as DataGridViewCheckBoxColumn;

            for (enumerator = ((IEnumerable)column.DataGridView.Rows).GetEnumerator();
                                                     enumerator.MoveNext();)
            {
                DataGridViewRow row = (DataGridViewRow) enumerator.Current;
                row.Cells[column.Index].Value = args.Checked;
            }
        }


        /// <summary>
        /// Fill-all handler for the limits grid headers. It works like
        /// ciGrid_OnColumnHeaderItemSelection, so a Format change reaches every row, and Modulo N
        /// cells then redisplay in the new base through ctrLimitsGrid_CellFormatting.
        /// </summary>
        private void ctrLimitsGrid_OnColumnHeaderItemSelection(object col,
                                                        DropListColumnHeaderCell.
                                                        ColumnHeaderItemSelectedEventArgs
                                                        arg)
        {
            IEnumerator enumerator = null;
            DataGridViewColumn column = null;

            column = col as DataGridViewColumn;

            for (enumerator = ((IEnumerable)column.DataGridView.Rows).GetEnumerator();
                                                     enumerator.MoveNext();)
            {
                DataGridViewRow row = (DataGridViewRow) enumerator.Current;
                row.Cells[column.Index].Value = arg.Value;
            }
        }

        /// <summary>
        /// Header checkbox handler for Reset: every row's ResetOnStart cell takes the header's
        /// checked state.
        /// </summary>
        private void ctrLimitsGrid_ResetChanged(object colObj,  
                                           CheckBoxColumnHeaderCell.CheckedChangedEventArgs args)
        {
            IEnumerator enumerator = null;
            DataGridViewCheckBoxColumn column = null;

            column = colObj as DataGridViewCheckBoxColumn;

            for (enumerator = ((IEnumerable)column.DataGridView.Rows).GetEnumerator();
                                                     enumerator.MoveNext();)
            {
                DataGridViewRow row = (DataGridViewRow) enumerator.Current;
                row.Cells[column.Index].Value = args.Checked;
            }
        }

        /// <summary>
        /// Fill-all handler for the debounce headers Edge, Debounce Mode and Debounce Time; it
        /// writes the picked Code into every row of that column.
        /// </summary>
        private void debounceGrid_OnColumnHeaderItemSelection(object col,
                                                        DropListColumnHeaderCell.
                                                        ColumnHeaderItemSelectedEventArgs
                                                        arg)
        {
            IEnumerator rowEnum = null;
            DataGridViewColumn column = null;

            column = col as DataGridViewColumn;

            for (rowEnum = ((IEnumerable)column.DataGridView.Rows).GetEnumerator();
                                                     rowEnum.MoveNext();)
            {
                DataGridViewRow row = (DataGridViewRow) rowEnum.Current;
                row.Cells[column.Index].Value = arg.Value;
            }
        }


        /// <summary>
        /// Header checkbox handler for the Debounce column; it sets every row's Apply cell,
        /// including on an LGR_5325 page where the column's cells are read-only to the user.
        /// </summary>
        private void debounceGrid_EnabledChanged(object colObj,  
                                           CheckBoxColumnHeaderCell.CheckedChangedEventArgs args)
        {
            IEnumerator enumerator = null;
            DataGridViewCheckBoxColumn column = null;

            column = colObj as DataGridViewCheckBoxColumn;
            if (column.ReadOnly)
                return;

            for (enumerator = ((IEnumerable)column.DataGridView.Rows).GetEnumerator();
                                                     enumerator.MoveNext();)
            {
                DataGridViewRow row = (DataGridViewRow) enumerator.Current;
                row.Cells[column.Index].Value = args.Checked;
            }
        }

        /// <summary>
        /// Limits-grid counterpart of the other editor setup handlers for modulo mode, format and
        /// counter width. The editors reuse the binding sources' lists, select the channel's
        /// current value and commit on pick.
        /// </summary>
        private void ctrLimitsGrid_EditingControlShowing(object sender,
                                                DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboBoxEditingControl  xec = null, tec = null, dec = null;
            CIAdapter c = null;
            BindingSource curBs = null;

            curBs = (BindingSource)this.ctrLimitsGrid.DataSource;
            // lmtsBS.Current is the same adapter type as in the counter grid, because both binding
            // sources wrap one list.
            c = (CIAdapter) curBs.Current;

            if (this.colModuloMode.Index == this.ctrLimitsGrid.CurrentCell.ColumnIndex)
            {
                tec = (DataGridViewComboBoxEditingControl) e.Control;
                // The editor takes the list object itself rather than the binding source, so it
                // does not move mmBS's position.
                tec.DataSource = this.mmBS.DataSource;
                tec.SelectedValue = c.ModuloMode;
                tec.SelectionChangeCommitted -= new
                                            EventHandler
                                            (this.ctrLimitsGrid_SelectionChangeCommitted);
                tec.SelectionChangeCommitted += new
                                            EventHandler
                                            (this.ctrLimitsGrid_SelectionChangeCommitted);
            }
            else if (this.colFormat.Index == this.ctrLimitsGrid.CurrentCell.ColumnIndex)
            {
                xec = (DataGridViewComboBoxEditingControl) e.Control;
                xec.DataSource = this.fmtsBS.DataSource;
                // Format items are the values themselves, with no ValueMember, so selection is by
                // item.
                xec.SelectedItem = c.Format;
                xec.SelectionChangeCommitted -= new
                                            EventHandler
                                            (this.ctrLimitsGrid_SelectionChangeCommitted);
                xec.SelectionChangeCommitted += new
                                            EventHandler
                                            (this.ctrLimitsGrid_SelectionChangeCommitted);
            }
            else if (this.colDataSize.Index == this.ctrLimitsGrid.CurrentCell.ColumnIndex)
            {
                dec = (DataGridViewComboBoxEditingControl) e.Control;
                // Counter width is matched by Code through SelectedValue.
                dec.DataSource = this.cwBS.DataSource;
                dec.SelectedValue = c.CounterWidth;
                dec.SelectionChangeCommitted -= new
                                            EventHandler
                                            (this.ctrLimitsGrid_SelectionChangeCommitted);
                dec.SelectionChangeCommitted += new
                                            EventHandler
                                            (this.ctrLimitsGrid_SelectionChangeCommitted);
            }
        }

        /// <summary>
        /// Ends the edit as soon as the user picks an item, so the value is pushed into the adapter
        /// without leaving the cell.
        /// </summary>
        private void ciGrid_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ciGrid.EndEdit();
        }

        private void ctrLimitsGrid_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.ctrLimitsGrid.EndEdit();
        }

        private void debounceGrid_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.debounceGrid.EndEdit();
        }

        /// <summary>
        /// Runs once the control first loads. It attaches editing and data-error handlers to all
        /// three grids, sizes the grids to their row counts and replaces each debounce row's
        /// channel cell with a merged cell covering three rows. Handlers attached here are not
        /// active while the constructor runs.
        /// </summary>
        private void CIPage_Load(object sender, EventArgs e)
        {
            int i = 0;
            int x = 0;
            int y = 0;
            int a = 0;
            int b = 0;
            int chgGrp = 3;
            CIAdapter c = null;
            VMergedDGVCell merged = null;

            // Editor setup is attached here instead of in the designer code, together with the
            // DataError handlers that keep the grid's default error dialog from appearing.
            this.ciGrid.EditingControlShowing += new
                                            DataGridViewEditingControlShowingEventHandler
                                            (this.ciGrid_EditingControlShowing);
            this.ciGrid.DataError += new
                                 DataGridViewDataErrorEventHandler
                                 (this.ciGrid_DataError);

            this.debounceGrid.EditingControlShowing += new
                                            DataGridViewEditingControlShowingEventHandler
                                            (this.debounceGrid_EditingControlShowing);

            this.debounceGrid.DataError += new
                                 DataGridViewDataErrorEventHandler
                                 (this.debounceGrid_DataError);

            this.ctrLimitsGrid.EditingControlShowing += new
                                            DataGridViewEditingControlShowingEventHandler
                                            (this.ctrLimitsGrid_EditingControlShowing);
            this.ctrLimitsGrid.DataError += new
                                 DataGridViewDataErrorEventHandler
                                 (this.ctrLimitsGrid_DataError);

            // c is read here but not used again in this method.
            c = (CIAdapter) this.ciBS.List[0];

            // Fix for tabbed controls not sizing properly the first time
            Size prefSize = this.ciGrid.PreferredSize;
            i = prefSize.Height;
            // The start value is the grid's non-client overhead: its full height minus its display
            // rectangle height.
            i = this.ciGrid.Height - this.ciGrid.DisplayRectangle.Height;
            // Each row counts its template height plus one pixel for the grid line. For example,
            // with 4 channels, an overhead of 4, a row height of 22 and a 23-pixel header, the
            // total is 4 + 4*23 + 23 + 5 = 124, and MinimumSize then raises the height to 128.
            i += this.ciBS.List.Count * (this.ciGrid.RowTemplate.Height + 1);
            i += this.ciGrid.ColumnHeadersHeight;
            // The set height is clamped by the designer's MinimumSize of 128 and MaximumSize of
            // 160, and the horizontal-only scroll bars leave further rows out of view.
            this.ciGrid.Height = i + 5;
			// The limits grid shows the same channels, so it takes the same height.
			this.ctrLimitsGrid.Height = this.ciGrid.Height;

            // Fix for tabbed controls not sizing properly the first time
            prefSize = this.debounceGrid.PreferredSize;
            i = prefSize.Height;
            // Same fit for the debounce grid, whose height is clamped to between 260 and 350.
            i = this.debounceGrid.Height - this.debounceGrid.DisplayRectangle.Height;
            i += this.dbncBS.List.Count * (this.debounceGrid.RowTemplate.Height + 1);
            i += this.debounceGrid.ColumnHeadersHeight;
            this.debounceGrid.Height = i + 5;

            
            // x and y are the first and last row of the current merge group, starting at rows 0 to
            // 2 because chgGrp is 3.
            x = 0;
            y = chgGrp - 1;
            b = this.dbncBS.List.Count;

            for (a = 0; a < b;  a++)
            {
                // Moves to the next group once a row passes the group's end. For example, with 12
                // rows, row 3 shifts the group to 3-5, row 6 to 6-8 and row 9 to 9-11. The last
                // group still ends at x + 2 when fewer rows remain.
                if (a > y)
                {
                    x += chgGrp;
                    y += chgGrp;
                }

                // Every row in a group has its own merged cell (the Chan column's template)
                // carrying the same TopRow and BottomRow. Column 0 is the channel column (Chan),
                // so the channel number spans its group of input rows.
                merged = (VMergedDGVCell)this.debounceGrid.Rows[a].Cells[0];
                merged.TopRow = x;
                merged.BottomRow = y;

                
            }
        }


        /// <summary>
        /// With a handler attached, the grid does not show its default error dialog. The exception
        /// is only read into a local and ThrowException stays false, so conversion and display
        /// errors in the counter grid are swallowed.
        /// </summary>
        private void ciGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Exception ex = null;
            ex = e.Exception;
        }

        /// <summary>
        /// Swallows debounce grid data errors in the same way as ciGrid_DataError.
        /// </summary>
        private void debounceGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Exception ex = null;
            ex = e.Exception;
        }

        private void ciGrid_CellFormatting(object sender,
                                          DataGridViewCellFormattingEventArgs e)
        {
        }

        private void ciGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Parses the edited text as an unsigned integer, in hexadecimal when the current channel's
        /// format is Hexadecimal and in decimal otherwise. The result is discarded and Cancel is
        /// never set, so this handler never blocks an edit.
        /// </summary>
        private void ciGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            CIAdapter c = null;
            System.Globalization.NumberStyles styl;

            if ((e.ColumnIndex == this.colModuloN.Index) && (e.RowIndex > -1))
            {
                uint tst=0;

                // Uses the counter binding source's current row, which is the edited row because
                // clicks and key moves keep the grid's current cell in step with it.
                c = this.ciBS.Current as CIAdapter;
                styl = System.Globalization.NumberStyles.Integer;


                if ((c != null) && (c.Format == eDIFormat.Hexadecimal))
                {
                    styl = System.Globalization.NumberStyles.HexNumber;
                }
                
                // The parse uses the current culture; with HexNumber a leading "0x" is not
                // accepted.
                uint.TryParse(e.FormattedValue.ToString(), 
                              styl,
                              System.Globalization.CultureInfo.CurrentCulture, out tst);
            }
        }

        /// <summary>
        /// Swallows limits grid data errors in the same way as ciGrid_DataError.
        /// </summary>
        private void ctrLimitsGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Exception ex = null;
            ex = e.Exception;
        }

        /// <summary>
        /// Converts the text typed into a Modulo N cell to a uint, using each row's own format:
        /// decimal with Integer style, hexadecimal with HexNumber. For example, "3E8" in a hex row
        /// becomes 1000. On bad text it restores the row's current value and shows an error box.
        /// </summary>
        private void ctrLimitsGrid_CellParsing(object sender,
                                               DataGridViewCellParsingEventArgs e)
        {
            CIAdapter c = null;
            System.Exception fex = null;

            if ((e.ColumnIndex == this.colModuloN.Index) && (e.RowIndex > -1))
            {
                // Indexes ciBS by the limits grid row, which works because both binding sources
                // wrap the same list in the same order.
                c = this.ciBS.List[e.RowIndex] as CIAdapter;
                if (c != null)
                {
                    System.Globalization.NumberStyles styl;

                    // Any format other than Decimal is parsed as hex.
                    if (c.Format == eDIFormat.Decimal)
                    {
                        styl = System.Globalization.NumberStyles.Integer;
                    }
                    else
                    {
                        styl = System.Globalization.NumberStyles.HexNumber;
                    }

                    try
                    {
                        // ParsingApplied = true tells the grid the value is already converted, so
                        // it does not run its own parsing.
                        e.Value = uint.Parse(e.Value.ToString(), styl);
                        e.ParsingApplied = true;
                    }
                    catch (System.Exception fe) when (fe is System.FormatException || fe is System.OverflowException)
                    {
                        // On a FormatException or OverflowException the cell keeps the stored
                        // ModuloN, shown in the row's format. For example, "12G" in a hex row with
                        // ModuloN 1000 reverts to "3E8".
                        fex = fe;
                        e.Value = c.ModuloN;
                        e.ParsingApplied = true;
                        // The message comes from the exception, and the box is modal, so the user
                        // must dismiss it before editing continues.
                        MessageBox.Show(fex.Message, "Invalid Modulo", MessageBoxButtons.OK, 
                                        MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sets each Modulo N cell's display format from its own row: "D" for Decimal and "X"
        /// otherwise. This overrides the column default chosen from the first channel, so one grid
        /// can show 255 in one row and FF in another.
        /// </summary>
        private void ctrLimitsGrid_CellFormatting(object sender,
                                                  DataGridViewCellFormattingEventArgs e)
        {
            CIAdapter c = null;
            String format;

            if ((e.ColumnIndex == this.colModuloN.Index) && (e.RowIndex > -1))
            {
                // Same row mapping as in CellParsing, through the list shared with ciBS.
                c = this.ciBS.List[e.RowIndex] as CIAdapter;
                if (c != null)
                {
                    if (c.Format == eDIFormat.Decimal)
                    {
                        format = "D";
                    }
                    else
                    {
                        format = "X";
                    }
                    // Only the format string is changed; the grid's default formatting then
                    // applies it to the numeric value.
                    e.CellStyle.Format = format;
                }
            }
        }

        private void CIPage_ClientSizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A checkbox cell is only marked dirty when clicked. Committing here applies the Log
        /// toggle to the bound adapter at once instead of when the cell is left.
        /// </summary>
        private void ciGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.colEnabled.Index == this.ciGrid.CurrentCell.ColumnIndex)
            {
                // This fires the Value Changed Event
                this.ciGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Same immediate commit for the Reset checkbox in the limits grid.
        /// </summary>
        private void ctrLimitsGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.colReset.Index == this.ctrLimitsGrid.CurrentCell.ColumnIndex)
            {
                // This fires the Value Changed Event
                this.ctrLimitsGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Same immediate commit for the Debounce checkbox in the debounce grid.
        /// </summary>
        private void debounceGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.colDbncEnabled.Index == this.debounceGrid.CurrentCell.ColumnIndex)
            {
                // This fires the Value Changed Event
                this.debounceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Keeps the three header panels and three grids the same width as the flow panel's client
        /// area, minus padding and margins. The top-down flow layout does not stretch its children,
        /// so they are resized here.
        /// </summary>
        private void ctrLayout_ClientSizeChanged(object sender, EventArgs e)
        {
            int w;
            int padW;

            w = this.ctrLayout.ClientSize.Width;
            padW = this.ctrLayout.Padding.Horizontal;

            // Subtracts twice the horizontal padding plus 2. For example, the designer's 567-pixel
            // panel with 1-pixel padding on each side gives 567 - (2 + 2) * 2 = 559, the designed
            // child width.
            w = w - ((padW + 2) * 2); 
            this.panel1.Width = w;
            this.panel2.Width = w;
            this.panel3.Width = w;
            this.ciGrid.Width = w;
            this.ctrLimitsGrid.Width = w;
            this.debounceGrid.Width = w;
        }

        /// <summary>
        /// Makes a click on any cell the grid's current cell on mouse down, before editing starts,
        /// so the binding source's Current matches the clicked row when
        /// ciGrid_EditingControlShowing reads it.
        /// </summary>
        private void ciGrid_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.DataGridView.HitTestInfo hitTestInfo = null;
            DataGridViewRow row = null;
            DataGridViewCell cell = null;

            // HitTest maps the mouse point to a row and column; headers, borders and empty space
            // give other types and are ignored.
            hitTestInfo = this.ciGrid.HitTest(e.X, e.Y);

            if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
            {
                row = this.ciGrid.Rows[hitTestInfo.RowIndex];

                if (row != null)
                {
                    // Bind the cell that the user selected.
                    cell = row.Cells[hitTestInfo.ColumnIndex];
                    // Setting CurrentCell also moves the grid's binding source position to the
                    // row.
                    this.ciGrid.CurrentCell = cell;
                }
            }
        }

        /// <summary>
        /// Same click-to-current-cell step for the limits grid, without the row null check.
        /// </summary>
        private void ctrLimitsGrid_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.DataGridView.HitTestInfo info = null;

            info = this.ctrLimitsGrid.HitTest(e.X, e.Y);

            if (info.Type == DataGridViewHitTestType.Cell)
            {
                this.ctrLimitsGrid.CurrentCell =
                    this.ctrLimitsGrid.Rows[info.RowIndex].Cells[info.ColumnIndex];
            }
        }

        /// <summary>
        /// Same click-to-current-cell step for the debounce grid, so
        /// debounceGrid_EditingControlShowing reads the clicked row's adapter.
        /// </summary>
        private void debounceGrid_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.DataGridView.HitTestInfo info = null;

            info = this.debounceGrid.HitTest(e.X, e.Y);

            if (info.Type == DataGridViewHitTestType.Cell)
            {
                this.debounceGrid.CurrentCell =
                    this.debounceGrid.Rows[info.RowIndex].Cells[info.ColumnIndex];
            }
        }

        /// <summary>
        /// Writes the debounce and counter grid heights into two labels that the designer leaves
        /// hidden; nothing else reads these values.
        /// </summary>
        private void debounceGrid_SizeChanged(object sender, EventArgs e)
        {
            int h;

			h = this.debounceGrid.Height;
            this.lblDbncHeight.Text = h.ToString();
            h = this.ciGrid.Height;
            this.lblCtrHeight.Text = h.ToString();
        }

        private void ciGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
    }

    /// <summary>
    /// Text cell that raises its grid's CellParsing before its own parse, as the .NET grid does
    /// when a value is committed; Mono's grid never raises CellParsing, so ctrLimitsGrid_CellParsing
    /// (Modulo N in each row's format) runs through this cell there.
    /// </summary>
    internal class ParsingTextBoxCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataGridViewCellParsingEventArgs e = new DataGridViewCellParsingEventArgs(RowIndex, ColumnIndex, formattedValue, ValueType, cellStyle);
            typeof(DataGridView).GetMethod("OnCellParsing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(DataGridView, new object[] { e });
            return e.ParsingApplied ? e.Value : base.ParseFormattedValue(e.Value, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
