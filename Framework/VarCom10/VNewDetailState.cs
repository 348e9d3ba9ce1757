using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// The detail page of the object selected in a list (the data source). Saving, creating and
    /// deleting go through that list; First, Previous, Next and Last move its selection.
    /// </summary>
    public abstract class VNewDetailState<TBo, TData> : VState where TBo : VBusinessObject
    {
        protected DataSource<TBo, TData> mDataSource;

        protected VNewDetailState(VDocumentController controller, DataSource<TBo, TData> dataSource) : base(controller)
        {
            mDataSource = dataSource;
        }

        public override VState GetListState() => mDataSource as VState ?? this;

        public override void Save()
        {
            GetListState().Save();
        }

        public override void SaveExceptionHandler(VException e)
        {
            if (GetListState() != this)
            {
                GetListState().SaveExceptionHandler(e);
            }
            else
            {
                base.SaveExceptionHandler(e);
            }
        }

        /// <summary>
        /// After a save the list shows the saved object and the page is filled again from it.
        /// </summary>
        public override void SaveDone()
        {
            base.SaveDone();
            if (GetListState() != this)
            {
                GetListState().SaveDone();
            }
            Initialize();
        }

        /// <summary>
        /// A new object that was never saved leaves the list again with the changes.
        /// </summary>
        public override void DiscardChanges()
        {
            base.DiscardChanges();
            if (mDataSource?.GetSelected()?.IsNew() == true)
            {
                GetListState().Delete();
            }
        }

        public override bool IsCreateable() => GetListState() != this && GetListState().IsCreateable();

        public override bool IsDeleteable() => GetListState() != this && GetListState().IsDeleteable();

        public override bool IsReloadable() => mDataSource?.GetSelected()?.IsNew() == false;

        public override bool IsValid() => mDataSource?.GetSelected() != null;

        public override void Reload()
        {
            GetListState().Reload();
            Initialize();
        }

        public override void Delete()
        {
            GetListState().Delete();
            mChanged = false;
            mDocumentController.SetState(GetState(StateNavigation.PREVIOUS_STATE) ?? GetListState());
        }
    }
}
