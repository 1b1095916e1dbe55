/*
 * Lists the device's digital input ports in a grid whose rows are bound on load to the adapters
 * that DIAdapter.Channels builds from the driver configuration pointer. The four designer columns
 * bind by property name to Chan, Enabled, Name and Format. The Format combo draws its choices from
 * a second BindingSource. The edit handlers commit a checkbox toggle or a combo pick at once, so
 * the bound adapter is updated without the user leaving the cell. The pointer is only stored by
 * the constructor and is first used in Load, so it must still point at live configuration when the
 * control loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using galsaren.lgr5300;

namespace DAQLog.lgr5300
{
    /// <summary>
    /// DIPage is a UserControl to configure the DI complement of the DAQ5300 devices.  Iterate over the
    /// available DI's.  This UserControl is similar to the CIPage, however, the counter (CI) count mode,
    /// period etc are configured on the CIPage pane.  This pane supports configuration of the name,
    /// the logging state and the input format.
    /// </summary>
    public class DIPage : UserControl
    {
        /// <summary>Pointer to the driver configuration structure. </summary>
        unsafe private USB1616LGRConfig* _cfg;
        // Owns the format field of the DataGridView combo. 
        BindingSource _formatBS;
        private DataGridViewTextBoxColumn colChan;
        private DataGridViewCheckBoxColumn colEnabled;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewComboBoxColumn colFormat;
        private Boolean _readOnly;
        private DataGridView diGrid;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// When ro is true, Load makes the Log, Name and Format columns read-only.
        /// </summary>
        unsafe public DIPage(USB1616LGRConfig* cfg, bool ro)
        {
            _cfg = cfg;
            _readOnly = ro;
            try
            {
                InitializeComponent();
            }
            catch
            {
                // If designer setup throws, the partly built control is released through the base
                // class before the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }// end of constructor

        /// <summary>
        /// Same as the two-argument form, with the Log column left editable.
        /// </summary>
        unsafe public DIPage(USB1616LGRConfig* cfg)
        {
            _cfg = cfg;
            _readOnly = false;
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }// end of constructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }// end of method

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.diGrid = new System.Windows.Forms.DataGridView();
            this.colChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEnabled.CellTemplate = new NotifyingCheckBoxCell();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFormat.CellTemplate = new NamedComboBoxCell();
            ((System.ComponentModel.ISupportInitialize)(this.diGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // diGrid
            // 
            this.diGrid.AllowUserToAddRows = false;
            this.diGrid.AllowUserToDeleteRows = false;
            this.diGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Menu;
            this.diGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.diGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.diGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChan,
            this.colEnabled,
            this.colName,
            this.colFormat});
            this.diGrid.Location = new System.Drawing.Point(5, 5);
            this.diGrid.MaximumSize = new System.Drawing.Size(520, 65);
            this.diGrid.MinimumSize = new System.Drawing.Size(0, 50);
            this.diGrid.Name = "diGrid";
            this.diGrid.RowHeadersVisible = false;
            this.diGrid.Size = new System.Drawing.Size(520, 58);
            this.diGrid.TabIndex = 0;
            this.diGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.diGrid_EditingControlShowing);
            this.diGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.diGrid_CurrentCellDirtyStateChanged);
            // 
            // colChan
            // 
            this.colChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colChan.HeaderText = "Port #";
            this.colChan.MinimumWidth = 55;
            this.colChan.Name = "colChan";
            this.colChan.ReadOnly = true;
            this.colChan.Width = 61;
            // 
            // colEnabled
            // 
            this.colEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEnabled.HeaderText = "Log";
            this.colEnabled.MinimumWidth = 50;
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.Width = 50;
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
            // colFormat
            // 
            this.colFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFormat.FillWeight = 10F;
            this.colFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFormat.HeaderText = "Format";
            this.colFormat.MinimumWidth = 120;
            this.colFormat.Name = "colFormat";
            // 
            // DIPage
            // 
            this.Controls.Add(this.diGrid);
            this.MaximumSize = new System.Drawing.Size(700, 100);
            this.MinimumSize = new System.Drawing.Size(400, 70);
            this.Name = "DIPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(540, 75);
            this.Load += new System.EventHandler(this.DIPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.diGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private void diGrid_EditingControlShowing(object sender,
          DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboBoxEditingControl combo = null;
            DIAdapter dia = null;

            BindingSource bs = diGrid.DataSource as BindingSource;
            dia = bs.Current as DIAdapter;
            // Only the Format column needs its combo fed by hand, because the editing control is
            // shared and may arrive bound to another list.
            if (colFormat.Index == diGrid.CurrentCell.ColumnIndex)
            {
                combo = e.Control as DataGridViewComboBoxEditingControl;
                // The combo is loaded with the format list, then set to the row adapter's current
                // Format code, so editing starts from the stored value.
                combo.DataSource = _formatBS.DataSource;
                combo.SelectedValue = dia.Format;
                // The editing control is reused for each edit, so the handler is removed before it
                // is added to keep exactly one subscription.
                combo.SelectionChangeCommitted -= new EventHandler(combo_SelectionChangeCommitted);
                combo.SelectionChangeCommitted += new EventHandler(combo_SelectionChangeCommitted);
            }
        }//end of method

        private void combo_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            // Ends the edit as soon as a format is picked, which writes the Code into the bound
            // Format property.
            diGrid.EndEdit();
        }//end of method

        private void diGrid_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
        {
            // A checkbox cell stays dirty until it is committed, so committing here pushes each
            // toggle straight to Enabled.
            if (colEnabled.Index == diGrid.CurrentCell.ColumnIndex)
            {
                diGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }//end of method

        unsafe private void DIPage_Load(object sender, EventArgs e)
        {
            // Ten pixels of margin are added under the grid; with the designer's Y of 5 and grid
            // height of 58, the control becomes 10 + 5 + 58 = 73 high.
            int height = 10;
            BindingSource bs = new BindingSource();

            bs.DataSource = DIAdapter.Channels(_cfg);
            // Turning off auto-generation keeps only the four designer columns, each linked to the
            // adapter by its DataPropertyName.
            diGrid.AutoGenerateColumns = false;
            colChan.DataPropertyName = "Chan";
            colName.DataPropertyName = "Name";
            colEnabled.DataPropertyName = "Enabled";
            colEnabled.ReadOnly = _readOnly;
            colName.ReadOnly = _readOnly;
            colFormat.ReadOnly = _readOnly;
            colFormat.DataPropertyName = "Format";
            // The combo shows each format's Name but stores its Code in the adapter's Format.
            colFormat.DisplayMember = "Name";
            colFormat.ValueMember = "Code";
            _formatBS = new BindingSource();
            _formatBS.DataSource = DIAdapter.Formats();
            colFormat.DataSource = _formatBS;
            // Bound once every column has its DataPropertyName (a column named after binding stays
            // empty under Mono).
            diGrid.DataSource = bs;
            height += diGrid.Location.Y;
            height += diGrid.Height;
            this.Height = height;
            diGrid.MouseDown += new MouseEventHandler(diGrid_MouseDown);
        }// end of method

        void diGrid_MouseDown(object sender, MouseEventArgs ea)
        {
            DataGridView.HitTestInfo ht = null;

            ht = diGrid.HitTest(ea.X, ea.Y);
            // Index 3 is the Format column in the designer order Chan, Enabled, Name, Format, so a
            // mouse press there makes that cell current.
            if (ht.Type == DataGridViewHitTestType.Cell && ht.ColumnIndex > 2)
            {
                diGrid.CurrentCell = diGrid.Rows[ht.RowIndex].Cells[ht.ColumnIndex];
            }
        }//end of method

        protected override void Dispose(Boolean disposing)
        {
            // Designer components are released only on an explicit dispose, and the base class is
            // disposed even if that step throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
        }// end of method 
    }// end of class
}
