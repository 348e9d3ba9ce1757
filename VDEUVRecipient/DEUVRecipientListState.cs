/*
 * Drives a read-only grid of DEUV recipients with filter controls for sender, health fund, fund
 * type and company number. GetFilter turns the current control values into a single filter, and
 * GetActiveBos runs the query with it. The history queries instead use the object selected in the
 * data source. FillData writes the selected recipient into the grid row at mPos, resolving sender
 * and fund object ids into display names, and RetrieveData reads the valid-from date back.
 * Initialize attaches the state to frame and grid, and Dispose detaches it again through CleanUp.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;
using PersonnelWrapper;
using PersonnelGui;
using PersonnelStringLists;
using PForms;

namespace VDEUVRecipient
{
    public class DEUVRecipientListState : VPListState<DEUVRecipient>
    {
        internal DEUVRecipientController mController;
        TVDEUVRecipientListFrame mFrame;
        DataSource<DEUVRecipient, EmptyData> mDataSource;
        TTntStringList mStringList;
        readonly DEUVRecipientTP mHistory;
        /// <summary>
        /// mRoot and mHistory are reused for every row: FillData overwrites them with Assign, and
        /// they are disposed only once, in Dispose.
        /// </summary>
        readonly DEUVRecipientRoot mRoot;
        DEUVSenderStringList mDEUVSenderStringListForFilter;

        public DEUVRecipientListState(TVDEUVRecipientListFrame frame, DEUVRecipientController controller, DataSource<DEUVRecipient, EmptyData> dataSource)
            : base(controller, frame.Grid)
        {
            mFrame = frame;
            mController = controller;
            mDataSource = dataSource;
            mRoot = new DEUVRecipientRoot();
            mHistory = new DEUVRecipientTP();
            // Index 0 of both filter combos is the no-filter entry: the sender list brings its own
            // empty entry, the fund types get one in front.
            mDEUVSenderStringListForFilter = new DEUVSenderStringList(VDate.MAXDATE, VDate.MAXDATE);
            mFrame.DEUVSenderVComboBox.VItems = mDEUVSenderStringListForFilter;
            mFrame.TypeOfHealthFundVComboBox.Items.Add("");
            // The fund-type strings follow the empty entry, so combo index i maps to string-list
            // index i - 1, for example combo index 3 to list index 2.
            mFrame.TypeOfHealthFundVComboBox.Items.AddRange(controller.GetTypeOfHealthFundEnumStringList().Strings.ToArray());
        }

        /// <summary>
        /// Each disposal step sits in a finally, so a throwing CleanUp or base.Dispose still lets
        /// mRoot and mHistory be released. Without disposing, only the base is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanUp();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            mRoot.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                mHistory.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        void CleanUp()
        {
            // Detaches frame and grid from this state, undoing the SetState(this) calls in
            // Initialize.
            mFrame.SetState(null);
            mGrid.SetState(null);
            mStringList?.Dispose();
            mDEUVSenderStringListForFilter?.Dispose();
        }

        public override void Initialize()
        {
            // Frame and grid are pointed at this state before base.Initialize runs.
            mFrame.SetState(this);
            mGrid.SetState(this);

            base.Initialize();
        }
        public override void FillData()
        {
            DEUVRecipient recipient = null;
            DEUVSender lSender = null;
            HealthFund lFund = null;
            // The guard is created from the document controller and held while the row is filled.
            // The finally releases it even when a lookup throws.
            Guard lGuard = null;
            mGrid.EditorMode = false;
            VDate lEffectiveUntil = default;
            if (!(IsValid()))
            {
                return;
            }
            try
            {
                lGuard = new Guard(mDocumentController);
                recipient = GetSelected();
                // The grid columns are: 0 name, 1 effective from, 2 effective until, 3 internal
                // valid from, 4 valid until, 5 sender name, 6 fund short description, 7 fund type
                // and 8 company number.
                mRoot.Assign(recipient.GetRoot());
                mHistory.Assign(recipient.GetHistory());
                mFrame.PTopPanel1.SetKey(mHistory.GetStdCompanyNumber());
                mFrame.PTopPanel1.SetDescription(mHistory.GetName());
                mGrid.SetCellValue(1, mPos, recipient.GetEffectiveFrom());
                // The effective-until date comes back through the ref argument, not as a return
                // value.
                recipient.GetEffectiveUntil(ref lEffectiveUntil);
                mGrid.SetCellValue(2, mPos, lEffectiveUntil);
                mGrid.SetCellValue(3, mPos, recipient.GetInternalValidFrom());
                mGrid.SetCellValue(4, mPos, recipient.GetValidUntil());
                mGrid.SetCellValue(0, mPos, mHistory.GetName());

                // determine the necessary data for the DEUVSender and HealthFund
                if (mRoot.GetOidDEUVSender().Length > 0)
                {
                    string oid = mRoot.GetOidDEUVSender();
                    VDate maxDate = VDate.MAXDATE;
                    using (lSender = new DEUVSender(DEUVSender.GetObjectFromObjectId(oid, maxDate, maxDate)))
                    {
                        mGrid.SetCellValue(5, mPos, lSender.GetHistory().GetName());
                    }
                }
                else {
                    mGrid.SetCellValue(5, mPos, "");
                }

                if (mHistory.GetOidHealthFund().Length > 0)
                {
                    string oid = mHistory.GetOidHealthFund();
                    VDate maxDate = VDate.MAXDATE;
                    using (lFund = new HealthFund(HealthFund.GetObjectFromObjectId(oid, maxDate, maxDate)))
                    {
                        mGrid.SetCellValue(6, mPos, lFund.GetHealthFundTP().GetShortDescription());
                    }
                }
                else {
                    mGrid.SetCellValue(6, mPos, "");
                }

                // A new recipient shows the ALL fund type, while a stored one shows the type held
                // in its root.
                if (recipient.IsNew())
                {
                    mGrid.SetCellValue(7, mPos, mController.GetTypeOfHealthFundEnumStringList().GetString(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_ALL));
                }
                else {
                    mGrid.SetCellValue(7, mPos, mController.GetTypeOfHealthFundEnumStringList().GetString(mRoot.GetTypeOfHealthFund()));
                }

                mGrid.SetCellValue(8, mPos, mHistory.GetStdCompanyNumber());
            }
            finally
            {
                lGuard?.Dispose();
            }
        }
        public override void RetrieveData()
        {
            VDate validFrom = null;

            mGrid.HideInplaceEdit();
            mGrid.EditorMode = false;

            if (!IsValid())
            {
                return;
            }

            // Only when the row has changed is column 3 written back to the recipient. The
            // controller gets its own VDate built from the same cell value.
            if (mChanged)
            {
                DEUVRecipient recipient = GetSelected();
                recipient.SetValidFrom(mGrid.GetCellValueAsVDate(3, mPos));
                validFrom = new VDate(mGrid.GetCellValueAsVDate(3, mPos));
                mController.SetmVDate(validFrom);
            }
        }
        public override void Create()
        {
            // Makes sure a list exists before base.Create runs, then fills and selects the row at
            // mPos.
            if (mBos == null)
            {
                mBos = new List<DEUVRecipient>();
            }

            base.Create();
            FillData();
            mGrid.SelectRow(mPos);
        }
        public override bool IsDeleteable()
        {
            // With this always false, UpdateActions keeps DeleteAction disabled.
            return false;
        }
        public override void UpdateActions()
        {
            // History and effective views share one switch, the controller's IsHEEnabled.
            mFrame.HistoryAction.Enabled = mController.IsHEEnabled();
            mFrame.EffectiveAction.Enabled = mController.IsHEEnabled();
            mFrame.DetailAction.Enabled = IsValid();
            mFrame.DeleteAction.Enabled = IsDeleteable();
            mFrame.NewAction.Enabled = IsCreateable();
        }
        public override void DoCreate()
        {
            base.DoCreate();
            try
            {
                // The state moves on only if it is still the current one. If that move throws a
                // VException, the entry just created is deleted again before the handler runs.
                if (IsCurrentState())
                {
                    mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
                }
            }
            catch (VException e)
            {
                Delete();
                CreateExceptionHandler(e);
            }
        }
        /// <summary>
        /// Builds exactly one filter. An empty or index-0 control leaves its criterion blank or
        /// cleared, so that criterion does not restrict the query.
        /// </summary>
        public List<DEUVRecipientFilter> GetFilter()
        {
            List<DEUVRecipientFilter> result = new List<DEUVRecipientFilter>();
            DEUVRecipientFilter fi = new DEUVRecipientFilter();
            if (mFrame.DEUVSenderVComboBox.SelectedIndex > 0)
            {
                // The object is looked up through ItemIndex, while the check above uses
                // SelectedIndex.
                int index = mFrame.DEUVSenderVComboBox.ItemIndex;
                fi.SetOidDEUVSender(mDEUVSenderStringListForFilter.GetObject(ref index).GetObjectID());
            }
            else {
                fi.SetOidDEUVSender("");
            }

            // Non-empty text stands for the fund last picked in the search form, whose selection
            // supplies the oid. SearchHealthFundForFilter empties the text when nothing is picked.
            if (mFrame.HealthFundVEditPanel.Text.Length > 0)
            {
                fi.SetOidHealthFund(((HealthFundSF)mController.GetHealthFundSearchForm().GetSelected()).GetObjectID());
            }
            else {
                fi.SetOidHealthFund("");
            }

            fi.SetStdCompanyNumber(mFrame.StdCompanyNumberVEdit.Text);

            if (mFrame.TypeOfHealthFundVComboBox.SelectedIndex > 0)
            {
                // The minus one skips the leading empty entry: combo index 2 gives the enum at
                // string-list index 1.
                fi.SetTypeOfHealthFund(mController.GetTypeOfHealthFundEnumStringList().GetEnum(mFrame.TypeOfHealthFundVComboBox.SelectedIndex - 1));
            }
            else {
                fi.ClearTypeOfHealthFund();
            }

            result.Add(fi);
            return result;
        }
        public override void GetActiveBos()
        {
            Sortierung sortierung = default;
            List<DEUVRecipientFilter> fVec = GetFilter();
            // The sort order and the filter list are released even when the query throws.
            DEUVRecipientController.GetSortierung(ref sortierung);
            try
            {
                mBos = DEUVRecipient.GetActiveDEUVRecipients(fVec, sortierung);
            }
            finally
            {
                sortierung.Dispose();
                NetHelpers.delVec(ref fVec);
            }
        }
        public override void GetHistoryBos()
        {
            // The history list belongs to the object selected in the data source, not to the grid
            // row.
            mBos = DEUVRecipient.GetActiveEffectiveDEUVRecipientHistory(mDataSource.GetSelected().GetObjectID());
        }
        public override void GetALLEffectiveBos()
        {
            // Loads the full history of the data source's selected object, as opposed to the
            // active effective history above.
            mBos = DEUVRecipient.GetAllDEUVRecipientHistory(mDataSource.GetSelected().GetObjectID());
        }
        public override void GetEffectiveBos(VDate destinationTimePoint)
        {
            try
            {
                string selectedOid = mDataSource.GetSelected().GetObjectID();
                // The query date comes from the effective-select form's date field, and the passed
                // time point is shown in the top panel.
                mBos = DEUVRecipient.GetEffectiveDEUVRecipientHistory(selectedOid, mController.GetEffectiveSelectForm().DestinationTimePointVDateField.GetVDate());
                mFrame.PTopPanel1.SetVDate(destinationTimePoint);
            }
            finally
            {
                // The passed time point is disposed here, so the caller must not use it after this
                // call.
                destinationTimePoint?.Dispose();
            }
        }
        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            VCellFormatter result;
            // A new date formatter is built on each call and returned only for the four date
            // columns 1 to 4. Other columns get null.
            VDateCellFormatter lVdate = new VDateCellFormatter();
            switch (col)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    result = lVdate;
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Searches the health fund for the filter, of the fund type the filter names; a fund
        /// picked shows its short description, without a pick the field is emptied so that the
        /// filter does not use an earlier pick.
        /// </summary>
        public void SearchHealthFundForFilter(bool showForced, string text)
        {
            // Typing nothing without a forced display does nothing and keeps the current field
            // text.
            if (text.Length == 0 && !showForced)
            {
                return;
            }
            // The selected fund-type combo index is shifted down by one, matching GetFilter's
            // mapping, to give the type passed to the search.
            TypeOfHealthFundEnum type = mController.GetTypeOfHealthFundEnumStringList().GetEnum(mFrame.TypeOfHealthFundVComboBox.SelectedIndex - 1);
            TVHealthFundSearchForm form = mController.GetHealthFundSearchForm();
            if (form.ShowHealthFunds(text, type, showForced) == DialogResult.OK)
            {
                mFrame.HealthFundVEditPanel.Text = ((HealthFundSF)form.GetSelected()).ShortDescription;
            }
            else
            {
                mFrame.HealthFundVEditPanel.Text = "";
            }
        }
        public override TVTranslator GetTranslator()
        {
            // Hands out the frame's translator.
            return mFrame.VTranslator1;
        }
        public override bool GridIsCellEditable(int column, int row)
        {
            // Every cell is read-only in place. Values reach the grid only through FillData.
            return false;
        }
    }
}
