using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// A state of a document: one page with its data. The document controller makes one state
    /// current at a time; the states name their neighbours with AddState.
    /// </summary>
    public abstract class VState : VObject
    {
        protected VDocumentController mDocumentController;
        protected internal bool mChanged;
        protected VState mNavigator;
        private readonly Dictionary<StateNavigation, VState> mStates = new Dictionary<StateNavigation, VState>();
        private int mPageIndex;

        protected VState(VDocumentController controller)
        {
            mDocumentController = controller;
        }

        public VDocumentController GetController() => mDocumentController;

        public virtual string GetId() => GetType().Name;

        public void AddState(StateNavigation navigation, VState state)
        {
            mStates[navigation] = state;
        }

        public VState GetState(StateNavigation navigation) => mStates.TryGetValue(navigation, out VState state) ? state : null;

        public void SetPageIndex(int index)
        {
            mPageIndex = index;
        }

        public int GetPageIndex() => mPageIndex;

        /// <summary>
        /// The list whose selection First, Previous, Next and Last move.
        /// </summary>
        public void SetNavigator(VState navigator)
        {
            mNavigator = navigator;
        }

        public bool IsCurrentState() => mDocumentController.GetCurrentState() == this;

        public bool IsWritingTranslation() => false;

        public virtual TVTranslator GetTranslator() => null;

        public virtual void Initialize() { }

        public virtual void FillData() { }

        public virtual void RetrieveData() { }

        public virtual void UpdateActions() { }

        public virtual void EndLocaleUpdate() { }

        public virtual void TranslationStarted() { }

        /// <summary>
        /// Throws when a field marked as required on the state's frame is empty, and focuses it.
        /// </summary>
        public virtual void CheckValues()
        {
            Control missing = FindMissing(GetTranslator()?.ParentControl);
            if (missing != null)
            {
                missing.Focus();
                VExceptionMgr.ThrowException("base", 1);
            }
        }

        private static Control FindMissing(Control parent)
        {
            if (parent == null || !parent.Enabled)
            {
                return null;
            }
            foreach (Control child in parent.Controls)
            {
                if (child is IRequiredField field && field.Required && child.Enabled && field.IsEmpty())
                {
                    return child;
                }
                Control inner = child is IRequiredField ? null : FindMissing(child);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the state's data; a detail state hands it to its list.
        /// </summary>
        public virtual void Save() { }

        public virtual void SaveExceptionHandler(VException e)
        {
            mDocumentController.ShowException(e);
        }

        public virtual void GeneralExceptionHandler(VException e)
        {
            mDocumentController.ShowException(e);
        }

        public virtual void CreateExceptionHandler(VException e)
        {
            mDocumentController.ShowException(e);
        }

        /// <summary>
        /// Called after a save went through.
        /// </summary>
        public virtual void SaveDone()
        {
            mChanged = false;
        }

        /// <summary>
        /// Called when the user drops the changes, and when the state stops being current.
        /// </summary>
        public virtual void DiscardChanges()
        {
            mChanged = false;
        }

        public void EnableSave()
        {
            if (!mDocumentController.IsInUpdate())
            {
                mChanged = true;
                mDocumentController.UpdateActions();
            }
        }

        public virtual bool IsSaveable() => mChanged;

        public virtual bool IsCreateable() => false;

        public virtual bool IsDeleteable() => false;

        public virtual bool IsReloadable() => false;

        public virtual bool IsPrintable() => false;

        public virtual bool IsValid() => false;

        /// <summary>
        /// The business object the state has selected, or null.
        /// </summary>
        public virtual VBusinessObject GetSelectedBusinessObject() => null;

        public virtual bool IsCompanySelectable() => false;

        public virtual bool IsStateEnabled(StateNavigation navigation) => GetState(navigation) != null;

        public virtual bool IsFirstItem() => mNavigator == null || mNavigator.IsFirstItem();

        public virtual bool IsLastItem() => mNavigator == null || mNavigator.IsLastItem();

        /// <summary>
        /// The list that creates and deletes the objects this state shows.
        /// </summary>
        public virtual VState GetListState() => this;

        public virtual void Create() { }

        public virtual void DoCreate() { }

        public virtual void Delete() { }

        public virtual void Reload() { }

        public virtual void Print() { }

        public virtual void CompanySelectionChanged(int index) { }

        /// <summary>
        /// Moves the navigator's selection and shows the object it lands on.
        /// </summary>
        public virtual void Move(int direction)
        {
            if (mNavigator != null)
            {
                mNavigator.Move(direction);
                Initialize();
            }
        }

        public void DisplayUrlInBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception e)
            {
                mDocumentController.ShowException(e);
            }
        }
    }
}
