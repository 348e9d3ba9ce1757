using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using DBTWrapper;
using PersonnelWrapper;
using PForms;

namespace VLumpSumExpense
{
    public partial class LumpSumExpenseDetailState
    {
        public const int VALUE_TYPE_LUMPSUM_EXPENSE = 0;
        public const int VALUE_TYPE_COMPENSATION_PRESIDENT = 1;
        public const int VALUE_TYPE_COMPENSATION_VICEPRESIDENT = 2;
        public const int VALUE_TYPE_DECREASE = 3;

        /// <summary>
        /// Finds the value type of a slot by the key typed into its field, valid at the valid-from
        /// date. A unique key is taken at once unless the button was used; otherwise the search
        /// dialog shows the candidates (all value types when none matches). Without a pick the
        /// field shows the value type chosen before, and no oid is taken for the typed key.
        /// </summary>
        public void SearchValueType(int field, bool showForced)
        {
            try
            {
                VDate validFrom = mFrame.ValidFromVDateField.GetVDate() ?? new VDate();
                using (TVValueTypeSearchForm form = new TVValueTypeSearchForm())
                {
                    if (form.ShowValueTypes(GetVTFieldText(field), validFrom, showForced) == DialogResult.OK)
                    {
                        using (ValueTypeShort valueType = new ValueTypeShort(form.GetSelectedValueType()))
                        {
                            ShowValueType(field, valueType);
                        }
                        EnableSave();
                    }
                    else if (string.IsNullOrEmpty(mOidVTArray[field]))
                    {
                        SetVTFieldText(field, "");
                        SetVTEditText(field, "");
                    }
                    else
                    {
                        using (ValueTypeShort valueType = new ValueTypeShort(PersonnelWrapper.ValueType.GetObjectFromObjectId(mOidVTArray[field], mBo.GetEffectiveFrom(), validFrom)))
                        {
                            ShowValueType(field, valueType);
                        }
                    }
                }
            }
            catch (VException e)
            {
                mDocumentController.ShowException(e);
            }
        }

        private void ShowValueType(int field, ValueTypeShort valueType)
        {
            SetVTFieldText(field, valueType.GetRoot().GetVTypeKey().ToString());
            SetVTEditText(field, valueType.GetHistory().GetFoundationGeneral().GetLongDescription());
            mOidVTArray[field] = valueType.GetObjectID();
        }

        /// <summary>
        /// Loads the version of the entry in force before the valid-from date (none for a new
        /// entry or when there is no earlier version); the rate of increase is computed against it.
        /// </summary>
        public void UpdateOldBo()
        {
            mOldBo?.Dispose();
            mOldBo = null;
            VDate validFrom = mFrame.ValidFromVDateField.GetVDate();
            if (validFrom != null && !mBo.IsNew())
            {
                mOldBo = LumpSumExpense.GetActiveEffectiveLumpSumExpenseHistory(mBo.GetObjectID())
                    .LastOrDefault(version => version.GetValidFrom().CompareTo(validFrom) < 0);
            }
        }
    }
}
