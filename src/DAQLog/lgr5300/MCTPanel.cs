/*
 * A WinForms control that edits the multi-channel trigger settings of a configuration reached
 * through a raw pointer. The constructors store the pointer and the read-only flag, then build the
 * controls. On Load, the grid is bound to adapters created over that configuration, and the And/Or
 * radios read the logic word through MctLogic. The grid handlers commit checkbox and combo edits
 * as soon as they are made, so the bound adapters update without the user leaving the cell.
 */
using System;
using System.Windows.Forms;
using galsaren.lgr5300;

namespace DAQLog.lgr5300 {
  public unsafe partial class MCTPanel : UserControl {
    /// <summary>
    /// This pointer is dereferenced in Load and in the radio handler, so the configuration it
    /// points to must stay valid for the whole life of the control.
    /// </summary>
    private USB1616LGRConfig* _cfg;
    private DataGridViewTextBoxColumn colChan;
    private DataGridViewCheckBoxColumn colOn;
    private DataGridViewComboBoxColumn colMCTType;
    private DataGridViewTextBoxColumn colThreshold;
    private DataGridViewTextBoxColumn colHysteresis;
    private BindingSource mcttBS;
    private BindingSource mctBS;

    private bool _readOnly;
    private Label label1;
    private RadioButton andRadio;
    private RadioButton orRadio;
    private DataGridView mctGridView;
    private System.ComponentModel.Container components;

    public MCTPanel(USB1616LGRConfig* cfg, bool ro) {
      _cfg = cfg;
      _readOnly = ro;
      InitializeComponent();
      // This is set after InitializeComponent because the grid only exists from then on. False
      // keeps binding to the five designed columns instead of adding a column per adapter
      // property.
      this.mctGridView.AutoGenerateColumns = false;
    }
    
    public MCTPanel(USB1616LGRConfig* cfg) {
      _cfg = cfg;
      // Behaves the same as passing ro as false.
      _readOnly = false;
      InitializeComponent();
      this.mctGridView.AutoGenerateColumns = false;
    }

