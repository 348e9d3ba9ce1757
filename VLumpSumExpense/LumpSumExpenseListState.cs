/*
 * Runs a grid list of lump-sum expense records inside a state framework. Initialize binds the
 * state to its frame and grid. FillData copies the selected record into grid row mPos, and
 * RetrieveData writes edited amounts and stored value-type object IDs back into that record. Which
 * records fill the list depends on the getter that runs: active records sorted by the controller's
 * sort order, or history and effective records of the item selected in the shared data source.
 * Columns 0-3 hold dates, columns 4, 5, 7, 9 and 11 hold two-decimal amounts, and columns 6, 8, 10
 * and 12 hold value-type keys.
 */
using BaseWrapper;
using DBTWrapper;
using PersonnelGui;
using PersonnelWrapper;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
namespace VLumpSumExpense
{
	public class LumpSumExpenseListState : VPListState<LumpSumExpense>
	{
		private TVLumpSumExpenseListFrame mFrame;
		private LumpSumExpenseController mController;
		private TTntStringList mStringList;
		private DataSource<LumpSumExpense, EmptyData> mDataSource;
		/// <summary>
		/// Value-type object IDs held per value-type column by SetOidValueType. RetrieveData copies
		/// each one into the history only when it is non-null and non-empty, so an unset field
		/// leaves the record's existing ID in place.
		/// </summary>
		private string mOidValueTypeLumpSum;
		private string mOidValueTypePresident;
		private string mOidValueTypeVicePresident;
		private string mOidValueTypeDecrease;
		public LumpSumExpenseListState(TVLumpSumExpenseListFrame frame, LumpSumExpenseController controller, DataSource<LumpSumExpense, EmptyData> dataSource)
			: base(controller, frame.Grid)
		{
			mFrame = frame;
			mController = controller;
			mDataSource = dataSource;
		}
		#region IDisposable
		/// <summary>
		/// The managed cleanup runs inside try so that base disposal still happens if
		/// LumpSumExpense_Dispose throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					LumpSumExpense_Dispose();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
			}
			else
			{
				base.Dispose(disposing: false);
			}
		}
		#endregion
		private void LumpSumExpense_Dispose()
		{
			// When no frame was set, all cleanup is skipped. Otherwise the frame and grid are
			// detached from this state before the string list and list controller are released.
			if (mFrame != null)
			{
				mFrame.SetState(null);
				mGrid.SetState(null);
				if (mStringList != null)
				{
					mStringList.Dispose();
				}
				ReleaseListController<LumpSumExpense>();
			}
		}
		/// <summary>
		/// Get from Translations the specified
		/// </summary>
		/// <returns>VTranslator with Label-Files</returns>
		public override TVTranslator GetTranslator()
		{
			return mFrame.LumpSumExpenseListTranslator;
		}
		/// <summary>
		/// Init class vars, retrieve Data and add listeners
		/// </summary>
		public override void Initialize()
		{
			// Frame and grid are bound to this state before any data is loaded or base
			// initialization runs.
			mFrame.SetState(this);
			mGrid.SetState(this);
			// Only the current list loads its own data; the history and effective lists are filled
			// by HistoryList and EffectiveList of the current list.
			if (mListType == StateType.PT_CURRENT)
			{
				Load();
			}
			base.Initialize();
		}
		public override void FillData()
		{
			// Filled through the ref parameter of GetEffectiveUntil and disposed once column 1 has
			// its value.
			VDate vDate = null;
			// Editing is switched off and any in-place editor hidden before cell values are
			// overwritten.
			mGrid.EditorMode = false;
			mGrid.HideInplaceEdit();
			if (IsValid())
			{
				// The guard on the document controller spans the whole fill and is disposed in
				// finally, even if a getter throws.
				Guard guard = new Guard(mDocumentController);
				try
				{
					LumpSumExpense selected = GetSelected();
					// A record that is not yet saved has its effective-from and effective-until
					// columns hidden.
					if (selected.IsNew())
					{
						mGrid.HideColumn(0);
						mGrid.HideColumn(1);
					}
					mGrid.SetCellValue(0, mPos, selected.GetEffectiveFrom());
					selected.GetEffectiveUntil(ref vDate);
					try
					{
						mGrid.SetCellValue(1, mPos, vDate);
					}
					finally
					{
						if (vDate != null)
						{
							vDate.Dispose();
						}
					}
					mGrid.SetCellValue(2, mPos, selected.GetValidFrom());
					mGrid.SetCellValue(3, mPos, selected.GetValidUntil());
					mGrid.SetCellValue(4, mPos, selected.GetHistory().GetLumpSumExpense());
					mGrid.SetCellValue(5, mPos, selected.GetHistory().GetRateOfIncrease());
					mGrid.SetCellValue(7, mPos, selected.GetHistory().GetCompensationPresident());
					mGrid.SetCellValue(9, mPos, selected.GetHistory().GetCompensationVicePresident());
					mGrid.SetCellValue(11, mPos, selected.GetHistory().GetPercentDecrease());
					// Each value-type column follows the same pattern. A non-empty OID is resolved
					// at the record's effective-from and valid-from dates, and the root's VTypeKey
					// is shown. An empty OID shows "". For example, an empty president OID puts ""
					// in column 8.
					if (selected.GetHistory().GetOidValueTypeLumpSumExpense().Length > 0)
					{
						ValueTypeShort valueTypeShort = new ValueTypeShort(PersonnelWrapper.ValueType.GetObjectFromObjectId(selected.GetHistory().GetOidValueTypeLumpSumExpense(), selected.GetEffectiveFrom(), selected.GetValidFrom()));
						try
						{
							mGrid.SetCellValue(6, mPos, valueTypeShort.GetRoot().GetVTypeKey());
						}
						finally
						{
							if (valueTypeShort != null)
							{
								valueTypeShort.Dispose();
							}
						}
					}
					else
					{
						mGrid.SetCellValue(6, mPos, "");
					}
					if (selected.GetHistory().GetOidValueTypeCompensationPresident().Length > 0)
					{
						ValueTypeShort valueTypeShort = new ValueTypeShort(PersonnelWrapper.ValueType.GetObjectFromObjectId(selected.GetHistory().GetOidValueTypeCompensationPresident(), selected.GetEffectiveFrom(), selected.GetValidFrom()));
						try
						{
							mGrid.SetCellValue(8, mPos, valueTypeShort.GetRoot().GetVTypeKey());
						}
						finally
						{
							if (valueTypeShort != null)
							{
								valueTypeShort.Dispose();
							}
						}
					}
					else
					{
						mGrid.SetCellValue(8, mPos, "");
					}
					if (selected.GetHistory().GetOidValueTypeCompensationVicePresident().Length > 0)
					{
						ValueTypeShort valueTypeShort = new ValueTypeShort(PersonnelWrapper.ValueType.GetObjectFromObjectId(selected.GetHistory().GetOidValueTypeCompensationVicePresident(), selected.GetEffectiveFrom(), selected.GetValidFrom()));
						try
						{
							mGrid.SetCellValue(10, mPos, valueTypeShort.GetRoot().GetVTypeKey());
						}
						finally
						{
							if (valueTypeShort != null)
							{
								valueTypeShort.Dispose();
							}
						}
					}
					else
					{
						mGrid.SetCellValue(10, mPos, "");
					}
					if (selected.GetHistory().GetOidValueTypeDecrease().Length > 0)
					{
						ValueTypeShort valueTypeShort = new ValueTypeShort(PersonnelWrapper.ValueType.GetObjectFromObjectId(selected.GetHistory().GetOidValueTypeDecrease(), selected.GetEffectiveFrom(), selected.GetValidFrom()));
						try
						{
							mGrid.SetCellValue(12, mPos, valueTypeShort.GetRoot().GetVTypeKey());
						}
						finally
						{
							if (valueTypeShort != null)
							{
								valueTypeShort.Dispose();
							}
						}
					}
					else
					{
						mGrid.SetCellValue(12, mPos, "");
					}
				}
				finally
				{
					if (guard != null)
					{
						guard.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Writes back only when the selection is valid and mChanged is set. Copies of the root and
		/// history are made, the history copy receives the amounts from columns 4, 5, 7, 9 and 11
		/// and any stored OIDs, and both are set back on the record. Nested finally blocks dispose
		/// the wrappers in reverse order of creation.
		/// </summary>
		public override void RetrieveData()
		{
			LumpSumExpenseTP lumpSumExpenseTP = null;
			LumpSumExpense lumpSumExpense = null;
			LumpSumExpenseRoot root = null;
			mGrid.HideInplaceEdit();
			mGrid.EditorMode = false;
			VDate vDate = null;
			if (IsValid() && mChanged)
			{
				lumpSumExpense = GetSelected();
				// A copy of the valid-from date in column 2 is handed to the controller and
				// disposed after the write-back.
				vDate = new VDate(mGrid.GetCellValueAsVDate(2, mPos));
				try
				{
					mController.SetmVDate(vDate);
					root = new LumpSumExpenseRoot(lumpSumExpense.GetRoot());
					try
					{
						lumpSumExpenseTP = new LumpSumExpenseTP(lumpSumExpense.GetHistory());
						try
						{
							lumpSumExpenseTP.SetLumpSumExpense(mGrid.GetCellValueAsFixed(4, mPos));
							lumpSumExpenseTP.SetRateOfIncrease(mGrid.GetCellValueAsFixed(5, mPos));
							lumpSumExpenseTP.SetCompensationPresident(mGrid.GetCellValueAsFixed(7, mPos));
							lumpSumExpenseTP.SetCompensationVicePresident(mGrid.GetCellValueAsFixed(9, mPos));
							lumpSumExpenseTP.SetPercentDecrease(mGrid.GetCellValueAsFixed(11, mPos));
							if (!string.IsNullOrEmpty(mOidValueTypeLumpSum))
							{
								lumpSumExpenseTP.SetOidValueTypeLumpSumExpense(mOidValueTypeLumpSum);
							}
							if (!string.IsNullOrEmpty(mOidValueTypePresident))
							{
								lumpSumExpenseTP.SetOidValueTypeCompensationPresident(mOidValueTypePresident);
							}
							if (!string.IsNullOrEmpty(mOidValueTypeVicePresident))
							{
								lumpSumExpenseTP.SetOidValueTypeCompensationVicePresident(mOidValueTypeVicePresident);
							}
							if (!string.IsNullOrEmpty(mOidValueTypeDecrease))
							{
								lumpSumExpenseTP.SetOidValueTypeDecrease(mOidValueTypeDecrease);
							}
							// The root copy is set back without changes, and only the history copy
							// carries the edits.
							lumpSumExpense.SetRoot(root);
							lumpSumExpense.SetHistory(lumpSumExpenseTP);
						}
						finally
						{
							if (lumpSumExpenseTP != null)
							{
								lumpSumExpenseTP.Dispose();
							}
						}
					}
					finally
					{
						if (root != null)
						{
							root.Dispose();
						}
					}
				}
				finally
				{
					if (vDate != null)
					{
						vDate.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// The history and effective actions both follow the controller's IsHEEnabled. The detail
		/// action depends on whether the next state can be reached.
		/// </summary>
		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = IsCreateable();
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
			mFrame.HistoryAction.Enabled = mController.IsHEEnabled();
			mFrame.EffectiveAction.Enabled = mController.IsHEEnabled();
		}
		public override void GetActiveBos()
		{
			Sortierung sortierung = null;
			try
			{
				// The sort order is obtained by ref from the controller and disposed after the
				// query, including when the query throws.
				LumpSumExpenseController.GetSortierung(ref sortierung);
				mBos = LumpSumExpense.GetActiveLumpSumExpenses(sortierung);
			}
			finally
			{
				if (sortierung != null)
				{
					sortierung.Dispose();
				}
			}
		}
		public override void GetHistoryBos()
		{
			// Requires the data source to have a selected item, since its object ID keys the
			// history query.
			mBos = LumpSumExpense.GetActiveEffectiveLumpSumExpenseHistory(mDataSource.GetSelected().GetObjectID());
		}
		public override void GetALLEffectiveBos()
		{
			mBos = LumpSumExpense.GetAllLumpSumExpenseHistory(mDataSource.GetSelected().GetObjectID());
		}
		/// <summary>
		/// This method disposes destinationTimePoint, so callers must not use it afterwards.
		/// </summary>
		public override void GetEffectiveBos(VDate destinationTimePoint)
		{
			try
			{
				mBos = LumpSumExpense.GetEffectiveLumpSumExpenseHistory(mDataSource.GetSelected().GetObjectID(), destinationTimePoint);
			}
			finally
			{
				if (destinationTimePoint != null)
				{
					destinationTimePoint.Dispose();
				}
			}
		}
		/// <summary>
		/// IsCreeate is override in State so it can determine whether to NEW saved Object is allowed in it
		/// </summary>
		/// <returns>true if create is allowed</returns>
		public override bool IsCreateable()
		{
			// Creating is allowed only when the loaded list is empty, so at most one entry can
			// exist; the history lists never allow it.
			if (mListType != StateType.PT_CURRENT)
			{
				return false;
			}
			// Worked cases: when mBos is null the result is false, when it is empty the result is
			// true, and when it holds one record the result is false.
			if (mBos != null && mBos.Count <= 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Deletegate Create from somewhere to the Grid
		/// </summary>
		public override void Create()
		{
			// An empty list is supplied when none was loaded. After base.Create runs, the row at
			// mPos is selected.
			if (mBos == null)
			{
				mBos = new List<LumpSumExpense>();
			}
			base.Create();
			mGrid.SelectRow(mPos);
		}
		/// <summary>
		/// Do the Create
		/// </summary>
		public override void DoCreate()
		{
			// After the base creates the entry, the current state switches to the next state. If
			// that throws a VException, the new entry is deleted and the exception handed to
			// CreateExceptionHandler.
			base.DoCreate();
			try
			{
				if (IsCurrentState())
				{
					mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
				}
			}
			catch (VException ex)
			{
				Delete();
				CreateExceptionHandler(ex);
			}
		}
		/// <summary>
		/// These Buttons are available to switch the Company which choice will be printed on LumpSumExpense
		/// </summary>
		public override bool IsCompanySelectable()
		{
			// Company selection is always disabled for this list.
			return false;
		}
		/// <summary>
		/// Delete
		/// </summary>
		/// <returns>true if deletable</returns>
		public override bool IsDeleteable()
		{
			// Deletion is always disabled, so the delete action stays off.
			return false;
		}
		/// <summary>
		/// GridGetCellFormatter gets the Cellformatter for Grid on init
		/// </summary>
		/// <param name="col">column</param>
		/// <param name="row">row</param>
		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			// New formatters are built on every call and only the one matching the column is
			// returned. Columns outside 0-12 get null.
			VCellFormatter vCellFormatter = null;
			VFixedCellFormatter vFixedCellFormatter = null;
			VIntDetailCellFormatter vIntDetailCellFormatter = null;
			vCellFormatter = new VDateCellFormatter();
			vFixedCellFormatter = new VFixedCellFormatter();
			vIntDetailCellFormatter = new VIntDetailCellFormatter();
			switch (col)
			{
				case 0:
				case 1:
				case 2:
				case 3:
					// Date columns require input.
					vCellFormatter.SetInputRequired(inputRequired: true);
					return vCellFormatter;
				case 4:
				case 5:
				case 7:
				case 9:
				case 11:
					// Amount columns show two decimal places and require input.
					vFixedCellFormatter.SetDecimalPlaces(2);
					vFixedCellFormatter.SetInputRequired(inputRequired: true);
					return vFixedCellFormatter;
				case 6:
				case 8:
				case 10:
				case 12:
					vIntDetailCellFormatter.SetInputRequired(inputRequired: true);
					return vIntDetailCellFormatter;
				default:
					return null;
			}
		}
		/// <summary>
		/// Defines to which Cell the Editor wil be visible
		/// </summary>
		/// <param name="col">column</param>
		/// <param name="row">row</param>
		/// <returns>true if the Cell is editable</returns>
		public override bool GridIsCellEditable(int col, int row)
		{
			// No cell is ever editable in this grid.
			return false;
		}
		/// <summary>
		/// Subtracting 6 from field maps the grid column to a value type: 6 gives lump sum, 8 gives
		/// president, 10 gives vice president and 12 gives decrease. The amount columns 7, 9 and 11
		/// and out-of-range columns return "". For example, field 10 becomes case 4 and returns the
		/// vice-president OID of the record at row.
		/// </summary>
		private string GetOidValueTypeFromHistory(int field, int row)
		{
			switch (field - 6)
			{
				case 0:
					return GetPos(row).GetHistory().GetOidValueTypeLumpSumExpense();
				case 1:
					break;
				case 2:
					return GetPos(row).GetHistory().GetOidValueTypeCompensationPresident();
				case 3:
					break;
				case 4:
					return GetPos(row).GetHistory().GetOidValueTypeCompensationVicePresident();
				case 5:
					break;
				case 6:
					return GetPos(row).GetHistory().GetOidValueTypeDecrease();
			}
			return "";
		}
		/// <summary>
		/// Uses the same column mapping as GetOidValueTypeFromHistory. Odd offsets and out-of-range
		/// columns are ignored, and the stored value only takes effect on the next RetrieveData.
		/// </summary>
		private void SetOidValueType(int field, string value)
		{
			switch (field - 6)
			{
				case 0:
					mOidValueTypeLumpSum = value;
					break;
				case 1:
					break;
				case 2:
					mOidValueTypePresident = value;
					break;
				case 3:
					break;
				case 4:
					mOidValueTypeVicePresident = value;
					break;
				case 5:
					break;
				case 6:
					mOidValueTypeDecrease = value;
					break;
			}
		}
	}
}
