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
	/// Digital Log settings
	/// </summary>
	public class DIPage : System.Windows.Forms.UserControl
	{
		private unsafe USB1616LGRConfig* _cfg;

		private DataGridViewTextBoxColumn colChan;
		private DataGridViewCheckBoxColumn colEnabled;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewComboBoxColumn colFormat;

		/// <summary>
		/// Created in DIPage_Load. The Format editor reads its DataSource, so that editor depends
		/// on Load having run.
		/// </summary>
		BindingSource _formatBS;
		bool _readOnly;
	
		/// <summary>
		/// Constuctor, read-only, with parent
		/// </summary>
		/// <param name="cfg"></param>
		/// <param name="ro"></param>
		public unsafe DIPage(USB1616LGRConfig* cfg, bool ro)
		{
			this._cfg = cfg;
			this._readOnly = ro;

			this.InitializeComponent();
		}
		/// <summary>
		/// Constuctor, With parent
		/// </summary>
		/// <param name="cfg"></param>
		public unsafe DIPage(USB1616LGRConfig* cfg)
		{
			this._cfg = cfg;
			this._readOnly = false;

			this.InitializeComponent();
		}

		/// <summary>
		/// Dispose of UI and UI data source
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
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;
		private DataGridView diGrid;
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = null;
			DataGridViewColumn[] dataGridViewColumnArray1 = null;

			dataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.diGrid = new DataGridView();
                        this.colChan = new DataGridViewTextBoxColumn();
                        this.colEnabled = new DataGridViewCheckBoxColumn();
                        this.colName = new DataGridViewTextBoxColumn();
                        this.colFormat = new DataGridViewComboBoxColumn();
                        ((ISupportInitialize)(this.diGrid)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // diGrid
                        // 
                        this.diGrid.AllowUserToAddRows = false;
                        this.diGrid.AllowUserToDeleteRows = false;
                        this.diGrid.AllowUserToResizeRows = false;
                        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
                        this.diGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
                        this.diGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        dataGridViewColumnArray1 = new DataGridViewColumn[] {
                        this.colChan,
                        this.colEnabled,
                        this.colName,
                        this.colFormat};
                        this.diGrid.Columns.AddRange(dataGridViewColumnArray1);
                        this.diGrid.Location = new System.Drawing.Point(5, 5);
                        this.diGrid.MaximumSize = new System.Drawing.Size(520, 65);
                        this.diGrid.MinimumSize = new System.Drawing.Size(0, 50);
                        this.diGrid.Name = "diGrid";
                        this.diGrid.RowHeadersVisible = false;
                        this.diGrid.Size = new System.Drawing.Size(520, 58);
                        this.diGrid.TabIndex = 0;
                        this.diGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.diGrid_EditingControlShowing);
                        this.diGrid.CurrentCellDirtyStateChanged += new EventHandler(this.diGrid_CurrentCellDirtyStateChanged);
			// 
			// colChan
			// 
			this.colChan.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.colChan.HeaderText = "Port #";
			this.colChan.MinimumWidth = 55;
			this.colChan.Name = "colChan";
			this.colChan.ReadOnly = true;
			this.colChan.Width = 61;
			// 
			// colEnabled
			// 
			this.colEnabled.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.colEnabled.HeaderText = "Log";
			this.colEnabled.MinimumWidth = 50;
			this.colEnabled.Name = "colEnabled";
			this.colEnabled.Width = 50;
			// 
			// colName
			// 
			this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colName.FillWeight = 90F;
			this.colName.HeaderText = "Name";
			this.colName.MaxInputLength = 32;
			this.colName.MinimumWidth = 90;
			this.colName.Name = "colName";
			// 
			// colFormat
			// 
			this.colFormat.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colFormat.FillWeight = 10F;
			this.colFormat.FlatStyle = FlatStyle.Flat;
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
			this.Load += new EventHandler(this.DIPage_Load);
			((ISupportInitialize)(this.diGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		#region Event Handling

		/// <summary>
		/// Handle showing the editor for the Format column
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void diGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			BindingSource bs = (BindingSource)diGrid.DataSource;
			DIAdapter adapter = (DIAdapter)bs.Current;

			if(this.colFormat.Index == this.diGrid.CurrentCell.ColumnIndex)
			{
				DataGridViewComboBoxEditingControl cbxFormat = e.Control as DataGridViewComboBoxEditingControl;
				// The editor uses the same format list as the column, so Code values match the
				// column's ValueMember.
				cbxFormat.DataSource = _formatBS.DataSource;
				cbxFormat.SelectedValue = adapter.Format;
				// The editing control is reused. Removing the handler before adding it keeps a
				// single subscription.
				cbxFormat.SelectionChangeCommitted -= new EventHandler(this.combo_SelectionChangeCommitted);
				cbxFormat.SelectionChangeCommitted += new EventHandler(this.combo_SelectionChangeCommitted);
			}
		}

		/// <summary>
		/// Put the grid into edit mode on opening combobox editor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void combo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Ending the edit on commit writes the chosen format to the adapter right away.
			diGrid.EndEdit();
		}

		/// <summary>
		/// Update the data on check box change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void diGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if(this.colEnabled.Index == this.diGrid.CurrentCell.ColumnIndex)
			{
				// The Log checkbox commits on its first change, so Enabled updates without leaving
				// the cell.
				this.diGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Initialzes the UI on Load and :
		/// Updates the layout of the parent UI
		///	Connects the DataGridView to the grid UI
		///	Populates the default column with the Channels
		///	Populates the Drop-down with the Formats list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		unsafe private void DIPage_Load(object sender, EventArgs e)
		{
			//Get DataSource
			BindingSource bindData = new BindingSource();
			// Binding is done on Load, and the grid is the only holder of this binding source.
			bindData.DataSource = DIAdapter.Channels(_cfg);
			// Bind the DataGridView to the DataSource
			this.diGrid.AutoGenerateColumns = false;
			this.diGrid.DataSource = bindData;
			// Set this columns DataPropertyName (must match DataTable.name)
			this.colChan.DataPropertyName = "Chan";
			this.colName.DataPropertyName = "Name";
			this.colEnabled.DataPropertyName = "Enabled";
			this.colEnabled.ReadOnly = this._readOnly;
			this.colName.ReadOnly = this._readOnly;
			this.colFormat.ReadOnly = this._readOnly;
			this.colFormat.DataPropertyName = "Format";
			// Name is shown and Code is stored in the adapter's Format.
			this.colFormat.DisplayMember = "Name";
			this.colFormat.ValueMember = "Code";
			// Setup the drop-down list
			this._formatBS = new BindingSource();
			this._formatBS.DataSource = DIAdapter.Formats();
			this.colFormat.DataSource = this._formatBS;

			// Adjust heigth of window UI to accommodate each channel
			// Get physical height (actual - displayrect) (constant to the app)
			int height = 5 + 5;
			// This the Top of grid within panel
			Point pt = this.diGrid.Location;
			// Adding the grid's top (5) and its height (58 as laid out) gives 10 + 5 + 58 = 73,
			// within MinimumSize 70 and MaximumSize 100.
			height = height + pt.Y;
			// Add Full Height of Grid
			height = height + this.diGrid.Height;
			// Resize the Size to fit all items
			this.Height = height;
		}
		#endregion Event Handling
	}
}
