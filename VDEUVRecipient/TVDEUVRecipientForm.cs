/*
 * Runs a multi-page MDI document window from one controller and six states: a current, a history
 * and an effective list, each paired with a detail state that reuses the single detail frame. The
 * constructor only builds the controls. Initialize, which the constructor does not call, creates
 * the controller and states, links them for navigation, assigns page indexes and list types, and
 * enters the current list. UpdateVActions turns the controller's yes/no queries into toolbar
 * enablement. On Load the window joins the first open form and borrows its actions; the controller
 * may veto closing, and after closing the states and controller are disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PersonnelGui;
using VarCom10;

namespace VDEUVRecipient
{
    /// <summary>
    /// The DEUV recipient window: the current list (page 0), the detail (page 1), the history list
    /// (page 2) and the effective list (page 3), each list with its own detail state on page 1.
    /// </summary>
    public class TVDEUVRecipientForm : TVDocument
    {
        /// <summary>
        /// The list and detail states are built in Initialize and stay null until then; the
        /// null-conditional calls in FormDestroy allow for a form that closes before that.
        /// </summary>
        public DEUVRecipientListState mDEUVRecipientListState;
        public DEUVRecipientListState mDEUVRecipientHistoryListState;
        public DEUVRecipientListState mDEUVRecipientEffectiveListState;
        public DEUVRecipientDetailState mDEUVRecipientDetailState;
        public DEUVRecipientDetailState mDEUVRecipientHistoryDetailState;
        public DEUVRecipientDetailState mDEUVRecipientEffectiveDetailState;
        /// <summary>
        /// One contact state and one note state, built on panels of the shared detail frame, are
        /// handed to all three detail states rather than one each.
        /// </summary>
        public ContactListState mContactListState;
        public NoteListState mNoteListState;
        public TVToolBar ClientToolBar;
        public ToolStripButton BackToolButton;
        public ToolStripButton DetailToolButton;
        public ToolStripButton NewButton;
        public ToolStripButton SaveButton;
        public ToolStripButton DeleteButton;
        public ToolStripSplitButton PrintButton;
        public ToolStripButton FirstToolButton;
        public ToolStripButton UpToolButton;
        public ToolStripButton DownToolButton;
        public ToolStripButton LastToolButton;
        public ToolStripButton ProtokollButton;
        public TVCompanyComboBox FirmaComboBox;
        public ToolStripButton ReloadToolButton;
        public ToolStripButton HistoryToolButton;
        public ToolStripButton EffectiveToolButton;
        public TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public TabPage ListTabSheet;
        public TVDEUVRecipientListFrame VDEUVRecipientListFrame1;
        public TabPage DetailTabSheet;
        public TVDEUVRecipientDetailFrame VDEUVRecipientDetailFrame1;
        public TabPage HistoryTabSheet;
        public TVDEUVRecipientListFrame HVDEUVRecipientListFrame;
        public TabPage EffectiveTabSheet;
        public TVDEUVRecipientListFrame EVDEUVRecipientListFrame;
        public StatusStrip BoStatusBar;
        public TTntActionList ActionList1;
        public TVTranslator FormVTranslator;
        public TVTranslator ToolbarTranslator;
        public TVHelpInfo VHelpInfo1;
        protected internal ImageList BaseImageListSmall;
        private SharedImageList1 sharedImageList11;
        private IContainer components;
        /// <summary>
        /// Null before Initialize and again once FormDestroy starts, which is why UpdateVActions
        /// and FormCloseQuery test it.
        /// </summary>
        private DEUVRecipientController mDEUVRecipientController;

        public TVDEUVRecipientForm()
        {
            // If building the controls or binding the two actions fails, the partly built form is
            // disposed and the bare throw rethrows the exception unchanged.
            try
            {
                InitializeComponent();
                // The tool bar's history buttons run the actions of the current list's frame.
                ActionList1.SetAction(HistoryToolButton, VDEUVRecipientListFrame1.HistoryAction);
                ActionList1.SetAction(EffectiveToolButton, VDEUVRecipientListFrame1.EffectiveAction);
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        public override VDocumentController GetDocumentController() => mDEUVRecipientController;

        public override void Initialize()
        {
            // Created before any state because every state constructor takes it.
            mDEUVRecipientController = new DEUVRecipientController(this);
            // The main list gets null as its last argument; the history and effective lists get
            // the main list, so it must be built first.
            mDEUVRecipientListState = new DEUVRecipientListState(VDEUVRecipientListFrame1, mDEUVRecipientController, null);
            mDEUVRecipientHistoryListState = new DEUVRecipientListState(HVDEUVRecipientListFrame, mDEUVRecipientController, mDEUVRecipientListState);
            mDEUVRecipientEffectiveListState = new DEUVRecipientListState(EVDEUVRecipientListFrame, mDEUVRecipientController, mDEUVRecipientListState);
            // Each detail is given the list it belongs to: the current, history or effective list,
            // in that order.
            mDEUVRecipientDetailState = new DEUVRecipientDetailState(VDEUVRecipientDetailFrame1, mDEUVRecipientController, mDEUVRecipientListState);
            mDEUVRecipientHistoryDetailState = new DEUVRecipientDetailState(VDEUVRecipientDetailFrame1, mDEUVRecipientController, mDEUVRecipientHistoryListState);
            mDEUVRecipientEffectiveDetailState = new DEUVRecipientDetailState(VDEUVRecipientDetailFrame1, mDEUVRecipientController, mDEUVRecipientEffectiveListState);
            mContactListState = new ContactListState(VDEUVRecipientDetailFrame1.PContactPanel1, mDEUVRecipientController);
            mNoteListState = new NoteListState(VDEUVRecipientDetailFrame1.PNotePanel1, mDEUVRecipientController);

            // Four parallel arrays read with the same index i: i = 1, for example, pairs the
            // history list and history detail with PT_VERSIONING and puts that list on page 2. All
            // four arrays must keep the length that matches the loop bound of 3.
            DEUVRecipientListState[] lists = { mDEUVRecipientListState, mDEUVRecipientHistoryListState, mDEUVRecipientEffectiveListState };
            DEUVRecipientDetailState[] details = { mDEUVRecipientDetailState, mDEUVRecipientHistoryDetailState, mDEUVRecipientEffectiveDetailState };
            StateType[] types = { StateType.PT_CURRENT, StateType.PT_VERSIONING, StateType.PT_EFFECTIVITY };
            int[] pages = { 0, 2, 3 };
            for (int i = 0; i < 3; i++)
            {
                mDEUVRecipientController.AddState(lists[i]);
                mDEUVRecipientController.AddState(details[i]);
                // Each detail walks and returns to the list it was opened from.
                details[i].SetNavigator(lists[i]);
                details[i].SetContactListState(mContactListState);
                details[i].SetNoteListState(mNoteListState);
                // NEXT_STATE leads from a list into its own detail and PREVIOUS_STATE leads back
                // out, so Back from the history detail returns to the history list, not the
                // current one.
                lists[i].AddState(StateNavigation.NEXT_STATE, details[i]);
                details[i].AddState(StateNavigation.PREVIOUS_STATE, lists[i]);
                lists[i].SetPageIndex(pages[i]);
                // Every detail uses page 1 because the one detail tab serves all three lists; the
                // list pages 0, 2 and 3 follow the order in which the tab pages are added in
                // InitializeComponent.
                details[i].SetPageIndex(1);
                lists[i].SetListType(types[i]);
                details[i].SetListType(types[i]);
            }
            // Only the current list leads to the history and effective lists, and each of those
            // returns to it. Together with the loop, the history and effective lists end up with
            // both a NEXT_STATE and a PREVIOUS_STATE.
            mDEUVRecipientListState.AddState(StateNavigation.HISTORY_STATE, mDEUVRecipientHistoryListState);
            mDEUVRecipientListState.AddState(StateNavigation.EFFECTIVE_STATE, mDEUVRecipientEffectiveListState);
            mDEUVRecipientHistoryListState.AddState(StateNavigation.PREVIOUS_STATE, mDEUVRecipientListState);
            mDEUVRecipientEffectiveListState.AddState(StateNavigation.PREVIOUS_STATE, mDEUVRecipientListState);

            // Entered only after every state is registered and linked, then UpdateVActions matches
            // the toolbar to it.
            mDEUVRecipientController.SetState(mDEUVRecipientListState);
            UpdateVActions();
        }

        public override void UpdateVActions()
        {
            if (mDEUVRecipientController != null)
            {
                FirmaComboBox.Visible = mDEUVRecipientController.IsCompanySelectionEnabled();
                FirmaComboBox.Enabled = mDEUVRecipientController.IsCompanySelectable();
                SetReload(mDEUVRecipientController.IsReloadable());
                SetBack(mDEUVRecipientController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
                SetDetail(mDEUVRecipientController.IsStateEnabled(StateNavigation.NEXT_STATE));
                // Whenever the controller reports the item as both first and last, all four
                // navigation buttons end up disabled.
                SetNext(!mDEUVRecipientController.IsLastItem());
                SetPrevious(!mDEUVRecipientController.IsFirstItem());
                SetLast(!mDEUVRecipientController.IsLastItem());
                SetFirst(!mDEUVRecipientController.IsFirstItem());
                SetSave(mDEUVRecipientController.IsSaveable());
                SetNew(mDEUVRecipientController.IsCreateable());
                SetDelete(mDEUVRecipientController.IsDeleteable());
                SetPrint(mDEUVRecipientController.IsPrintable());
                // Both frame actions follow the one IsHEEnabled query. Because the constructor
                // binds HistoryToolButton and EffectiveToolButton to these actions, the toolbar
                // buttons follow it too.
                VDEUVRecipientListFrame1.HistoryAction.Enabled = mDEUVRecipientController.IsHEEnabled();
                VDEUVRecipientListFrame1.EffectiveAction.Enabled = mDEUVRecipientController.IsHEEnabled();
                Refresh();
            }
        }

        /// <summary>
        /// The index is a tab position: 0 current list, 1 detail, 2 history, 3 effective.
        /// </summary>
        public override void SetActivePageIndex(int index)
        {
            VPageControlWithoutTabs1.ActivePageIndex = index;
        }

        /// <summary>
        /// Creates any tool strip item type with its name and caption set; the new() constraint
        /// lets one helper make both plain buttons and the split button.
        /// </summary>
        private static T Button<T>(string name, string text) where T : ToolStripItem, new() => new T { Name = name, Text = text };

        private static TabPage Page(string name, Control frame)
        {
            frame.Dock = DockStyle.Fill;
            TabPage page = new TabPage { Name = name };
            page.Controls.Add(frame);
            return page;
        }

        /// <summary>
        /// Builds the controls in code: the toolbar items in display order, four tab pages, a
        /// three-label status bar, the shared action images, the translators and the help info.
        /// ProtokollButton is created hidden, and the history and effective buttons get empty
        /// captions because their actions are bound afterwards in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVDEUVRecipientForm));
            BackToolButton = Button<ToolStripButton>("BackToolButton", "Zurück");
            DetailToolButton = Button<ToolStripButton>("DetailToolButton", "Detail");
            NewButton = Button<ToolStripButton>("NewButton", "Neu");
            SaveButton = Button<ToolStripButton>("SaveButton", "Speichern");
            DeleteButton = Button<ToolStripButton>("DeleteButton", "Löschen");
            PrintButton = Button<ToolStripSplitButton>("PrintButton", "Drucken");
            FirstToolButton = Button<ToolStripButton>("FirstToolButton", "Erster");
            UpToolButton = Button<ToolStripButton>("UpToolButton", "Vorheriger");
            DownToolButton = Button<ToolStripButton>("DownToolButton", "Nächster");
            LastToolButton = Button<ToolStripButton>("LastToolButton", "Letzter");
            ProtokollButton = Button<ToolStripButton>("ProtokollButton", "Protokoll");
            ProtokollButton.Visible = false;
            FirmaComboBox = new TVCompanyComboBox { Name = "FirmaComboBox", Size = new Size(192, 23) };
            ReloadToolButton = Button<ToolStripButton>("ReloadToolButton", "Aktualisieren");
            HistoryToolButton = Button<ToolStripButton>("HistoryToolButton", "");
            EffectiveToolButton = Button<ToolStripButton>("EffectiveToolButton", "");
            ClientToolBar = new TVToolBar { Name = "ClientToolBar", Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System };
            ClientToolBar.Items.AddRange(new ToolStripItem[]
            {
                BackToolButton, DetailToolButton, new ToolStripSeparator(), NewButton, SaveButton, DeleteButton, new ToolStripSeparator(),
                PrintButton, new ToolStripSeparator(), FirstToolButton, UpToolButton, DownToolButton, LastToolButton, new ToolStripSeparator(),
                ProtokollButton, new ToolStripSeparator(), FirmaComboBox, new ToolStripSeparator(), ReloadToolButton, HistoryToolButton, EffectiveToolButton
            });
            ClientToolBar.LicensedButtons = (System.Collections.Generic.List<string>)resources.GetObject("ClientToolBar.LicensedButtons");

            VDEUVRecipientListFrame1 = new TVDEUVRecipientListFrame { Name = "VDEUVRecipientListFrame1" };
            VDEUVRecipientDetailFrame1 = new TVDEUVRecipientDetailFrame { Name = "VDEUVRecipientDetailFrame1" };
            HVDEUVRecipientListFrame = new TVDEUVRecipientListFrame { Name = "HVDEUVRecipientListFrame" };
            EVDEUVRecipientListFrame = new TVDEUVRecipientListFrame { Name = "EVDEUVRecipientListFrame" };
            // The order of the pages is the page index of the states: list 0, detail 1, history 2,
            // effective 3.
            ListTabSheet = Page("ListTabSheet", VDEUVRecipientListFrame1);
            DetailTabSheet = Page("DetailTabSheet", VDEUVRecipientDetailFrame1);
            HistoryTabSheet = Page("HistoryTabSheet", HVDEUVRecipientListFrame);
            EffectiveTabSheet = Page("EffectiveTabSheet", EVDEUVRecipientListFrame);
            VPageControlWithoutTabs1 = new TVPageControlWithoutTabs { Name = "VPageControlWithoutTabs1", Dock = DockStyle.Fill, TabStop = false };
            VPageControlWithoutTabs1.Controls.AddRange(new Control[] { ListTabSheet, DetailTabSheet, HistoryTabSheet, EffectiveTabSheet });

            BoStatusBar = new StatusStrip { Name = "BoStatusBar", Tag = "950" };
            BoStatusBar.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripStatusLabel("'Last changed'") { BorderSides = ToolStripStatusLabelBorderSides.All, BorderStyle = Border3DStyle.Sunken },
                new ToolStripStatusLabel { Spring = true, BorderSides = ToolStripStatusLabelBorderSides.All, BorderStyle = Border3DStyle.Sunken },
                new ToolStripStatusLabel { Spring = true, BorderSides = ToolStripStatusLabelBorderSides.All, BorderStyle = Border3DStyle.Sunken }
            });

            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = sharedImageList11.NewImageList(components, sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            ActionList1 = new TTntActionList(components) { Name = "ActionList1", ActionImages = BaseImageListSmall };
            ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
            FormVTranslator = new TVTranslator { Name = "FormVTranslator", Module = "VDEUVRecipientForm", ParentControl = this };
            FormVTranslator.BackgroundImage = (Image)resources.GetObject("FormVTranslator.BackgroundImage");
            ToolbarTranslator = new TVTranslator { Name = "ToolbarTranslator", Module = "base", DifferentParent = "toolbar", ParentControl = ClientToolBar };
            ToolbarTranslator.BackgroundImage = (Image)resources.GetObject("ToolbarTranslator.BackgroundImage");
            VHelpInfo1 = new TVHelpInfo(components) { Name = "VHelpInfo1", HelpPage = "DEUVRecipient" };
            VHelpInfo1.BackgroundImage = (Image)resources.GetObject("VHelpInfo1.BackgroundImage");

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(820, 560);
            Controls.Add(VPageControlWithoutTabs1);
            Controls.Add(BoStatusBar);
            Controls.Add(ActionList1);
            Controls.Add(FormVTranslator);
            Controls.Add(ToolbarTranslator);
            Controls.Add(VHelpInfo1);
            Controls.Add(ClientToolBar);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ID = "VDEUVRecipientForm";
            Name = "TVDEUVRecipientForm";
            ShowInTaskbar = false;
            Tag = "1000";
            Text = "DEÜV-Empfänger";
            Load += TVDEUVRecipientForm_Load;
            FormClosed += FormDestroy;
            FormClosing += FormCloseQuery;
        }

        /// <summary>
        /// The controller field is cleared first, so UpdateVActions does nothing while the states
        /// are disposed; the controller goes last.
        /// </summary>
        private void FormDestroy(object sender, FormClosedEventArgs e)
        {
            // The controller is kept in a local so it can still be disposed at the end, after the
            // field has been cleared.
            DEUVRecipientController controller = mDEUVRecipientController;
            mDEUVRecipientController = null;
            mDEUVRecipientListState?.Dispose();
            mDEUVRecipientHistoryListState?.Dispose();
            mDEUVRecipientEffectiveListState?.Dispose();
            mDEUVRecipientDetailState?.Dispose();
            mDEUVRecipientHistoryDetailState?.Dispose();
            mDEUVRecipientEffectiveDetailState?.Dispose();
            // The shared contact and note states are disposed after the detail states that were
            // given them.
            mContactListState?.Dispose();
            mNoteListState?.Dispose();
            controller?.Dispose();
        }

        private void FormCloseQuery(object sender, FormClosingEventArgs e)
        {
            // Without a controller the close goes ahead; otherwise a false result from OnClose
            // cancels it.
            if (mDEUVRecipientController != null)
            {
                e.Cancel = !mDEUVRecipientController.OnClose();
            }
        }

        /// <summary>
        /// Becomes a child of the main window (the first open form) and binds the tool bar to its
        /// shared actions.
        /// </summary>
        private void TVDEUVRecipientForm_Load(object sender, EventArgs e)
        {
            Form main = Application.OpenForms[0];
            MdiParent = main;
            Icon = main.Icon;
            // The action list that owns the main window's SaveAction binds all eleven buttons; if
            // SaveAction is not found, reading its ActionList throws before any button is bound.
            TTntActionList masterList = (TTntActionList)NetHelpers.FindActionByName(main, "SaveAction").ActionList;
            masterList.SetAction(SaveButton, NetHelpers.FindActionByName(main, "SaveAction"));
            masterList.SetAction(BackToolButton, NetHelpers.FindActionByName(main, "BackAction"));
            masterList.SetAction(DetailToolButton, NetHelpers.FindActionByName(main, "DetailAction"));
            masterList.SetAction(NewButton, NetHelpers.FindActionByName(main, "NewAction"));
            masterList.SetAction(DeleteButton, NetHelpers.FindActionByName(main, "DeleteAction"));
            masterList.SetAction(PrintButton, NetHelpers.FindActionByName(main, "PrintAction"));
            masterList.SetAction(FirstToolButton, NetHelpers.FindActionByName(main, "FirstAction"));
            masterList.SetAction(UpToolButton, NetHelpers.FindActionByName(main, "PreviousAction"));
            masterList.SetAction(DownToolButton, NetHelpers.FindActionByName(main, "NextAction"));
            masterList.SetAction(LastToolButton, NetHelpers.FindActionByName(main, "LastAction"));
            masterList.SetAction(ReloadToolButton, NetHelpers.FindActionByName(main, "ReloadAction"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
