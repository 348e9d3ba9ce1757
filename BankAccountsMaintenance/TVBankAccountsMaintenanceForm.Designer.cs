namespace BankAccountsMaintenance
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FrameworkWrapper;
    using ForwardSoftware.Windows.Forms;
    using VNomledgerComponents;
    using VarCom10;
    using VFrameworkComponents;
    
    public class TVBankAccountsMaintenanceForm : TVDocument
    {
        public TVBankAccountsMaintenanceForm()
        {
            bool done = false;
            try
            {
                this.InitializeComponent();
                done = true;
            }
            finally
            {
                if (!done)
                {
                    base.Dispose(true);
                }
            }
        }
        
        public override void Initialize()
        {
            this.mBankAccountsMaintenanceController = new BankAccountsMaintenanceController(this);
            this.mBankAccountsMaintenanceListState = new BankAccountsMaintenanceListState(this.VBankAccountsMaintenanceListFrame1, this.mBankAccountsMaintenanceController);
            this.mBankAccountsMaintenanceDetailState = new BankAccountsMaintenanceDetailState(this.VBankAccountsMaintenanceDetailFrame1, this.mBankAccountsMaintenanceController, this.mBankAccountsMaintenanceListState);
            this.mProtocolState = new ProtocolEntryListState(this.VProtocolPanel1, this.mBankAccountsMaintenanceController, this.mBankAccountsMaintenanceListState, this.VProtocolPanel1.ObjectClass);
            this.mBankAccountsMaintenanceController.AddState(this.mBankAccountsMaintenanceListState);
            this.mBankAccountsMaintenanceController.AddState(this.mBankAccountsMaintenanceDetailState);
            this.mBankAccountsMaintenanceDetailState.SetNavigator(this.mBankAccountsMaintenanceListState);
            this.mProtocolState.SetNavigator(this.mBankAccountsMaintenanceListState);
            this.mBankAccountsMaintenanceListState.AddState(StateNavigation.NEXT_STATE, this.mBankAccountsMaintenanceDetailState);
            this.mBankAccountsMaintenanceDetailState.AddState(StateNavigation.PREVIOUS_STATE, this.mBankAccountsMaintenanceListState);
            this.mBankAccountsMaintenanceListState.AddState(StateNavigation.PROTOCOL_STATE, this.mProtocolState);
            this.mBankAccountsMaintenanceDetailState.AddState(StateNavigation.PROTOCOL_STATE, this.mProtocolState);
            this.mProtocolState.AddState(StateNavigation.PREVIOUS_STATE, this.mBankAccountsMaintenanceDetailState);
            this.mBankAccountsMaintenanceListState.SetPageIndex(0);
            this.mBankAccountsMaintenanceDetailState.SetPageIndex(1);
            this.mProtocolState.SetPageIndex(2);
            this.VBankAccountsMaintenanceListFrame1.SetState(this.mBankAccountsMaintenanceListState);
            this.VBankAccountsMaintenanceDetailFrame1.SetState(this.mBankAccountsMaintenanceDetailState);
            this.VProtocolPanel1.SetState(this.mProtocolState);
            this.mBankAccountsMaintenanceController.InitCompanyComboBox(this.FirmaComboBox);
            this.mBankAccountsMaintenanceController.SetState(this.mBankAccountsMaintenanceListState);
        }
        
        public override void UpdateVActions()
        {
            if (this.mBankAccountsMaintenanceController != null)
            {
                this.FirmaComboBox.Visible = this.mBankAccountsMaintenanceController.IsCompanySelectionEnabled();
                this.ToolButton2.Visible = this.mBankAccountsMaintenanceController.IsCompanySelectionEnabled();
                this.FirmaComboBox.Enabled = this.mBankAccountsMaintenanceController.IsCompanySelectable();
                this.SetBack(this.mBankAccountsMaintenanceController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
                this.SetDetail(this.mBankAccountsMaintenanceController.IsStateEnabled(StateNavigation.NEXT_STATE));
                this.SetNext(!this.mBankAccountsMaintenanceController.IsLastItem());
                this.SetPrevious(!this.mBankAccountsMaintenanceController.IsFirstItem());
                this.SetLast(!this.mBankAccountsMaintenanceController.IsLastItem());
                this.SetFirst(!this.mBankAccountsMaintenanceController.IsFirstItem());
                this.SetSave(this.mBankAccountsMaintenanceController.IsSaveable());
                this.SetNew(this.mBankAccountsMaintenanceController.IsCreateable());
                this.SetDelete(this.mBankAccountsMaintenanceController.IsDeleteable());
                this.SetReload(this.mBankAccountsMaintenanceController.IsReloadable());
                this.ProtocolAction.Enabled = (this.mBankAccountsMaintenanceController.IsStateEnabled(StateNavigation.PROTOCOL_STATE) && this.mBankAccountsMaintenanceController.IsValid());
                this.StopProtocolAction.Enabled = this.mProtocolState.IsStopActionEnabled();
                this.ChartOfAccountsAction.Enabled = this.mBankAccountsMaintenanceDetailState.IsCurrentState();
                this.NLInformationAction.Enabled = this.mBankAccountsMaintenanceDetailState.IsCurrentState();
            }
        }

        public override void SetActivePageIndex(int index)
        {
            this.VPageControlWithoutTabs1.ActivePageIndex = index;
        }
        
        public override VDocumentController GetDocumentController()
        {
            return this.mBankAccountsMaintenanceController;
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVBankAccountsMaintenanceForm));
            this.ClientToolBar = new TVToolBar();
            this.BackToolButton = new ToolStripButton();
            this.DetailToolButton = new ToolStripButton();
            this.ToolButton7 = new ToolStripSeparator();
            this.NewButton = new ToolStripSplitButton();
            this.SaveButton = new ToolStripButton();
            this.DeleteButton = new ToolStripButton();
            this.ToolButton4 = new ToolStripSeparator();
            this.PrintButton = new ToolStripSplitButton();
            this.ToolButton1 = new ToolStripSeparator();
            this.FirstToolButton = new ToolStripButton();
            this.UpToolButton = new ToolStripButton();
            this.DownToolButton = new ToolStripButton();
            this.LastToolButton = new ToolStripButton();
            this.ToolButton2 = new ToolStripSeparator();
            this.FirmaComboBox = new TVCompanyComboBox();
            this.ToolButton3 = new ToolStripSeparator();
            this.ProtokollButton = new ToolStripButton();
            this.ToolButton8 = new ToolStripSeparator();
            this.ReloadToolButton = new ToolStripButton();
            this.ToolButton6 = new ToolStripButton();
            this.ToolButton5 = new ToolStripSeparator();
            this.ChartOfAccountsToolButton = new ToolStripButton();
            this.NLInformationToolButton = new ToolStripButton();
            this.VPageControlWithoutTabs1 = new TVPageControlWithoutTabs();
            this.DetailTabSheet = new TabPage();
            this.VBankAccountsMaintenanceListFrame1 = new TVBankAccountsMaintenanceListFrame();
            this.TabSheet1 = new TabPage();
            this.VBankAccountsMaintenanceDetailFrame1 = new TVBankAccountsMaintenanceDetailFrame();
            this.TabSheet2 = new TabPage();
            this.VProtocolPanel1 = new TVProtocolPanel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.BoStatusBar = new StatusStrip();
            this.ActionList1 = new TTntActionList(this.components);
            this.ProtocolAction = new Burkovsky.Controls.TTntAction();
            this.StopProtocolAction = new Burkovsky.Controls.TTntAction();
            this.ChartOfAccountsAction = new Burkovsky.Controls.TTntAction();
            this.NLInformationAction = new Burkovsky.Controls.TTntAction();
            this.ChartOfAccountsMenuItem = new ToolStripMenuItem();
            this.NLInformationAction1 = new ToolStripMenuItem();
            this.Extra = new ToolStripMenuItem();
            this.Translator = new TVTranslator();
            this.ToolbarTranslator = new TVTranslator();
            this.VHelpInfo1 = new TVHelpInfo(this.components);
            this.ExtraMenu = new MenuStrip();
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.DetailTabSheet.SuspendLayout();
            this.TabSheet1.SuspendLayout();
            this.TabSheet2.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
            this.ExtraMenu.SuspendLayout();
            this.SuspendLayout();
            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = sharedImageList11.NewImageList(components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);

            this.ClientToolBar.Items.AddRange(new ToolStripItem[] {
            this.BackToolButton,
            this.DetailToolButton,
            this.ToolButton7,
            this.NewButton,
            this.SaveButton,
            this.DeleteButton,
            this.ToolButton4,
            this.PrintButton,
            this.ToolButton1,
            this.FirstToolButton,
            this.UpToolButton,
            this.DownToolButton,
            this.LastToolButton,
            this.ToolButton2,
            this.FirmaComboBox,
            this.ToolButton3,
            this.ProtokollButton,
            this.ToolButton8,
            this.ReloadToolButton,
            this.ToolButton6,
            this.ToolButton5,
            this.ChartOfAccountsToolButton,
            this.NLInformationToolButton});
            this.ClientToolBar.LicensedButtons = (List<string>)resources.GetObject("ClientToolBar.LicensedButtons");
            this.ClientToolBar.Location = new Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = ToolStripRenderMode.System;
            this.ClientToolBar.Size = new Size(892, 26);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            this.ActionList1.SetAction(this.BackToolButton, null);
            this.BackToolButton.Name = "BackToolButton";
            this.BackToolButton.Size = new Size(36, 23);
            this.BackToolButton.Text = "Back";
            this.ActionList1.SetAction(this.DetailToolButton, null);
            this.DetailToolButton.Name = "DetailToolButton";
            this.DetailToolButton.Size = new Size(41, 23);
            this.DetailToolButton.Text = "Detail";
            this.ActionList1.SetAction(this.ToolButton7, null);
            this.ToolButton7.Name = "ToolButton7";
            this.ToolButton7.Size = new Size(6, 26);
            this.ActionList1.SetAction(this.NewButton, null);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new Size(83, 23);
            this.NewButton.Text = "NewButton";
            this.ActionList1.SetAction(this.SaveButton, null);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(71, 23);
            this.SaveButton.Text = "SaveButton";
            this.ActionList1.SetAction(this.DeleteButton, null);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new Size(80, 23);
            this.DeleteButton.Text = "DeleteButton";
            this.ActionList1.SetAction(this.ToolButton4, null);
            this.ToolButton4.Name = "ToolButton4";
            this.ToolButton4.Size = new Size(6, 26);
            this.ActionList1.SetAction(this.PrintButton, null);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new Size(84, 23);
            this.PrintButton.Text = "PrintButton";
            this.ActionList1.SetAction(this.ToolButton1, null);
            this.ToolButton1.Name = "ToolButton1";
            this.ToolButton1.Size = new Size(6, 26);
            this.ActionList1.SetAction(this.FirstToolButton, null);
            this.FirstToolButton.Name = "FirstToolButton";
            this.FirstToolButton.Size = new Size(33, 23);
            this.FirstToolButton.Text = "First";
            this.ActionList1.SetAction(this.UpToolButton, null);
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new Size(56, 23);
            this.UpToolButton.Text = "Previous";
            this.UpToolButton.ToolTipText = "Previous";
            this.ActionList1.SetAction(this.DownToolButton, null);
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new Size(35, 23);
            this.DownToolButton.Text = "Next";
            this.DownToolButton.ToolTipText = "Next";
            this.ActionList1.SetAction(this.LastToolButton, null);
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new Size(32, 23);
            this.LastToolButton.Text = "Last";
            this.ActionList1.SetAction(this.ToolButton2, null);
            this.ToolButton2.Name = "ToolButton2";
            this.ToolButton2.Size = new Size(6, 26);
            this.ActionList1.SetAction(this.FirmaComboBox, null);
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new Size(121, 23);
            this.ActionList1.SetAction(this.ToolButton3, null);
            this.ToolButton3.Name = "ToolButton3";
            this.ToolButton3.Size = new Size(6, 26);
            this.ActionList1.SetAction(this.ProtokollButton, this.ProtocolAction);
            this.ProtokollButton.Enabled = false;
            this.ProtokollButton.Image = (Image)resources.GetObject("ProtokollButton.Image");
            this.ProtokollButton.ImageTransparentColor = Color.White;
            this.ProtokollButton.Name = "ProtokollButton";
            this.ProtokollButton.Size = new Size(72, 23);
            this.ProtokollButton.Text = "Protocol";
            this.ProtokollButton.ToolTipText = " Protocol";
            this.ProtokollButton.Visible = false;
            this.ActionList1.SetAction(this.ToolButton8, null);
            this.ToolButton8.Name = "ToolButton8";
            this.ToolButton8.Size = new Size(6, 26);
            this.ToolButton8.Visible = false;
            this.ActionList1.SetAction(this.ReloadToolButton, null);
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new Size(23, 23);
            this.ActionList1.SetAction(this.ToolButton6, this.StopProtocolAction);
            this.ToolButton6.Image = (Image)resources.GetObject("ToolButton6.Image");
            this.ToolButton6.ImageTransparentColor = Color.White;
            this.ToolButton6.Name = "ToolButton6";
            this.ToolButton6.Size = new Size(99, 23);
            this.ToolButton6.Text = "Stop Protocol";
            this.ToolButton6.ToolTipText = " Stop Fetching Protocol Data";
            this.ActionList1.SetAction(this.ToolButton5, null);
            this.ToolButton5.Name = "ToolButton5";
            this.ToolButton5.Size = new Size(6, 26);
            this.ActionList1.SetAction(this.ChartOfAccountsToolButton, this.ChartOfAccountsAction);
            this.ChartOfAccountsToolButton.Image = (Image)resources.GetObject("ChartOfAccountsToolButton.Image");
            this.ChartOfAccountsToolButton.ImageTransparentColor = Color.White;
            this.ChartOfAccountsToolButton.Name = "ChartOfAccountsToolButton";
            this.ChartOfAccountsToolButton.Size = new Size(154, 20);
            this.ChartOfAccountsToolButton.Text = "ChartOfAccountsAction";
            this.ChartOfAccountsToolButton.ToolTipText = "Open Chart of Accounts";
            this.ActionList1.SetAction(this.NLInformationToolButton, this.NLInformationAction);
            this.NLInformationToolButton.Image = (Image)resources.GetObject("NLInformationToolButton.Image");
            this.NLInformationToolButton.ImageTransparentColor = Color.White;
            this.NLInformationToolButton.Name = "NLInformationToolButton";
            this.NLInformationToolButton.Size = new Size(161, 20);
            this.NLInformationToolButton.Text = "N/L Account Information";
            this.NLInformationToolButton.ToolTipText = "N/L Account Information";
            this.VPageControlWithoutTabs1.ActivePage = this.DetailTabSheet;
            this.VPageControlWithoutTabs1.ActivePageIndex = 0;
            this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.TabSheet1);
            this.VPageControlWithoutTabs1.Controls.Add(this.TabSheet2);
            this.VPageControlWithoutTabs1.Dock = DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new Point(0, 26);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new Size(892, 517);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            this.ActionList1.SetAction(this.DetailTabSheet, null);
            this.DetailTabSheet.Controls.Add(this.VBankAccountsMaintenanceListFrame1);
            this.DetailTabSheet.ImageIndex = 1;
            this.DetailTabSheet.Location = new Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new Size(884, 491);
            this.DetailTabSheet.TabIndex = 0;
            this.VBankAccountsMaintenanceListFrame1.Dock = DockStyle.Fill;
            this.VBankAccountsMaintenanceListFrame1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VBankAccountsMaintenanceListFrame1.Location = new Point(0, 0);
            this.VBankAccountsMaintenanceListFrame1.Name = "VBankAccountsMaintenanceListFrame1";
            this.VBankAccountsMaintenanceListFrame1.Size = new Size(884, 491);
            this.VBankAccountsMaintenanceListFrame1.TabIndex = 0;
            this.ActionList1.SetAction(this.TabSheet1, null);
            this.TabSheet1.Controls.Add(this.VBankAccountsMaintenanceDetailFrame1);
            this.TabSheet1.ImageIndex = 1;
            this.TabSheet1.Location = new Point(4, 22);
            this.TabSheet1.Name = "TabSheet1";
            this.TabSheet1.Size = new Size(884, 491);
            this.TabSheet1.TabIndex = 1;
            this.VBankAccountsMaintenanceDetailFrame1.Dock = DockStyle.Fill;
            this.VBankAccountsMaintenanceDetailFrame1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VBankAccountsMaintenanceDetailFrame1.Location = new Point(0, 0);
            this.VBankAccountsMaintenanceDetailFrame1.Name = "VBankAccountsMaintenanceDetailFrame1";
            this.VBankAccountsMaintenanceDetailFrame1.Size = new Size(884, 491);
            this.VBankAccountsMaintenanceDetailFrame1.TabIndex = 0;
            this.VBankAccountsMaintenanceDetailFrame1.Tag = "1020";
            this.ActionList1.SetAction(this.TabSheet2, null);
            this.TabSheet2.Controls.Add(this.VProtocolPanel1);
            this.TabSheet2.ImageIndex = 2;
            this.TabSheet2.Location = new Point(4, 22);
            this.TabSheet2.Name = "TabSheet2";
            this.TabSheet2.Size = new Size(884, 491);
            this.TabSheet2.TabIndex = 2;
            this.VProtocolPanel1.Dock = DockStyle.Fill;
            this.VProtocolPanel1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VProtocolPanel1.Location = new Point(0, 0);
            this.VProtocolPanel1.Name = "VProtocolPanel1";
            this.VProtocolPanel1.ObjectClass = null;
            this.VProtocolPanel1.Size = new Size(884, 491);
            this.VProtocolPanel1.TabIndex = 0;
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(87, 19);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
            this.toolStripStatusLabel2.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(395, 19);
            this.toolStripStatusLabel2.Spring = true;
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(395, 19);
            this.toolStripStatusLabel3.Spring = true;
            this.BoStatusBar.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.BoStatusBar.Location = new Point(0, 543);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new Size(892, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.ProtocolAction);
            this.ActionList1.Actions.Add(this.StopProtocolAction);
            this.ActionList1.Actions.Add(this.ChartOfAccountsAction);
            this.ActionList1.Actions.Add(this.NLInformationAction);
            this.ActionList1.Actions.Add(this.NLInformationAction);
            this.ActionList1.Actions.Add(this.ChartOfAccountsAction);
            this.ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
            this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
            this.ActionList1.Location = new Point(666, 2);
            this.ActionList1.MaximumSize = new Size(26, 26);
            this.ActionList1.MinimumSize = new Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            this.ProtocolAction.Category = "";
            this.ProtocolAction.Checked = false;
            this.ProtocolAction.Enabled = false;
            this.ProtocolAction.ID = "ProtocolAction";
            this.ProtocolAction.ImageIndex = 39;
            this.ProtocolAction.ShortcutKeys = Keys.None;
            this.ProtocolAction.Text = "Protocol";
            this.ProtocolAction.ToolTipText = " Protocol";
            this.ProtocolAction.Execute += ProtocolActionExecute;
            this.StopProtocolAction.Category = "";
            this.StopProtocolAction.Checked = false;
            this.StopProtocolAction.ID = "StopProtocolAction";
            this.StopProtocolAction.ImageIndex = 42;
            this.StopProtocolAction.ShortcutKeys = Keys.None;
            this.StopProtocolAction.Text = "Stop Protocol";
            this.StopProtocolAction.ToolTipText = " Stop Fetching Protocol Data";
            this.StopProtocolAction.Execute += StopProtocolActionExecute;
            this.ChartOfAccountsAction.Category = "";
            this.ChartOfAccountsAction.Checked = false;
            this.ChartOfAccountsAction.ID = "ChartOfAccountsAction";
            this.ChartOfAccountsAction.ImageIndex = 36;
            this.ChartOfAccountsAction.ShortcutKeys = Keys.None;
            this.ChartOfAccountsAction.Text = "ChartOfAccountsAction";
            this.ChartOfAccountsAction.ToolTipText = "Open Chart of Accounts";
            this.ChartOfAccountsAction.Execute += ChartOfAccountsActionExecute;
            this.NLInformationAction.Category = "";
            this.NLInformationAction.Checked = false;
            this.NLInformationAction.ID = "NLInformationAction";
            this.NLInformationAction.ImageIndex = 43;
            this.NLInformationAction.ShortcutKeys = Keys.None;
            this.NLInformationAction.Text = "N/L Account Information";
            this.NLInformationAction.ToolTipText = "N/L Account Information";
            this.NLInformationAction.Execute += NLInformationActionExecute;
            this.ActionList1.SetAction(this.ChartOfAccountsMenuItem, this.ChartOfAccountsAction);
            this.ChartOfAccountsMenuItem.Image = (Image)resources.GetObject("ChartOfAccountsMenuItem.Image");
            this.ChartOfAccountsMenuItem.ImageTransparentColor = Color.White;
            this.ChartOfAccountsMenuItem.Name = "ChartOfAccountsMenuItem";
            this.ChartOfAccountsMenuItem.Size = new Size(208, 22);
            this.ChartOfAccountsMenuItem.Text = "ChartOfAccountsAction";
            this.ChartOfAccountsMenuItem.ToolTipText = "Open Chart of Accounts";
            this.ActionList1.SetAction(this.NLInformationAction1, this.NLInformationAction);
            this.NLInformationAction1.Image = (Image)resources.GetObject("NLInformationAction1.Image");
            this.NLInformationAction1.ImageTransparentColor = Color.White;
            this.NLInformationAction1.Name = "NLInformationAction1";
            this.NLInformationAction1.Size = new Size(208, 22);
            this.NLInformationAction1.Text = "N/L Account Information";
            this.NLInformationAction1.ToolTipText = "N/L Account Information";
            this.ActionList1.SetAction(this.Extra, null);
            this.Extra.DropDownItems.AddRange(new ToolStripItem[] {
            this.ChartOfAccountsMenuItem,
            this.NLInformationAction1});
            this.Extra.Name = "Extra";
            this.Extra.Size = new Size(44, 20);
            this.Extra.Text = "E&xtra";
            this.Translator.BackgroundImage = (Image)resources.GetObject("Translator.BackgroundImage");
            this.Translator.BackgroundImageLayout = ImageLayout.Center;
            this.Translator.BorderStyle = BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new Point(520, 120);
            this.Translator.MaximumSize = new Size(26, 26);
            this.Translator.MinimumSize = new Size(26, 26);
            this.Translator.Module = "BankAccountsMaintenance";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new Size(26, 26);
            this.Translator.TabIndex = 4;
            this.ToolbarTranslator.BackgroundImage = (Image)resources.GetObject("ToolbarTranslator.BackgroundImage");
            this.ToolbarTranslator.BackgroundImageLayout = ImageLayout.Center;
            this.ToolbarTranslator.BorderStyle = BorderStyle.FixedSingle;
            this.ToolbarTranslator.DifferentParent = "toolbar";
            this.ToolbarTranslator.Location = new Point(598, 82);
            this.ToolbarTranslator.MaximumSize = new Size(26, 26);
            this.ToolbarTranslator.MinimumSize = new Size(26, 26);
            this.ToolbarTranslator.Module = "base";
            this.ToolbarTranslator.Name = "ToolbarTranslator";
            this.ToolbarTranslator.ParentControl = this.ClientToolBar;
            this.ToolbarTranslator.Size = new Size(26, 26);
            this.ToolbarTranslator.TabIndex = 5;
            this.VHelpInfo1.BackgroundImage = (Image)resources.GetObject("VHelpInfo1.BackgroundImage");
            this.VHelpInfo1.BackgroundImageLayout = ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Accounting";
            this.VHelpInfo1.HelpPage = "BankAccounts";
            this.VHelpInfo1.Location = new Point(176, 168);
            this.VHelpInfo1.MaximumSize = new Size(26, 26);
            this.VHelpInfo1.MinimumSize = new Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            this.ExtraMenu.Items.AddRange(new ToolStripItem[] {
            this.Extra});
            this.ExtraMenu.Location = new Point(16, 88);
            this.ExtraMenu.Name = "ExtraMenu";
            this.ExtraMenu.Size = new Size(200, 24);
            this.ExtraMenu.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(892, 567);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.Translator);
            this.Controls.Add(this.ToolbarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = SystemColors.ControlText;
            this.ID = "VBankAccountsMaintenanceForm";
            this.Location = new Point(247, 163);
            this.Name = "TVBankAccountsMaintenanceForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "Bank/ Cash Account";
            this.Load += TVBankAccountsMaintenanceForm_Load;
            this.FormClosed += FormDestroy;
            this.FormClosing += FormCloseQuery;
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.DetailTabSheet.ResumeLayout(false);
            this.TabSheet1.ResumeLayout(false);
            this.TabSheet2.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
            this.ExtraMenu.ResumeLayout(false);
            this.ExtraMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        private void FormDestroy(object Sender, FormClosedEventArgs e)
        {
            if (this.mBankAccountsMaintenanceDetailState != null)
            {
                this.mBankAccountsMaintenanceDetailState.Dispose();
            }
            if (this.mBankAccountsMaintenanceListState != null)
            {
                this.mBankAccountsMaintenanceListState.Dispose();
            }
            if (this.mProtocolState != null)
            {
                this.mProtocolState.Dispose();
            }
            if (this.mBankAccountsMaintenanceController != null)
            {
                this.mBankAccountsMaintenanceController.Dispose();
            }
            this.mBankAccountsMaintenanceController = null;
        }

        private void FormCloseQuery(object Sender, FormClosingEventArgs e)
        {
            if (this.mBankAccountsMaintenanceController != null)
            {
                e.Cancel = !this.mBankAccountsMaintenanceController.OnClose();
            }
        }
        
        private void NLInformationActionExecute(object Sender, EventArgs e)
        {
            VState currentState = null;
            currentState = this.mBankAccountsMaintenanceController.GetCurrentState();
            if (this.mBankAccountsMaintenanceDetailState == currentState)
            {
                this.mBankAccountsMaintenanceDetailState.NLInformationObjectDetails();
            }
        }
        
        private void ChartOfAccountsActionExecute(object Sender, EventArgs e)
        {
            VState currentState = null;
            currentState = this.mBankAccountsMaintenanceController.GetCurrentState();
            if (this.mBankAccountsMaintenanceDetailState == currentState)
            {
                this.mBankAccountsMaintenanceDetailState.ShowChartOfAccountsObjectDetails();
            }
        }
        
        private void StopProtocolActionExecute(object Sender, EventArgs e)
        {
            if (this.mProtocolState != null)
            {
                this.mProtocolState.StopCallback();
            }
        }
        
        private void ProtocolActionExecute(object Sender, EventArgs e)
        {
            if (this.mBankAccountsMaintenanceController != null)
            {
                this.mBankAccountsMaintenanceController.Protocol();
            }
        }
        
        private void TVBankAccountsMaintenanceForm_Load(object sender, EventArgs e)
        {
            TTntActionList actionProvider = null;
            Burkovsky.Controls.TTntAction parentTTntAction = null;
            this.MdiParent = Application.OpenForms[0];
            this.Icon = Application.OpenForms[0].Icon;
            actionProvider = null;
            parentTTntAction = NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
            if (parentTTntAction != null)
            {
                actionProvider = (TTntActionList)parentTTntAction.ActionList;
            }
            actionProvider.SetAction(this.SaveButton, NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
            actionProvider.SetAction(this.BackToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
            actionProvider.SetAction(this.DetailToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
            actionProvider.SetAction(this.NewButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
            actionProvider.SetAction(this.DeleteButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
            actionProvider.SetAction(this.PrintButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
            actionProvider.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
            actionProvider.SetAction(this.UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
            actionProvider.SetAction(this.DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
            actionProvider.SetAction(this.LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
            actionProvider.SetAction(this.ReloadToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        
        public BankAccountsMaintenanceListState mBankAccountsMaintenanceListState;
        
        public BankAccountsMaintenanceDetailState mBankAccountsMaintenanceDetailState;
        
        private BankAccountsMaintenanceController mBankAccountsMaintenanceController;
        
        private ProtocolEntryListState mProtocolState;
        
        public TVToolBar ClientToolBar;
        
        public ToolStripButton BackToolButton;
        
        public ToolStripButton DetailToolButton;
        
        public ToolStripSeparator ToolButton7;
        
        public ToolStripSplitButton NewButton;
        
        public ToolStripButton SaveButton;
        
        public ToolStripButton DeleteButton;
        
        public ToolStripSeparator ToolButton4;
        
        public ToolStripSplitButton PrintButton;
        
        public ToolStripSeparator ToolButton1;
        
        public ToolStripButton FirstToolButton;
        
        public ToolStripButton UpToolButton;
        
        public ToolStripButton DownToolButton;
        
        public ToolStripButton LastToolButton;
        
        public ToolStripSeparator ToolButton2;
        
        public TVCompanyComboBox FirmaComboBox;
        
        public ToolStripSeparator ToolButton3;
        
        public ToolStripButton ProtokollButton;
        
        public ToolStripSeparator ToolButton8;
        
        public ToolStripButton ReloadToolButton;
        
        public ToolStripButton ToolButton6;
        
        public ToolStripSeparator ToolButton5;
        
        public ToolStripButton ChartOfAccountsToolButton;
        
        public ToolStripButton NLInformationToolButton;
        
        public TVPageControlWithoutTabs VPageControlWithoutTabs1;
        
        public TabPage DetailTabSheet;
        
        public TVBankAccountsMaintenanceListFrame VBankAccountsMaintenanceListFrame1;
        
        public TabPage TabSheet1;
        
        public TVBankAccountsMaintenanceDetailFrame VBankAccountsMaintenanceDetailFrame1;

        public TabPage TabSheet2;
        
        public TVProtocolPanel VProtocolPanel1;
        
        public StatusStrip BoStatusBar;
        
        public TTntActionList ActionList1;
        
        public Burkovsky.Controls.TTntAction ProtocolAction;
        
        public Burkovsky.Controls.TTntAction StopProtocolAction;
        
        public Burkovsky.Controls.TTntAction ChartOfAccountsAction;
        
        public Burkovsky.Controls.TTntAction NLInformationAction;
        
        public TVTranslator Translator;
        
        public TVTranslator ToolbarTranslator;
        
        public TVHelpInfo VHelpInfo1;
        
        public MenuStrip ExtraMenu;
        
        public ToolStripMenuItem Extra;
        
        public ToolStripMenuItem ChartOfAccountsMenuItem;
        
        public ToolStripMenuItem NLInformationAction1;

        public ToolStripStatusLabel toolStripStatusLabel3;

        public ToolStripStatusLabel toolStripStatusLabel2;
        
        public ToolStripStatusLabel toolStripStatusLabel1;

        SharedImageList1 sharedImageList11;
        protected internal ImageList BaseImageListSmall;
        private IContainer components;
    }
}
