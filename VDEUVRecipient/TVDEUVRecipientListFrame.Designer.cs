using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using ForwardSoftware.Windows.Forms;
using VarCom10;

namespace VDEUVRecipient
{
	public class TVDEUVRecipientListFrame : VarCom10.ImageListUserControl
	{
    public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TVPageControl PageControl1;
		public TabPage TabSheet1;
		public VarCom10.TVLabel DEUVSenderVLabel;
		public VarCom10.TVLabel HealthFundVLabel;
		public VarCom10.TVLabel TypeOfHealthFundVLabel;
		public VarCom10.TVLabel StdCompanyNumberVLabel;
		public VarCom10.TVComboBox DEUVSenderVComboBox;
		public VarCom10.TVEditPanel HealthFundVEditPanel;
		public VarCom10.TVComboBox TypeOfHealthFundVComboBox;
		public VarCom10.TVEdit StdCompanyNumberVEdit;
		public PComponents.TPTopPanel PTopPanel1;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction HistoryAction;
		public Burkovsky.Controls.TTntAction EffectiveAction;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public ContextMenuStrip TablePopupMenu;
		public ToolStripMenuItem AktuellwirksameWerte1;
		public ToolStripMenuItem KompletteHistorie1;
		public ToolStripMenuItem New1;
		public ToolStripMenuItem Detail1;
		public ToolStripMenuItem Delete1;
		public VarCom10.TVTranslator VTranslator1;
    private VarCom10.VDataGridEditColumn Grid_column_0;
    private VarCom10.VDataGridEditColumn Grid_column_1;
    private VarCom10.VDataGridEditColumn Grid_column_2;
    private VarCom10.VDataGridEditColumn Grid_column_3;
    private VarCom10.VDataGridEditColumn Grid_column_4;
    private VarCom10.VDataGridEditColumn Grid_column_5;
    private VarCom10.VDataGridEditColumn Grid_column_6;
    private VarCom10.VDataGridEditColumn Grid_column_7;
    
    protected internal ImageList BaseImageListSmall;
    private VarCom10.SharedImageList1 sharedImageList11;
    private VarCom10.VDataGridEditColumn Grid_column_8;
    
    protected DEUVRecipientListState mState;
		
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
	  public TVDEUVRecipientListFrame() : base() 
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		
    public void  SetState(DEUVRecipientListState state) 
		{
			mState = state;
		}
		
    private void  DisposeComponents() 
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		
    protected override void Dispose(bool disposing)
		{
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
		}
		
