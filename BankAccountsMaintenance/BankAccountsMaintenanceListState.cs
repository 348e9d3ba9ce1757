/*
 * Shows the current company's bank accounts in a read-only grid, one row per account, and hands
 * the selected row to the document controller as its business object. Initialize checks that a
 * company is set and refreshes the finance setup and company short through the state helper. It
 * then either loads the list or refills the current row, and passes either the selection or an
 * EmptyBoInterface to the controller. FillData writes a row's columns according to the account
 * type, RetrieveData copies code and short name back, and SaveImpl commits under the company
 * short. A failed save rebuilds the detail state's shadow copy from the selected account before
 * ending the save with an exception.
 */
using VarCom10;
using BaseWrapper;
using NomledgerWrapper;
using System.Collections.Generic;
using System.Windows.Forms;
using NomledgerHelpers;

using PersonalAccWrapper;

namespace BankAccountsMaintenance
{
    public class BankAccountsMaintenanceListState : VNewListState<BankAccount, EmptyData>
    {
		#region CONSTANT
        /// <summary>
        /// Returned by GetId; it is built from the class name, so renaming the class changes the
        /// identifier.
        /// </summary>
        public static string STATE_ID = typeof(BankAccountsMaintenanceListState).Name;	
        #endregion
        
        #region PROPERTIES
        private TVBankAccountsMaintenanceListFrame mFrame;
        private BankAccountsMaintenanceController mController;
        
        /// <summary>
        /// Holds the company short used by GetBos and SaveImpl; it is set in CheckCompany and
        /// released in DisposeMembers.
        /// </summary>
        private VAccountingStateHelper mStateHelper;

        /// <summary>
        /// The grid's columns.
        /// </summary>
        public enum Cols
        {
            /// <summary>
            /// Member order gives the grid column indexes used through an int cast in FillData and
            /// RetrieveData: eCode is column 0 and eOtherRef column 8.
            /// </summary>
            eCode,
            eShortName,
            eNominalAccount,
            eCurrency,
            eCountryLocalizedName,
            eSortingCode,
            eAccountNumber,
            eBic,
            eOtherRef
        }
        #endregion

        #region CONSTRUCTORS
        public BankAccountsMaintenanceListState(TVBankAccountsMaintenanceListFrame frame, BankAccountsMaintenanceController controller)
            : base(controller, frame.Grid)
        {
            mFrame = frame;
            mController = controller;
            mStateHelper = new VAccountingStateHelper();
        }
        #endregion
        
        #region DESTRUCTOR      
        /// <summary>
        /// The base dispose sits in a finally block, so it still runs with true when releasing the
        /// members throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeMembers();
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
        private void DisposeMembers()
        {            
            // Detaches this state from the frame before the helper is released.
            this.mFrame.SetState(null);
            
            if(this.mStateHelper != null)
            {
				this.mStateHelper.Dispose();
            }
        }
        #endregion

        #region METHODS
        public override TVTranslator GetTranslator()
        {
            return mFrame.Translator;
        }
        public override void Initialize()
        {            
            VException exception = null;
            try
            {
                // When no company is set, CheckPreconditions throws InternalException, which the
                // first catch turns into a disabled view with no message.
                CheckPreconditions();
                CheckCompany();
                mStateHelper.GetFinanceSetup();
                
                // A null list means nothing has been loaded yet; otherwise only the current row is
                // redrawn.
                if (mBos == null)
                {
                    Load();
                }
                else 
                {
                    FillData();
                }
                
                if (!IsValid())
                {
                    // -1 marks that no row is selected.
                    mPos = -1;
                    
                    mDocumentController.SetBoInterface(new EmptyBoInterface());
                }
                else 
                {
                    mDocumentController.SetBoInterface(GetSelected());    
                }
                
                mDocumentController.UpdateActions();
            }
            catch (InternalException)
            {               
                // InternalException and VAccountingStateHelperException only disable the view; any
                // other VException is also shown to the user.
                DisableView();    
            }
            catch (VAccountingStateHelperException)
            {
                DisableView();                  
            }
            catch (VException e)
            {
                exception = e;
                
                DisableView();    
                mDocumentController.ShowException(exception);
            }
        }        
        public override void FillData()
        {
            BankAccount account = null;
            
            // Leaves the grid untouched when there is no valid current row.
            if (!IsValid()) return;
            
            using (Guard guard = new Guard(mDocumentController))       
            {    
				account = GetSelected();
					
				mGrid.SetCellValue((int)Cols.eCode, mPos, account.Code);
				mGrid.SetCellValue((int)Cols.eShortName, mPos, account.ShortName);
				mGrid.SetCellValue((int)Cols.eNominalAccount, mPos, (string)account.NominalAccount.GetCode());
				
				BankAccountTypeEnum type = account.AccountType;
				
				// BANK and DEPOSIT fill currency, country, sorting code, account number, BIC and
				// other reference from the giro or deposit setting. CREDIT fills only currency,
				// and CASH fills currency only when it has it. Cells a branch doesn't write keep
				// whatever they held.
				if((type == BankAccountTypeEnum.BANK) || (type == BankAccountTypeEnum.DEPOSIT))
				{
					// Only BANK or DEPOSIT reach here, so one of the two branches below always
					// replaces this default setting.
					SpecificGiroAndDepositSetting setting = new SpecificGiroAndDepositSetting();
					
					if(type == BankAccountTypeEnum.BANK)
						setting = new SpecificGiroAndDepositSetting(account.GiroSetting);
					else if(type == BankAccountTypeEnum.DEPOSIT)
						setting = new SpecificGiroAndDepositSetting(account.DepositSetting);
					
					// BANK
					
					Bank bank = setting.BankProp;
					
					// CURRENCY
					
					mGrid.SetCellValue((int)Cols.eCurrency, mPos, account.Currency.Code);
					// COUNTRY CODE
					
					mGrid.SetCellValue((int)Cols.eCountryLocalizedName, mPos, bank.Country.CodeAndLocalizedDescription);
					
					// SORTING CODE
					
					mGrid.SetCellValue((int)Cols.eSortingCode, mPos, bank.SortingCode);
					
					// ACCOUNT NUMBER
					
					mGrid.SetCellValue((int)Cols.eAccountNumber, mPos, setting.AccountNumber);
					
					// SWIFT
					
					mGrid.SetCellValue((int)Cols.eBic, mPos, bank.Swift);
					
					// OTHER REFERENCE
					
					mGrid.SetCellValue((int)Cols.eOtherRef, mPos, bank.OtherReference);
				}
				else if(type == BankAccountTypeEnum.CREDIT)
				{
					// Credit accounts show only their currency; the other bank columns stay as they
					// are.
					mGrid.SetCellValue((int)Cols.eCurrency, mPos, account.Currency.Code);
				}
				else if(type == BankAccountTypeEnum.CASH)
				{
					// A cash account writes its currency only when it has a specific cash setting
					// and that setting has a currency; otherwise the currency cell is left as it
					// was.
					if(account.HasSpecificCashSetting)
					{
						if(account.SpecificCashSettingProp.HasCurrency)
						{
							mGrid.SetCellValue((int)Cols.eCurrency, mPos, account.SpecificCashSettingProp.Currency.Code);
						}
					} 
				}
			}
        }
        public override void RetrieveData()
        {
            BankAccount account = null;
            
            if ( !IsValid() ) return;                 
            // Nothing is written back unless the row was marked as changed.
            if ( !this.mChanged ) return;
            
            account = GetSelected();
			
			// Only code and short name are copied back; the other columns are display only.
			account.Code 		= mGrid.GetCellValueAsString((int)Cols.eCode, mPos);
			account.ShortName = mGrid.GetCellValueAsString((int)Cols.eShortName, mPos);
        }
        public override string GetId()
        {
            return STATE_ID;
        }

