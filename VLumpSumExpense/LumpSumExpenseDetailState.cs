using System;
using BaseWrapper;
using VarCom10;
using PersonnelWrapper;
using DBTWrapper;
using System.Windows.Forms;
using PersonnelGui;
namespace VLumpSumExpense
{
	public partial class LumpSumExpenseDetailState : VDetailState<LumpSumExpense, EmptyData>
	{
		private LumpSumExpense mOldBo;
		public static string STATE_ID = "LumpSumExpenseDetailState";
		private TVLumpSumExpenseDetailFrame mFrame;
		private LumpSumExpenseController mController;
		private LumpSumExpenseRoot mRoot;
		private LumpSumExpenseTP mHistory;
		private StateType mListType;
		private string[] mOidVTArray;
		public LumpSumExpenseDetailState(
			TVLumpSumExpenseDetailFrame frame,
			LumpSumExpenseController controller,
			DataSource<LumpSumExpense, EmptyData> datasource)
			: base(controller, datasource)
		{
			mFrame = frame;
			mController = controller;
		   // One oid per value-type slot, indexed 0 to 3 in the same order as the switch
		   // statements below.
		   mOidVTArray = new string[4];
			this.IsWritingTranslation();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The try/finally makes sure the base dispose runs even if the local cleanup
				// throws.
				try
				{
					this.InternalDispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}

		private void InternalDispose()
		{
			this.IsWritingTranslation();
		}

		/// <summary>
		///		Return the translator (a frame or a page that has a Translator) that should be used to translate
		///		between the GUI and the data object.
		/// </summary>
		/// <returns>A translator that can transfer data between the GUI and a data object.</returns>
		public override TVTranslator GetTranslator()
		{
			return mFrame.DetailTranslator;
		}

		/// <summary>
		///		Data is moved from the business object to the GUI via the Translator defined in GetTranslator.
		///		Use for this method is required only for special manipulation of data.
		/// </summary>
		public override void FillData()
		{
			using (Guard g = new Guard(mDocumentController))
			{
				if (mBo.IsNew())
				{
					// A new record defaults to a valid-from date built from day 1, month 0 and the
					// current year.
					using (VDate vDate = new VDate())
					{
						mFrame.ValidFromVDateField.SetDate(
							new VDate(1, 0, vDate.GetYear()));
					}
				}
				else
				{
					mFrame.ValidFromVDateField.SetDate (mBo.GetInternalValidFrom ());
				}
				// The old business object is refreshed before the fields are filled, so
				// GetOldLumpSumExpense reports the values before this edit.
				UpdateOldBo();
				mFrame.LumpSumExpenseField.SetFixed(
						mHistory.GetLumpSumExpense());
				mFrame.RateOfIncreaseField.SetFixed(
						mHistory.GetRateOfIncrease());
				mFrame.CompensationPresidentField.SetFixed(
						mHistory.GetCompensationPresident());
				mFrame.CompensationVicePresidentField.SetFixed(
						mHistory.GetCompensationVicePresident());
				mFrame.PercentDecreaseField.SetFixed(
						mHistory.GetPercentDecrease());
				// These calls come after the valid-from date is set because the value-type lookup
				// reads that date.
				SetVTFromHistory(VALUE_TYPE_LUMPSUM_EXPENSE);
				SetVTFromHistory(VALUE_TYPE_COMPENSATION_PRESIDENT);
				SetVTFromHistory(VALUE_TYPE_COMPENSATION_VICEPRESIDENT);
				SetVTFromHistory(VALUE_TYPE_DECREASE);
			}
		}

		/// <summary>
		///		Data is moved from the via the Translator defined in GetTranslator to the business object.
		///		Use for this method is required only for special manipulation of data.
		/// </summary>
		public override void RetrieveData()
		{
			// Nothing is written back unless something changed, so an unchanged screen leaves mBo
			// and the controller date as they were.
			if (!(mChanged))
			{
				return;
			}
			mBo.SetValidFrom(mFrame.ValidFromVDateField.GetVDate());
			// The controller date is set before and after the history is attached, so it matches
			// the business object's valid-from at both points.
			mController.SetmVDate(new VDate (mBo.GetValidFrom ()));
			mHistory.SetLumpSumExpense(mFrame.LumpSumExpenseField.GetFixed());
			mHistory.SetRateOfIncrease(mFrame.RateOfIncreaseField.GetFixed());
			mHistory.SetCompensationPresident(mFrame.CompensationPresidentField.GetFixed());
			mHistory.SetCompensationVicePresident(mFrame.CompensationVicePresidentField.GetFixed());
			mHistory.SetPercentDecrease(mFrame.PercentDecreaseField.GetFixed());
			mHistory.SetOidValueTypeLumpSumExpense(mOidVTArray [VALUE_TYPE_LUMPSUM_EXPENSE]);
			mHistory.SetOidValueTypeCompensationPresident(mOidVTArray [VALUE_TYPE_COMPENSATION_PRESIDENT]);
			mHistory.SetOidValueTypeCompensationVicePresident(mOidVTArray [VALUE_TYPE_COMPENSATION_VICEPRESIDENT]);
			mHistory.SetOidValueTypeDecrease(mOidVTArray [VALUE_TYPE_DECREASE]);
			// The edited history is attached only after all fields and oids are copied into it.
			mBo.SetHistory(mHistory);
			mController.SetmVDate(new VDate (mBo.GetValidFrom ()));
		}

		/// <summary>
		///		Initialize is called every time the state is displayed in a page.
		/// </summary>
		public override void Initialize()
		{
			mFrame.SetState(this);
			// The selected object and its history must be loaded before FillData, which reads both
			// mBo and mHistory.
			mBo = mDataSource.GetSelected();
			mHistory = mBo.GetHistory();
			mDocumentController.SetBoInterface(mBo);
			FillData();
			mDocumentController.UpdateActions();
			// Only the current list's detail pushes the selection back to the data source.
			if (mListType == StateType.PT_CURRENT)
			{
				mDataSource.SetSelectedBo(mBo);
			}
			UpdateEnabled();
		}
		public override string GetId()
		{
			return STATE_ID;
		}
		public void SetListType(StateType pListType)
		{
			mListType = pListType;
		}
		/// <summary>
		/// Returns zero when no old object exists yet, so a caller comparing old and new amounts
		/// never gets null.
		/// </summary>
		public VFixed GetOldLumpSumExpense()
		{
			if (mOldBo == null)
			{
				return new VFixed (0);
			}
			else
			{
				return mOldBo.GetHistory().GetLumpSumExpense();
			}
		}
		private string GetVTFieldText (int field)
	   {
			string text;
			// Any slot number outside 0 to 3 yields an empty string; the setters below ignore such
			// numbers.
			text = "";
			switch (field)
			{
				case VALUE_TYPE_LUMPSUM_EXPENSE:
					text = mFrame.ValueTypeLumpSumExpenseField.Text;
					break;	
				case VALUE_TYPE_COMPENSATION_PRESIDENT:
					text = mFrame.ValueTypeCompensationPresidentField.Text;
					break;	
				case VALUE_TYPE_COMPENSATION_VICEPRESIDENT:
					text = mFrame.ValueTypeCompensationVicePresidentField.Text;
					break;	
				case VALUE_TYPE_DECREASE:
					text = mFrame.ValueTypeDecreaseField.Text;
					break;				
			}
			return text;
	   }
		private void SetVTFieldText(int field, string value)
	   {
			switch (field)
			{
				case VALUE_TYPE_LUMPSUM_EXPENSE:
					mFrame.ValueTypeLumpSumExpenseField.Text = value;
					break;	
				case VALUE_TYPE_COMPENSATION_PRESIDENT:
					mFrame.ValueTypeCompensationPresidentField.Text = value;
					break;	
				case VALUE_TYPE_COMPENSATION_VICEPRESIDENT:
					mFrame.ValueTypeCompensationVicePresidentField.Text = value;
					break;	
				case VALUE_TYPE_DECREASE:
					mFrame.ValueTypeDecreaseField.Text = value;
					break;				
			}
	   }
	   private void SetVTEditText(int field, string value)
	   {
			switch (field)
			{
				case VALUE_TYPE_LUMPSUM_EXPENSE:
					mFrame.ValueTypeLumpSumExpenseEdit.Text = value;
					break;	
				case VALUE_TYPE_COMPENSATION_PRESIDENT:
					mFrame.ValueTypeCompensationPresidentEdit.Text = value;
					break;	
				case VALUE_TYPE_COMPENSATION_VICEPRESIDENT:
					mFrame.ValueTypeCompensationVicePresidentEdit.Text = value;
					break;	
				case VALUE_TYPE_DECREASE:
					mFrame.ValueTypeDecreaseEdit.Text = value;
					break;				
			}
	   }
		private string GetOidVTFromHistory(int VTField)
	   {
			string oid;
			oid = "";
			switch (VTField)
			{
				case VALUE_TYPE_LUMPSUM_EXPENSE:
					oid = mHistory.GetOidValueTypeLumpSumExpense();
					break;	
				case VALUE_TYPE_COMPENSATION_PRESIDENT:
					oid = mHistory.GetOidValueTypeCompensationPresident();
					break;	
				case VALUE_TYPE_COMPENSATION_VICEPRESIDENT:
					oid = mHistory.GetOidValueTypeCompensationVicePresident();
					break;	
				case VALUE_TYPE_DECREASE:
					oid = mHistory.GetOidValueTypeDecrease();
					break;				
			}
			return oid;
	   }
		/// <summary>
		/// Looks up the value type for slot VTField (0 lump sum, 1 president, 2 vice-president, 3
		/// decrease) and shows its key and long description; the lookup uses the current valid-from
		/// field, so FillData must set that date first.
		/// </summary>
		private void SetVTFromHistory(int VTField)
		{
			string oid;
			oid = GetOidVTFromHistory(VTField);
			// An empty oid clears the key field, the description and the stored oid for the slot.
			if (oid.Length > 0)
			{
				try {
					using (ValueTypeShort valueType = new ValueTypeShort(PersonnelWrapper.ValueType.GetObjectFromObjectId(oid, mBo.GetEffectiveFrom(), 
						mFrame.ValidFromVDateField.GetVDate())))
					{
						SetVTFieldText(VTField, valueType.GetRoot().GetVTypeKey().ToString());
						SetVTEditText(VTField, valueType.GetHistory().GetFoundationGeneral().GetLongDescription());
						// The oid is stored only after a successful lookup; RetrieveData writes
						// these stored oids back, not the typed field text.
						mOidVTArray [VTField] = oid;
					}
				} catch (VException e) {
						base.mDocumentController.ShowException(e);
				}
			}
			else {
				SetVTFieldText(VTField, "");
				SetVTEditText(VTField, "");
				mOidVTArray [VTField] = oid;
			}
		}
		private void UpdateEnabled()
		{
			// The valid-from date is editable only in the current list's detail, where a new date
			// starts a new version.
			if (mListType == StateType.PT_CURRENT)
			{
				mFrame.ValidFromVDateField.Enabled = 
					true;
			}
			else
			{
				mFrame.ValidFromVDateField.Enabled = 
					false;
			}
			// In the history views every value and value-type field is read-only, so a past version
			// is shown as it was saved.
			if (mListType == StateType.PT_CURRENT)
			{
				mFrame.LumpSumExpenseField.Enabled = true;
				mFrame.RateOfIncreaseField.Enabled = true;
				mFrame.ValueTypeLumpSumExpenseField.Enabled = true;
				mFrame.CompensationPresidentField.Enabled = true;
				mFrame.ValueTypeCompensationPresidentField.Enabled = true;
				mFrame.CompensationVicePresidentField.Enabled = true;
				mFrame.ValueTypeCompensationVicePresidentField.Enabled = true;
				mFrame.PercentDecreaseField.Enabled = true;
				mFrame.ValueTypeDecreaseField.Enabled = true;
			}
			else
			{
				mFrame.LumpSumExpenseField.Enabled = false;
				mFrame.RateOfIncreaseField.Enabled = false;
				mFrame.ValueTypeLumpSumExpenseField.Enabled = false;
				mFrame.CompensationPresidentField.Enabled = false;
				mFrame.ValueTypeCompensationPresidentField.Enabled = false;
				mFrame.CompensationVicePresidentField.Enabled = false;
				mFrame.ValueTypeCompensationVicePresidentField.Enabled = false;
				mFrame.PercentDecreaseField.Enabled = false;
				mFrame.ValueTypeDecreaseField.Enabled = false;
			}
		}
	}
}