    private void  InitializeComponent() 
		{
      this.components = new System.ComponentModel.Container();

      DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVDEUVRecipientListFrame));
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
      this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip
                              (this.components);
      this.AktuellwirksameWerte1 = new System.Windows.Forms.ToolStripMenuItem();
      this.KompletteHistorie1 = new System.Windows.Forms.ToolStripMenuItem();
      this.New1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
      this.PageControl1 = new VarCom10.TVPageControl();
      this.TabSheet1 = new System.Windows.Forms.TabPage();
      this.DEUVSenderVLabel = new VarCom10.TVLabel();
      this.HealthFundVLabel = new VarCom10.TVLabel();
      this.TypeOfHealthFundVLabel = new VarCom10.TVLabel();
      this.StdCompanyNumberVLabel = new VarCom10.TVLabel();
      this.DEUVSenderVComboBox = new VarCom10.TVComboBox();
      this.HealthFundVEditPanel = new VarCom10.TVEditPanel();
      this.TypeOfHealthFundVComboBox = new VarCom10.TVComboBox();
      this.StdCompanyNumberVEdit = new VarCom10.TVEdit();
      this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
      this.BaseImageListSmall = 
        this.sharedImageList11.NewImageList(this.components,
         sharedImageList11.GetSharedImageLists().BaseImageListSmall);
      this.PTopPanel1 = new PComponents.TPTopPanel();
      this.ActionList1 = new VarCom10.TTntActionList(this.components);
      this.HistoryAction = new Burkovsky.Controls.TTntAction();
      this.EffectiveAction = new Burkovsky.Controls.TTntAction();
      this.NewAction = new Burkovsky.Controls.TTntAction();
      this.DetailAction = new Burkovsky.Controls.TTntAction();
      this.DeleteAction = new Burkovsky.Controls.TTntAction();
      this.VTranslator1 = new VarCom10.TVTranslator();
      this.Panel_Aligner.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.TablePopupMenu.SuspendLayout();
      this.PageControl1.SuspendLayout();
      this.TabSheet1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
      this.SuspendLayout();
      // 
      // Panel_Aligner
      // 
      ActionList1.SetAction(this.Panel_Aligner, null);
      this.Panel_Aligner.Controls.Add(this.Grid);
      this.Panel_Aligner.Controls.Add(this.PageControl1);
      this.Panel_Aligner.Controls.Add(this.PTopPanel1);
      this.Panel_Aligner.Dock = DockStyle.Fill;
      this.Panel_Aligner.Location = new Point(0, 0);
      this.Panel_Aligner.Name = "Panel_Aligner";
      this.Panel_Aligner.ShouldTranslate = true;
      this.Panel_Aligner.Size = new Size(1083, 607);
      this.Panel_Aligner.TabIndex = 0;
      this.Panel_Aligner.Text = null;
      // 
      // Grid
      // 
      this.Grid.AdditionalExcelInfo = null;
      this.Grid.AdvanceOnEnter = true;
      alternatingRowsStyle.BackColor = SystemColors.Info;
      alternatingRowsStyle.Font = new System.Drawing.Font
                                                            ("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                             (Byte) (0));
      this.Grid.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
      this.Grid.BackgroundColor = SystemColors.Control;
      this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject
                                                                                    ("Grid.ColumnHidden")));
      this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject
                                                                                  ("Grid.ColumnHide")));
      this.Grid.Columns.AddRange(new DataGridViewColumn[] {Grid_column_0, Grid_column_1, Grid_column_2, Grid_column_3,
                                                     Grid_column_4, Grid_column_5, Grid_column_6, Grid_column_7,
                                                     Grid_column_8});
      this.Grid.ContextMenuStrip = this.TablePopupMenu;
      this.Grid.Dock = DockStyle.Fill;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EditorMode = false;
      this.Grid.FixedCols = 0;
      this.Grid.GridImages = null;
      this.Grid.Location = new Point(0, 154);
      this.Grid.Name = "Grid";
      this.Grid.RowsCount = 1;
      this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular
                                                                                     , GraphicsUnit.Point, (Byte) (0));
      this.Grid.RowTemplate.Height = 21;
      this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.Grid.ShowMaxMinDate = false;
      this.Grid.ShowZero = false;
      this.Grid.Size = new Size(1083, 453);
      this.Grid.TabIndex = 0;
      this.Grid.VFixedColumns = 0;
      this.Grid.VRowSelection = false;
      // 
      // Grid_column_0
      // 
      this.Grid_column_0.HeaderText = "DEÜV-Empfänger";
      this.Grid_column_0.Name = "Grid_column_0";
      this.Grid_column_0.Width = 151;
      // 
      // Grid_column_1
      // 
      this.Grid_column_1.HeaderText = "wirksam ab";
      this.Grid_column_1.Name = "Grid_column_1";
      this.Grid_column_1.Width = 75;
      // 
      // Grid_column_2
      // 
      this.Grid_column_2.HeaderText = "wirksam bis";
      this.Grid_column_2.Name = "Grid_column_2";
      this.Grid_column_2.Width = 75;
      // 
      // Grid_column_3
      // 
      this.Grid_column_3.HeaderText = "gültig ab";
      this.Grid_column_3.Name = "Grid_column_3";
      this.Grid_column_3.Width = 75;
      // 
      // Grid_column_4
      // 
      this.Grid_column_4.HeaderText = "gültig bis";
      this.Grid_column_4.Name = "Grid_column_4";
      this.Grid_column_4.Width = 75;
      // 
      // Grid_column_5
      // 
      this.Grid_column_5.HeaderText = "DEÜV-Absender";
      this.Grid_column_5.Name = "Grid_column_5";
      this.Grid_column_5.Width = 120;
      // 
      // Grid_column_6
      // 
      this.Grid_column_6.HeaderText = "Datenannahmestelle";
      this.Grid_column_6.Name = "Grid_column_6";
      this.Grid_column_6.Width = 120;
      // 
      // Grid_column_7
      // 
      this.Grid_column_7.HeaderText = "Kassenart";
      this.Grid_column_7.Name = "Grid_column_7";
      this.Grid_column_7.Width = 70;
      // 
      // Grid_column_8
      // 
      this.Grid_column_8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      this.Grid_column_8.HeaderText = "Betriebs-Nr.";
      this.Grid_column_8.MinimumWidth = 50;
      this.Grid_column_8.Name = "Grid_column_8";
      // 
      // TablePopupMenu
      // 
      this.TablePopupMenu.Items.AddRange(new ToolStripItem[] {
      this.AktuellwirksameWerte1,
      this.KompletteHistorie1,
      this.New1,
      this.Detail1,
      this.Delete1});
      this.TablePopupMenu.Name = "TablePopupMenu";
      this.TablePopupMenu.Size = new Size(199, 114);
      // 
      // AktuellwirksameWerte1
      // 
      ActionList1.SetAction(this.AktuellwirksameWerte1, this.HistoryAction);
      this.AktuellwirksameWerte1.DisplayStyle = ToolStripItemDisplayStyle.Text;
      this.AktuellwirksameWerte1.Image = ((Image)(resources.GetObject
                                                   ("AktuellwirksameWerte1.Image")));
      this.AktuellwirksameWerte1.ImageTransparentColor = Color.White;
      this.AktuellwirksameWerte1.Name = "AktuellwirksameWerte1";
      this.AktuellwirksameWerte1.Size = new Size(198, 22);
      this.AktuellwirksameWerte1.Text = "Aktuell wirksame Werte";
      this.AktuellwirksameWerte1.ToolTipText = "Aktuell wirksame Werte";
      // 
      // KompletteHistorie1
      // 
      ActionList1.SetAction(this.KompletteHistorie1, this.EffectiveAction);
      this.KompletteHistorie1.DisplayStyle = ToolStripItemDisplayStyle.Text;
      this.KompletteHistorie1.Image = ((Image)(resources.GetObject
                                                 ("KompletteHistorie1.Image")));
      this.KompletteHistorie1.ImageTransparentColor = Color.White;
      this.KompletteHistorie1.Name = "KompletteHistorie1";
      this.KompletteHistorie1.Size = new Size(198, 22);
      this.KompletteHistorie1.Text = "Komplette Historie";
      this.KompletteHistorie1.ToolTipText = "Komplette Historie";
      // 
      // New1
      // 
      ActionList1.SetAction(this.New1, this.NewAction);
      this.New1.ImageTransparentColor = Color.White;
      this.New1.Name = "New1";
      this.New1.Size = new Size(198, 22);
      this.New1.Text = "Neu";
      // 
      // Detail1
      // 
      ActionList1.SetAction(this.Detail1, this.DetailAction);
      this.Detail1.ImageTransparentColor = Color.White;
      this.Detail1.Name = "Detail1";
      this.Detail1.Size = new Size(198, 22);
      this.Detail1.Text = "Detail";
      // 
      // Delete1
      // 
      ActionList1.SetAction(this.Delete1, this.DeleteAction);
      this.Delete1.ImageTransparentColor = Color.White;
      this.Delete1.Name = "Delete1";
      this.Delete1.Size = new Size(198, 22);
      this.Delete1.Text = "Löschen";
      // 
      // PageControl1
      // 
      this.PageControl1.ActivePage = this.TabSheet1;
      this.PageControl1.ActivePageIndex = 0;
      this.PageControl1.Controls.Add(this.TabSheet1);
      this.PageControl1.Dock = DockStyle.Top;
      this.PageControl1.ImageList = this.BaseImageListSmall;
      this.PageControl1.Location = new Point(0, 65);
      this.PageControl1.Name = "PageControl1";
      this.PageControl1.SelectedIndex = 0;
      this.PageControl1.Size = new Size(1083, 89);
      this.PageControl1.TabIndex = 1;
      ActionList1.SetAction(this.TabSheet1, null);
      this.TabSheet1.Controls.Add(this.DEUVSenderVLabel);
      this.TabSheet1.Controls.Add(this.HealthFundVLabel);
      this.TabSheet1.Controls.Add(this.TypeOfHealthFundVLabel);
      this.TabSheet1.Controls.Add(this.StdCompanyNumberVLabel);
      this.TabSheet1.Controls.Add(this.DEUVSenderVComboBox);
      this.TabSheet1.Controls.Add(this.HealthFundVEditPanel);
      this.TabSheet1.Controls.Add(this.TypeOfHealthFundVComboBox);
      this.TabSheet1.Controls.Add(this.StdCompanyNumberVEdit);
      this.TabSheet1.ImageIndex = 13;
      this.TabSheet1.Location = new Point(4, 23);
      this.TabSheet1.Name = "TabSheet1";
      this.TabSheet1.Size = new Size(1075, 62);
      this.TabSheet1.TabIndex = 0;
      this.TabSheet1.Text = "Allgemeines";
      // 
      // DEUVSenderVLabel
      // 
      this.DEUVSenderVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.DEUVSenderVLabel.AutoTruncate = false;
      this.DEUVSenderVLabel.CheckBox = null;
      this.DEUVSenderVLabel.FocusControl = null;
      this.DEUVSenderVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                            (Byte) (0));
      this.DEUVSenderVLabel.Location = new Point(33, 14);
      this.DEUVSenderVLabel.Margin = new Padding(0);
      this.DEUVSenderVLabel.Name = "DEUVSenderVLabel";
      this.DEUVSenderVLabel.Size = new Size(86, 13);
      this.DEUVSenderVLabel.TabIndex = 0;
      this.DEUVSenderVLabel.Text = "DEÜV-Absender";
      this.DEUVSenderVLabel.TextAlign = ContentAlignment.MiddleRight;
      // 
      // HealthFundVLabel
      // 
      this.HealthFundVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.HealthFundVLabel.AutoTruncate = false;
      this.HealthFundVLabel.CheckBox = null;
      this.HealthFundVLabel.FocusControl = null;
      this.HealthFundVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                            (Byte) (0));
      this.HealthFundVLabel.Location = new Point(291, 14);
      this.HealthFundVLabel.Margin = new Padding(0);
      this.HealthFundVLabel.Name = "HealthFundVLabel";
      this.HealthFundVLabel.Size = new Size(108, 13);
      this.HealthFundVLabel.TabIndex = 1;
      this.HealthFundVLabel.Text = "Datenannahmestelle";
      this.HealthFundVLabel.TextAlign = ContentAlignment.MiddleRight;
      // 
      // TypeOfHealthFundVLabel
      // 
      this.TypeOfHealthFundVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.TypeOfHealthFundVLabel.AutoTruncate = false;
      this.TypeOfHealthFundVLabel.CheckBox = null;
      this.TypeOfHealthFundVLabel.FocusControl = null;
      this.TypeOfHealthFundVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                                  (Byte) (0));
      this.TypeOfHealthFundVLabel.Location = new Point(61, 37);
      this.TypeOfHealthFundVLabel.Margin = new Padding(0);
      this.TypeOfHealthFundVLabel.Name = "TypeOfHealthFundVLabel";
      this.TypeOfHealthFundVLabel.Size = new Size(58, 13);
      this.TypeOfHealthFundVLabel.TabIndex = 2;
      this.TypeOfHealthFundVLabel.Text = "Kassenart";
      this.TypeOfHealthFundVLabel.TextAlign = ContentAlignment.MiddleRight;
      // 
      // StdCompanyNumberVLabel
      // 
      this.StdCompanyNumberVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.StdCompanyNumberVLabel.AutoTruncate = false;
      this.StdCompanyNumberVLabel.CheckBox = null;
      this.StdCompanyNumberVLabel.FocusControl = null;
      this.StdCompanyNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, 
        GraphicsUnit.Point, (Byte) (0));
      this.StdCompanyNumberVLabel.Location = new Point(331, 37);
      this.StdCompanyNumberVLabel.Margin = new Padding(0);
      this.StdCompanyNumberVLabel.Name = "StdCompanyNumberVLabel";
      this.StdCompanyNumberVLabel.Size = new Size(68, 13);
      this.StdCompanyNumberVLabel.TabIndex = 3;
      this.StdCompanyNumberVLabel.Text = "Betriebs-Nr.";
      this.StdCompanyNumberVLabel.TextAlign = ContentAlignment.MiddleRight;
      // 
      // DEUVSenderVComboBox
      // 
      this.DEUVSenderVComboBox.AdditionalColor = SystemColors.Info;
      this.DEUVSenderVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.DEUVSenderVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.DEUVSenderVComboBox.Delimiter = '|';
      this.DEUVSenderVComboBox.DropDownColumns = 1;
      this.DEUVSenderVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.DEUVSenderVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                              (Byte) (0));
      this.DEUVSenderVComboBox.ForeColor = SystemColors.ControlText;
      this.DEUVSenderVComboBox.ItemHeight = 13;
      this.DEUVSenderVComboBox.ItemIndex = -1;
      this.DEUVSenderVComboBox.LicenseCode = null;
      this.DEUVSenderVComboBox.Location = new Point(120, 10);
      this.DEUVSenderVComboBox.Name = "DEUVSenderVComboBox";
      this.DEUVSenderVComboBox.Required = false;
      this.DEUVSenderVComboBox.RequiredColor = SystemColors.ActiveCaption;
      this.DEUVSenderVComboBox.Size = new Size(145, 21);
      this.DEUVSenderVComboBox.TabIndex = 0;
      this.DEUVSenderVComboBox.VItems = null;
      // 
      // HealthFundVEditPanel
      // 
      this.HealthFundVEditPanel.Bitmap = null;
      this.HealthFundVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
        (Byte) (0));
      this.HealthFundVEditPanel.Location = new Point(400, 10);
      this.HealthFundVEditPanel.MaxLength = 32767;
      this.HealthFundVEditPanel.Name = "HealthFundVEditPanel";
      this.HealthFundVEditPanel.Required = false;
      this.HealthFundVEditPanel.RequiredColor = SystemColors.ActiveCaption;
      this.HealthFundVEditPanel.Size = new Size(265, 21);
      this.HealthFundVEditPanel.TabIndex = 1;
      this.HealthFundVEditPanel.OnPanelExit +=
        new PanelExitEventHandler(this.HealthFundVEditPanelPanelExit);
      this.HealthFundVEditPanel.OnButtonClick +=
        new ButtonClickEventHandler(this.HealthFundVEditPanelButtonClick);
      // 
      // TypeOfHealthFundVComboBox
      // 
      this.TypeOfHealthFundVComboBox.AdditionalColor = SystemColors.Info;
      this.TypeOfHealthFundVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.TypeOfHealthFundVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.TypeOfHealthFundVComboBox.Delimiter = '|';
      this.TypeOfHealthFundVComboBox.DropDownColumns = 1;
      this.TypeOfHealthFundVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.TypeOfHealthFundVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                                      (Byte) (0));
      this.TypeOfHealthFundVComboBox.ForeColor = SystemColors.ControlText;
      this.TypeOfHealthFundVComboBox.ItemHeight = 13;
      this.TypeOfHealthFundVComboBox.ItemIndex = -1;
      this.TypeOfHealthFundVComboBox.LicenseCode = null;
      this.TypeOfHealthFundVComboBox.Location = new Point(120, 33);
      this.TypeOfHealthFundVComboBox.Name = "TypeOfHealthFundVComboBox";
      this.TypeOfHealthFundVComboBox.Required = false;
      this.TypeOfHealthFundVComboBox.RequiredColor = SystemColors.ActiveCaption;
      this.TypeOfHealthFundVComboBox.Size = new Size(145, 21);
      this.TypeOfHealthFundVComboBox.TabIndex = 2;
      this.TypeOfHealthFundVComboBox.VItems = null;
      // 
      // StdCompanyNumberVEdit
      // 
      this.StdCompanyNumberVEdit.Location = new Point(400, 33);
      this.StdCompanyNumberVEdit.Name = "StdCompanyNumberVEdit";
      this.StdCompanyNumberVEdit.Required = false;
      this.StdCompanyNumberVEdit.RequiredColor = SystemColors.ActiveCaption;
      this.StdCompanyNumberVEdit.Size = new Size(121, 21);
      this.StdCompanyNumberVEdit.TabIndex = 3;
      // 
      // PTopPanel1
      // 
      this.PTopPanel1.BorderStyle = BorderStyle.FixedSingle;
      this.PTopPanel1.Dock = DockStyle.Top;
      this.PTopPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 
                                                       (Byte) (0));
      this.PTopPanel1.KeyLabel = null;
      this.PTopPanel1.KeyVisible = false;
      this.PTopPanel1.Left0 = 140;
      this.PTopPanel1.Location = new Point(0, 0);
      this.PTopPanel1.MinimumSize = new Size(695, 65);
      this.PTopPanel1.Name = "PTopPanel1";
      this.PTopPanel1.Size = new Size(1083, 65);
      this.PTopPanel1.TabIndex = 2;
      this.PTopPanel1.TopLabel = null;
      this.PTopPanel1.TopLabelVisible = false;
      this.PTopPanel1.Type =
        PComponents.TopPanelValues.Either;
      this.PTopPanel1.VDateLabel = null;
      this.PTopPanel1.Visible = false;
      // 
      // ActionList1
      // 
      this.ActionList1.ActionImages = this.BaseImageListSmall;
      this.ActionList1.Actions.Add(this.DeleteAction);
      this.ActionList1.Actions.Add(this.DetailAction);
      this.ActionList1.Actions.Add(this.NewAction);
      this.ActionList1.Actions.Add(this.EffectiveAction);
      this.ActionList1.Actions.Add(this.HistoryAction);
      this.ActionList1.BackgroundImage = ((Image)(resources.GetObject("ActionList1.BackgroundImage")));
      this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
      this.ActionList1.Location = new Point(288, 32727);
      this.ActionList1.MaximumSize = new Size(26, 26);
      this.ActionList1.MinimumSize = new Size(26, 26);
      this.ActionList1.Name = "ActionList1";
      this.ActionList1.Size = new Size(26, 26);
      this.ActionList1.TabIndex = 1;
      this.ActionList1.Visible = false;
      // 
      // HistoryAction
      // 
      this.HistoryAction.Category = "";
      this.HistoryAction.Checked = false;
      this.HistoryAction.ID = "HistoryAction";
      this.HistoryAction.ImageIndex = 33;
      this.HistoryAction.ShortcutKeys = Keys.None;
      this.HistoryAction.Text = "Aktuell wirksame Werte";
      this.HistoryAction.ToolTipText = "Aktuell wirksame Werte";
      this.HistoryAction.Execute += new System.EventHandler(this.HistoryActionExecute);
      // 
      // EffectiveAction
      // 
      this.EffectiveAction.Category = "";
      this.EffectiveAction.Checked = false;
      this.EffectiveAction.ID = "EffectiveAction";
      this.EffectiveAction.ImageIndex = 48;
      this.EffectiveAction.ShortcutKeys = Keys.None;
      this.EffectiveAction.Text = "Komplette Historie";
      this.EffectiveAction.ToolTipText = "Komplette Historie";
      this.EffectiveAction.Execute += new System.EventHandler(this.EffectiveActionExecute);
      // 
      // NewAction
      // 
      this.NewAction.Category = "";
      this.NewAction.Checked = false;
      this.NewAction.ID = "NewAction";
      this.NewAction.ShortcutKeys = Keys.None;
      this.NewAction.Text = "Neu";
      this.NewAction.ToolTipText = "";
      this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
      // 
      // DetailAction
      // 
      this.DetailAction.Category = "";
      this.DetailAction.Checked = false;
      this.DetailAction.ID = "DetailAction";
      this.DetailAction.ShortcutKeys = Keys.None;
      this.DetailAction.Text = "Detail";
      this.DetailAction.ToolTipText = "";
      this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
      // 
      // DeleteAction
      // 
      this.DeleteAction.Category = "";
      this.DeleteAction.Checked = false;
      this.DeleteAction.ID = "DeleteAction";
      this.DeleteAction.ShortcutKeys = Keys.None;
      this.DeleteAction.Text = "Löschen";
      this.DeleteAction.ToolTipText = "";
      this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
      // 
      // VTranslator1
      // 
      this.VTranslator1.BackgroundImage = ((Image)(resources.GetObject("VTranslator1.BackgroundImage")));
      this.VTranslator1.BackgroundImageLayout = ImageLayout.Center;
      this.VTranslator1.BorderStyle = BorderStyle.FixedSingle;
      this.VTranslator1.DifferentParent = null;
      this.VTranslator1.Location = new Point(216, 32727);
      this.VTranslator1.MaximumSize = new Size(26, 26);
      this.VTranslator1.MinimumSize = new Size(26, 26);
      this.VTranslator1.Module = "PYDEUVRecipient";
      this.VTranslator1.Name = "VTranslator1";
      this.VTranslator1.ParentControl = this;
      this.VTranslator1.Size = new Size(26, 26);
      this.VTranslator1.TabIndex = 2;
      // 
      // TVDEUVRecipientListFrame
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.Panel_Aligner);
      this.Controls.Add(this.ActionList1);
      this.Controls.Add(this.VTranslator1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte) (0));
      this.Name = "TVDEUVRecipientListFrame";
      this.Size = new Size(1083, 607);
      this.Panel_Aligner.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.TablePopupMenu.ResumeLayout(false);
      this.PageControl1.ResumeLayout(false);
      this.TabSheet1.ResumeLayout(false);
      this.TabSheet1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
      this.ResumeLayout(false);
		}
		
    private void  DeleteActionExecute(System.Object Sender, System.EventArgs e) 
		{
			if (mState != null)
			{
				mState.mController.Delete();
			}
		}
		
    private void  DetailActionExecute(System.Object Sender, System.EventArgs e) 
		{
			if (mState != null)
			{
				mState.mController.NextPage();
			}
		}
		
    private void  NewActionExecute(System.Object Sender, System.EventArgs e) 
		{
			if (mState != null)
			{
				mState.mController.Create();
			}
		}
		
    private void  EffectiveActionExecute(System.Object Sender, System.EventArgs e) 
		{
			if (mState != null)
			{
				mState.EffectiveList();
			}
		}
		
    private void  HistoryActionExecute(System.Object Sender, System.EventArgs e) 
		{
			if (mState != null)
			{
				mState.HistoryList();
			}
		}
		
		private void  HealthFundVEditPanelPanelExit(System.Object Sender)
		{
			if (mState != null  &&  HealthFundVEditPanel.IsChanged())
			{
				mState.SearchHealthFundForFilter(false, HealthFundVEditPanel.Text);
			}
		}
		
		private void  HealthFundVEditPanelButtonClick(System.Object Sender)
		{
			if (mState != null)
			{
				mState.SearchHealthFundForFilter(true, HealthFundVEditPanel.Text);
			}
		}
	}
}
