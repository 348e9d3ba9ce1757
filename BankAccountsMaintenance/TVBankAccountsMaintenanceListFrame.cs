/*
 * Builds the list frame: a read-only, full-row-select grid of bank accounts inside a fill-docked
 * panel. The grid's popup menu has New, Detail and Delete items, bound through ActionList1 to
 * actions. Each action's handler passes the request to the controller obtained from the state
 * given to SetState. Disposal releases the components container that owns the menu and the action
 * list.
 */
namespace BankAccountsMaintenance
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Burkovsky.Controls;
	
	///  <summary>
	///  Summary description for TVBankAccountsMaintenanceListFrame
	///  </summary>
	public class TVBankAccountsMaintenanceListFrame : VarCom10.ImageListUserControl
	{
		///  <summary>
		///  Required designer variable.
		///  </summary>
		private System.ComponentModel.Container components = null;
		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TTntActionList ActionList1;
		public TTntAction NewAction;
		public TTntAction DeleteAction;
		public TTntAction DetailAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public VarCom10.TVTranslator Translator;
		public VarCom10.VDataGridEditColumn Grid_column_0;
		public VarCom10.VDataGridEditColumn Grid_column_1;
		public VarCom10.VDataGridEditColumn Grid_colNominalAccount;
		public VarCom10.VDataGridEditColumn Grid_colCurrency;
		public VarCom10.VDataGridEditColumn Grid_colBankCountry;
		public VarCom10.VDataGridEditColumn Grid_colSortingCode;
		public VarCom10.VDataGridEditColumn Grid_colAccountNumber;
		public VarCom10.VDataGridEditColumn Grid_colSwift;
		public VarCom10.VDataGridEditColumn Grid_colIban;
		/// <summary>
		/// Set from outside through SetState; this frame never creates it.
		/// </summary>
		protected BankAccountsMaintenanceListState mState;
		
		public TVBankAccountsMaintenanceListFrame() : 
				base()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			this.InitializeComponent();
		} // TVBankAccountsMaintenanceListFrame
		
		/// <summary>
		/// Until a state is set, New, Detail and Delete do nothing, because each handler checks
		/// mState for null before calling the controller.
		/// </summary>
		public void SetState(BankAccountsMaintenanceListState state)
		{
			mState = state;
		} // SetState
		
		/// <summary>
		/// Disposes the container that owns the popup menu and the action list, which were created
		/// with it in InitializeComponent.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			} // if
		} // DisposeComponents
		
		/// <summary>
		/// Layout is suspended, and the grid and action list stay in BeginInit, until all their
		/// properties are set. SetAction binds each menu item to its action, so choosing New1 runs
		/// NewActionExecute. The IBAN column fills whatever width the other columns leave.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources;
			System.Windows.Forms.DataGridViewColumn[] Grid_Columns = null;
			System.Windows.Forms.ToolStripItem[] TablePopupMenu_ItemsCol = null;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = null;
			resources = null;
	
			Grid_Columns = null;
			TablePopupMenu_ItemsCol = null;
			this.components = new System.ComponentModel.Container();
			dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVBankAccountsMaintenanceListFrame));
			Panel_Aligner = new VarCom10.TVPanel();
			Grid = new VarCom10.VStateGrid();
			Grid_column_0 = new VarCom10.VDataGridEditColumn();
			Grid_column_1 = new VarCom10.VDataGridEditColumn();
			Grid_colNominalAccount = new VarCom10.VDataGridEditColumn();
			Grid_colCurrency = new VarCom10.VDataGridEditColumn();
			Grid_colBankCountry = new VarCom10.VDataGridEditColumn();
			Grid_colSortingCode = new VarCom10.VDataGridEditColumn();
			Grid_colAccountNumber = new VarCom10.VDataGridEditColumn();
			Grid_colSwift = new VarCom10.VDataGridEditColumn();
			Grid_colIban = new VarCom10.VDataGridEditColumn();
			TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			New1 = new System.Windows.Forms.ToolStripMenuItem();
			Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			ActionList1 = new VarCom10.TTntActionList(this.components);
			NewAction = new TTntAction();
			DetailAction = new TTntAction();
			DeleteAction = new TTntAction();
			Translator = new VarCom10.TVTranslator();
			Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.SuspendLayout();
			this.ActionList1.SetAction(((System.ComponentModel.Component)(this.Panel_Aligner)), null);
			Panel_Aligner.Controls.Add(this.Grid);
			Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			Panel_Aligner.Name = "Panel_Aligner";
			Panel_Aligner.ShouldTranslate = true;
			Panel_Aligner.Size = new System.Drawing.Size(786, 536);
			Panel_Aligner.TabIndex = 0;
			Panel_Aligner.Tag = "1007";
			Grid.AdditionalExcelInfo = null;
			Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			Grid_Columns = new System.Windows.Forms.DataGridViewColumn[] {Grid_column_0, Grid_column_1, Grid_colNominalAccount, Grid_colCurrency, Grid_colBankCountry, Grid_colSortingCode, Grid_colAccountNumber, Grid_colSwift, Grid_colIban};
			Grid.Columns.AddRange(Grid_Columns);
			Grid.ContextMenuStrip = TablePopupMenu;
			Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			Grid.EditorMode = false;
			Grid.FixedCols = 0;
			Grid.GridImages = null;
			Grid.Location = new System.Drawing.Point(0, 0);
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowsCount = 1;
			Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Grid.RowTemplate.Height = 21;
			Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			Grid.ShowMaxMinDate = false;
			Grid.ShowZero = false;
			Grid.Size = new System.Drawing.Size(786, 536);
			Grid.TabIndex = 0;
			Grid.Tag = "1011";
			Grid.VFixedColumns = 0;
			Grid.VRowSelection = true;
			Grid_column_0.HeaderText = "Code";
			Grid_column_0.Name = "Grid_column_0";
			Grid_column_0.ReadOnly = true;
			Grid_column_0.Width = 120;
			Grid_column_1.HeaderText = "Short Name";
			Grid_column_1.Name = "Grid_column_1";
			Grid_column_1.ReadOnly = true;
			Grid_column_1.Width = 200;
			Grid_colNominalAccount.HeaderText = "Nominal Account";
			Grid_colNominalAccount.Name = "Grid_colNominalAccount";
			Grid_colNominalAccount.ReadOnly = true;
			Grid_colCurrency.HeaderText = "Currency";
			Grid_colCurrency.Name = "Grid_colCurrency";
			Grid_colCurrency.ReadOnly = true;
			Grid_colCurrency.Width = 50;
			Grid_colBankCountry.HeaderText = "Bank Country";
			Grid_colBankCountry.Name = "Grid_colBankCountry";
			Grid_colBankCountry.ReadOnly = true;
			Grid_colBankCountry.Width = 85;
			Grid_colSortingCode.HeaderText = "Sorting Code";
			Grid_colSortingCode.Name = "Grid_colSortingCode";
			Grid_colSortingCode.ReadOnly = true;
			Grid_colSortingCode.Width = 80;
			Grid_colAccountNumber.HeaderText = "Account Number";
			Grid_colAccountNumber.Name = "Grid_colAccountNumber";
			Grid_colAccountNumber.ReadOnly = true;
			Grid_colAccountNumber.Width = 147;
			Grid_colSwift.HeaderText = "SWIFT";
			Grid_colSwift.Name = "Grid_colSwift";
			Grid_colSwift.ReadOnly = true;
			Grid_colIban.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Grid_colIban.HeaderText = "IBAN";
			Grid_colIban.Name = "Grid_colIban";
			Grid_colIban.ReadOnly = true;
			TablePopupMenu_ItemsCol = new System.Windows.Forms.ToolStripItem[] {New1, Detail1, Delete1};
			TablePopupMenu.Items.AddRange(TablePopupMenu_ItemsCol);
			TablePopupMenu.Name = "TablePopupMenu";
			TablePopupMenu.Size = new System.Drawing.Size(118, 70);
			this.ActionList1.SetAction(((System.ComponentModel.Component)(this.New1)), this.NewAction);
			New1.ImageTransparentColor = System.Drawing.Color.White;
			New1.Name = "New1";
			New1.Size = new System.Drawing.Size(117, 22);
			New1.Text = "New";
			this.ActionList1.SetAction(((System.ComponentModel.Component)(this.Detail1)), this.DetailAction);
			Detail1.ImageTransparentColor = System.Drawing.Color.White;
			Detail1.Name = "Detail1";
			Detail1.Size = new System.Drawing.Size(117, 22);
			Detail1.Text = "Detail";
			this.ActionList1.SetAction(((System.ComponentModel.Component)(this.Delete1)), this.DeleteAction);
			Delete1.ImageTransparentColor = System.Drawing.Color.White;
			Delete1.Name = "Delete1";
			Delete1.Size = new System.Drawing.Size(117, 22);
			Delete1.Text = "Delete";
			ActionList1.ActionImages = null;
			ActionList1.Actions.Add(this.DeleteAction);
			ActionList1.Actions.Add(this.DetailAction);
			ActionList1.Actions.Add(this.NewAction);
			ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			ActionList1.Location = new System.Drawing.Point(248, 48);
			ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			ActionList1.Name = "ActionList1";
			ActionList1.Size = new System.Drawing.Size(26, 26);
			ActionList1.TabIndex = 1;
			ActionList1.Visible = false;
			NewAction.Category = "";
			NewAction.Checked = false;
			NewAction.ID = "NewAction";
			NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			NewAction.Text = "New";
			NewAction.ToolTipText = "";
			NewAction.Execute += new System.EventHandler(this.NewActionExecute);
			DetailAction.Category = "";
			DetailAction.Checked = false;
			DetailAction.ID = "DetailAction";
			DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			DetailAction.Text = "Detail";
			DetailAction.ToolTipText = "";
			DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
			DeleteAction.Category = "";
			DeleteAction.Checked = false;
			DeleteAction.ID = "DeleteAction";
			DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			DeleteAction.Text = "Delete";
			DeleteAction.ToolTipText = "";
			DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Translator.DifferentParent = null;
			Translator.Location = new System.Drawing.Point(64, 184);
			Translator.MaximumSize = new System.Drawing.Size(26, 26);
			Translator.MinimumSize = new System.Drawing.Size(26, 26);
			Translator.Module = "BankAccountsMaintenance";
			Translator.Name = "Translator";
			Translator.ParentControl = this;
			Translator.Size = new System.Drawing.Size(26, 26);
			Translator.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVBankAccountsMaintenanceListFrame";
			this.Size = new System.Drawing.Size(786, 536);
			Panel_Aligner.ResumeLayout(false);
			Panel_Aligner.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);
		} // InitializeComponent
		
		/// <summary>
		/// Detail moves the controller to its next page instead of opening a dialog from here.
		/// </summary>
		private void DetailActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().NextPage();
			} // if
		} // DetailActionExecute
		
		/// <summary>
		/// Deletion is handed to the controller unchanged; the frame asks for no confirmation
		/// itself.
		/// </summary>
		private void DeleteActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().Delete();
			} // if
		} // DeleteActionExecute
		
		/// <summary>
		/// Creating a record is likewise left entirely to the controller.
		/// </summary>
		private void NewActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().Create();
			} // if
		} // NewActionExecute
		
		/// <summary>
		/// With a true argument the container's components are released before the base dispose,
		/// and the finally block makes the base dispose run even when that release throws; with
		/// false only the base runs, so no managed objects are touched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				} // finally
			}
			else
			{
				base.Dispose(false);
			} // if
		} // Dispose
	} // TVBankAccountsMaintenanceListFrame
} // BankAccountsMaintenance
