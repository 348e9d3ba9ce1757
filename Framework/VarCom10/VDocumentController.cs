using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;

namespace VarCom10
{
    /// <summary>
    /// The controller of one document: it holds the document's states, makes one of them current
    /// and runs the document's actions (save, back, detail, new, delete, navigation, reload) on it.
    /// </summary>
    public class VDocumentController : VObject
    {
        protected TVDocument mDocument;
        protected VState mState;
        private readonly List<VState> mStates = new List<VState>();
        private int mUpdateCount;
        private List<Company> mCompanies;
        private TVCompanyComboBox mCompanyComboBox;
        private int mCompanyIndex;
        private readonly Dictionary<string, object> mStringLists = new Dictionary<string, object>();

        public VDocumentController(TVDocument document)
        {
            mDocument = document;
        }

        public void AddState(VState state)
        {
            mStates.Add(state);
        }

        public VState GetCurrentState() => mState;

        /// <summary>
        /// Makes the state current: it is initialized, its page is shown and the actions follow it.
        /// </summary>
        public void SetState(VState state)
        {
            if (state == null)
            {
                return;
            }
            if (mState != null && mState != state)
            {
                mState.DiscardChanges();
            }
            mState = state;
            mDocument.SetActivePageIndex(state.GetPageIndex());
            state.Initialize();
            UpdateActions();
        }

        /// <summary>
        /// A string list the document's states share, by the name of its class (in
        /// FrameworkStringLists); made on the first request.
        /// </summary>
        public object GetStringList(ref string name)
        {
            if (!mStringLists.TryGetValue(name, out object list))
            {
                mStringLists[name] = list = Activator.CreateInstance(typeof(VDocumentController).Assembly.GetType("FrameworkStringLists." + name, true));
            }
            return list;
        }

        public void BeginUpdate()
        {
            mUpdateCount++;
        }

        public void EndUpdate()
        {
            mUpdateCount--;
        }

        public bool IsInUpdate() => mUpdateCount > 0;

        public void UpdateActions()
        {
            if (IsInUpdate())
            {
                return;
            }
            mState?.UpdateActions();
            mDocument.UpdateVActions();
        }

        public void SetBoInterface(object bo)
        {
            mDocument.ShowBoStatus(bo as VBusinessObject);
        }

        public void ShowException(Exception e)
        {
            MessageBox.Show(mDocument, e.Message, mDocument.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool IsSaveable() => mState != null && mState.IsSaveable();

        public bool IsCreateable() => mState != null && mState.IsCreateable();

        public bool IsDeleteable() => mState != null && mState.IsDeleteable();

        public bool IsReloadable() => mState != null && mState.IsReloadable();

        public bool IsPrintable() => mState != null && mState.IsPrintable();

        public bool IsValid() => mState != null && mState.IsValid();

        public bool IsStateEnabled(StateNavigation navigation) => mState != null && mState.IsStateEnabled(navigation);

        public bool IsFirstItem() => mState == null || mState.IsFirstItem();

        public bool IsLastItem() => mState == null || mState.IsLastItem();

        /// <summary>
        /// The company chosen in the document's company box, else the first; null without any.
        /// </summary>
        public Company GetCurrentCompany()
        {
            mCompanies = mCompanies ?? Company.GetCompanies();
            return mCompanyIndex < mCompanies.Count ? mCompanies[mCompanyIndex] : null;
        }

        /// <summary>
        /// Fills the company box; choosing a company there makes it the current one.
        /// </summary>
        public void InitCompanyComboBox(TVCompanyComboBox comboBox)
        {
            GetCurrentCompany();
            mCompanyComboBox = comboBox;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(mCompanies.ToArray());
            comboBox.SelectedIndex = mCompanies.Count > 0 ? mCompanyIndex : -1;
            comboBox.SelectedIndexChanged += (sender, e) => CompanySelectionChanged(comboBox.SelectedIndex);
        }

        private void CompanySelectionChanged(int index)
        {
            if (index < 0 || index == mCompanyIndex)
            {
                return;
            }
            if (!OnClose())
            {
                mCompanyComboBox.SelectedIndex = mCompanyIndex;
                return;
            }
            mCompanyIndex = index;
            Run(() => mState.CompanySelectionChanged(index));
        }

        public bool IsCompanySelectionEnabled() => mCompanyComboBox != null;

        public bool IsCompanySelectable() => mState != null && mState.IsCompanySelectable();

        /// <summary>
        /// Saves the current state's data: its checks, then the transfer from the fields, then
        /// the store. Returns whether the data was saved.
        /// </summary>
        public bool Save()
        {
            VState state = mState;
            if (state == null || !state.IsSaveable())
            {
                return false;
            }
            try
            {
                state.CheckValues();
                state.RetrieveData();
            }
            catch (VException e)
            {
                ShowException(e);
                return false;
            }
            try
            {
                state.Save();
            }
            catch (VException e)
            {
                try
                {
                    state.SaveExceptionHandler(e);
                }
                catch (VException)
                {
                }
                UpdateActions();
                return false;
            }
            Run(state.SaveDone);
            return true;
        }

        /// <summary>
        /// Asks what to do with unsaved changes: save them, drop them or stay. Returns whether the
        /// caller may go on.
        /// </summary>
        public bool OnClose()
        {
            if (!IsSaveable())
            {
                return true;
            }
            switch (MessageBox.Show(mDocument, "Sollen die Änderungen gespeichert werden?", mDocument.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return Save();
                case DialogResult.No:
                    mState.DiscardChanges();
                    return true;
                default:
                    return false;
            }
        }

        public void NextPage()
        {
            Go(StateNavigation.NEXT_STATE);
        }

        public void PreviousPage()
        {
            Go(StateNavigation.PREVIOUS_STATE);
        }

        public void Protocol()
        {
            Go(StateNavigation.PROTOCOL_STATE);
        }

        private void Go(StateNavigation navigation)
        {
            if (IsStateEnabled(navigation) && OnClose())
            {
                Run(() => SetState(mState.GetState(navigation)));
            }
        }

        /// <summary>
        /// Adds a new object in the current state's list and lets the list show it.
        /// </summary>
        public void Create()
        {
            if (!IsCreateable() || !OnClose())
            {
                return;
            }
            Run(() =>
            {
                VState list = mState.GetListState();
                if (list != mState)
                {
                    SetState(list);
                }
                list.Create();
                list.DoCreate();
            });
        }

        public void Delete()
        {
            if (IsDeleteable() && MessageBox.Show(mDocument, "Soll der Eintrag gelöscht werden?", mDocument.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Run(mState.Delete);
            }
        }

        public void Reload()
        {
            if (IsReloadable() && OnClose())
            {
                Run(mState.Reload);
            }
        }

        public void Print()
        {
            if (IsPrintable())
            {
                Run(mState.Print);
            }
        }

        public void First()
        {
            Move(int.MinValue);
        }

        public void Previous()
        {
            Move(-1);
        }

        public void Next()
        {
            Move(1);
        }

        public void Last()
        {
            Move(int.MaxValue);
        }

        private void Move(int direction)
        {
            if (mState != null && OnClose())
            {
                Run(() => mState.Move(direction));
            }
        }

        /// <summary>
        /// Runs an action of the document; an application error is shown to the user.
        /// </summary>
        protected void Run(Action action)
        {
            try
            {
                action();
            }
            catch (VException e)
            {
                ShowException(e);
            }
            UpdateActions();
        }

        protected override void Dispose(bool disposing)
        {
            mStates.Clear();
            mState = null;
        }
    }
}
