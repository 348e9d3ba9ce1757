/*
 * A grid-based list frame lets the user create, open and delete records and switch between the
 * current records and the full history. InitializeComponent builds the grid, a context menu, a top
 * panel and a hidden page control inside Panel_Aligner, and binds the menu items and actions
 * through ActionList1. Every action handler forwards to the LumpSumExpenseListState supplied
 * through SetState. Switching the list goes to that state directly, while create, delete and
 * detail go through its controller. Dispose releases the components container before the base
 * control.
 */
using PersonnelStringLists;
using VLumpSumExpense;
using BaseWrapper;
using PersonnelWrapper;
using PersonnelGui;
using System;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using ForwardSoftware.Windows.Forms;
using VarCom10;
using DBTWrapper;
using PForms;

namespace VLumpSumExpense
{
	public class TVLumpSumExpenseListFrame : System.Windows.Forms.UserControl  
	{

		public VarCom10.TVPanel Panel_Aligner;

		public VarCom10.VStateGrid Grid;

		public PComponents.TPTopPanel PTopPanel1;

		public VarCom10.TVPageControl VPageControl1;

		public VarCom10.TTntActionList ActionList1;

		public Burkovsky.Controls.TTntAction NewAction;

		public Burkovsky.Controls.TTntAction DeleteAction;

		public Burkovsky.Controls.TTntAction DetailAction;

		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;

		public System.Windows.Forms.ToolStripMenuItem New1;

		public System.Windows.Forms.ToolStripMenuItem Detail1;

		public System.Windows.Forms.ToolStripMenuItem Delete1;

		public VarCom10.TVTranslator LumpSumExpenseListTranslator;

		public VarCom10.VDataGridEditColumn Grid_column_0;

		public VarCom10.VDataGridEditColumn Grid_column_1;

		public VarCom10.VDataGridEditColumn Grid_column_2;

		public VarCom10.VDataGridEditColumn Grid_column_3;

		public VarCom10.VDataGridEditColumn Grid_column_4;

		public VarCom10.VDataGridEditColumn Grid_column_5;

		public VarCom10.VDataGridEditColumn Grid_column_6;

		public VarCom10.VDataGridEditColumn Grid_column_7;

		public VarCom10.VDataGridEditColumn Grid_column_8;

		public VarCom10.VDataGridEditColumn Grid_column_9;

		public VarCom10.VDataGridEditColumn Grid_column_10;

		public VarCom10.VDataGridEditColumn Grid_column_11;
		/// <summary>
		/// Supplies BaseImageListSmall, whose images the actions' ImageIndex values select.
		/// </summary>
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		public Burkovsky.Controls.TTntAction HistoryAction;
		public Burkovsky.Controls.TTntAction EffectiveAction;
		/// <summary>
		/// The last column fills whatever grid width the twelve fixed-width columns leave, but
		/// never shrinks below 50 px.
		/// </summary>
		private VarCom10.VDataGridEditColumn Grid_column_12;

