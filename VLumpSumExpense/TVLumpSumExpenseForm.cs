/*
 * Runs a multi-page MDI document window for lump-sum expense records: a current, a history and an
 * effective list, plus one detail frame reused by three detail states. The constructor builds
 * designer-style controls and binds the history and effective buttons. Initialize, which the
 * constructor does not call, creates the controller and states and links them by hand, state by
 * state. UpdateVActions maps controller queries onto the toolbar, and the Load handler borrows the
 * first open form's actions. FormCloseQuery lets the controller veto closing, and FormDestroy
 * disposes the states and then the controller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using PersonnelGui;
using PersonnelWrapper;



namespace VLumpSumExpense
{
    /// <summary>
    /// All six state fields are public and stay null until Initialize fills them; FormDestroy
    /// disposes them and tolerates any that were never built.
    /// </summary>
    public class TVLumpSumExpenseForm : TVDocument  
	{
		public LumpSumExpenseListState mLumpSumExpenseListState;
		public LumpSumExpenseListState mLumpSumExpenseHistoryListState;
		public LumpSumExpenseListState mLumpSumExpenseEffectiveListState;
		public LumpSumExpenseDetailState mLumpSumExpenseDetailState;
		public LumpSumExpenseDetailState mLumpSumExpenseHistoryDetailState;
		/// <summary>
		/// Copied from the shared image list in InitializeComponent and used as the images of
		/// ActionList1.
		/// </summary>
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
	    private VarCom10.SharedImageList1 sharedImageList11;
		public LumpSumExpenseDetailState mLumpSumExpenseEffectiveDetailState;
        public TVToolBar ClientToolBar;
        public ToolStripButton BackToolButton;
        public ToolStripButton DetailToolButton;
        /// <summary>
        /// The ToolButton separator fields only split the toolbar into groups; ToolButton3 is
        /// hidden together with ProtokollButton.
        /// </summary>
        public ToolStripSeparator ToolButton1;
        public ToolStripButton NewButton;
        public ToolStripButton SaveButton;
        public ToolStripButton DeleteButton;
        public ToolStripSeparator ToolButton7;
        public ToolStripSplitButton PrintButton;
        public ToolStripSeparator ToolButton8;
        public ToolStripButton FirstToolButton;
        public ToolStripButton UpToolButton;
        public ToolStripButton DownToolButton;
        public ToolStripButton LastToolButton;
        public ToolStripSeparator ToolButton3;
        public ToolStripButton ProtokollButton;
        public ToolStripSeparator ToolButton2;
        public TVCompanyComboBox FirmaComboBox;
        public ToolStripSeparator ToolButton4;
        public ToolStripButton ReloadToolButton;
        public ToolStripButton HistoryToolButton;
        public ToolStripButton EffectiveToolButton;
        public TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public TabPage ListTabSheet;
        public TVLumpSumExpenseListFrame VLumpSumExpenseListFrame1;
        public TabPage DetailTabSheet;
        public TVLumpSumExpenseDetailFrame VLumpSumExpenseDetailFrame1;
        public TabPage HistoryTabSheet;
        public TVLumpSumExpenseListFrame HVLumpSumExpenseListFrame;
        public TabPage EffectiveTabSheet;
        public TVLumpSumExpenseListFrame EVLumpSumExpenseListFrame;
        public StatusStrip BoStatusBar;
        public TTntActionList ActionList1;
        public TVTranslator FormVTranslator;
        public TVTranslator ToolbarTranslator;
        public TVHelpInfo VHelpInfo1;
        /// <summary>
        /// Label 1 holds fixed text at a fixed width, while labels 2 and 3 have Spring set and
        /// share the rest of BoStatusBar's width.
        /// </summary>
        public ToolStripStatusLabel toolStripStatusLabel3;
        public ToolStripStatusLabel toolStripStatusLabel2;
        public ToolStripStatusLabel toolStripStatusLabel1;
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by Initialize and cleared at the start of FormDestroy; the handlers here can use it
		/// only between those two points.
		/// </summary>
		private LumpSumExpenseController mLumpSumExpenseController;

        public TVLumpSumExpenseForm()
		{

			// If InitializeComponent or the action wiring throws, the half-built form is disposed
			// before the exception is rethrown, so its components are not left undisposed.
			try {
                InitializeComponent();
                // These two bindings are made after InitializeComponent, which leaves both buttons
                // bound to null, and use the actions owned by the main list frame so the buttons
                // follow that frame's enablement.
                this.ActionList1.SetAction(this.HistoryToolButton, this.VLumpSumExpenseListFrame1.HistoryAction);
                this.ActionList1.SetAction(this.EffectiveToolButton, this.VLumpSumExpenseListFrame1.EffectiveAction);
		
			} catch {
				Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Hands the base document the controller, or null before Initialize and after FormDestroy.
		/// </summary>
		public override VDocumentController GetDocumentController()
		{
		    return mLumpSumExpenseController;
		}

		public override void  Initialize()
		{
			// Built first because each state's constructor receives it.
			mLumpSumExpenseController = new LumpSumExpenseController(this);
			
			// The list state is constructed with mLumpSumExpenseListState as its last argument
			// while that field is still null, so the main list passes null; the history and
			// effective lists created next receive the now-built main list.
			mLumpSumExpenseListState = new LumpSumExpenseListState(VLumpSumExpenseListFrame1, mLumpSumExpenseController, mLumpSumExpenseListState);
			mLumpSumExpenseHistoryListState = new LumpSumExpenseListState(HVLumpSumExpenseListFrame, mLumpSumExpenseController, mLumpSumExpenseListState);
			mLumpSumExpenseEffectiveListState = new LumpSumExpenseListState(EVLumpSumExpenseListFrame, mLumpSumExpenseController, mLumpSumExpenseListState);
			// All three detail states share VLumpSumExpenseDetailFrame1 and page 1; they differ
			// only in which list they hang off, the navigator set below and the list type.
			mLumpSumExpenseDetailState = new LumpSumExpenseDetailState(VLumpSumExpenseDetailFrame1, mLumpSumExpenseController, mLumpSumExpenseListState);
			mLumpSumExpenseHistoryDetailState = new LumpSumExpenseDetailState(VLumpSumExpenseDetailFrame1, mLumpSumExpenseController, mLumpSumExpenseHistoryListState);
			mLumpSumExpenseEffectiveDetailState = new LumpSumExpenseDetailState(VLumpSumExpenseDetailFrame1, mLumpSumExpenseController, mLumpSumExpenseEffectiveListState);

			// Registration with the controller is separate from the navigation links made below;
			// all six states are registered, lists before details.
			mLumpSumExpenseController.AddState(mLumpSumExpenseListState);
			mLumpSumExpenseController.AddState(mLumpSumExpenseHistoryListState);
			mLumpSumExpenseController.AddState(mLumpSumExpenseEffectiveListState);

			mLumpSumExpenseController.AddState(mLumpSumExpenseDetailState);
			mLumpSumExpenseController.AddState(mLumpSumExpenseHistoryDetailState);
			mLumpSumExpenseController.AddState(mLumpSumExpenseEffectiveDetailState);

			// Each detail state navigates the list it was opened from, so First/Previous/Next/Last
			// in the history detail walk versions, not current records.
			mLumpSumExpenseDetailState.SetNavigator(mLumpSumExpenseListState);
			mLumpSumExpenseHistoryDetailState.SetNavigator(mLumpSumExpenseHistoryListState);
			mLumpSumExpenseEffectiveDetailState.SetNavigator(mLumpSumExpenseEffectiveListState);

			// Only the main list offers HISTORY_STATE and EFFECTIVE_STATE; the history and
			// effective lists lead back to it through PREVIOUS_STATE.
			mLumpSumExpenseListState.AddState(StateNavigation.NEXT_STATE, mLumpSumExpenseDetailState);
			mLumpSumExpenseListState.AddState(StateNavigation.HISTORY_STATE, mLumpSumExpenseHistoryListState);
			mLumpSumExpenseListState.AddState(StateNavigation.EFFECTIVE_STATE, mLumpSumExpenseEffectiveListState);
			mLumpSumExpenseDetailState.AddState(StateNavigation.PREVIOUS_STATE, mLumpSumExpenseListState);

			// The history chain goes into its detail with NEXT_STATE. Back from that detail stops
			// at the history list, and a second Back reaches the main list.
			mLumpSumExpenseHistoryListState.AddState(StateNavigation.NEXT_STATE, mLumpSumExpenseHistoryDetailState);
			mLumpSumExpenseHistoryListState.AddState(StateNavigation.PREVIOUS_STATE, mLumpSumExpenseListState);
			mLumpSumExpenseHistoryDetailState.AddState(StateNavigation.PREVIOUS_STATE, mLumpSumExpenseHistoryListState);

			// The effective chain mirrors the history chain, with the effective list and its
			// detail.
			mLumpSumExpenseEffectiveListState.AddState(StateNavigation.NEXT_STATE, mLumpSumExpenseEffectiveDetailState);
			mLumpSumExpenseEffectiveListState.AddState(StateNavigation.PREVIOUS_STATE, mLumpSumExpenseListState);
			mLumpSumExpenseEffectiveDetailState.AddState(StateNavigation.PREVIOUS_STATE, mLumpSumExpenseEffectiveListState);

			// Page indexes follow the order the tab sheets are added to VPageControlWithoutTabs1:
			// list 0, detail 1, history 2, effective 3. Reordering those Controls.Add calls shifts
			// every state onto the wrong page.
			mLumpSumExpenseListState.SetPageIndex(0);
			mLumpSumExpenseHistoryListState.SetPageIndex(2);
			mLumpSumExpenseEffectiveListState.SetPageIndex(3);
			mLumpSumExpenseDetailState.SetPageIndex(1);
			mLumpSumExpenseHistoryDetailState.SetPageIndex(1);
			mLumpSumExpenseEffectiveDetailState.SetPageIndex(1);

			// Each detail carries the same type as the list it hangs off; for example, the history
			// pair both carry PT_VERSIONING.
			mLumpSumExpenseDetailState.SetListType(StateType.PT_CURRENT);
			mLumpSumExpenseHistoryDetailState.SetListType(StateType.PT_VERSIONING);
			mLumpSumExpenseEffectiveDetailState.SetListType(StateType.PT_EFFECTIVITY);
			mLumpSumExpenseListState.SetListType(StateType.PT_CURRENT);
			mLumpSumExpenseHistoryListState.SetListType(StateType.PT_VERSIONING);
			mLumpSumExpenseEffectiveListState.SetListType(StateType.PT_EFFECTIVITY);

			// SetState runs after every state is registered, wired and typed, so the first state
			// entered is complete; UpdateVActions then sets the toolbar to match it.
			mLumpSumExpenseController.SetState(mLumpSumExpenseListState);
			UpdateVActions();
		}

		public override void  UpdateVActions()
		{
			// The null check covers calls before Initialize has built the controller and after
			// FormDestroy has cleared it.
			if (mLumpSumExpenseController != null)
			{
				// Visibility and enablement come from two separate queries, so the company box can
				// be shown but disabled.
				FirmaComboBox.Visible = mLumpSumExpenseController.IsCompanySelectionEnabled();
                FirmaComboBox.Enabled = mLumpSumExpenseController.IsCompanySelectable();
                this.SetReload(mLumpSumExpenseController.IsReloadable());
                // Back and Detail depend on IsStateEnabled for PREVIOUS_STATE and NEXT_STATE, the
                // links set up in Initialize.
                this.SetBack(mLumpSumExpenseController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
                this.SetDetail(mLumpSumExpenseController.IsStateEnabled(StateNavigation.NEXT_STATE));
                // Next and Last share the IsLastItem test, Previous and First share IsFirstItem,
                // so each pair is enabled or disabled together.
                this.SetNext(!mLumpSumExpenseController.IsLastItem());
                this.SetPrevious(!mLumpSumExpenseController.IsFirstItem());
                this.SetLast(!mLumpSumExpenseController.IsLastItem());
                this.SetFirst(!mLumpSumExpenseController.IsFirstItem());
                this.SetSave(mLumpSumExpenseController.IsSaveable());
                this.SetNew(mLumpSumExpenseController.IsCreateable());
                this.SetDelete(mLumpSumExpenseController.IsDeleteable());
                this.SetPrint(mLumpSumExpenseController.IsPrintable());
                // History and effective actions share one switch, IsHEEnabled; one cannot be
                // enabled without the other.
                VLumpSumExpenseListFrame1.HistoryAction.Enabled = mLumpSumExpenseController.IsHEEnabled();
                VLumpSumExpenseListFrame1.EffectiveAction.Enabled = mLumpSumExpenseController.IsHEEnabled();
                // Repaints the form once, after all the enablement changes.
                Refresh();
			}
		}
		
		/// <summary>
		/// Switches the visible tab; the valid indexes are 0 to 3, in the order the four tab sheets
		/// are added.
		/// </summary>
		public override void  SetActivePageIndex(int index)
		{
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}
		/// <summary>
		/// Builds the controls in designer style. Layout is suspended and the ISupportInitialize
		/// components are begun, then every field is created and configured, with the tab sheets
		/// added as list, detail, history, effective. Finally EndInit and ResumeLayout run. Every
		/// button and sheet is first bound to a null action, and the Load, FormClosed and
		/// FormClosing handlers are attached. ActionList1 is added hidden, and the translators and
		/// help info are added at a fixed 26 by 26 size.
		/// </summary>
		private void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVLumpSumExpenseForm));
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.BackToolButton = new System.Windows.Forms.ToolStripButton();
			this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewButton = new System.Windows.Forms.ToolStripButton();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton7 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolButton8 = new System.Windows.Forms.ToolStripSeparator();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.HistoryToolButton = new System.Windows.Forms.ToolStripButton();
			this.EffectiveToolButton = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.EffectiveTabSheet = new System.Windows.Forms.TabPage();
			this.EVLumpSumExpenseListFrame = new VLumpSumExpense.TVLumpSumExpenseListFrame();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VLumpSumExpenseListFrame1 = new VLumpSumExpense.TVLumpSumExpenseListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VLumpSumExpenseDetailFrame1 = new VLumpSumExpense.TVLumpSumExpenseDetailFrame();
			this.HistoryTabSheet = new System.Windows.Forms.TabPage();
			this.HVLumpSumExpenseListFrame = new VLumpSumExpense.TVLumpSumExpenseListFrame();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.FormVTranslator = new VarCom10.TVTranslator();
			this.ToolbarTranslator = new VarCom10.TVTranslator();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.EffectiveTabSheet.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.HistoryTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FormVTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			this.SuspendLayout();
			// 
			// ClientToolBar
			// 
			this.ClientToolBar.BackColor = System.Drawing.Color.Transparent;
			this.ClientToolBar.Cursor = System.Windows.Forms.Cursors.Default;
			this.ClientToolBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackToolButton,
            this.DetailToolButton,
            this.ToolButton1,
            this.NewButton,
            this.SaveButton,
            this.DeleteButton,
            this.ToolButton7,
            this.PrintButton,
            this.ToolButton8,
            this.FirstToolButton,
            this.UpToolButton,
            this.DownToolButton,
            this.LastToolButton,
            this.ToolButton3,
            this.ProtokollButton,
            this.ToolButton2,
            this.FirmaComboBox,
            this.ToolButton4,
            this.ReloadToolButton,
            this.HistoryToolButton,
            this.EffectiveToolButton});
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(756, 26);
			this.ClientToolBar.TabIndex = 0;
			this.ClientToolBar.Text = "ClientToolBar";
			// 
			// BackToolButton
			// 
			this.ActionList1.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size(36, 23);
			this.BackToolButton.Text = "Back";
			this.BackToolButton.ToolTipText = "Back";
			// 
			// DetailToolButton
			// 
			this.ActionList1.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
			this.DetailToolButton.Text = "Detail";
			// 
			// ToolButton1
			// 
			this.ActionList1.SetAction(this.ToolButton1, null);
			this.ToolButton1.Name = "ToolButton1";
			this.ToolButton1.Size = new System.Drawing.Size(6, 26);
			// 
			// NewButton
			// 
			this.ActionList1.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size(35, 23);
			this.NewButton.Text = "New";
			// 
			// SaveButton
			// 
			this.ActionList1.SetAction(this.SaveButton, null);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(71, 23);
			this.SaveButton.Text = "SaveButton";
			// 
			// DeleteButton
			// 
			this.ActionList1.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(80, 23);
			this.DeleteButton.Text = "DeleteButton";
			// 
			// ToolButton7
			// 
			this.ActionList1.SetAction(this.ToolButton7, null);
			this.ToolButton7.Name = "ToolButton7";
			this.ToolButton7.Size = new System.Drawing.Size(6, 26);
			// 
			// PrintButton
			// 
			this.ActionList1.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(84, 23);
			this.PrintButton.Text = "PrintButton";
			// 
			// ToolButton8
			// 
			this.ActionList1.SetAction(this.ToolButton8, null);
			this.ToolButton8.Name = "ToolButton8";
			this.ToolButton8.Size = new System.Drawing.Size(6, 26);
			// 
			// FirstToolButton
			// 
			this.ActionList1.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
			this.FirstToolButton.Text = "First";
			this.FirstToolButton.ToolTipText = "First";
			// 
			// UpToolButton
			// 
			this.ActionList1.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size(26, 23);
			this.UpToolButton.Text = "Up";
			this.UpToolButton.ToolTipText = "Previous";
			// 
			// DownToolButton
			// 
			this.ActionList1.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size(42, 23);
			this.DownToolButton.Text = "Down";
			this.DownToolButton.ToolTipText = "Next";
			// 
			// LastToolButton
			// 
			this.ActionList1.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size(67, 23);
			this.LastToolButton.Text = "LastAction";
			this.LastToolButton.ToolTipText = "Last";
			// 
			// ToolButton3
			// 
			this.ActionList1.SetAction(this.ToolButton3, null);
			this.ToolButton3.Name = "ToolButton3";
			this.ToolButton3.Size = new System.Drawing.Size(6, 26);
			this.ToolButton3.Visible = false;
			// 
			// ProtokollButton
			// 
			this.ActionList1.SetAction(this.ProtokollButton, null);
			this.ProtokollButton.Name = "ProtokollButton";
			this.ProtokollButton.Size = new System.Drawing.Size(59, 23);
			this.ProtokollButton.Text = "Protokoll";
			this.ProtokollButton.Visible = false;
			// 
			// ToolButton2
			// 
			this.ActionList1.SetAction(this.ToolButton2, null);
			this.ToolButton2.Name = "ToolButton2";
			this.ToolButton2.Size = new System.Drawing.Size(6, 26);
			// 
			// FirmaComboBox
			// 
			this.ActionList1.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(192, 23);
			// 
			// ToolButton4
			// 
			this.ActionList1.SetAction(this.ToolButton4, null);
			this.ToolButton4.Name = "ToolButton4";
			this.ToolButton4.Size = new System.Drawing.Size(6, 25);
			// 
			// ReloadToolButton
			// 
			this.ActionList1.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size(47, 19);
			this.ReloadToolButton.Text = "Reload";
			// 
			// HistoryToolButton
			// 
			this.ActionList1.SetAction(this.HistoryToolButton, null);
			this.HistoryToolButton.Name = "HistoryToolButton";
			this.HistoryToolButton.Size = new System.Drawing.Size(23, 4);
			// 
			// EffectiveToolButton
			// 
			this.ActionList1.SetAction(this.EffectiveToolButton, null);
			this.EffectiveToolButton.Name = "EffectiveToolButton";
			this.EffectiveToolButton.Size = new System.Drawing.Size(23, 4);
			// 
			// VPageControlWithoutTabs1
			// 
			this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.HistoryTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.EffectiveTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(756, 310);
			this.VPageControlWithoutTabs1.TabIndex = 1;
			this.VPageControlWithoutTabs1.TabStop = false;
			// 
			// EffectiveTabSheet
			// 
			this.ActionList1.SetAction(this.EffectiveTabSheet, null);
			this.EffectiveTabSheet.Controls.Add(this.EVLumpSumExpenseListFrame);
			this.EffectiveTabSheet.Location = new System.Drawing.Point(4, 22);
			this.EffectiveTabSheet.Name = "EffectiveTabSheet";
			this.EffectiveTabSheet.Size = new System.Drawing.Size(748, 284);
			this.EffectiveTabSheet.TabIndex = 3;
			// 
			// EVLumpSumExpenseListFrame
			// 
			this.EVLumpSumExpenseListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EVLumpSumExpenseListFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EVLumpSumExpenseListFrame.Location = new System.Drawing.Point(0, 0);
			this.EVLumpSumExpenseListFrame.Name = "EVLumpSumExpenseListFrame";
			this.EVLumpSumExpenseListFrame.Size = new System.Drawing.Size(748, 284);
			this.EVLumpSumExpenseListFrame.TabIndex = 0;
			// 
			// ListTabSheet
			// 
			this.ActionList1.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.Controls.Add(this.VLumpSumExpenseListFrame1);
			this.ListTabSheet.ImageIndex = 1;
			this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size(748, 284);
			this.ListTabSheet.TabIndex = 0;
			// 
			// VLumpSumExpenseListFrame1
			// 
			this.VLumpSumExpenseListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VLumpSumExpenseListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLumpSumExpenseListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VLumpSumExpenseListFrame1.Name = "VLumpSumExpenseListFrame1";
			this.VLumpSumExpenseListFrame1.Size = new System.Drawing.Size(748, 284);
			this.VLumpSumExpenseListFrame1.TabIndex = 0;
			// 
			// DetailTabSheet
			// 
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.VLumpSumExpenseDetailFrame1);
			this.DetailTabSheet.ImageIndex = 1;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(748, 284);
			this.DetailTabSheet.TabIndex = 1;
			// 
			// VLumpSumExpenseDetailFrame1
			// 
			this.VLumpSumExpenseDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VLumpSumExpenseDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLumpSumExpenseDetailFrame1.Location = new System.Drawing.Point(0, 0);
			this.VLumpSumExpenseDetailFrame1.Name = "VLumpSumExpenseDetailFrame1";
			this.VLumpSumExpenseDetailFrame1.Size = new System.Drawing.Size(748, 284);
			this.VLumpSumExpenseDetailFrame1.TabIndex = 0;
			// 
			// HistoryTabSheet
			// 
			this.ActionList1.SetAction(this.HistoryTabSheet, null);
			this.HistoryTabSheet.Controls.Add(this.HVLumpSumExpenseListFrame);
			this.HistoryTabSheet.Location = new System.Drawing.Point(4, 22);
			this.HistoryTabSheet.Name = "HistoryTabSheet";
			this.HistoryTabSheet.Size = new System.Drawing.Size(748, 284);
			this.HistoryTabSheet.TabIndex = 2;
			// 
			// HVLumpSumExpenseListFrame
			// 
			this.HVLumpSumExpenseListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HVLumpSumExpenseListFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HVLumpSumExpenseListFrame.Location = new System.Drawing.Point(0, 0);
			this.HVLumpSumExpenseListFrame.Name = "HVLumpSumExpenseListFrame";
			this.HVLumpSumExpenseListFrame.Size = new System.Drawing.Size(748, 284);
			this.HVLumpSumExpenseListFrame.TabIndex = 0;
			// 
			// toolStripStatusLabel1
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| (System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
			this.toolStripStatusLabel1.Text = "\'Last changed\'";
			// 
			// toolStripStatusLabel2
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| (System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(327, 19);
			this.toolStripStatusLabel2.Spring = true;
			// 
			// toolStripStatusLabel3
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| (System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(327, 19);
			this.toolStripStatusLabel3.Spring = true;
			// 
			// BoStatusBar
			// 
			this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
			this.BoStatusBar.Location = new System.Drawing.Point(0, 336);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(756, 24);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(628, 32697);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 3;
			this.ActionList1.Visible = false;
			// 
			// FormVTranslator
			// 
			this.FormVTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormVTranslator.BackgroundImage")));
			this.FormVTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.FormVTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FormVTranslator.DifferentParent = null;
			this.FormVTranslator.Location = new System.Drawing.Point(10, 10);
			this.FormVTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.FormVTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.FormVTranslator.Module = "VLumpSumExpenseForm";
			this.FormVTranslator.Name = "FormVTranslator";
			this.FormVTranslator.ParentControl = this;
			this.FormVTranslator.Size = new System.Drawing.Size(26, 26);
			this.FormVTranslator.TabIndex = 4;
			// 
			// ToolbarTranslator
			// 
			this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
			this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolbarTranslator.DifferentParent = "toolbar";
			this.ToolbarTranslator.Location = new System.Drawing.Point(40, 10);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.TabIndex = 5;
			// 
			// VHelpInfo1
			// 
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "DBTPM1";
			this.VHelpInfo1.HelpPage = "LumpSumExpense";
			this.VHelpInfo1.Location = new System.Drawing.Point(70, 10);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 6;
			// 
			// TVLumpSumExpenseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(756, 360);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.FormVTranslator);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VLumpSumExpenseForm";
			this.Location = new System.Drawing.Point(323, 257);
			this.Name = "TVLumpSumExpenseForm";
			this.ShowInTaskbar = false;
			this.Tag = "1000";
			this.Text = "Kostenpauschale";
			this.Load += new System.EventHandler(this.TVLumpSumExpenseForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.EffectiveTabSheet.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.HistoryTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FormVTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// The controller field is cleared before the states are disposed, so UpdateVActions, if
		/// reached during teardown, sees null and returns; the controller itself is disposed last,
		/// after the states that refer to it.
		/// </summary>
		private void  FormDestroy(System.Object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
            // Kept in a local so the controller can still be disposed after the field has been
            // cleared.
            LumpSumExpenseController controller = mLumpSumExpenseController;
			mLumpSumExpenseController = null;

            // Lists are disposed before details, and all states before the controller they were
            // built with.
            mLumpSumExpenseListState?.Dispose();
			mLumpSumExpenseHistoryListState?.Dispose();
			mLumpSumExpenseEffectiveListState?.Dispose();
			mLumpSumExpenseDetailState?.Dispose();
			mLumpSumExpenseHistoryDetailState?.Dispose();
			mLumpSumExpenseEffectiveDetailState?.Dispose();
			controller?.Dispose();
		}
		
		/// <summary>
		/// Closing is cancelled whenever the controller's OnClose returns false. This handler reads
		/// the field without a null check and relies on Initialize having run first.
		/// </summary>
		private void  FormCloseQuery(System.Object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = !mLumpSumExpenseController.OnClose();
		}
		/// <summary>
		/// Handles the Load event attached in InitializeComponent, so the binding happens when the
		/// window is first shown.
		/// </summary>
		private void  TVLumpSumExpenseForm_Load(System.Object sender, System.EventArgs e)
		{
			// The first open form is taken as the MDI parent, and its icon is reused for this
			// window.
			MdiParent = System.Windows.Forms.Application.OpenForms[0];
			Icon = System.Windows.Forms.Application.OpenForms[0].Icon;

            // Toolbar buttons are rebound here to actions found by name on that first form, so
            // Save, navigation, New, Delete, Print and Reload run the parent's shared actions. The
            // list that owns SaveAction does the binding; if SaveAction is not found, masterList
            // is null and the next call throws.
            var masterList = (TTntActionList)VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction")?.ActionList;
			
            // SaveAction is looked up twice, once to find masterList and once to bind it; every
            // other lookup also goes back to OpenForms[0] by name.
            masterList.SetAction(this.SaveButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
            masterList.SetAction(this.BackToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
            masterList.SetAction(this.DetailToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
            masterList.SetAction(this.NewButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
			masterList.SetAction(this.DeleteButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
            masterList.SetAction(this.PrintButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
            // The navigation buttons map Up to PreviousAction and Down to NextAction.
            masterList.SetAction(this.FirstToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
            masterList.SetAction(this.UpToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
            masterList.SetAction(this.DownToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
            masterList.SetAction(this.LastToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
            masterList.SetAction(this.ReloadToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
        }
        /// <summary>
        /// disposing true frees the contained components and then the base, false skips straight
        /// to the base. The finally makes sure the base is disposed even if DisposeComponents throws.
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
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Disposes the container that ActionList1, the shared image list, BaseImageListSmall and
        /// VHelpInfo1 were created with in InitializeComponent.
        /// </summary>
        private void DisposeComponents()
        {
            // components can still be null when disposal comes from the constructor's catch before
            // InitializeComponent has created it.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
   }
}
