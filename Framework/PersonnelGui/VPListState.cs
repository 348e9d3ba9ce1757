using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using SelreRen.Bo;
using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// A list of versioned objects. Its list type decides what it shows: the current objects
    /// (GetActiveBos), the versions of the main list's selected object in effect now
    /// (GetHistoryBos), or all its versions or those effective at a date (GetALLEffectiveBos,
    /// GetEffectiveBos).
    /// </summary>
    public abstract class VPListState<TBo> : VNewListState<TBo, EmptyData> where TBo : TPBusinessObject, new()
    {
        protected StateType mListType = StateType.PT_CURRENT;
        private VDate mEffectiveDate;

        protected VPListState(VDocumentController controller, VStateGrid grid) : base(controller, grid)
        {
        }

        public void SetListType(StateType listType)
        {
            mListType = listType;
        }

        public override string GetId() => GetType().Name + (int)mListType;

        public virtual void GetActiveBos() { }

        public virtual void GetHistoryBos() { }

        public virtual void GetALLEffectiveBos() { }

        public virtual void GetEffectiveBos(VDate destinationTimePoint) { }

        public override List<TBo> GetBos()
        {
            switch (mListType)
            {
                case StateType.PT_CURRENT:
                    GetActiveBos();
                    break;
                case StateType.PT_VERSIONING:
                    GetHistoryBos();
                    break;
                default:
                    if (mEffectiveDate == null)
                    {
                        GetALLEffectiveBos();
                    }
                    else
                    {
                        GetEffectiveBos(new VDate(mEffectiveDate));
                    }
                    break;
            }
            return mBos;
        }

        public override void SaveImpl()
        {
            GetSelected().Commit();
        }

        public override bool IsCreateable() => mListType == StateType.PT_CURRENT;

        /// <summary>
        /// Shows the versions of the selected object that are in effect now.
        /// </summary>
        public void HistoryList()
        {
            if (GetState(StateNavigation.HISTORY_STATE) is VPListState<TBo> history && IsValid())
            {
                Show(history);
            }
        }

        /// <summary>
        /// Asks for a date and shows the versions of the selected object effective at that date,
        /// or all its versions.
        /// </summary>
        public void EffectiveList()
        {
            TVEffectiveSelectForm form = ((VPDocumentController)mDocumentController).GetEffectiveSelectForm();
            if (GetState(StateNavigation.EFFECTIVE_STATE) is VPListState<TBo> effective && IsValid() && form.ShowDialog() == DialogResult.OK)
            {
                effective.mEffectiveDate = form.GetDestinationTimePoint();
                Show(effective);
            }
        }

        private void Show(VPListState<TBo> list)
        {
            try
            {
                list.Load();
                mDocumentController.SetState(list);
            }
            catch (VException e)
            {
                mDocumentController.ShowException(e);
            }
        }
    }
}