		/// <summary>
		/// The frame never creates this itself; it stays null until SetState assigns it.
		/// </summary>
		protected LumpSumExpenseListState mState;
		/// <summary>
		/// Owns the context menu, action list and shared image list created with it, and
		/// InternalDispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// If InitializeComponent throws, the partly built control is disposed here so the
		/// components created so far are released before the exception propagates.
		/// </summary>
		public TVLumpSumExpenseListFrame():base()
		{
			bool SuccessfulConstruction = false;
			try{
				InitializeComponent();
				SuccessfulConstruction = true;
			}
			finally{
				if ( ! SuccessfulConstruction){
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Must be called before the actions do anything: every action handler checks mState and
		/// silently ignores the click while it is null.
		/// </summary>
		public void SetState(LumpSumExpenseListState state)
		{
			mState = state;
		}

		/// <summary>
		/// Only items registered in components are disposed here; child controls are left to the
		/// base Control disposal.
		/// </summary>
		private void  InternalDispose()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		/// <summary>
		/// Layout stays suspended until the end so the controls are arranged once. Inside
		/// Panel_Aligner the hidden VPageControl1 docks at the top, PTopPanel1 sits below it at 105
		/// px, and the grid fills the rest from 170 px. ActionList1.SetAction binds New1, Detail1
		/// and Delete1 to their actions, so menu clicks run the same handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewColumn[] dataGridViewColumns1 = null;
            System.ComponentModel.ComponentResourceManager resources = null;
			System.Windows.Forms.DataGridViewCellStyle cellStyle1 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItems1 = null;
			this.components = new System.ComponentModel.Container();
			cellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVLumpSumExpenseListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_12 = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.PTopPanel1 = new PComponents.TPTopPanel();
			this.VPageControl1 = new VarCom10.TVPageControl();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.HistoryAction = new Burkovsky.Controls.TTntAction();
			this.EffectiveAction = new Burkovsky.Controls.TTntAction();
			this.LumpSumExpenseListTranslator = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LumpSumExpenseListTranslator)).BeginInit();
			this.SuspendLayout();
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Controls.Add(this.PTopPanel1);
			this.Panel_Aligner.Controls.Add(this.VPageControl1);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(899, 530);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			cellStyle1.BackColor = System.Drawing.SystemColors.Info;
			cellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Grid.AlternatingRowsDefaultCellStyle = cellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHidden = (StringCollection) resources.GetObject("Grid.ColumnHidden");
			this.Grid.ColumnHide = (StringCollection) resources.GetObject("Grid.ColumnHide");
			dataGridViewColumns1 = new System.Windows.Forms.DataGridViewColumn[]{this.Grid_column_0,this.Grid_column_1,this.Grid_column_2,this.Grid_column_3,this.Grid_column_4,
			this.Grid_column_5,this.Grid_column_6,this.Grid_column_7,this.Grid_column_8,this.Grid_column_9,this.Grid_column_10,this.Grid_column_11,this.Grid_column_12};
			this.Grid.Columns.AddRange(dataGridViewColumns1);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 170);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(899, 360);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			this.Grid_column_0.HeaderText = "Wirksam ab";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 70;
			this.Grid_column_1.HeaderText = "Wirksam bis";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 70;
			this.Grid_column_2.HeaderText = "Gültig ab";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 65;
			this.Grid_column_3.HeaderText = "Gültig bis";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 65;
			this.Grid_column_4.HeaderText = "Kostenpauschale";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 89;
			this.Grid_column_5.HeaderText = "Steigerungssatz";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 84;
			this.Grid_column_6.HeaderText = "Wertart Kostenpauschale";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.Width = 133;
			this.Grid_column_7.HeaderText = "Aufwandsent. Bundestagspräsident";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 181;
			this.Grid_column_8.HeaderText = "Wertart";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.Width = 64;
			this.Grid_column_9.HeaderText = "Aufwandsent. Bundestagsvizepräsidenten";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.Width = 190;
			this.Grid_column_10.HeaderText = "Wertart";
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.Width = 64;
			this.Grid_column_11.HeaderText = "Reduzierung";
			this.Grid_column_11.Name = "Grid_column_11";
			this.Grid_column_11.Width = 79;
			this.Grid_column_12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_12.HeaderText = "Wertart";
			this.Grid_column_12.MinimumWidth = 50;
			this.Grid_column_12.Name = "Grid_column_12";
			toolStripItems1 = new System.Windows.Forms.ToolStripItem[]{this.New1,this.Detail1,this.Delete1};
			this.TablePopupMenu.Items.AddRange(toolStripItems1);
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(108, 70);
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.Image = (System.Drawing.Image) resources.GetObject("New1.Image");
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(107, 22);
			this.New1.Text = "New";
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.Image = (System.Drawing.Image) resources.GetObject("Detail1.Image");
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(107, 22);
			this.Detail1.Text = "Detail";
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.Image = (System.Drawing.Image) resources.GetObject("Delete1.Image");
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(107, 22);
			this.Delete1.Text = "Delete";
			this.PTopPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PTopPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.PTopPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.PTopPanel1.KeyLabel = null;
			this.PTopPanel1.Left0 = (short) (80);
			this.PTopPanel1.Location = new System.Drawing.Point(0, 105);
			this.PTopPanel1.MinimumSize = new System.Drawing.Size(695, 65);
			this.PTopPanel1.Name = "PTopPanel1";
			this.PTopPanel1.Size = new System.Drawing.Size(899, 65);
			this.PTopPanel1.TabIndex = 1;
			this.PTopPanel1.TopLabel = null;
			this.PTopPanel1.TopLabelVisible = false;
			this.PTopPanel1.Type = PComponents.TopPanelValues.Type2And3;
			this.PTopPanel1.VDateLabel = null;
			this.VPageControl1.ActivePage = null;
			this.VPageControl1.ActivePageIndex = - 1;
			this.VPageControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPageControl1.Location = new System.Drawing.Point(0, 0);
			this.VPageControl1.Name = "VPageControl1";
			this.VPageControl1.SelectedIndex = 0;
			this.VPageControl1.Size = new System.Drawing.Size(899, 105);
			this.VPageControl1.TabIndex = 2;
			this.VPageControl1.Visible = false;
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.Actions.Add(this.HistoryAction);
			this.ActionList1.Actions.Add(this.EffectiveAction);
			this.ActionList1.BackgroundImage = (System.Drawing.Image) resources.GetObject("ActionList1.BackgroundImage");
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			this.NewAction.Category = "";
			this.NewAction.Checked = false;
			this.NewAction.ID = "NewAction";
			this.NewAction.ImageIndex = 7;
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += this.NewActionExecute;
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.ImageIndex = 32;
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += this.DetailActionExecute;
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ImageIndex = 10;
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += this.DeleteActionExecute;
			this.HistoryAction.Category = "";
			this.HistoryAction.Checked = false;
			this.HistoryAction.ID = "HistoryAction";
			this.HistoryAction.ImageIndex = 33;
			this.HistoryAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.HistoryAction.Text = "Komplette Historie";
			this.HistoryAction.ToolTipText = "Komplette Historie";
			this.HistoryAction.Execute += this.HistoryActionExecute;
			this.EffectiveAction.Category = "";
			this.EffectiveAction.Checked = false;
			this.EffectiveAction.ID = "EffectiveAction";
			this.EffectiveAction.ImageIndex = 48;
			this.EffectiveAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.EffectiveAction.Text = "Historie";
			this.EffectiveAction.ToolTipText = "Historie";
			this.EffectiveAction.Execute += this.EffectiveActionExecute;
			this.LumpSumExpenseListTranslator.BackgroundImage = (System.Drawing.Image) resources.GetObject("LumpSumExpenseListTranslator.BackgroundImage");
			this.LumpSumExpenseListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.LumpSumExpenseListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LumpSumExpenseListTranslator.DifferentParent = null;
			this.LumpSumExpenseListTranslator.Location = new System.Drawing.Point(152, 48);
			this.LumpSumExpenseListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.LumpSumExpenseListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.LumpSumExpenseListTranslator.Module = "LumpSumExpense";
			this.LumpSumExpenseListTranslator.Name = "LumpSumExpenseListTranslator";
			this.LumpSumExpenseListTranslator.ParentControl = this;
			this.LumpSumExpenseListTranslator.Size = new System.Drawing.Size(26, 26);
			this.LumpSumExpenseListTranslator.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.LumpSumExpenseListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
			this.Name = "TVLumpSumExpenseListFrame";
			this.Size = new System.Drawing.Size(899, 530);
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LumpSumExpenseListTranslator)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Switches the grid back to the current (effective) records; does nothing while no state
		/// is set.
		/// </summary>
		private void EffectiveActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.EffectiveList();
			}
			
		}
		
		/// <summary>
		/// Shows the complete history of records; a no-op until SetState has supplied a state.
		/// </summary>
		private void HistoryActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.HistoryList();
			}
			
		}
		
		/// <summary>
		/// Detail opens the selected record by advancing the controller to its next page.
		/// </summary>
		private void DetailActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().NextPage();
			}
			
		}
		
		/// <summary>
		/// Deletion is left entirely to the state's controller.
		/// </summary>
		private void DeleteActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().Delete();
			}
			
		}
		
		/// <summary>
		/// Creation goes through the same controller as Delete and Detail.
		/// </summary>
		private void NewActionExecute(Object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().Create();
			}
			
		}
		
		/// <summary>
		/// On a disposing call the owned components are released first; the finally block ensures
		/// the base control is still disposed if that throws.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					InternalDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: managed components are not touched, only the base cleanup runs.
				base.Dispose(false);
			}
		}
	}
}