    protected override void Dispose(bool disposing) {
      if(disposing) {
        try {
          if(components != null) {
            components.Dispose();
          }
        } finally {
          // Running this in finally means the base disposal still happens if disposing the
          // components throws.
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }

    /// <summary>
    /// Custom cell templates replace the default check box and combo cells. The N4 styles show
    /// Threshold and Hysteresis with four decimals, so 1.5 appears as 1.5000.
    /// </summary>
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      this.label1 = new System.Windows.Forms.Label();
      this.andRadio = new System.Windows.Forms.RadioButton();
      this.orRadio = new System.Windows.Forms.RadioButton();
      this.mctGridView = new System.Windows.Forms.DataGridView();
      this.colChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.colOn.CellTemplate = new NotifyingCheckBoxCell();
      this.colMCTType = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.colMCTType.CellTemplate = new NamedComboBoxCell();
      this.colThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colHysteresis = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.mctGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(3, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(60, 15);
      this.label1.TabIndex = 0;
      this.label1.Text = "Logic:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // andRadio
      // 
      this.andRadio.Location = new System.Drawing.Point(70, 0);
      this.andRadio.Name = "andRadio";
      this.andRadio.Size = new System.Drawing.Size(70, 17);
      this.andRadio.TabIndex = 1;
      this.andRadio.TabStop = true;
      this.andRadio.Text = "And/All";
      this.andRadio.UseVisualStyleBackColor = true;
      this.andRadio.CheckedChanged += new System.EventHandler(this.andRadio_CheckedChanged);
      // 
      // orRadio
      // 
      this.orRadio.Location = new System.Drawing.Point(150, 0);
      this.orRadio.Name = "orRadio";
      this.orRadio.Size = new System.Drawing.Size(70, 17);
      this.orRadio.TabIndex = 2;
      this.orRadio.TabStop = true;
      this.orRadio.Text = "Or/Any";
      this.orRadio.UseVisualStyleBackColor = true;
      // 
      // mctGridView
      // 
      this.mctGridView.AllowUserToAddRows = false;
      this.mctGridView.AllowUserToDeleteRows = false;
      this.mctGridView.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
      this.mctGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.mctGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.mctGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.mctGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.mctGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colChan, this.colOn, this.colMCTType,
        this.colThreshold, this.colHysteresis});
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.mctGridView.DefaultCellStyle = dataGridViewCellStyle3;
      this.mctGridView.Location = new System.Drawing.Point(34, 25);
      this.mctGridView.Name = "mctGridView";
      this.mctGridView.RowHeadersVisible = false;
      this.mctGridView.Size = new System.Drawing.Size(416, 113);
      this.mctGridView.TabIndex = 3;
      this.mctGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.mctGridView_EditingControlShowing);
      this.mctGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.mctGridView_CurrentCellDirtyStateChanged);
      // 
      // colChan
      // 
      this.colChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.colChan.HeaderText = "Chan";
      this.colChan.MinimumWidth = 50;
      this.colChan.Name = "colChan";
      this.colChan.ReadOnly = true;
      this.colChan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colChan.Width = 50;
      // 
      // colOn
      // 
      this.colOn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.colOn.HeaderText = "Apply";
      this.colOn.MinimumWidth = 50;
      this.colOn.Name = "colOn";
      this.colOn.Width = 50;
      // 
      // colMCTType
      // 
      this.colMCTType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colMCTType.FillWeight = 120F;
      this.colMCTType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.colMCTType.HeaderText = "Type";
      this.colMCTType.MinimumWidth = 140;
      this.colMCTType.Name = "colMCTType";
      // 
      // colThreshold
      // 
      this.colThreshold.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle5.Format = "N4";
      dataGridViewCellStyle5.NullValue = null;
      this.colThreshold.DefaultCellStyle = dataGridViewCellStyle5;
      this.colThreshold.HeaderText = "Threshold";
      this.colThreshold.MaxInputLength = 8;
      this.colThreshold.MinimumWidth = 70;
      this.colThreshold.Name = "colThreshold";
      this.colThreshold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // colHysteresis
      // 
      this.colHysteresis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle6.Format = "N4";
      dataGridViewCellStyle6.NullValue = null;
      this.colHysteresis.DefaultCellStyle = dataGridViewCellStyle6;
      this.colHysteresis.HeaderText = "Hysteresis";
      this.colHysteresis.MaxInputLength = 8;
      this.colHysteresis.MinimumWidth = 70;
      this.colHysteresis.Name = "colHysteresis";
      this.colHysteresis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // MCTPanel
      // 
      this.Controls.Add(this.mctGridView);
      this.Controls.Add(this.orRadio);
      this.Controls.Add(this.andRadio);
      this.Controls.Add(this.label1);
      this.Name = "MCTPanel";
      this.Size = new System.Drawing.Size(520, 150);
      this.Load += new System.EventHandler(this.MCTPanel_Load);
      ((System.ComponentModel.ISupportInitialize)(this.mctGridView)).EndInit();
      this.ResumeLayout(false);
    }

    #region Control events

    /// <summary>
    /// The And/Or logic of the multi-channel trigger: the sensitivity word at +8 of the trigger
    /// settings (holder at +384 of the configuration), 0 for And/All and 1 for Or/Any, as the
    /// digital trigger keeps its edge and the pattern trigger its match sense there.
    /// </summary>
    private int* MctLogic {
      // The address is recomputed through GetDaqTriggerConfig on every access rather than cached.
      get { return (int*)((byte*)global::Module1.GetDaqTriggerConfig((boost.SharedAhNode*)((byte*)_cfg + 384)) + 8); }
    }

    /// <summary>
    /// Binds the grid to one adapter per analog channel: Chan, Apply (Enabled), Type (MctType
    /// shown by name), Threshold and Hysteresis. Read-only pages lock every column and the
    /// logic radios. The logic radio is set before its handler can store anything new.
    /// </summary>
    private void MCTPanel_Load(object sender, EventArgs e) {
      mcttBS = new BindingSource();
      mcttBS.DataSource = MCTAdapter.MCTTypes();
      mctBS = new BindingSource();
      // Grid edits go to these adapters, which are built over _cfg.
      mctBS.DataSource = MCTAdapter.MCTChannels(_cfg);

      colChan.DataPropertyName = "Chan";
      colOn.DataPropertyName = "Enabled";
      colMCTType.DataPropertyName = "MctType";
      colMCTType.DataSource = mcttBS;
      colMCTType.DisplayMember = "Name";
      // The type list shows each entry's Name, while the Code of the chosen entry is what gets
      // written to MctType.
      colMCTType.ValueMember = "Code";
      colThreshold.DataPropertyName = "Threshold";
      colHysteresis.DataPropertyName = "Hysteresis";
      mctGridView.DataSource = mctBS;

      colOn.ReadOnly = _readOnly;
      colMCTType.ReadOnly = _readOnly;
      colThreshold.ReadOnly = _readOnly;
      colHysteresis.ReadOnly = _readOnly;

      // Any nonzero value selects Or, so 2 checks orRadio. Checking andRadio raises its handler,
      // which stores 0 again and leaves the configuration clean.
      if (*MctLogic == 0)
        andRadio.Checked = true;
      else
        orRadio.Checked = true;
      andRadio.Enabled = !_readOnly;
      orRadio.Enabled = !_readOnly;
    }

    /// <summary>
    /// orRadio has no handler of its own: choosing it unchecks andRadio, which stores Or here.
    /// Only a real change marks the configuration dirty.
    /// </summary>
    private void andRadio_CheckedChanged(object sender, EventArgs e) {
      int logic = andRadio.Checked ? 0 : 1;
      // The value is written every time, but the dirty flag is set only when it differs.
      if (*MctLogic != logic)
        global::Module1.SetDirty((galsaren.LocationItem*)_cfg, true);
      *MctLogic = logic;
    }

    // Hack to make checkboxes in the datagrid work in singleclick mode
    private void mctGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
      if(colOn.Index == mctGridView.CurrentCell.ColumnIndex) {
        // Committing here pushes the checkbox value to the adapter on the first click instead of
        // waiting for the cell to lose focus.
        mctGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    private void mctGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
      MCTAdapter mct = null;
      System.Windows.Forms.DataGridViewComboBoxEditingControl combo;
      BindingSource bs = (BindingSource)mctGridView.DataSource;
      // The current item is the adapter of the row being edited.
      mct = (MCTAdapter)bs.Current;

      if(colMCTType.Index == mctGridView.CurrentCell.ColumnIndex) {
          combo = (DataGridViewComboBoxEditingControl)e.Control;
          combo.DataSource = mcttBS.DataSource;
          combo.SelectedValue = mct.MctType;
          // The grid can show the same editing control again for later edits, so removing the
          // handler first keeps a single subscription.
          combo.SelectionChangeCommitted -= this.combo_SelectionChangeCommitted;
          combo.SelectionChangeCommitted += this.combo_SelectionChangeCommitted;
      }
    }

		// Hack again to have the mctTypeColumn (combobox) act responsively
		private void combo_SelectionChangeCommitted(object sender, EventArgs e) {
			// Ending the edit commits the chosen type to the adapter as soon as the user picks it.
			mctGridView.EndEdit();
		}

    #endregion
  }
}
