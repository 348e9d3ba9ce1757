/*
 * Edits one bank, deposit or cash account in a detail view. Initialize builds a shadow account
 * from the selected one. FillData and InternalAccountTypeChanged push the shadow into the frame's
 * controls, and RetrieveData reads the controls back into the shadow and assigns it to the
 * selected account. Programmatic filling runs inside a Guard on the document controller, and a
 * handler such as AccountTypeComboBoxChange checks IsInUpdate so that filling does not count as a
 * user edit. The giro or deposit setting is chosen by account type and handled as a unit:
 * RetrieveSetting reads it from the frame, SetSetting stores it on the shadow and FillSetting
 * shows it, and ChangeSetting chains these three to add or remove agreements and forward
 * contracts.
 */
namespace BankAccountsMaintenance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BaseWrapper;
    using NomledgerWrapper;
    using PersonalAccWrapper;
    using VarCom10;

    public partial class BankAccountsMaintenanceDetailState : VarCom10.VNewDetailState<PersonalAccWrapper.BankAccount, VarCom10.EmptyData>
    {
        /// <summary>
        /// The object the frame's fields are read into and written from. Initialize replaces it on
        /// each call, and disposes the old one first if it is IDisposable.
        /// </summary>
        public PersonalAccWrapper.BankAccount mShadowBo;
        /// <summary>
        /// The same controller is also passed to the base constructor, which keeps it for the
        /// generic state behaviour.
        /// </summary>
        private BankAccountsMaintenanceController mController;
        /// <summary>
        /// Maps the account currency (or the cash setting's currency) to and from the currency
        /// combo's index.
        /// </summary>
        private FrameworkStringLists.CurrencyStringList mCurrencyStrings;
        /// <summary>
        /// Used only for the charges currency combo. A currency that is not found falls back to the
        /// first entry through Math.Max(0, ...).
        /// </summary>
        private FrameworkStringLists.CurrencyStringList mChargesCurrencyStrings;
        /// <summary>
        /// Translates the account's language code to a combo index in FillData and back again in
        /// RetrieveData.
        /// </summary>
        private VarCom10.LanguageStringList mDefaultLanguages;
        private VCashbookStringLists.BankAccountTypeStringList mAccountTypeStringList;
        private VNomledgerDialogs.TVSelectAccountForm mSelectAccount;
        /// <summary>
        /// There is one item per row of the charges grid, at most 5. Items are disposed when
        /// replaced or removed, and delVec releases them on dispose.
        /// </summary>
        private System.Collections.Generic.List<NomledgerWrapper.NominalLedgerItemShort> mOtherCharges;
        /// <summary>
        /// Serves both country combos. The address country is stored on the shadow as its ISO code,
        /// while the bank country is stored on the Bank as the list's object.
        /// </summary>
        private FrameworkStringLists.CountryShortStringList mCountryShortStringList;
        /// <summary>
        /// Can be null, as every use goes through ?.; the export format combo then shows entry 0
        /// and the stored format is null.
        /// </summary>
        private FrameworkStringLists.PaymentExportFormatStringList mPaymentExportFormatStringList;
        private NomledgerStringLists.SequenceNumberForDirectDebitFileStringList mSequenceNumberForDirectDebitFileStringList;
        private VCashbookStringLists.MaturityTypeEnumStringList mMaturityTypeEnumStringList;
        private System.Collections.Generic.List<FrameworkWrapper.PaymentExportFormat> mPaymentExportFormats;
        /// <summary>
        /// This is the opposite of mUsesReconciliation and is set in CheckCompany. It controls the
        /// payment and receipt in circulation tab and its pickers.
        /// </summary>
        private bool mUsesPaymentAndReceiptInCirculation;
        private bool mUsesReconciliation;
        /// <summary>
        /// Its Strings are matched by text: FillData looks the stored file name up with IndexOf,
        /// and RetrieveData stores the combo's text.
        /// </summary>
        private VarCom10.TTntStringList mChequeXMLStrings;
        /// <summary>
        /// Handled like mChequeXMLStrings: matched and stored by text, not by object.
        /// </summary>
        private VarCom10.TTntStringList mBillOfExchangeLayouts;
        private NomledgerHelpers.VAccountingStateHelper mStateHelper;
        private VPersonalAccStringLists.BankStatementTransferFormatTypeStringList mBankStatementTransferFormatTypeStringList;
        private VPersonalAccStringLists.ASCIITransferFormatStringList mASCIITransferFormatStringList;
        private FrameworkStringLists.PaymentExportFormatStringList mBankStatementExportFormatStringList;
        private bool mInitializedOnce;
        /// <summary>
        /// Converts between the transaction date enum and the combo index in both directions.
        /// </summary>
        private VCashbookStringLists.TransactionDateTypeStringList mTransactionDateTypeStrings;
        /// <summary>
        /// These four lists are swapped into the receipts and payments combos by
        /// InternalAccountTypeChanged: the cash lists for CASH, the bank lists for every other
        /// type.
        /// </summary>
        private NomledgerStringLists.DocumentTypeStringList mDocTypeBankreceiptsStringList;
        private NomledgerStringLists.DocumentTypeStringList mDocTypeBankpaymentsStringList;
        private NomledgerStringLists.DocumentTypeStringList mDocTypeCashreceiptsStringList;
        private NomledgerStringLists.DocumentTypeStringList mDocTypeCashpaymentsStringList;
        private VCashbookStringLists.ChequeTypeEnumStringList mChequeTypeEnumStringList;

        /// <summary>
        /// This flag is static, so a re-entry during one state's account lookup blocks lookups in
        /// every instance.
        /// </summary>
        private static bool gettingAccount;

        /// <summary>
        /// These column indexes match the layout of the charges grid: 0 is the account code and 1
        /// is the account name.
        /// </summary>
        private const int FIELD_OTHERCHARGE_NCODE = 0;
        private const int FIELD_OTHERCHARGE_OPERATOR = 1;

        public static string STATE_ID = "BankAccountsMaintenanceDetailState";
        /// <summary>
        /// Compared by exact string equality with the exporter class of the selected payment export
        /// format in UpdateReferenceLabels.
        /// </summary>
        public static string DTA_CLASS_AT = "at.priravio.accounting.domain.payment.paymul.PaymulPaymentExporter";

        /// <summary>
        /// Shows the selected account: the company's lists first (they change with the company),
        /// then a copy of the account (the shadow, which the fields edit) in the fields.
        /// </summary>
        public override void Initialize()
        {
            // The frame is bound to this state before any of its controls are filled.
            mFrame.SetState(this);
            try
            {
                // CheckCompany and InitializeOnce change combo contents, so they run inside the
                // guard and their change events are not taken as edits.
                using (new Guard(mDocumentController))
                {
                    CheckCompany();
                    InitializeOnce();
                }
                (mShadowBo as IDisposable)?.Dispose();
                // The shadow is built from the selected account, so the fields edit the shadow and
                // not the list's object until RetrieveData assigns it back.
                mShadowBo = new BankAccount(mDataSource.GetSelected());
                // The document controller gets the selected account itself, not the shadow.
                mDocumentController.SetBoInterface(mDataSource.GetSelected());
                // FillData sets up its own guard, so it does not need the one above.
                FillData();
            }
            catch (NomledgerHelpers.VAccountingStateHelperException e)
            {
                // Only accounting-helper exceptions are caught and shown; any other exception
                // leaves Initialize.
                mDocumentController.ShowException(e);
            }
        }

        public override void FillData()
        {
            using (new Guard(mDocumentController))
            {
                mFrame.CodeEdit.Text = mShadowBo.Code;
                mFrame.ShortNameEdit.Text = mShadowBo.ShortName;
                // NominalAccount is read without a null check, unlike the accounts passed to
                // ShowAccount, so the shadow must have one here.
                mFrame.NCodeOfBankAccountEdit.Text = mShadowBo.NominalAccount.GetCode().ToString();
                ShowNominalAccountName();
                mFrame.LanguageComboBox.SelectedIndex = mDefaultLanguages.GetIndex(mShadowBo.Language);
                mFrame.StreetEdit.Text = mShadowBo.Street;
                mFrame.ZipCodeEdit.Text = mShadowBo.ZipCode;
                mFrame.CityEdit.Text = mShadowBo.City;
                // FillSetting saves and restores the address country around its own call to this
                // helper, so the address selection made here is kept.
                mFrame.CountryComboBox.SelectedIndex = GetCountryIndexAndUpdateComboBoxes(CountryShort.GetByIsoCode(mShadowBo.Country));
                mFrame.TelephoneEdit.Text = mShadowBo.Telephone;
                mFrame.EMailEditPanel.Text = mShadowBo.Email;
                ShowAccount(mShadowBo.RevaluationGain, mFrame.RevaluationGainEdit, mFrame.RevaluationGainStaticText);
                ShowAccount(mShadowBo.RevaluationLoss, mFrame.RevaluationLossEdit, mFrame.RevaluationLossStaticText);
                // The previous charge items are released before the field points at the shadow's
                // list.
                NetHelpers.delVec(ref mOtherCharges);
                mOtherCharges = mShadowBo.OtherCharges;
                // The grid keeps at least one row, so an account with 0 charges still shows 1
                // empty row, while one with 3 charges shows 3 rows.
                mFrame.ChargesGrid.SetRowCount(Math.Max(1, mOtherCharges.Count));
                for (int row = 0; row < mOtherCharges.Count; row++)
                {
                    mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_NCODE, row, mOtherCharges[row].GetCode().ToString());
                    mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_OPERATOR, row, mOtherCharges[row].GetShortname().ToString());
                }
                // A missing list gives 0 through ??, and a negative index from an unknown id
                // becomes 0 through Math.Max, so the first format is selected in both cases.
                mFrame.PaymentExportFormatsComboBox.SelectedIndex = Math.Max(0, mPaymentExportFormatStringList?.GetIndexByObjectId(mShadowBo.PaymentExportFormat) ?? 0);
                mFrame.ExportPathEditPanel.Text = mShadowBo.PaymentExportPath;
                mFrame.GenerateSEPACheckBox.Checked = mShadowBo.GenerateSEPA;
                mFrame.SepaExpressDirectDebitCheckBox.Checked = mShadowBo.SepaExpressDirectDebit;
                mFrame.SequenceNoDirectDebitFileComboBox.SelectedIndex = Math.Max(0, mSequenceNumberForDirectDebitFileStringList.GetIndexByObjectId(mShadowBo.SequenceNoDirectDebitFile));
                // No Math.Max here: an index the list returns is used unchanged.
                mFrame.BankStatementTransferFormatVComboBox.SelectedIndex = mBankStatementTransferFormatTypeStringList.GetIndex(mShadowBo.BankStatementTransferFormat);
                // Matched by text. A format that is not in the list gives -1 and leaves the combo
                // without a selection.
                mFrame.AsciiTransferFormatVComboBox.SelectedIndex = mASCIITransferFormatStringList.Strings.IndexOf(mShadowBo.AsciiTransferFormat);
                mFrame.TransferFileNamePanel.Text = mShadowBo.TransferFileName;
                mFrame.BackupDirEditPanel.Text = mShadowBo.BackupDir;
                mFrame.TransactionDateVComboBox.SelectedIndex = mTransactionDateTypeStrings.GetIndex(mShadowBo.TransactionDate);
                mFrame.OCRACheckBox.Checked = mShadowBo.OCRA;
                mFrame.ChequeTypeComboBox.SelectedIndex = mChequeTypeEnumStringList.GetIndex(mShadowBo.ChequeType);
                // The cheque type can be changed only while OCRA is set.
                mFrame.ChequeTypeComboBox.Enabled = mShadowBo.OCRA;
                // A file or layout that is not in the list falls back to the first entry.
                mFrame.ChequeXMLFileComboBox.SelectedIndex = Math.Max(0, mChequeXMLStrings.Strings.IndexOf(mShadowBo.ChequeXMLFile));
                mFrame.BillOfExchangeFormComboBox.SelectedIndex = Math.Max(0, mBillOfExchangeLayouts.Strings.IndexOf(mShadowBo.BillOfExchangeLayout));
                mFrame.MaturityComboBox.SelectedIndex = mMaturityTypeEnumStringList.GetIndex(mShadowBo.Maturity);
                mFrame.AWVNumberEdit.Text = mShadowBo.AWVNumber;
                mFrame.CessionEdit.Text = mShadowBo.Cession;
                // Sets which import fields are enabled for the format just shown, while still
                // inside the guard.
                BankStatementTransferFormatChanged();
            }
            // Runs after the guard closes. It opens its own guard for the fields, then shows or
            // hides tabs and updates the actions outside it.
            InternalAccountTypeChanged();
        }

        /// <summary>
        /// The name of the nominal account beside its code.
        /// </summary>
        public void ShowNominalAccountName()
        {
            mFrame.NCodeOfBankAccountStaticText.Caption = mShadowBo.NominalAccount.GetShortname().ToString();
        }

        /// <summary>
        /// Applies what depends on the account type: the type shown, the fields of its giro or
        /// deposit setting, its currency (cash: or diverse), its document types, the tabs it has,
        /// and the actions.
        /// </summary>
        public void InternalAccountTypeChanged()
        {
            BankAccountTypeEnum type = mShadowBo.AccountType;
            // Both BANK and DEPOSIT count as bank here. CASH and any other type hide the four bank
            // tabs below.
            bool bank = type == BankAccountTypeEnum.BANK || type == BankAccountTypeEnum.DEPOSIT;
            using (new Guard(mDocumentController))
            {
                mFrame.AccountTypeComboBox.SelectedIndex = mAccountTypeStringList.GetIndex(type);
                // For types other than BANK and DEPOSIT, GetSetting returns a new empty setting,
                // so the bank fields are filled from empty values.
                FillSetting(GetSetting());
                // Diverse means a cash account whose cash setting has no currency. A bank account
                // is never diverse, so its currency combo stays enabled.
                bool diverse = type == BankAccountTypeEnum.CASH && !mShadowBo.SpecificCashSettingProp.HasCurrency;
                mFrame.DiverseCheckBox.Visible = type == BankAccountTypeEnum.CASH;
                mFrame.DiverseCheckBox.Checked = diverse;
                mFrame.CurrencyComboBox.Enabled = !diverse;
                // A diverse cash account clears the selection with -1. A cash account shows the
                // cash setting's currency, and every other type shows the account's own currency.
                mFrame.CurrencyComboBox.SelectedIndex = diverse ? -1 : mCurrencyStrings.GetIndex(type == BankAccountTypeEnum.CASH ? mShadowBo.SpecificCashSettingProp.Currency : mShadowBo.Currency);
                bool cash = type == BankAccountTypeEnum.CASH;
                // The item lists are swapped first because the index lookups below read from
                // whichever list the combo holds at that point.
                mFrame.ReceiptsDocumentTypeComboBox.VItems = cash ? mDocTypeCashreceiptsStringList : mDocTypeBankreceiptsStringList;
                mFrame.PaymentsDocumentTypeComboBox.VItems = cash ? mDocTypeCashpaymentsStringList : mDocTypeBankpaymentsStringList;
                // The cast requires both document type combos to hold
                // VObjectStringList<DocumentType>, which the assignments above guarantee. An
                // unknown id selects the first entry.
                mFrame.ReceiptsDocumentTypeComboBox.SelectedIndex = Math.Max(0, ((VObjectStringList<DocumentType>)mFrame.ReceiptsDocumentTypeComboBox.VItems).GetIndexByObjectId(mShadowBo.ReceiptsDocumentType));
                mFrame.PaymentsDocumentTypeComboBox.SelectedIndex = Math.Max(0, ((VObjectStringList<DocumentType>)mFrame.PaymentsDocumentTypeComboBox.VItems).GetIndexByObjectId(mShadowBo.PaymentsDocumentType));
            }
            // The tabs change outside the guard. Showing or hiding pages does not write to the
            // shadow.
            foreach (System.Windows.Forms.TabPage page in new[] { mFrame.BankAccountTabSheet, mFrame.BankAddressTabSheet, mFrame.PaymentsTabSheet, mFrame.AgreementsTabSheet })
            {
                if (bank)
                {
                    mFrame.PageControl1.ShowPage(page);
                }
                else
                {
                    mFrame.PageControl1.HidePage(page);
                }
            }
            InitPaymentAndReceiptInCirculation();
            UpdateActions();
            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// The account type combo: the fields of the old type go into its setting, then the new
        /// type takes over.
        /// </summary>
        public void AccountTypeComboBoxChange()
        {
            // Skips changes made while the frame is being filled, and a cleared selection, for
            // which there would be no type to switch to.
            if (mDocumentController.IsInUpdate() || mFrame.AccountTypeComboBox.SelectedIndex < 0)
            {
                return;
            }
            EnableSave();
            // This must come before the type changes, because GetSetting and SetSetting pick the
            // setting by the current type. The fields are saved into the old type's setting. If
            // the old type is neither BANK nor DEPOSIT, SetSetting stores nothing and the fields
            // read are dropped.
            SetSetting(RetrieveSetting(GetSetting()));
            mShadowBo.AccountType = mAccountTypeStringList.GetEnum(mFrame.AccountTypeComboBox.SelectedIndex);
            // Refills the fields from the new type's setting and updates the tabs and actions.
            InternalAccountTypeChanged();
        }

        /// <summary>
        /// The fields into the shadow account, and the shadow into the selected account, which the
        /// list then commits.
        /// </summary>
        public override void RetrieveData()
        {
            // Only the code is trimmed; the short name is stored as typed.
            mShadowBo.Code = mFrame.CodeEdit.Text.Trim();
            mShadowBo.ShortName = mFrame.ShortNameEdit.Text;
            // The same index variable is passed by ref to both GetObject calls below.
            int currency = mFrame.CurrencyComboBox.SelectedIndex;
            if (mShadowBo.AccountType == BankAccountTypeEnum.CASH)
            {
                // A cash account gets a new cash setting that holds only the currency: null when
                // diverse, otherwise the selected one.
                mShadowBo.SpecificCashSettingProp = new SpecificCashSetting { Currency = mFrame.DiverseCheckBox.Checked ? null : mCurrencyStrings.GetObject(ref currency) };
            }
            // The account currency is written for every type, cash included, and is null when
            // diverse is checked.
            mShadowBo.Currency = mFrame.DiverseCheckBox.Checked ? null : mCurrencyStrings.GetObject(ref currency);
            mShadowBo.Language = mDefaultLanguages.GetCode(mFrame.LanguageComboBox.SelectedIndex);
            mShadowBo.Street = mFrame.StreetEdit.Text;
            mShadowBo.ZipCode = mFrame.ZipCodeEdit.Text;
            mShadowBo.City = mFrame.CityEdit.Text;
            int country = mFrame.CountryComboBox.SelectedIndex;
            // No country selected gives a null country and not an ISO code.
            mShadowBo.Country = mCountryShortStringList.GetObject(ref country)?.ISOCode;
            mShadowBo.Telephone = mFrame.TelephoneEdit.Text;
            mShadowBo.Email = mFrame.EMailEditPanel.Text;
            // Charges for which IsNew is true are not stored on the shadow.
            mShadowBo.OtherCharges = mOtherCharges.Where(charge => !charge.IsNew()).ToList();
            mShadowBo.ReceiptsDocumentType = SelectedObjectId(mFrame.ReceiptsDocumentTypeComboBox);
            mShadowBo.PaymentsDocumentType = SelectedObjectId(mFrame.PaymentsDocumentTypeComboBox);
            int format = mFrame.PaymentExportFormatsComboBox.SelectedIndex;
            // Null when the list is missing or nothing is selected.
            mShadowBo.PaymentExportFormat = mPaymentExportFormatStringList?.GetObject(ref format)?.GetObjectID();
            mShadowBo.PaymentExportPath = mFrame.ExportPathEditPanel.Text;
            mShadowBo.GenerateSEPA = mFrame.GenerateSEPACheckBox.Checked;
            mShadowBo.SepaExpressDirectDebit = mFrame.SepaExpressDirectDebitCheckBox.Checked;
            mShadowBo.SequenceNoDirectDebitFile = SelectedObjectId(mFrame.SequenceNoDirectDebitFileComboBox);
            mShadowBo.BankStatementTransferFormat = mBankStatementTransferFormatTypeStringList.GetEnum(mFrame.BankStatementTransferFormatVComboBox.SelectedIndex);
            // The ASCII format is stored as the combo's text, so a cleared combo stores its empty
            // text.
            mShadowBo.AsciiTransferFormat = mFrame.AsciiTransferFormatVComboBox.Text;
            mShadowBo.TransferFileName = mFrame.TransferFileNamePanel.Text;
            mShadowBo.BackupDir = mFrame.BackupDirEditPanel.Text;
            mShadowBo.TransactionDate = mTransactionDateTypeStrings.GetEnum(mFrame.TransactionDateVComboBox.SelectedIndex);
            mShadowBo.OCRA = mFrame.OCRACheckBox.Checked;
            mShadowBo.ChequeType = mChequeTypeEnumStringList.GetEnum(mFrame.ChequeTypeComboBox.SelectedIndex);
            mShadowBo.ChequeXMLFile = mFrame.ChequeXMLFileComboBox.Text;
            mShadowBo.BillOfExchangeLayout = mFrame.BillOfExchangeFormComboBox.Text;
            mShadowBo.Maturity = mMaturityTypeEnumStringList.GetEnum(mFrame.MaturityComboBox.SelectedIndex);
            mShadowBo.AWVNumber = mFrame.AWVNumberEdit.Text;
            mShadowBo.Cession = mFrame.CessionEdit.Text;
            // The setting of the current type is read last. For types other than BANK and DEPOSIT,
            // SetSetting stores nothing.
            SetSetting(RetrieveSetting(GetSetting()));
            // The selected account takes the shadow's values through Assign. The list then commits
            // it.
            mDataSource.GetSelected().Assign(mShadowBo);
        }

        /// <summary>
        /// Serves both the document type combos and the sequence number combo. It tries a
        /// DocumentType list first, then a NumberSequence list, and returns null if the combo holds
        /// neither or nothing is selected.
        /// </summary>
        private static string SelectedObjectId(TVComboBox combo)
        {
            int index = combo.SelectedIndex;
            return (combo.VItems as VObjectStringList<DocumentType>)?.GetObject(ref index)?.GetObjectID()
                ?? (combo.VItems as VObjectStringList<NumberSequence>)?.GetObject(ref index)?.GetObjectID();
        }

        /// <summary>
        /// The giro setting of a bank account, the deposit setting of a deposit account, none
        /// (an empty one) for the other types.
        /// </summary>
        private SpecificGiroAndDepositSetting GetSetting()
        {
            // The fresh object returned for other types is not kept anywhere, so changes made to
            // it are lost.
            switch (mShadowBo.AccountType)
            {
                case BankAccountTypeEnum.BANK:
                    return mShadowBo.GiroSetting;
                case BankAccountTypeEnum.DEPOSIT:
                    return mShadowBo.DepositSetting;
                default:
                    return new SpecificGiroAndDepositSetting();
            }
        }

        private void SetSetting(SpecificGiroAndDepositSetting setting)
        {
            if (mShadowBo.AccountType == BankAccountTypeEnum.BANK)
            {
                // The giro setting is stored together with the cheque XML file name currently in
                // the combo.
                mShadowBo.SetGiroSetting(setting, mFrame.ChequeXMLFileComboBox.Text);
            }
            else if (mShadowBo.AccountType == BankAccountTypeEnum.DEPOSIT)
            {
                mShadowBo.DepositSetting = setting;
            }
        }

        private static void ShowAccount(NominalLedgerItemShort account, TVEditPanel edit, TVPanel name)
        {
            // A missing account shows empty text in both the code field and the name label.
            edit.Text = account?.GetCode().ToString() ?? "";
            name.Caption = account?.GetShortname().ToString() ?? "";
        }

        /// <summary>
        /// The fields of the giro or deposit setting: bank, account number, charges account,
        /// reconciliation and in-circulation accounts, agreements and forward contracts.
        /// </summary>
        private void FillSetting(SpecificGiroAndDepositSetting setting)
        {
            Bank bank = setting.BankProp;
            // The address country is saved here and restored after the helper call, so looking up
            // the bank country leaves the address country's selection as it was.
            int addressCountry = mFrame.CountryComboBox.SelectedIndex;
            int bankCountry = GetCountryIndexAndUpdateComboBoxes(bank.Country);
            mFrame.CountryComboBox.SelectedIndex = addressCountry;
            mFrame.BankCountryComboBox.SelectedIndex = bankCountry;
            mFrame.BankCodeNumberField1.Text = bank.SortingCode;
            mFrame.SwiftVEdit.Text = bank.Swift;
            mFrame.BankNameEdit.Text = bank.Name;
            mFrame.PCCodeEdit.Text = bank.PCCode;
            mFrame.IbanEdit.Text = bank.OtherReference;
            mFrame.AccountNumberEdit.Text = setting.AccountNumber;
            mFrame.ChargesIbanEdit.Text = setting.ChargesIban;
            mFrame.ChargesAccountNumberEdit.Text = setting.ChargesAccountNumber;
            mFrame.ChargesBankSortingCodeEdit.Text = setting.ChargesSortingCode;
            // A charges currency that is not in the list shows the first entry.
            mFrame.ChargesCurrencyComboBox.SelectedIndex = Math.Max(0, mChargesCurrencyStrings.GetIndex(setting.ChargesCurrency));
            ReconciliationAndRevaluation accounts = setting.ReconciliationAndRevaluationProp;
            ShowAccount(accounts.BankCharges, mFrame.BankChargesEdit, mFrame.BankChargesStaticText);
            ShowAccount(accounts.InterestOnLongTermLoans, mFrame.InterestOnLongTermLoansEdit, mFrame.InterestOnLongTermLoansStaticText);
            ShowAccount(accounts.InterestOnOverdraw, mFrame.InterestOnOverdrawEdit, mFrame.InterestOnOverdrawStaticText);
            ShowAccount(accounts.InterestGain, mFrame.InterestGainEdit, mFrame.InterestGainStaticText);
            ShowAccount(accounts.InterestLoss, mFrame.InterestLossEdit, mFrame.InterestLossStaticText);
            ShowAccount(accounts.ReceiptInCirculation, mFrame.ReceiptInCirculationEdit, mFrame.ReceiptInCirculationStaticText);
            ShowAccount(accounts.PaymentInCirculation, mFrame.PaymentInCirculationEdit, mFrame.PaymentInCirculationStaticText);
            ShowAccount(accounts.ForeignPayment, mFrame.ForeignPaymentEdit, mFrame.ForeignPaymentStaticText);
            ShowAccount(accounts.ChequePayment, mFrame.ChequePaymentVEditPanel, mFrame.ChequePaymentPanel);
            ShowAccount(accounts.ChequeReceipt, mFrame.ChequeReceiptVEditPanel, mFrame.ChequeReceiptPanel);
            ShowAccount(accounts.BillOfExchangePayment, mFrame.BillOfExchangePaymentVEditPanel, mFrame.BillOfExchangePaymentPanel);
            ShowAccount(accounts.BillOfExchangeReceipt, mFrame.BillOfExchangeReceiptVEditPanel, mFrame.BillOfExchangeReceiptPanel);
            ShowAccount(accounts.BSIPostingsWithoutMatch, mFrame.BSIPostingsWithoutMatchVEditPanel, mFrame.BSIPostingsWithoutMatchPanel);
            ShowAccount(accounts.BSIPostings, mFrame.BSIPostingsVEditPanel, mFrame.BSIPostingsPanel);
            ShowAccount(accounts.AdvicePosting, mFrame.AdvicePostingVEditPanel, mFrame.AdvicePostingPanel);
            // Each agreement becomes a function from column index to text. Column 2, for example,
            // reads the value at (BankAccountAgreementIndexEnum)2, so the grid's column order must
            // match the enum.
            FillGrid(mFrame.AgreementsGrid, setting.BankAccountAgreementsProp.Select(a => (Func<int, string>)(col => a.GetValue((BankAccountAgreementIndexEnum)col))).ToList());
            FillGrid(mFrame.ForwardContractsGrid, setting.BankAccountForwardContractsProp.Select(c => (Func<int, string>)(col => c.GetValue((BankAccountForwardContractIndexEnum)col))).ToList());
            // Runs the bank-country handler so the frame reacts to the country just set.
            BankCountryComboBoxChange();
        }

        /// <summary>
        /// The setting's own fields from the frame (the pickers write their accounts at once).
        /// </summary>
        private SpecificGiroAndDepositSetting RetrieveSetting(SpecificGiroAndDepositSetting setting)
        {
            Bank bank = setting.BankProp;
            // The bank country is stored as the list's object, unlike the address country, which
            // RetrieveData stores as an ISO code.
            int country = mFrame.BankCountryComboBox.SelectedIndex;
            bank.Country = mCountryShortStringList.GetObject(ref country);
            bank.SortingCode = mFrame.BankCodeNumberField1.Text;
            bank.Swift = mFrame.SwiftVEdit.Text;
            bank.Name = mFrame.BankNameEdit.Text;
            bank.PCCode = mFrame.PCCodeEdit.Text;
            bank.OtherReference = mFrame.IbanEdit.Text;
            setting.BankProp = bank;
            setting.AccountNumber = mFrame.AccountNumberEdit.Text;
            setting.ChargesIban = mFrame.ChargesIbanEdit.Text;
            setting.ChargesAccountNumber = mFrame.ChargesAccountNumberEdit.Text;
            setting.ChargesSortingCode = mFrame.ChargesBankSortingCodeEdit.Text;
            // The charges currency is stored as the combo's text.
            setting.ChargesCurrency = mFrame.ChargesCurrencyComboBox.Text;
            // At most as many rows as the setting already has are read. With 3 agreements and 5
            // grid rows, 3 are read; with 2 grid rows, 2 are read. Each row becomes a new
            // agreement whose values are set column by column through the enum index.
            setting.BankAccountAgreementsProp = GridRows(mFrame.AgreementsGrid, setting.BankAccountAgreementsProp.Count).Select(values =>
            {
                BankAccountAgreement agreement = new BankAccountAgreement();
                for (int col = 0; col < values.Length; col++)
                {
                    agreement.SetValue((BankAccountAgreementIndexEnum)col, values[col]);
                }
                return agreement;
            }).ToList();
            setting.BankAccountForwardContractsProp = GridRows(mFrame.ForwardContractsGrid, setting.BankAccountForwardContractsProp.Count).Select(values =>
            {
                BankAccountForwardContract contract = new BankAccountForwardContract();
                for (int col = 0; col < values.Length; col++)
                {
                    contract.SetValue((BankAccountForwardContractIndexEnum)col, values[col]);
                }
                return contract;
            }).ToList();
            // Returns the same instance it was given, with its fields overwritten.
            return setting;
        }

        /// <summary>
        /// One row per agreement or contract, each cell as its column's format takes it.
        /// </summary>
        private static void FillGrid(VStateGrid grid, List<Func<int, string>> rows)
        {
            // Unlike the charges grid, this can go down to 0 rows when the setting has no entries.
            grid.SetRowCount(rows.Count);
            for (int row = 0; row < rows.Count; row++)
            {
                for (int col = 0; col < grid.ColumnCount; col++)
                {
                    // Each cell's text is converted by ParseCellValue for its column before it is
                    // set.
                    grid.SetCellValue(col, row, grid.ParseCellValue(col, row, rows[row](col)));
                }
            }
        }

        /// <summary>
        /// Reads min(count, grid.RowCount) rows, each as an array with one string per grid column.
        /// </summary>
        private static List<string[]> GridRows(VStateGrid grid, int count) =>
            Enumerable.Range(0, Math.Min(count, grid.RowCount))
                .Select(row => Enumerable.Range(0, grid.ColumnCount).Select(col => grid.GetCellValueAsString(col, row)).ToArray()).ToList();

        /// <summary>
        /// The reference labels follow the payment format: the Austrian Paymul format names the
        /// bank code and account number of the ordering party.
        /// </summary>
        private void UpdateReferenceLabels()
        {
            int index = mFrame.PaymentExportFormatsComboBox.SelectedIndex;
            // A missing list or no selection makes paymul false, so the default labels are shown.
            bool paymul = mPaymentExportFormatStringList?.GetObject(ref index)?.GetExporterClass() == DTA_CLASS_AT;
            mFrame.BankCodeNumberLabel.Text = paymul ? "BLZ Auftraggeber" : "Bankleitzahl";
            mFrame.AccountNumberLabel.Text = paymul ? "Konto Auftraggeber" : "Kontonummer";
        }

        /// <summary>
        /// The import fields follow the statement format: none without a format, the ASCII
        /// format only for ASCII.
        /// </summary>
        private void BankStatementTransferFormatChanged()
        {
            // The index check below is made separately because the enum is read even when nothing
            // is selected.
            BankStatementTransferFormatTypeEnum format = mBankStatementTransferFormatTypeStringList.GetEnum(mFrame.BankStatementTransferFormatVComboBox.SelectedIndex);
            // Import is on only when a format other than BSTFRT_NONE is selected.
            bool import = mFrame.BankStatementTransferFormatVComboBox.SelectedIndex >= 0 && format != BankStatementTransferFormatTypeEnum.BSTFRT_NONE;
            mFrame.AsciiTransferFormatVComboBox.Enabled = import && format == BankStatementTransferFormatTypeEnum.BSTFRT_ASCII;
            // A disabled ASCII combo is cleared, so no ASCII format stays selected for a format
            // that does not use one.
            if (!mFrame.AsciiTransferFormatVComboBox.Enabled)
            {
                mFrame.AsciiTransferFormatVComboBox.SelectedIndex = -1;
            }
            mFrame.TransferFileNamePanel.Enabled = import;
            mFrame.BackupDirEditPanel.Enabled = import;
            mFrame.TransactionDateVComboBox.Enabled = import;
        }

        public void AddAgreement()
        {
            // A new empty agreement is appended, and a new list is built and assigned to the
            // setting.
            ChangeSetting(setting => setting.BankAccountAgreementsProp = setting.BankAccountAgreementsProp.Concat(new[] { new BankAccountAgreement() }).ToList());
        }

        public void RemoveAgreement()
        {
            // The row is read before ChangeSetting refills the grid. If the index matches no
            // agreement, for example -1, the filter keeps them all.
            int row = mFrame.AgreementsGrid.GetSelectedRowIndex();
            ChangeSetting(setting => setting.BankAccountAgreementsProp = setting.BankAccountAgreementsProp.Where((agreement, i) => i != row).ToList());
        }

        public void AddForwardContract()
        {
            // A new empty forward contract is appended, the same way as in AddAgreement.
            ChangeSetting(setting => setting.BankAccountForwardContractsProp = setting.BankAccountForwardContractsProp.Concat(new[] { new BankAccountForwardContract() }).ToList());
        }

        public void RemoveForwardContract()
        {
            // The row is taken before the refill. An index that matches no contract removes
            // nothing.
            int row = mFrame.ForwardContractsGrid.GetSelectedRowIndex();
            ChangeSetting(setting => setting.BankAccountForwardContractsProp = setting.BankAccountForwardContractsProp.Where((contract, i) => i != row).ToList());
        }

        /// <summary>
        /// Changes the agreements or contracts of a bank or deposit account: the fields go into
        /// the setting first, then the setting is changed and shown again.
        /// </summary>
        private void ChangeSetting(Action<SpecificGiroAndDepositSetting> change)
        {
            // Account types without a giro or deposit setting ignore these actions.
            if (mShadowBo.AccountType != BankAccountTypeEnum.BANK && mShadowBo.AccountType != BankAccountTypeEnum.DEPOSIT)
            {
                return;
            }
            // The fields are read before the change so grid edits not yet saved are kept. With 2
            // agreements, an add gives 3, and FillSetting then shows 3 rows.
            SpecificGiroAndDepositSetting setting = RetrieveSetting(GetSetting());
            change(setting);
            SetSetting(setting);
            // The refill runs under the guard so the grid and combo updates it causes are not
            // taken as edits.
            using (new Guard(mDocumentController))
            {
                FillSetting(setting);
            }
            // After the refill, saving is enabled and the actions are updated, because the row
            // counts have changed.
            EnableSave();
            UpdateActions();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed teardown runs only when disposing explicitly. The finalizer path goes
            // straight to the base with false.
            if (disposing)
            {
                try
                {
                    // The cleanup is in a try block, so base.Dispose(true) runs even if
                    // one of the resources throws.
                    this.DisposeMembers();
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
    }
}