        public override List<BankAccount> GetBos()
        {
            // Lists the accounts of the company short stored by CheckCompany.
            return BankAccount.GetAllBankAccounts(mStateHelper.GetCompanyShort());
        }

        public override void SaveImpl()
        {
            // With no current company the save does nothing.
            if (mDocumentController.GetCurrentCompany() != null)
            {
                GetSelected().Commit(mStateHelper.GetCompanyShort());
            }
        }
        public override void UpdateActions()
        {
            // Detail is enabled only when the controller allows moving to the next state.
            mFrame.NewAction.Enabled = mController.IsCreateable();
            mFrame.DeleteAction.Enabled = mController.IsDeleteable();
            mFrame.DetailAction.Enabled = mController.IsStateEnabled(StateNavigation.NEXT_STATE);
        }
        public override void DoCreate()
        {
            base.DoCreate();
            
            if (IsCurrentState()) // IF NOT THEN THE ADD DERIVED CLASS HAS ALREADY CHANGED TO SHOW DETAIL STATE
            {
                mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE)); //show detail state            
            }
        }
        public override bool IsCompanySelectable()
        {
            return true;
        }
        public override void CompanySelectionChanged(int index)
        {
            Initialize();
        }
        public override bool IsCreateable()
        {
            return true;
        }
        public override void SaveExceptionHandler(VException e)
        {
            BankAccountsMaintenanceDetailState detailState = null;
            
            // The cast assumes the next state is the detail state; any other state type raises an
            // InvalidCastException.
            detailState = (BankAccountsMaintenanceDetailState)GetState(StateNavigation.NEXT_STATE);
                            
            // The previous shadow copy is disposed before it is replaced.
            if (detailState.mShadowBo != null)
            {
                detailState.mShadowBo.Dispose();
                
                detailState.mShadowBo = null;
            }
            
            // A fresh copy of the selected account becomes the detail state's shadow, and
            // InternalAccountTypeChanged is called on the detail state straight after.
            detailState.mShadowBo = new BankAccount(GetSelected());
            detailState.InternalAccountTypeChanged();
            
            mDocumentController.ShowException(e);
            
            // After the message is shown, the save is ended with an InternalException.
            throw new InternalException();
        }
        public override bool GridIsCellEditable(int col, int row)
        {
            // Every cell is read-only, whatever the column or row.
            return false;
        }
        public override void CheckPreconditions()
        {
            // The flag is set first so that it stays true when the throw below happens; it is
            // cleared only once a company is present.
            mPreconditionsFailed = true;
            
            if (mDocumentController.GetCurrentCompany() == null)
            {
                throw new InternalException("BankAccountsMaintenanceListState::CheckPreconditions: no company!");    
            }
             
            mPreconditionsFailed = false;
        }
		private void CheckCompany()
        {
            // When the helper returns true for the current company, its short form is stored and
            // the list is reloaded.
            if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
            {
				mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());
				Reload();
            }
        }
        #endregion
    }        
}
