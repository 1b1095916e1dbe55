/*
 * Shows and edits a logger's acquisition settings in a user control that works directly on
 * caller-owned configuration memory through raw pointers. On Load, the channel grid is filled from
 * the config's sensor list, and a read-only grid shows pre- and post-trigger scan counts and
 * rates. The time-stamp drop-down is then bound to its type list. After that, edits to channel
 * names and units, and changes to the time-stamp choice, are written straight back into the
 * config. Combo-box cells commit on selection, so changes take effect without leaving the cell.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using galsaren;
using galsaren.lgr5300;


namespace DAQLog.lgr5300
{
    public partial class SettingsPage : UserControl
    {
        /// <summary>
        /// Unmanaged config this page reads and writes in place; the caller must keep it valid for
        /// the whole life of the control.
        /// </summary>
        unsafe USB1616LGRConfig* _cfg;
        unsafe USB1616LGRDataLog* _dataLog;
        private DataGridView daqScanGrid;
        private ComboBox timeStampComboBox;
        private Label label1;
        private DataGridViewTextBoxColumn colScanCount;
        private DataGridViewTextBoxColumn colRate;
        private DataGridViewTextBoxColumn colChan;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colMode;
        private DataGridViewTextBoxColumn colOption;
        private DataGridViewComboBoxColumn colUnits;
        /// <summary>
        /// Channel adapters indexed by grid row; CellValueChanged relies on row i of scanGridView
        /// matching element i here.
        /// </summary>
        ArrayList _chanList;
        private DataGridView scanGridView;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Pointers are stored before InitializeComponent, so they are set before the Load handler
        /// reads them.
        /// </summary>
        public unsafe SettingsPage(USB1616LGRDataLog* dl, USB1616LGRConfig* cfg)
        {
            _cfg = cfg;
            _dataLog = dl;
 
            InitializeComponent();

        }


        /// <summary>
        /// Only the designer's component container is released; the config pointers are not freed
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.scanGridView = new System.Windows.Forms.DataGridView();
            this.colChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnits = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.daqScanGrid = new System.Windows.Forms.DataGridView();
            this.colScanCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeStampComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scanGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daqScanGrid)).BeginInit();
            this.SuspendLayout();
            //
            // scanGridView
            //
            this.scanGridView.AllowUserToAddRows = false;
            this.scanGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
            this.scanGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.scanGridView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.scanGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scanGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChan,
            this.colName,
            this.colMode,
            this.colOption,
            this.colUnits});
            this.scanGridView.Location = new System.Drawing.Point(17, 133);
            this.scanGridView.Name = "scanGridView";
            this.scanGridView.RowHeadersVisible = false;
            this.scanGridView.Size = new System.Drawing.Size(464, 191);
            this.scanGridView.TabIndex = 0;
            this.scanGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.scanGridView_CellValueChanged);
            this.scanGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.scanGridView_EditingControlShowing);
            this.scanGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.scanGridView_DataError);
            //
            // colChan
            //
            this.colChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gray;
            this.colChan.DefaultCellStyle = dataGridViewCellStyle2;
            this.colChan.HeaderText = "Channel";
            this.colChan.MinimumWidth = 80;
            this.colChan.Name = "colChan";
            this.colChan.ReadOnly = true;
            this.colChan.Width = 80;
            //
            // colName
            //
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            //
            // colMode
            //
            this.colMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Gray;
            this.colMode.DefaultCellStyle = dataGridViewCellStyle3;
            this.colMode.FillWeight = 80F;
            this.colMode.HeaderText = "Mode";
            this.colMode.MinimumWidth = 80;
            this.colMode.Name = "colMode";
            this.colMode.ReadOnly = true;
            this.colMode.Width = 80;
            //
            // colOption
            //
            this.colOption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Gray;
            this.colOption.DefaultCellStyle = dataGridViewCellStyle4;
            this.colOption.HeaderText = "";
            this.colOption.Name = "colOption";
            this.colOption.ReadOnly = true;
            //
            // colUnits
            //
            this.colUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colUnits.HeaderText = "Units/Format";
            this.colUnits.Name = "colUnits";
            //
            // daqScanGrid
            //
            this.daqScanGrid.AllowUserToAddRows = false;
            this.daqScanGrid.AllowUserToDeleteRows = false;
            this.daqScanGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Menu;
            this.daqScanGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.daqScanGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.daqScanGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScanCount,
            this.colRate});
            this.daqScanGrid.Location = new System.Drawing.Point(17, 50);
            this.daqScanGrid.Name = "daqScanGrid";
            this.daqScanGrid.RowHeadersWidth = 120;
            this.daqScanGrid.Size = new System.Drawing.Size(464, 77);
            this.daqScanGrid.TabIndex = 1;
            //
            // colScanCount
            //
            this.colScanCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Gray;
            this.colScanCount.DefaultCellStyle = dataGridViewCellStyle6;
            this.colScanCount.HeaderText = "Count (Scans)";
            this.colScanCount.Name = "colScanCount";
            this.colScanCount.ReadOnly = true;
            this.colScanCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colRate
            //
            this.colRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Gray;
            this.colRate.DefaultCellStyle = dataGridViewCellStyle7;
            this.colRate.HeaderText = "Rate(Hz)";
            this.colRate.Name = "colRate";
            this.colRate.ReadOnly = true;
            this.colRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // timeStampComboBox
            //
            this.timeStampComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeStampComboBox.FormattingEnabled = true;
            this.timeStampComboBox.Location = new System.Drawing.Point(137, 23);
            this.timeStampComboBox.Name = "timeStampComboBox";
            this.timeStampComboBox.Size = new System.Drawing.Size(344, 21);
            this.timeStampComboBox.TabIndex = 2;

            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Time Stamp:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // SettingsPage
            //
            this.Controls.Add(this.label1);
            this.Controls.Add(this.timeStampComboBox);
            this.Controls.Add(this.daqScanGrid);
            this.Controls.Add(this.scanGridView);
            this.Name = "SettingsPage";
            this.Size = new System.Drawing.Size(500, 338);
            this.Load += new System.EventHandler(this.SettingsPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.scanGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daqScanGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The time-stamp grid is initialised before the combo is bound, because daqScanGrid_Init
        /// may zero TimeStampType for external pacing. The later SelectedValue assignment then
        /// picks up that zeroed value.
        /// </summary>
        unsafe private void SettingsPage_Load(object sender, EventArgs e)
        {
            List<galsaren.SensorIndexAdapter> chanList = _cfg->SensorIndex;

            scanGridView_Init(chanList);

            // initialize the dataGridView
            daqScanGrid_Init();
            
            timeStampComboBox.DataSource = galsaren.TimeStampType.TimeStampTypes();
            timeStampComboBox.DisplayMember = "Name";
            timeStampComboBox.ValueMember = "Code";

            timeStampComboBox.SelectedValue = (eTimeStampType)_cfg->TimeStampType;


            // Subscribing only after the initial selection keeps binding and preselection from
            // writing back into the config.
            timeStampComboBox.SelectedValueChanged += new EventHandler(timeStampComboBox_SelectedValueChanged);
        }



        #region event handlers of the scanGridView
   

        /// <summary>
        /// Cancelling suppresses the grid's default error dialog for a cell value that does not fit
        /// its column.
        /// </summary>
        private void scanGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            int cur = e.ColumnIndex;
            e.Cancel = true;
        }

        /// <summary>
        /// Editing the Name column copies the text to the adapter. Any other editable column holds
        /// the Units/Format combo, whose text is parsed as an enum name. Types are tried in order
        /// AI, CI, DI, and the first match wins.
        /// </summary>
        private void scanGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            AIAdapter ai = null;
            CIAdapter ci = null;
            DIAdapter dio = null;
            if (e.RowIndex < 0 || e.RowIndex > _chanList.Count)
                return;

            ai = _chanList[e.RowIndex] as AIAdapter;
            ci = _chanList[e.RowIndex] as CIAdapter;
            dio = _chanList[e.RowIndex] as DIAdapter ;
                

            if (ai != null)
            {
                if (e.ColumnIndex == colName.Index)
                    ai.Name = scanGridView.CurrentCell.Value.ToString();
                else
                    ai.Unit = (eAIUnits)Enum.Parse(typeof(eAIUnits), scanGridView.CurrentCell.Value.ToString());
            }
            else if (ci != null)
            {
                if (e.ColumnIndex == colName.Index)
                    ci.Name = scanGridView.CurrentCell.Value.ToString();
                else
                    ci.Format = (eDIFormat)Enum.Parse(typeof(eDIFormat), scanGridView.CurrentCell.Value.ToString());
            }
            else if (dio != null)
            {
                if (e.ColumnIndex == colName.Index)
                    dio.Name = scanGridView.CurrentCell.Value.ToString();
                else
                    dio.Format = (eDIFormat)Enum.Parse(typeof(eDIFormat), scanGridView.CurrentCell.Value.ToString());

            }


        }
        #endregion

        /// <summary>
        /// The adapter is disposed when the using block ends. Forcing scans as the duration unit
        /// means the lengths shown match the "Count (Scans)" header.
        /// </summary>
        unsafe private void daqScanGrid_Init()
        {
            DataGridViewTextBoxCell c = null;
  
            DataGridViewRow row = null;

            using (DAQAdapter daq = new DAQAdapter(_cfg))
            {
                daq.DurationUnit = eDAQDuration.scans;
                bool hasPacing = true;
                // External pacing has no known rate, so the rate cells show "NA". No time stamp is
                // possible either, so the combo is locked and the config set to 0.
                if (daq.PacingUnit == eDAQPacing.External)
                {
                    hasPacing = false;
                    timeStampComboBox.Enabled = false;
                    timeStampComboBox.SelectedValue = eTimeStampType.None ;
                    _cfg->TimeStampType = 0;
                }
                else
                    daq.PacingUnit = eDAQPacing.Hz; // so we can see pre/post scan rate

     
                row = new DataGridViewRow();
                row.HeaderCell.Value = "Pre-Trigger";
                c = new DataGridViewTextBoxCell();
                // With no trigger there is no pre-trigger phase, so both pre-trigger cells show
                // "NA". The post-trigger length is always shown.
                if (daq.TriggerType == eTriggerType.None)
                    c.Value = "NA";
                else
                    c.Value = daq.PreTrigLength.ToString();
                row.Cells.Add(c);

                c = new DataGridViewTextBoxCell();
                if (daq.TriggerType == eTriggerType.None || !hasPacing)
                    c.Value = "NA";
                else
                    c.Value = daq.PreTrigRate.ToString();

                row.Cells.Add(c);

                this.daqScanGrid.Rows.Add(row);
                row = new DataGridViewRow();
                row.HeaderCell.Value = "Post-Trigger";
                c = new DataGridViewTextBoxCell();
                c.Value = daq.PostTrigLength.ToString();
                row.Cells.Add(c);

                c = new DataGridViewTextBoxCell();
                if (hasPacing)
                    c.Value = daq.PostTrigRate.ToString();
                else
                    c.Value = "NA";
                row.Cells.Add(c);

                this.daqScanGrid.Rows.Add(row);
            }
        }
        #region event handlers of the daqScanGrid

        /// <summary>
        /// The combo's ValueMember is "Code", so SelectedValue holds the code that is stored as an
        /// int.
        /// </summary>
        unsafe private void timeStampComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            _cfg->TimeStampType = (int)timeStampComboBox.SelectedValue;
        }

        #endregion

        // one click editing for comboBox cells
        private void combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Committing at once raises CellValueChanged as soon as an item is picked, rather than
            // when the cell loses focus.
            scanGridView.EndEdit();
        }

        private void scanGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboBoxEditingControl combo = null;

            combo = e.Control as DataGridViewComboBoxEditingControl;
            if (combo == null)
                return;

            // The grid reuses one editing control, so removing the handler first keeps it attached
            // once and EndEdit from running several times.
            combo.SelectionChangeCommitted -= new EventHandler(combo_SelectionChangeCommitted);
            combo.SelectionChangeCommitted += new EventHandler(combo_SelectionChangeCommitted);
        }

     
    }
}
