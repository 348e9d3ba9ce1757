/*
 * Drives the detail frame for editing one bank account. The constructor fills the frame's combo
 * boxes from string lists and registers the translatable ones. The event handlers then move user
 * input from the frame controls into the BankAccount held in mShadowBo. Most handlers pick a
 * nominal account through the shared mSelectAccount dialog, using a ledger from GetLedger. They
 * rebuild the giro or deposit setting, change one account in its reconciliation block and store
 * the setting back on mShadowBo, calling EnableSave when something changed. Until CheckCompany
 * runs, the mUsesReconciliation and mUsesPaymentAndReceiptInCirculation flags that those handlers
 * and InitPaymentAndReceiptInCirculation consult stay false, as the constructor sets them.
 */
using BankAccountsMaintenance;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using VarCom10;

namespace BankAccountsMaintenance
{
    public partial class BankAccountsMaintenanceDetailState
    {
        /// <summary>
        /// Frame whose controls this state reads and writes; every handler goes through it, and
        /// GetTranslator returns its Translator, so the string-list registration in the constructor
        /// depends on it being set first.
        /// </summary>
        private TVBankAccountsMaintenanceDetailFrame mFrame;
        /// <summary>
        /// Builds the state for one detail frame: it stores the frame and controller, gives the
        /// owned members known starting values, then creates the helper, shadow BankAccount,
        /// account selection dialog and every combo-box string list. If an unguarded step throws,
        /// the finally block disposes the base part before the exception leaves the constructor.
        /// Failures while loading export formats are caught, shown to the user and do not stop
        /// construction.
        /// </summary>
        public BankAccountsMaintenanceDetailState(TVBankAccountsMaintenanceDetailFrame frame, BankAccountsMaintenanceController controller, VarCom10.DataSource<PersonalAccWrapper.BankAccount, VarCom10.EmptyData> data_source)
            : base(controller, data_source)
        {
            // Assigned before anything else because GetTranslator, used by the Register calls
            // below, reads mFrame.Translator.
            this.mFrame = frame;
            this.mController = controller;
            // DisposeMembers checks each owned member against null before disposing it, and
            // CheckCompany disposes the document-type lists only when they are non-null, so null
            // is the expected starting value for all of them.
            this.mSelectAccount = null;
            this.mOtherCharges = null;
            this.mPaymentExportFormatStringList = null;
            // Both flags stay false until CheckCompany reads the finance setup; while false, the
            // account handlers called without showForced clear their accounts instead of opening
            // the search.
            this.mUsesPaymentAndReceiptInCirculation = false;
            this.mUsesReconciliation = false;
            this.mChequeXMLStrings = null;
            this.mBillOfExchangeLayouts = null;
            this.mStateHelper = null;
            // InitializeOnce sets this to true so that its lists are built only on the first call.
            this.mInitializedOnce = false;
            this.mDocTypeBankreceiptsStringList = null;
            this.mDocTypeBankpaymentsStringList = null;
            this.mDocTypeCashreceiptsStringList = null;
            this.mDocTypeCashpaymentsStringList = null;

            // Temporary format lists used only to read exporter class names; each is disposed in
            // its own finally once its names have been copied into the layout lists.
            FrameworkStringLists.PaymentExportFormatStringList chequeFormats_l = null;
            FrameworkStringLists.PaymentExportFormatStringList billFormats_l = null;

            // Becomes true only after the last setup step; the outer finally reads it to tell
            // normal completion from an exception leaving the constructor.
            bool ok = false;
            try {
                // The helper later supplies the company, finance setup and base currency to
                // CheckCompany, GetLedger, GetBaseCurrency and the object-detail methods.
                this.mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
                // mShadowBo starts as an empty BankAccount; every later handler reads and writes
                // the account's data through it.
                this.mShadowBo = new PersonalAccWrapper.BankAccount();
                // One selection dialog is reused by every account handler; after ShowAccounts each
                // handler reads the user's choice through GetSelectedAccount.
                this.mSelectAccount = new VNomledgerDialogs.TVSelectAccountForm();

                this.mAccountTypeStringList = new VCashbookStringLists.BankAccountTypeStringList();
                // Items are added as plain strings in list order, so a combo index maps back to an
                // account type through mAccountTypeStringList.GetEnum, as GetBankOrCashAccount and
                // InitPaymentAndReceiptInCirculation do.
                this.mFrame.AccountTypeComboBox.Items.AddRange(this.mAccountTypeStringList.Strings.ToArray());
                // Registering the list lets TranslationStarted refill the combo with the
                // translated strings later.
                this.GetTranslator().Register(this.mAccountTypeStringList, "1100");


                // VItems binds the combo to the list itself, so combo indexes and
                // mCurrencyStrings.GetIndex results refer to the same positions, which
                // GetBankOrCashAccount and DiverseCheckBoxClick rely on.
                this.mCurrencyStrings = new FrameworkStringLists.CurrencyStringList();
                this.mFrame.CurrencyComboBox.VItems = this.mCurrencyStrings;

                // The charges currency list is built with the true argument, unlike
                // mCurrencyStrings; BankCountryComboBoxChange resets this combo to index 0
                // whenever the charges fields are disabled.
                this.mChargesCurrencyStrings = new FrameworkStringLists.CurrencyStringList(true);
                this.mFrame.ChargesCurrencyComboBox.VItems = this.mChargesCurrencyStrings;

                // Language list bound to the language combo; CheckValues requires a selection
                // there for BANK and DEPOSIT accounts.
                this.mDefaultLanguages = new VarCom10.LanguageStringList();
                this.mFrame.LanguageComboBox.VItems = this.mDefaultLanguages;

                // Cheque type and maturity lists follow the fill-then-register pattern of the
                // account types, so TranslationStarted can rebuild their combos too.
                this.mChequeTypeEnumStringList = new VCashbookStringLists.ChequeTypeEnumStringList();
                this.mFrame.ChequeTypeComboBox.Items.AddRange(this.mChequeTypeEnumStringList.Strings.ToArray());
                this.GetTranslator().Register(this.mChequeTypeEnumStringList, "ChequeTypeEnumStringList");

                // The maturity combo is filled from the list strings in list order and registered
                // under its own translator key.
                this.mMaturityTypeEnumStringList = new VCashbookStringLists.MaturityTypeEnumStringList();
                this.mFrame.MaturityComboBox.Items.AddRange(this.mMaturityTypeEnumStringList.Strings.ToArray());
                this.GetTranslator().Register(this.mMaturityTypeEnumStringList, "MaturityTypeEnumStringList");

                {
                    // The country list is fetched from the document controller by name rather than
                    // created here, and one instance feeds both the bank country and the address
                    // country combos.
                    System.String listName_l = "CountryShortStringList";

                    // GetStringList takes the name by ref; the result is cast to the country list
                    // type whose GetObject, GetIndex and GetIndexByIsoCode methods the country
                    // handlers call.
                    this.mCountryShortStringList = (FrameworkStringLists.CountryShortStringList)this.mDocumentController.GetStringList(ref listName_l);
                    this.mFrame.CountryComboBox.VItems = this.mCountryShortStringList;
                    // Sharing one list keeps both combos' indexes aligned;
                    // GetCountryIndexAndUpdateComboBoxes rebinds both after adding an item.
                    this.mFrame.BankCountryComboBox.VItems = this.mCountryShortStringList;
                }

                // A failure while loading the bank-transfer export formats is shown and
                // construction carries on.
                try
                {
                    // Bank-transfer export formats are built with true as the second argument,
                    // while the cheque and bill-of-exchange format lists below pass false; index 0
                    // preselects the first entry.
                    this.mPaymentExportFormatStringList = new FrameworkStringLists.PaymentExportFormatStringList(FrameworkWrapper.PaymentExportFormatTypeEnum.BW_PE_TPT_BANK_TRANSFERS, true);
                    this.mFrame.PaymentExportFormatsComboBox.VItems = this.mPaymentExportFormatStringList;
                    this.mFrame.PaymentExportFormatsComboBox.SelectedIndex = 0;
                }
                catch (BaseWrapper.VException exception_l)
                {
                    // After a failure here mPaymentExportFormatStringList may still be null, which
                    // DisposeMembers tolerates through its null check.
                    this.mDocumentController.ShowException(exception_l);
                }

                // Cheque layout choices, in this order: a single-space entry, the fixed layout
                // file names below, then the exporter class name of every cheque payment export
                // format.
                this.mChequeXMLStrings = new VarCom10.TTntStringList();
                this.mChequeXMLStrings.Add(" ");
                this.mChequeXMLStrings.Add("ChequeDE.jrxml");
                this.mChequeXMLStrings.Add("PaymentSessionReportDE.jrxml");
                this.mChequeXMLStrings.Add("PaymentSessionReportUK.jrxml");
                this.mChequeXMLStrings.Add("PaymentSessionReportUSA.jrxml");
                this.mChequeXMLStrings.Add("PaymentSessionReportDEA5.jrxml");
                this.mChequeXMLStrings.Add("PSRDEWithoutCurrencyLargeTopMargin.jrxml");
                this.mChequeXMLStrings.Add("ChequeUSASmallFanfold.jrxml");
                this.mChequeXMLStrings.Add("ChequeDEPlainWithCurrency.jrxml");
                this.mChequeXMLStrings.Add("PSRDEWithDiscount.jrxml");
                this.mChequeXMLStrings.Add("TirolerSparkasseCheque.jrxml");
                this.mChequeXMLStrings.Add("KreissparkasseGarmisch.jrxml");
                this.mChequeXMLStrings.Add("BanquePopulaire.jrxml");
                this.mChequeXMLStrings.Add("ChequeHypoBank.jrxml");

                // Loading cheque export formats is guarded on its own; on failure the exception is
                // shown and the fixed layout names stay in the list.
                try
                {
                    // Only the exporter class names are taken from this list; the list itself is
                    // disposed in the finally below.
                    chequeFormats_l = new FrameworkStringLists.PaymentExportFormatStringList(FrameworkWrapper.PaymentExportFormatTypeEnum.BW_PE_TPT_CHEQUE_PAYMENTS, false);
                    {
                        for (int i_l = 0; i_l < chequeFormats_l.Count; i_l++)
                        {
                            // GetObject takes the loop index by ref; each format adds its exporter
                            // class name after the fixed names, in list order.
                            this.mChequeXMLStrings.Add(chequeFormats_l.GetObject(ref i_l).GetExporterClass());
                        }
                    }
                }
                catch (BaseWrapper.VException exception_l)
                {
                    this.mDocumentController.ShowException(exception_l);
                }
                finally
                {
                    // Disposed whether reading succeeded or not, since only the copied names are
                    // kept.
                    if (chequeFormats_l != null) chequeFormats_l.Dispose();
                }
                // Filled after the try, so the combo shows the fixed names even when exporter
                // loading failed.
                this.mFrame.ChequeXMLFileComboBox.Items.AddRange(this.mChequeXMLStrings.Strings.ToArray());

                // Bill-of-exchange layouts follow the cheque scheme: a single-space entry, fixed
                // report file names, then exporter class names from the bill-of-exchange export
                // formats.
                this.mBillOfExchangeLayouts = new VarCom10.TTntStringList();
                mBillOfExchangeLayouts.Add(" ");
                mBillOfExchangeLayouts.Add("BillOfExchangeReport.jrxml");
                mBillOfExchangeLayouts.Add("BillOfExchangeReportDE.jrxml");
                mBillOfExchangeLayouts.Add("BillOfExchangeReportFR.jrxml");

                // A load failure here is shown to the user and the fixed layout names remain
                // available.
                try
                {
                    billFormats_l = new FrameworkStringLists.PaymentExportFormatStringList(FrameworkWrapper.PaymentExportFormatTypeEnum.BW_PE_TPT_BILL_OF_EXCHANGES, false);
                    {
                        for (int i_l = 0; i_l < billFormats_l.Count; i_l++)
                        {
                            this.mBillOfExchangeLayouts.Add(billFormats_l.GetObject(ref i_l).GetExporterClass());
                        }
                    }
                }
                catch (BaseWrapper.VException exception_l)
                {
                    this.mDocumentController.ShowException(exception_l);
                }
                finally
                {
                    // The temporary format list is released on every path once its names are
                    // copied.
                    if (billFormats_l != null) billFormats_l.Dispose();
                }
                // Copied into the combo after the try, so the fixed names appear whether or not
                // exporter loading worked.
                this.mFrame.BillOfExchangeFormComboBox.Items.AddRange(this.mBillOfExchangeLayouts.Strings.ToArray());

                // Bank statement transfer formats are license-filtered, registered for translation
                // and then copied into the combo, in that order, so combo positions match the list
                // after any removal.
                this.mBankStatementTransferFormatTypeStringList = new VPersonalAccStringLists.BankStatementTransferFormatTypeStringList();
                // Without the "BIVMT940" license, the BSTFRT_MT940 entry is removed before the
                // list is registered and copied, so that format is never offered.
                if (!BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("BIVMT940"))
                {
                    this.mBankStatementTransferFormatTypeStringList.RemoveVObject(PersonalAccWrapper.BankStatementTransferFormatTypeEnum.BSTFRT_MT940);
                }
                this.GetTranslator().Register(this.mBankStatementTransferFormatTypeStringList, "BankStatementTransferFormatTypeStringList");
                this.mFrame.BankStatementTransferFormatVComboBox.Items.AddRange(this.mBankStatementTransferFormatTypeStringList.Strings.ToArray());


                // Transaction date types are registered before the combo is filled;
                // TranslationStarted refills this combo as well.
                this.mTransactionDateTypeStrings = new VCashbookStringLists.TransactionDateTypeStringList();
                this.GetTranslator().Register(this.mTransactionDateTypeStrings, "TransactionDateTypeStringList");
                this.mFrame.TransactionDateVComboBox.Items.AddRange(this.mTransactionDateTypeStrings.Strings.ToArray());
                // Setting -1 leaves the transaction date type unselected at start.
                this.mFrame.TransactionDateVComboBox.SelectedIndex = -1;

                // The bank code, SWIFT and charges sorting code controls get the document
                // controller; they are also the controls that BankCountryComboBoxChange gives a
                // bank institution filter.
                this.mFrame.BankCodeNumberField1.SetDocumentController(this.mDocumentController);
                this.mFrame.SwiftVEdit.SetDocumentController(this.mDocumentController);
                this.mFrame.ChargesBankSortingCodeEdit.SetDocumentController(this.mDocumentController);

                // Reached only when every step above completed; a throw from an unguarded step
                // skips it and leaves ok false.
                ok = true;
            }
            finally
            {
                // ok is false only while an exception is leaving the constructor; that exception
                // still propagates after this block.
                if (!ok)
                {
                    // discard incomplete instance
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Detaches this state from the frame with SetState(null) first, then disposes every owned
        /// string list, the helper, the selection dialog and the shadow account, each after a null
        /// check so a partly built state can be released. The other-charges vector goes last
        /// through delVec.
        /// </summary>
        private void DisposeMembers()
        {
            mFrame.SetState(null);
            {
                if (this.mTransactionDateTypeStrings != null) this.mTransactionDateTypeStrings.Dispose();
                if (this.mStateHelper != null) this.mStateHelper.Dispose();
                if (this.mPaymentExportFormatStringList != null) this.mPaymentExportFormatStringList.Dispose();
                if (this.mDocTypeBankreceiptsStringList != null) this.mDocTypeBankreceiptsStringList.Dispose();
                if (this.mDocTypeBankpaymentsStringList != null) this.mDocTypeBankpaymentsStringList.Dispose();
                if (this.mDocTypeCashreceiptsStringList != null) this.mDocTypeCashreceiptsStringList.Dispose();
                if (this.mDocTypeCashpaymentsStringList != null) this.mDocTypeCashpaymentsStringList.Dispose();
                if (this.mChequeTypeEnumStringList != null) this.mChequeTypeEnumStringList.Dispose();
                if (this.mBillOfExchangeLayouts != null) this.mBillOfExchangeLayouts.Dispose();
                if (this.mChequeXMLStrings != null) this.mChequeXMLStrings.Dispose();
                if (this.mCurrencyStrings != null) this.mCurrencyStrings.Dispose();
                if (this.mChargesCurrencyStrings != null) this.mChargesCurrencyStrings.Dispose();
                if (this.mDefaultLanguages != null) this.mDefaultLanguages.Dispose();
                if (this.mAccountTypeStringList != null) this.mAccountTypeStringList.Dispose();
                if (this.mSelectAccount != null) this.mSelectAccount.Dispose();
                if (this.mShadowBo != null) this.mShadowBo.Dispose();
            }
            {
                // Nulled after disposal, so later null checks on mShadowBo, such as those in
                // CanEditAgreement and CanEditForwardContract, return early rather than reaching a
                // disposed object.
                this.mShadowBo = null;
            }
            {
                // mOtherCharges is handed to delVec by ref; UpdateActions treats a null list as
                // having no charges and disables both charge actions.
                VarCom10.NetHelpers.delVec(ref this.mOtherCharges);
            }
        }

        /// <summary>
        /// Every Register call in the constructor goes through here, so the translator used is the
        /// frame's own.
        /// </summary>
        public override VarCom10.TVTranslator GetTranslator()
        {
            return this.mFrame.Translator;
        }

        /// <summary>
        /// Validates the frame before saving, in a fixed order: the first failing check switches to
        /// the tab holding the control, focuses it and throws a BankAccount exception with its own
        /// code, so later checks are not reached. The code and nominal account code are always
        /// required, bank country except for CASH and CREDIT, currency except for CASH, and BANK
        /// and DEPOSIT also need a language and an address country.
        /// </summary>
        public override void CheckValues()
        {
            // Trim makes a whitespace-only code count as empty; no tab switch is made for this
            // field.
            if (String.IsNullOrEmpty(this.mFrame.CodeEdit.Text.Trim()))
            {
                this.mFrame.CodeEdit.Focus();
                BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10008);
            }

            // Example: a CREDIT account without a bank country passes this check, while a BANK
            // account without one fails with the same code used for a missing address country.
            if (this.mShadowBo.AccountType != PersonalAccWrapper.BankAccountTypeEnum.CASH &&
                this.mShadowBo.AccountType != PersonalAccWrapper.BankAccountTypeEnum.CREDIT &&
                String.IsNullOrEmpty(this.mFrame.BankCountryComboBox.Text))
            {
                this.mFrame.PageControl1.ActivePage = this.mFrame.BankAccountTabSheet;
                this.mFrame.BankCountryComboBox.Focus();
                BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10009);
            }

            // The nominal account code is required for every account type, including CASH and
            // CREDIT.
            if (String.IsNullOrEmpty(this.mFrame.NCodeOfBankAccountEdit.Text.Trim()))
            {
                this.mFrame.PageControl1.ActivePage = this.mFrame.BankAccountTabSheet;
                this.mFrame.NCodeOfBankAccountEdit.Focus();
                BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10003);
            }

            // SelectedIndex -1 means no currency is chosen; only CASH accounts may save that way,
            // which fits DiverseCheckBoxClick clearing the currency when its box is ticked.
            if (this.mShadowBo.AccountType != PersonalAccWrapper.BankAccountTypeEnum.CASH && this.mFrame.CurrencyComboBox.SelectedIndex == -1)
            {
                this.mFrame.PageControl1.ActivePage = this.mFrame.BankAccountTabSheet;
                this.mFrame.CurrencyComboBox.Focus();
                BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10006);
            }

            // BANK and DEPOSIT accounts additionally need bank address data, found on
            // BankAddressTabSheet.
            if (this.mShadowBo.AccountType == PersonalAccWrapper.BankAccountTypeEnum.BANK ||
                this.mShadowBo.AccountType == PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT)
            {
                if (String.IsNullOrEmpty(this.mFrame.BankCountryComboBox.Text))
                {
                    this.mFrame.PageControl1.ActivePage = this.mFrame.BankAccountTabSheet;
                    this.mFrame.BankCountryComboBox.Focus();
                    BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10009);
                }

                // A language is required here; the combo is bound to mDefaultLanguages in the
                // constructor.
                if (this.mFrame.LanguageComboBox.SelectedIndex == -1)
                {
                    this.mFrame.PageControl1.ActivePage = this.mFrame.BankAddressTabSheet;
                    this.mFrame.LanguageComboBox.Focus();
                    BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10005);
                }

                // The address country uses the same country list as the bank country but its own
                // combo and the same error code as the bank-country checks.
                if (String.IsNullOrEmpty(this.mFrame.CountryComboBox.Text))
                {
                    this.mFrame.PageControl1.ActivePage = this.mFrame.BankAddressTabSheet;
                    this.mFrame.CountryComboBox.Focus();
                    BaseWrapper.VExceptionMgr.ThrowException("BankAccount", 10009);
                }
            }

        }

        public override System.String GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        /// Refreshes the enabled state of the charge, agreement and forward-contract actions from
        /// current data. Add charge is allowed while fewer than five charges exist and Remove while
        /// at least one exists; with no list both are off. Agreement and contract removal look at
        /// the giro setting for BANK or the deposit setting for DEPOSIT; for any other type the
        /// method returns early and leaves those two actions as they were.
        /// </summary>
        public override void UpdateActions()
        {
            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;
            if (this.mOtherCharges == null)
            {
                mFrame.AddChargeAction.Enabled = false;
                mFrame.RemoveChargeAction.Enabled = false;
            }
            else
            {
                // Example: four charges enable Add and a fifth disables it; zero charges leave Add
                // on and Remove off.
                if (this.mOtherCharges.Count < 5)
                {
                    mFrame.AddChargeAction.Enabled = true;
                }
                else
                {
                    mFrame.AddChargeAction.Enabled = false;
                }
                if (this.mOtherCharges.Count > 0)
                {
                    mFrame.RemoveChargeAction.Enabled = true;
                }
                else
                {
                    mFrame.RemoveChargeAction.Enabled = false;
                }
            }

            // The switch below replaces this object with the setting matching the account type;
            // any other type returns before the agreement and contract actions are touched.
            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (this.mShadowBo.AccountType)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.DepositSetting);
                        break;
                    }
                default: return;
            }

            // Remove agreement is enabled only when the chosen setting holds at least one
            // agreement.
            if (setting_l.BankAccountAgreementsProp.Count > 0)
            {
                mFrame.RemoveAgreementAction.Enabled = true;
            }
            else
            {
                mFrame.RemoveAgreementAction.Enabled = false;
            }


            // Forward contracts are read from the giro or deposit setting picked by the same
            // account-type rule.
            switch (this.mShadowBo.AccountType)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.DepositSetting);
                        break;
                    }
                default: return;
            }
            // Remove contract is enabled only when at least one forward contract exists in that
            // setting.
            if (setting_l.BankAccountForwardContractsProp.Count > 0)
            {
                mFrame.RemoveContractAction.Enabled = true;
            }
            else
            {
                mFrame.RemoveContractAction.Enabled = false;
            }
        }

        /// <summary>
        /// After a locale change the reference labels are rebuilt through UpdateReferenceLabels,
        /// the same call SetPaymentExportFormat makes.
        /// </summary>
        public override void EndLocaleUpdate()
        {
            UpdateReferenceLabels();
        }

        /// <summary>
        /// Refills the five enum-backed combos from their registered string lists so they show the
        /// current translation. Clearing Items drops the selection, so each combo's SelectedIndex
        /// is saved first and reapplied after AddRange.
        /// </summary>
        public override void TranslationStarted()
        {
            int index_l;
            index_l = this.mFrame.AccountTypeComboBox.SelectedIndex;
            this.mFrame.AccountTypeComboBox.Items.Clear();
            this.mFrame.AccountTypeComboBox.Items.AddRange(this.mAccountTypeStringList.Strings.ToArray());
            this.mFrame.AccountTypeComboBox.SelectedIndex = index_l;
            index_l = this.mFrame.ChequeTypeComboBox.SelectedIndex;
            this.mFrame.ChequeTypeComboBox.Items.Clear();
            this.mFrame.ChequeTypeComboBox.Items.AddRange(this.mChequeTypeEnumStringList.Strings.ToArray());
            this.mFrame.ChequeTypeComboBox.SelectedIndex = index_l;
            index_l = this.mFrame.MaturityComboBox.SelectedIndex;
            this.mFrame.MaturityComboBox.Items.Clear();
            this.mFrame.MaturityComboBox.Items.AddRange(this.mMaturityTypeEnumStringList.Strings.ToArray());
            this.mFrame.MaturityComboBox.SelectedIndex = index_l;
            index_l = this.mFrame.BankStatementTransferFormatVComboBox.SelectedIndex;
            this.mFrame.BankStatementTransferFormatVComboBox.Items.Clear();
            this.mFrame.BankStatementTransferFormatVComboBox.Items.AddRange(this.mBankStatementTransferFormatTypeStringList.Strings.ToArray());
            this.mFrame.BankStatementTransferFormatVComboBox.SelectedIndex = index_l;
            index_l = this.mFrame.TransactionDateVComboBox.SelectedIndex;
            this.mFrame.TransactionDateVComboBox.Items.Clear();
            this.mFrame.TransactionDateVComboBox.Items.AddRange(this.mTransactionDateTypeStrings.Strings.ToArray());
            this.mFrame.TransactionDateVComboBox.SelectedIndex = index_l;
        }

        /// <summary>
        /// Prefills the mailer's recipient with mailto before its dialog opens; the mailer is
        /// disposed after the try block once the dialog and any sending have finished or failed.
        /// </summary>
        public void DisplayEmailInBrowser(System.String mailto)
        {
            VarCom10.TVMailer mailer = null;

            mailer = new VarCom10.TVMailer();
            mailer.ToAddress = mailto;
            try
            {
                // The mail is sent only if the user confirms the dialog. Any error from connecting
                // or sending is shown to the user.
                if (mailer.MailDialog())
                {
                    mailer.Connect();
                    mailer.SendMail();
                }
            }
            catch (System.Exception exception_l)
            {
                this.mDocumentController.ShowException(exception_l);
            }

            if (mailer != null) mailer.Dispose();
        }

        /// <summary>
        /// Keeps express direct debit consistent with SEPA generation: unticking SEPA also unticks
        /// and disables the express option, while ticking SEPA only re-enables it and leaves its
        /// checked state as it is. BankCountryComboBoxChange calls this after it changes the SEPA
        /// box.
        /// </summary>
        public void GenerateSEPADataChanged()
        {
            if (!this.mFrame.GenerateSEPACheckBox.Checked)
            {
                mFrame.SepaExpressDirectDebitCheckBox.Checked = false;
                mFrame.SepaExpressDirectDebitCheckBox.Enabled = false;
            }
            else
            {
                mFrame.SepaExpressDirectDebitCheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// Lets the user pick the main nominal account of the bank account. The search is limited
        /// to the BANK asset category, or CASH when the account type combo shows CASH. When the
        /// confirmed choice differs from mShadowBo.NominalAccount, save is enabled and, for
        /// non-CASH types, the currency follows the ledger item's currency, or the base currency
        /// for a new account; the choice and its code are then stored either way.
        /// </summary>
        public void GetBankOrCashAccount(bool showForced)
        {
            NomledgerWrapper.NominalLedger ledger_l;

            NomledgerWrapper.AssetEnum assetCategory_l = NomledgerWrapper.AssetEnum.BANK;

            NomledgerWrapper.NominalLedgerItemMedium accountItem_l;

            DialogResult returnedButton_l;

            // With no account type selected the search keeps the BANK category.
            if (this.mFrame.AccountTypeComboBox.SelectedIndex != -1)
            {
                PersonalAccWrapper.BankAccountTypeEnum accountType_l;
                accountType_l = this.mAccountTypeStringList.GetEnum(this.mFrame.AccountTypeComboBox.SelectedIndex);
                if (accountType_l == PersonalAccWrapper.BankAccountTypeEnum.CASH)
                {
                    assetCategory_l = NomledgerWrapper.AssetEnum.CASH;
                }
            }

            // Unlike the reconciliation handlers, an empty code without showForced just returns
            // and clears nothing.
            if (String.IsNullOrEmpty(this.mFrame.NCodeOfBankAccountEdit.Text) && !showForced)
            {
                return;
            }

            // GetLedger hands over a new ledger that this method owns, hence the Dispose in the
            // finally right after the dialog.
            this.GetLedger(out ledger_l);
            try
            {
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.NCodeOfBankAccountEdit.Text.Trim(), ledger_l, assetCategory_l, true, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            // Cancel, or OK without a selection, changes nothing, including the edit text.
            if (returnedButton_l == DialogResult.OK && this.mSelectAccount.GetSelectedAccount() != null)
            {
                if (this.mShadowBo.NominalAccount.IsEqual(mSelectAccount.GetSelectedAccount()) == false)
                {
                    this.EnableSave();
                    // CASH accounts keep their currency untouched; for other types the ledger item
                    // for the current company decides it.
                    if (this.mAccountTypeStringList.GetEnum(this.mFrame.AccountTypeComboBox.SelectedIndex) != PersonalAccWrapper.BankAccountTypeEnum.CASH)
                    {
                        accountItem_l = new NomledgerWrapper.NominalLedgerItemMedium(mSelectAccount.GetSelectedAccount().GetNominalLedgerItemMedium(this.mController.GetCurrentCompany()));
                        try
                        {
                            // Example: picking an account that carries a currency sets that
                            // currency in mShadowBo and the combo; an account without one leaves
                            // an existing bank account's currency alone, while a new bank account
                            // gets the base currency.
                            if (accountItem_l.HasCurrency())
                            {
                                this.mShadowBo.Currency = accountItem_l.GetCurrency();
                                this.mFrame.CurrencyComboBox.SelectedIndex = this.mCurrencyStrings.GetIndex(accountItem_l.GetCurrency().Code);
                            }
                            else if (this.mShadowBo.IsNew())
                            {
                                this.mShadowBo.Currency = GetBaseCurrency();
                                this.mFrame.CurrencyComboBox.SelectedIndex = this.mCurrencyStrings.GetIndex(GetBaseCurrency().Code);
                            }
                        }
                        finally
                        {
                            // The ledger item is created only for this currency lookup and is
                            // disposed straight after.
                            accountItem_l.Dispose();
                        }
                    }
                }

                // Stored even when the choice equals the current account, so the edit text is
                // always replaced by the account's own code.
                this.mShadowBo.NominalAccount = this.mSelectAccount.GetSelectedAccount();
                this.mFrame.NCodeOfBankAccountEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
            }
        }

        /// <summary>
        /// Allows to select the account for bank charges.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetBankChargesAccount(bool showForced)
        {
            // Picks the bank charges account held in the reconciliation data of the giro setting
            // (BANK) or deposit setting (DEPOSIT). Without showForced, an empty edit or
            // mUsesReconciliation being false clears the stored account and the display; otherwise
            // the dialog searches CHARGES accounts. Afterwards the setting is rebuilt from
            // mShadowBo, its reconciliation block updated and stored back through SetGiroSetting
            // or DepositSetting. For other account types the changes reach only the frame.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Example: showForced false with text in the edit but bank reconciliation off in the
            // finance setup still takes this branch and removes the stored bank charges account.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.BankChargesEdit.Text) || !this.mUsesReconciliation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                // For CASH or CREDIT the switch keeps this default setting and the write-back
                // switch below skips it, so only the edit and caption are cleared.
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.BankCharges = null;
                this.mFrame.BankChargesEdit.Text = "";
                this.mFrame.BankChargesStaticText.Caption = "";
                // The changed reconciliation block is assigned back to the setting, and the
                // setting back to mShadowBo below, instead of relying on the change reaching the
                // account through oldReconciliation_l alone.
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            // SetGiroSetting also takes the account's current ChequeXMLFile, which
                            // is passed through unchanged.
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            // The dialog runs before the setting is read, so the setting used below reflects
            // mShadowBo as it is once the dialog has closed.
            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // Only CHARGES accounts are searched, seeded with the trimmed edit text.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.BankChargesEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.CHARGES, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            // Three outcomes: a confirmed account is stored and shown, with EnableSave called only
            // when none was stored or it differs; a confirmed empty selection clears it and always
            // enables save; cancel shows the stored account again, or blanks the fields when none
            // is stored.
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // HasBankCharges is tested first so IsEqual is only called when an account is
                    // stored. Example: re-picking the stored account updates the display but
                    // leaves the save state alone.
                    if (reconciliation_l.HasBankCharges == false || reconciliation_l.BankCharges.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.BankCharges = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.BankChargesEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.BankChargesStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.BankCharges = null;
                    this.mFrame.BankChargesEdit.Text = "";
                    this.mFrame.BankChargesStaticText.Caption = "";
                }
            }
            else
            {
                // Cancelling discards whatever the user typed by showing the stored account's code
                // and short name again.
                if (reconciliation_l.HasBankCharges)
                {
                    this.mFrame.BankChargesEdit.Text = reconciliation_l.BankCharges.GetCode().ToString();
                    this.mFrame.BankChargesStaticText.Caption = reconciliation_l.BankCharges.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.BankCharges = null;
                    this.mFrame.BankChargesEdit.Text = "";
                    this.mFrame.BankChargesStaticText.Caption = "";
                }
            }

            // Written back on every path after the dialog, including cancel.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            // BANK stores through SetGiroSetting and DEPOSIT through the DepositSetting property;
            // other types fall through and nothing is stored on mShadowBo.
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the bank account for receipts in circulation.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetReceiptInCirculationAccount(bool showForced)
        {
            // Same flow as GetBankChargesAccount for the ReceiptInCirculation slot of the
            // reconciliation data, but gated by mUsesPaymentAndReceiptInCirculation and searching
            // ASSET accounts. CheckCompany sets that flag to the opposite of the finance setup's
            // bank reconciliation, so without showForced this account is cleared whenever bank
            // reconciliation is on.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;


            // Example: bank reconciliation on makes mUsesPaymentAndReceiptInCirculation false, so
            // a call without showForced clears the receipt account even when its edit has text.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.ReceiptInCirculationEdit.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                // The account type decides where the cleared slot is written back: the giro
                // setting for BANK, the deposit setting for DEPOSIT, nowhere otherwise.
                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.ReceiptInCirculation = null;
                this.mFrame.ReceiptInCirculationEdit.Text = "";
                this.mFrame.ReceiptInCirculationStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // Restricted to ASSET accounts, like the cheque receipt, BSI and advice posting
                // slots.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.ReceiptInCirculationEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.ASSET, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            // OK with a selection stores it, enabling save only for a new or different account; OK
            // without one clears it and enables save; cancel restores the display from the stored
            // account.
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // The Has test short-circuits, so IsEqual never runs when no receipt account
                    // is stored.
                    if (reconciliation_l.HasReceiptInCirculation == false || reconciliation_l.ReceiptInCirculation.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.ReceiptInCirculation = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.ReceiptInCirculationEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.ReceiptInCirculationStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.ReceiptInCirculation = null;
                    this.mFrame.ReceiptInCirculationEdit.Text = "";
                    this.mFrame.ReceiptInCirculationStaticText.Caption = "";
                }
            }
            else
            {
                // After a cancel the typed text is replaced by the stored account's code, or
                // cleared when none exists.
                if (reconciliation_l.HasReceiptInCirculation)
                {
                    this.mFrame.ReceiptInCirculationEdit.Text = reconciliation_l.ReceiptInCirculation.GetCode().ToString();
                    this.mFrame.ReceiptInCirculationStaticText.Caption = reconciliation_l.ReceiptInCirculation.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.ReceiptInCirculation = null;
                    this.mFrame.ReceiptInCirculationEdit.Text = "";
                    this.mFrame.ReceiptInCirculationStaticText.Caption = "";
                }
            }

            // Stored back on every outcome so the chosen or cleared value reaches mShadowBo for
            // BANK and DEPOSIT accounts.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the bank account for cheque payments.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetChequePayment(bool showForced)
        {
            // Handles the ChequePayment slot of the reconciliation data in the same way, gated by
            // mUsesPaymentAndReceiptInCirculation when showForced is false. The search covers
            // LIABILITY accounts, and the display uses ChequePaymentVEditPanel for the code and
            // the ChequePaymentPanel caption for the short name.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Example: an empty ChequePaymentVEditPanel without showForced clears the cheque
            // payment account without opening the dialog.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.ChequePaymentVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.ChequePayment = null;
                this.mFrame.ChequePaymentVEditPanel.Text = "";
                this.mFrame.ChequePaymentPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // LIABILITY accounts only, unlike the ASSET search used for cheque receipts.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.ChequePaymentVEditPanel.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.LIABILITY, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            // EnableSave runs for a confirmed clear and for a changed account, but not when the
            // stored account is picked again.
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // HasChequePayment is tested before IsEqual so the comparison only happens
                    // against a stored account.
                    if (reconciliation_l.HasChequePayment == false || reconciliation_l.ChequePayment.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.ChequePayment = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.ChequePaymentVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.ChequePaymentPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.ChequePayment = null;
                    this.mFrame.ChequePaymentVEditPanel.Text = "";
                    this.mFrame.ChequePaymentPanel.Caption = "";
                }
            }
            else
            {
                // HasChequePayment decides between redisplaying the stored account and blanking
                // the panels after a cancel.
                if (reconciliation_l.HasChequePayment)
                {
                    this.mFrame.ChequePaymentVEditPanel.Text = reconciliation_l.ChequePayment.GetCode().ToString();
                    this.mFrame.ChequePaymentPanel.Caption = reconciliation_l.ChequePayment.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.ChequePayment = null;
                    this.mFrame.ChequePaymentVEditPanel.Text = "";
                    this.mFrame.ChequePaymentPanel.Caption = "";
                }
            }

            // The updated reconciliation block goes back into the setting before the setting is
            // stored on mShadowBo.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the bank account for cheque receipts.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetChequeReceipt(bool showForced)
        {
            // Mirror of GetChequePayment for the ChequeReceipt slot, searching ASSET accounts; the
            // same mUsesPaymentAndReceiptInCirculation gate applies when showForced is false, and
            // the display uses ChequeReceiptVEditPanel and ChequeReceiptPanel.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Without showForced, an empty receipt edit or the in-circulation flag being off
            // clears the stored cheque receipt account.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.ChequeReceiptVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.ChequeReceipt = null;
                this.mFrame.ChequeReceiptVEditPanel.Text = "";
                this.mFrame.ChequeReceiptPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // Only ASSET accounts match this search.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.ChequeReceiptVEditPanel.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.ASSET, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            // Outcome handling follows the other slots: stored on a confirmed pick, cleared on a
            // confirmed empty selection, redisplayed on cancel.
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // The Has test comes first, so IsEqual is only called when a cheque receipt
                    // account is stored.
                    if (reconciliation_l.HasChequeReceipt == false || reconciliation_l.ChequeReceipt.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.ChequeReceipt = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.ChequeReceiptVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.ChequeReceiptPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.ChequeReceipt = null;
                    this.mFrame.ChequeReceiptVEditPanel.Text = "";
                    this.mFrame.ChequeReceiptPanel.Caption = "";
                }
            }
            else
            {
                if (reconciliation_l.HasChequeReceipt)
                {
                    this.mFrame.ChequeReceiptVEditPanel.Text = reconciliation_l.ChequeReceipt.GetCode().ToString();
                    this.mFrame.ChequeReceiptPanel.Caption = reconciliation_l.ChequeReceipt.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.ChequeReceipt = null;
                    this.mFrame.ChequeReceiptVEditPanel.Text = "";
                    this.mFrame.ChequeReceiptPanel.Caption = "";
                }
            }

            // Stored back for BANK and DEPOSIT, as in the other reconciliation handlers.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Select the account for bill of exchange payments.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetBillOfExchangePayment(bool showForced)
        {
            // Selects the BillOfExchangePayment account. Unlike the other reconciliation handlers,
            // the search uses a NominalAccountFilter holding the trimmed code and one category,
            // the BILLOFEXCHANGEPAYMENT liability category, instead of a plain account type. The
            // filter and category object are created here and disposed in nested finally blocks;
            // the ledger is disposed right after the dialog.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            NomledgerWrapper.NominalAccountFilter filter_l;

            NomledgerWrapper.AccountTypeUnion category_l;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            System.Collections.Generic.List<NomledgerWrapper.AccountTypeUnion> categories_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            filter_l = null;
            categories_l = null;
            category_l = null;

            reconciliation_l = null;

            // Without showForced, an empty edit or the in-circulation flag being off clears the
            // stored account; no filter is built on this path.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.BillOfExchangePaymentVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.BillOfExchangePayment = null;
                this.mFrame.BillOfExchangePaymentVEditPanel.Text = "";
                this.mFrame.BillOfExchangePaymentPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            filter_l = new NomledgerWrapper.NominalAccountFilter();
            try
            {
                // The code is wrapped in a VString only for SetCode and released by the using
                // block.
                using (BaseWrapper.VString code_l = new BaseWrapper.VString(this.mFrame.BillOfExchangePaymentVEditPanel.Text.Trim()))
                {
                    filter_l.SetCode(code_l);
                }
                categories_l = new System.Collections.Generic.List<NomledgerWrapper.AccountTypeUnion>();
                category_l = new NomledgerWrapper.AccountTypeUnion();
                try
                {
                    // The union is set to the liability category before being added; the list
                    // passed to SetCategory carries exactly this one category.
                    category_l.liabilityCategory(NomledgerWrapper.LiabilityEnum.BILLOFEXCHANGEPAYMENT);
                    categories_l.Add(category_l);
                    filter_l.SetCategory(categories_l);

                    this.GetLedger(out ledger_l);
                    DialogResult returnedButton_l;
                    try
                    {
                        // This ShowAccounts overload takes the filter in place of the text and
                        // account type used by other handlers.
                        returnedButton_l = this.mSelectAccount.ShowAccounts(filter_l, ledger_l, showForced);
                    }
                    finally
                    {
                        ledger_l.Dispose();
                    }

                    accountType_l = this.mShadowBo.AccountType;

                    setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                    switch (accountType_l)
                    {
                        case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                            {
                                setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                                break;
                            }
                        case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                            {
                                setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                                break;
                            }
                        default: break;
                    }

                    //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                    reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

                    // Confirmed pick stored, confirmed empty selection cleared with save enabled,
                    // cancel restores the display, as for the other slots.
                    if (returnedButton_l == DialogResult.OK)
                    {
                        if (this.mSelectAccount.GetSelectedAccount() != null)
                        {
                            // HasBillOfExchangePayment is checked first so IsEqual runs only
                            // against a stored account.
                            if (reconciliation_l.HasBillOfExchangePayment == false || reconciliation_l.BillOfExchangePayment.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                            {
                                this.EnableSave();
                            }
                            reconciliation_l.BillOfExchangePayment = this.mSelectAccount.GetSelectedAccount();
                            this.mFrame.BillOfExchangePaymentVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                            this.mFrame.BillOfExchangePaymentPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                        }
                        else
                        {
                            this.EnableSave();
                            reconciliation_l.BillOfExchangePayment = null;
                            this.mFrame.BillOfExchangePaymentVEditPanel.Text = "";
                            this.mFrame.BillOfExchangePaymentPanel.Caption = "";
                        }
                    }
                    else
                    {
                        if (reconciliation_l.HasBillOfExchangePayment)
                        {
                            this.mFrame.BillOfExchangePaymentVEditPanel.Text = reconciliation_l.BillOfExchangePayment.GetCode().ToString();
                            this.mFrame.BillOfExchangePaymentPanel.Caption = reconciliation_l.BillOfExchangePayment.GetShortname().ToString();
                        }
                        else
                        {
                            reconciliation_l.BillOfExchangePayment = null;
                            this.mFrame.BillOfExchangePaymentVEditPanel.Text = "";
                            this.mFrame.BillOfExchangePaymentPanel.Caption = "";
                        }
                    }

                    // The reconciliation block is stored back into the setting on every outcome
                    // before the type-dependent write-back.
                    setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

                    switch (accountType_l)
                    {
                        case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                            {
                                this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                                break;
                            }
                        case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                            {
                                this.mShadowBo.DepositSetting = setting_l;
                                break;
                            }
                        default: break;
                    }
                }
                finally
                {
                    // Disposed after every use of the filter, including the dialog and the
                    // write-back, has finished.
                    category_l.Dispose();
                }
            }
            finally
            {
                // Outermost cleanup; runs even when building the filter or showing the dialog
                // throws.
                filter_l.Dispose();
            }
        }

        /// <summary>
        /// Select the account for bill of exchange receipts.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetBillOfExchangeReceipt(bool showForced)
        {
            // Counterpart of GetBillOfExchangePayment for the BillOfExchangeReceipt slot: the
            // filter holds the BILLOFEXCHANGERECEIPT asset category, and the same gate on
            // mUsesPaymentAndReceiptInCirculation applies without showForced.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            NomledgerWrapper.NominalAccountFilter filter_l;

            NomledgerWrapper.AccountTypeUnion category_l;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            System.Collections.Generic.List<NomledgerWrapper.AccountTypeUnion> categories_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            filter_l = null;
            categories_l = null;
            category_l = null;

            reconciliation_l = null;

            // An empty receipt edit or the in-circulation flag being off clears the stored account
            // when the search is not forced.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.BillOfExchangeReceiptVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.BillOfExchangeReceipt = null;
                this.mFrame.BillOfExchangeReceiptVEditPanel.Text = "";
                this.mFrame.BillOfExchangeReceiptPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            filter_l = new NomledgerWrapper.NominalAccountFilter();
            try
            {
                using (BaseWrapper.VString code_l = new BaseWrapper.VString(this.mFrame.BillOfExchangeReceiptVEditPanel.Text.Trim()))
                {
                    filter_l.SetCode(code_l);
                }
                categories_l = new System.Collections.Generic.List<NomledgerWrapper.AccountTypeUnion>();
                category_l = new NomledgerWrapper.AccountTypeUnion();
                try
                {
                    // assetCategory is used here where the payment handler calls
                    // liabilityCategory; the rest of the filter setup is identical.
                    category_l.assetCategory(NomledgerWrapper.AssetEnum.BILLOFEXCHANGERECEIPT);
                    categories_l.Add(category_l);
                    filter_l.SetCategory(categories_l);

                    this.GetLedger(out ledger_l);
                    DialogResult returnedButton_l;
                    try
                    {
                        // The filter replaces an account type, so only accounts in the
                        // bill-of-exchange receipt category are offered.
                        returnedButton_l = this.mSelectAccount.ShowAccounts(filter_l, ledger_l, showForced);
                    }
                    finally
                    {
                        ledger_l.Dispose();
                    }

                    accountType_l = this.mShadowBo.AccountType;

                    setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                    switch (accountType_l)
                    {
                        case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                            {
                                setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                                break;
                            }
                        case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                            {
                                setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                                break;
                            }
                        default: break;
                    }

                    //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                    reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

                    if (returnedButton_l == DialogResult.OK)
                    {
                        if (this.mSelectAccount.GetSelectedAccount() != null)
                        {
                            // HasBillOfExchangeReceipt is checked first so IsEqual runs only
                            // against a stored account.
                            if (reconciliation_l.HasBillOfExchangeReceipt == false || reconciliation_l.BillOfExchangeReceipt.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                            {
                                this.EnableSave();
                            }
                            reconciliation_l.BillOfExchangeReceipt = this.mSelectAccount.GetSelectedAccount();
                            this.mFrame.BillOfExchangeReceiptVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                            this.mFrame.BillOfExchangeReceiptPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                        }
                        else
                        {
                            this.EnableSave();
                            reconciliation_l.BillOfExchangeReceipt = null;
                            this.mFrame.BillOfExchangeReceiptVEditPanel.Text = "";
                            this.mFrame.BillOfExchangeReceiptPanel.Caption = "";
                        }
                    }
                    else
                    {
                        // After a cancel the stored receipt account is shown again, or the fields
                        // are blanked when none exists.
                        if (reconciliation_l.HasBillOfExchangeReceipt)
                        {
                            this.mFrame.BillOfExchangeReceiptVEditPanel.Text = reconciliation_l.BillOfExchangeReceipt.GetCode().ToString();
                            this.mFrame.BillOfExchangeReceiptPanel.Caption = reconciliation_l.BillOfExchangeReceipt.GetShortname().ToString();
                        }
                        else
                        {
                            reconciliation_l.BillOfExchangeReceipt = null;
                            this.mFrame.BillOfExchangeReceiptVEditPanel.Text = "";
                            this.mFrame.BillOfExchangeReceiptPanel.Caption = "";
                        }
                    }

                    setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

                    switch (accountType_l)
                    {
                        case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                            {
                                this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                                break;
                            }
                        case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                            {
                                this.mShadowBo.DepositSetting = setting_l;
                                break;
                            }
                        default: break;
                    }
                }
                finally
                {
                    // The category object is released before the outer finally disposes the
                    // filter.
                    category_l.Dispose();
                }
            }
            finally
            {
                filter_l.Dispose();
            }
        }

        /// <summary>
        /// Handles the BSIPostingsWithoutMatch slot of the reconciliation data with the shared
        /// flow: gated by mUsesPaymentAndReceiptInCirculation when not forced, ASSET search, and
        /// the rebuilt setting stored back for BANK or DEPOSIT.
        /// </summary>
        public void GetBSIPostingsWithoutMatch(bool showForced)
        {
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Gated by the in-circulation flag like the cheque and bill-of-exchange slots, not by
            // mUsesReconciliation like the bank charges and interest slots.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.BSIPostingsWithoutMatch = null;
                this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text = "";
                this.mFrame.BSIPostingsWithoutMatchPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // ASSET accounts only, seeded with the trimmed code from
                // BSIPostingsWithoutMatchVEditPanel.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.ASSET, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            // Confirmed pick stored, confirmed empty selection cleared with save enabled, cancel
            // restores the display.
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // IsEqual is reached only when HasBSIPostingsWithoutMatch is true.
                    if (reconciliation_l.HasBSIPostingsWithoutMatch == false || reconciliation_l.BSIPostingsWithoutMatch.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.BSIPostingsWithoutMatch = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.BSIPostingsWithoutMatchPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.BSIPostingsWithoutMatch = null;
                    this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text = "";
                    this.mFrame.BSIPostingsWithoutMatchPanel.Caption = "";
                }
            }
            else
            {
                if (reconciliation_l.HasBSIPostingsWithoutMatch)
                {
                    this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text = reconciliation_l.BSIPostingsWithoutMatch.GetCode().ToString();
                    this.mFrame.BSIPostingsWithoutMatchPanel.Caption = reconciliation_l.BSIPostingsWithoutMatch.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.BSIPostingsWithoutMatch = null;
                    this.mFrame.BSIPostingsWithoutMatchVEditPanel.Text = "";
                    this.mFrame.BSIPostingsWithoutMatchPanel.Caption = "";
                }
            }

            // Written back on every outcome so the change reaches mShadowBo for BANK and DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Same flow for the BSIPostings slot, with the same gate and ASSET search as
        /// GetBSIPostingsWithoutMatch; only the edit, the caption panel and the reconciliation
        /// property differ.
        /// </summary>
        public void GetBSIPostings(bool showForced)
        {
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Without showForced, an empty BSIPostingsVEditPanel or the in-circulation flag being
            // off clears the stored BSI postings account.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.BSIPostingsVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.BSIPostings = null;
                this.mFrame.BSIPostingsVEditPanel.Text = "";
                this.mFrame.BSIPostingsPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // Searches ASSET accounts starting from the trimmed code in the BSI postings edit.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.BSIPostingsVEditPanel.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.ASSET, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // Save is enabled only when no BSI postings account was stored or the new one
                    // differs.
                    if (reconciliation_l.HasBSIPostings == false || reconciliation_l.BSIPostings.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.BSIPostings = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.BSIPostingsVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.BSIPostingsPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.BSIPostings = null;
                    this.mFrame.BSIPostingsVEditPanel.Text = "";
                    this.mFrame.BSIPostingsPanel.Caption = "";
                }
            }
            else
            {
                // Cancel shows the stored account again or clears the fields when none is stored.
                if (reconciliation_l.HasBSIPostings)
                {
                    this.mFrame.BSIPostingsVEditPanel.Text = reconciliation_l.BSIPostings.GetCode().ToString();
                    this.mFrame.BSIPostingsPanel.Caption = reconciliation_l.BSIPostings.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.BSIPostings = null;
                    this.mFrame.BSIPostingsVEditPanel.Text = "";
                    this.mFrame.BSIPostingsPanel.Caption = "";
                }
            }

            // Stored back into the setting and then onto mShadowBo for BANK or DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Same flow for the AdvicePosting slot: in-circulation gate, ASSET search, and display in
        /// AdvicePostingVEditPanel with the short name in AdvicePostingPanel.
        /// </summary>
        public void GetAdvicePosting(bool showForced)
        {
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // An empty advice posting edit without showForced, or the in-circulation flag off,
            // clears the slot without a search.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.AdvicePostingVEditPanel.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.AdvicePosting = null;
                this.mFrame.AdvicePostingVEditPanel.Text = "";
                this.mFrame.AdvicePostingPanel.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // ASSET accounts only, seeded with the trimmed advice posting code.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.AdvicePostingVEditPanel.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.ASSET, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // The Has test short-circuits so IsEqual is only called on a stored advice
                    // posting account.
                    if (reconciliation_l.HasAdvicePosting == false || reconciliation_l.AdvicePosting.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.AdvicePosting = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.AdvicePostingVEditPanel.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.AdvicePostingPanel.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.AdvicePosting = null;
                    this.mFrame.AdvicePostingVEditPanel.Text = "";
                    this.mFrame.AdvicePostingPanel.Caption = "";
                }
            }
            else
            {
                // Cancel restores the stored account's code and short name, or blanks both fields.
                if (reconciliation_l.HasAdvicePosting)
                {
                    this.mFrame.AdvicePostingVEditPanel.Text = reconciliation_l.AdvicePosting.GetCode().ToString();
                    this.mFrame.AdvicePostingPanel.Caption = reconciliation_l.AdvicePosting.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.AdvicePosting = null;
                    this.mFrame.AdvicePostingVEditPanel.Text = "";
                    this.mFrame.AdvicePostingPanel.Caption = "";
                }
            }

            // Written back on every outcome before the type-dependent store on mShadowBo.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the bank account for payments in circulation.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetPaymentInCirculationAccount(bool showForced)
        {
            // Handles the PaymentInCirculation slot, the liability counterpart of
            // GetReceiptInCirculationAccount: LIABILITY search, same gate on
            // mUsesPaymentAndReceiptInCirculation, display in PaymentInCirculationEdit and
            // PaymentInCirculationStaticText.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Example: a call without showForced with bank reconciliation on clears the
            // payment-in-circulation account, since the in-circulation flag is then false.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.PaymentInCirculationEdit.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.PaymentInCirculation = null;
                this.mFrame.PaymentInCirculationEdit.Text = "";
                this.mFrame.PaymentInCirculationStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // LIABILITY accounts only, like cheque payments and foreign payments.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.PaymentInCirculationEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.LIABILITY, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // HasPaymentInCirculation is checked before IsEqual so the comparison only
                    // runs against a stored account.
                    if (reconciliation_l.HasPaymentInCirculation == false || reconciliation_l.PaymentInCirculation.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.PaymentInCirculation = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.PaymentInCirculationEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.PaymentInCirculationStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.PaymentInCirculation = null;
                    this.mFrame.PaymentInCirculationEdit.Text = "";
                    this.mFrame.PaymentInCirculationStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel restores the display from the stored account or clears it when none
                // exists.
                if (reconciliation_l.HasPaymentInCirculation)
                {
                    this.mFrame.PaymentInCirculationEdit.Text = reconciliation_l.PaymentInCirculation.GetCode().ToString();
                    this.mFrame.PaymentInCirculationStaticText.Caption = reconciliation_l.PaymentInCirculation.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.PaymentInCirculation = null;
                    this.mFrame.PaymentInCirculationEdit.Text = "";
                    this.mFrame.PaymentInCirculationStaticText.Caption = "";
                }
            }

            // Stored back into the setting on every outcome, then onto mShadowBo for BANK or
            // DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the account for foreign payments.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetForeignPaymentAccount(bool showForced)
        {
            // Handles the ForeignPayment slot; LIABILITY search and the in-circulation gate as for
            // payments in circulation, with ForeignPaymentEdit and ForeignPaymentStaticText as the
            // display.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Without showForced, an empty foreign payment edit or the in-circulation flag being
            // off clears the stored account.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.ForeignPaymentEdit.Text) || !this.mUsesPaymentAndReceiptInCirculation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.ForeignPayment = null;
                this.mFrame.ForeignPaymentEdit.Text = "";
                this.mFrame.ForeignPaymentStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // LIABILITY accounts only, seeded with the trimmed foreign payment code.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.ForeignPaymentEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.LIABILITY, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // Save is enabled only for a new or different foreign payment account; IsEqual
                    // is skipped when none is stored.
                    if (reconciliation_l.HasForeignPayment == false || reconciliation_l.ForeignPayment.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.ForeignPayment = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.ForeignPaymentEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.ForeignPaymentStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.ForeignPayment = null;
                    this.mFrame.ForeignPaymentEdit.Text = "";
                    this.mFrame.ForeignPaymentStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel redisplays the stored foreign payment account, or blanks the fields.
                if (reconciliation_l.HasForeignPayment)
                {
                    this.mFrame.ForeignPaymentEdit.Text = reconciliation_l.ForeignPayment.GetCode().ToString();
                    this.mFrame.ForeignPaymentStaticText.Caption = reconciliation_l.ForeignPayment.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.ForeignPayment = null;
                    this.mFrame.ForeignPaymentEdit.Text = "";
                    this.mFrame.ForeignPaymentStaticText.Caption = "";
                }
            }

            // Written back on every outcome so mShadowBo holds the chosen or cleared account for
            // BANK and DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the bank account for interest on long term loans.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetInterestOnLongTermLoansAccount(bool showForced)
        {
            // Handles the InterestOnLongTermLoans slot. Like bank charges and the other interest
            // slots it is gated by mUsesReconciliation rather than the in-circulation flag, and it
            // searches CHARGES accounts.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Example: with bank reconciliation off in the finance setup, mUsesReconciliation is
            // false and a call without showForced clears this account even when its edit has text.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.InterestOnLongTermLoansEdit.Text) || !this.mUsesReconciliation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.InterestOnLongTermLoans = null;
                this.mFrame.InterestOnLongTermLoansEdit.Text = "";
                this.mFrame.InterestOnLongTermLoansStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // CHARGES accounts only, as for bank charges, interest on overdraw and interest
                // loss.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.InterestOnLongTermLoansEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.CHARGES, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // HasInterestOnLongTermLoans is tested first so IsEqual is only called on a
                    // stored account.
                    if (reconciliation_l.HasInterestOnLongTermLoans == false || reconciliation_l.InterestOnLongTermLoans.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.InterestOnLongTermLoans = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.InterestOnLongTermLoansEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.InterestOnLongTermLoansStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.InterestOnLongTermLoans = null;
                    this.mFrame.InterestOnLongTermLoansEdit.Text = "";
                    this.mFrame.InterestOnLongTermLoansStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel shows the stored account's code and short name again, or blanks both
                // fields.
                if (reconciliation_l.HasInterestOnLongTermLoans)
                {
                    this.mFrame.InterestOnLongTermLoansEdit.Text = reconciliation_l.InterestOnLongTermLoans.GetCode().ToString();
                    this.mFrame.InterestOnLongTermLoansStaticText.Caption = reconciliation_l.InterestOnLongTermLoans.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.InterestOnLongTermLoans = null;
                    this.mFrame.InterestOnLongTermLoansEdit.Text = "";
                    this.mFrame.InterestOnLongTermLoansStaticText.Caption = "";
                }
            }

            // Stored back into the setting on every outcome, then onto mShadowBo for BANK or
            // DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the bank account for interest on overdraw.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetInterestOnOverdrawAccount(bool showForced)
        {
            // Handles the InterestOnOverdraw slot with the reconciliation gate and a CHARGES
            // search, displayed in InterestOnOverdrawEdit and InterestOnOverdrawStaticText.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Without showForced, an empty edit or mUsesReconciliation being false clears the
            // stored overdraw interest account.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.InterestOnOverdrawEdit.Text) || !this.mUsesReconciliation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.InterestOnOverdraw = null;
                this.mFrame.InterestOnOverdrawEdit.Text = "";
                this.mFrame.InterestOnOverdrawStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // CHARGES accounts only, seeded with the trimmed overdraw interest code.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.InterestOnOverdrawEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.CHARGES, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // Save is enabled only when no account was stored or the new one differs; the
                    // Has test guards IsEqual.
                    if (reconciliation_l.HasInterestOnOverdraw == false || reconciliation_l.InterestOnOverdraw.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.InterestOnOverdraw = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.InterestOnOverdrawEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.InterestOnOverdrawStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.InterestOnOverdraw = null;
                    this.mFrame.InterestOnOverdrawEdit.Text = "";
                    this.mFrame.InterestOnOverdrawStaticText.Caption = "";
                }
            }
            else
            {
                // After a cancel the stored account is redisplayed, or the fields are blanked.
                if (reconciliation_l.HasInterestOnOverdraw)
                {
                    this.mFrame.InterestOnOverdrawEdit.Text = reconciliation_l.InterestOnOverdraw.GetCode().ToString();
                    this.mFrame.InterestOnOverdrawStaticText.Caption = reconciliation_l.InterestOnOverdraw.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.InterestOnOverdraw = null;
                    this.mFrame.InterestOnOverdrawEdit.Text = "";
                    this.mFrame.InterestOnOverdrawStaticText.Caption = "";
                }
            }

            // Written back on every outcome before the type-dependent store on mShadowBo.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the account for interest gain.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetInterestGainAccount(bool showForced)
        {
            // Handles the InterestGain slot with the reconciliation gate; it is the only
            // reconciliation slot in this class searched among INCOME accounts.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // Without showForced, an empty interest gain edit or mUsesReconciliation being false
            // clears the stored account.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.InterestGainEdit.Text) || !this.mUsesReconciliation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.InterestGain = null;
                this.mFrame.InterestGainEdit.Text = "";
                this.mFrame.InterestGainStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // INCOME accounts, where the interest loss slot searches CHARGES accounts.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.InterestGainEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.INCOME, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // HasInterestGain is checked first so IsEqual only runs against a stored
                    // account.
                    if (reconciliation_l.HasInterestGain == false || reconciliation_l.InterestGain.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.InterestGain = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.InterestGainEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.InterestGainStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.InterestGain = null;
                    this.mFrame.InterestGainEdit.Text = "";
                    this.mFrame.InterestGainStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel restores the display from the stored account or clears it.
                if (reconciliation_l.HasInterestGain)
                {
                    this.mFrame.InterestGainEdit.Text = reconciliation_l.InterestGain.GetCode().ToString();
                    this.mFrame.InterestGainStaticText.Caption = reconciliation_l.InterestGain.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.InterestGain = null;
                    this.mFrame.InterestGainEdit.Text = "";
                    this.mFrame.InterestGainStaticText.Caption = "";
                }
            }

            // Stored back into the setting on every outcome, then onto mShadowBo for BANK or
            // DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the account for interest loss.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetInterestLossAccount(bool showForced)
        {
            // Handles the InterestLoss slot with the reconciliation gate and a CHARGES search, the
            // expense counterpart of GetInterestGainAccount.
            NomledgerWrapper.NominalLedger ledger_l;

            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;

            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l = null;

            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            PersonalAccWrapper.ReconciliationAndRevaluation oldReconciliation_l = null;

            reconciliation_l = null;

            // An empty interest loss edit without showForced, or reconciliation being off, clears
            // the stored account without a search.
            if (!showForced && (String.IsNullOrEmpty(this.mFrame.InterestLossEdit.Text) || !this.mUsesReconciliation))
            {
                // Account number is empty. => Do not search the account without showing it first.
                PersonalAccWrapper.SpecificGiroAndDepositSetting settings_l;

                accountType_l = this.mShadowBo.AccountType;
                settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            settings_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                            break;
                        }
                    default: break;
                }

                //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
                oldReconciliation_l = settings_l.ReconciliationAndRevaluationProp;

                oldReconciliation_l.InterestLoss = null;
                this.mFrame.InterestLossEdit.Text = "";
                this.mFrame.InterestLossStaticText.Caption = "";
                settings_l.ReconciliationAndRevaluationProp = oldReconciliation_l;

                switch (accountType_l)
                {
                    case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                        {
                            this.mShadowBo.SetGiroSetting(settings_l, this.mShadowBo.ChequeXMLFile);
                            break;
                        }
                    case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                        {
                            this.mShadowBo.DepositSetting = settings_l;
                            break;
                        }
                    default: break;
                }
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                // CHARGES accounts only, seeded with the trimmed interest loss code.
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.InterestLossEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.CHARGES, false, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }

            accountType_l = this.mShadowBo.AccountType;

            setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                        break;
                    }
                default: break;
            }

            //take the old reconciliationAndRevaluation (for other changes that may have been done in the meantime)
            reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // Save is enabled only for a new or different interest loss account.
                    if (reconciliation_l.HasInterestLoss == false || reconciliation_l.InterestLoss.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    reconciliation_l.InterestLoss = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.InterestLossEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.InterestLossStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    reconciliation_l.InterestLoss = null;
                    this.mFrame.InterestLossEdit.Text = "";
                    this.mFrame.InterestLossStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel redisplays the stored account, or blanks both fields when none is stored.
                if (reconciliation_l.HasInterestLoss)
                {
                    this.mFrame.InterestLossEdit.Text = reconciliation_l.InterestLoss.GetCode().ToString();
                    this.mFrame.InterestLossStaticText.Caption = reconciliation_l.InterestLoss.GetShortname().ToString();
                }
                else
                {
                    reconciliation_l.InterestLoss = null;
                    this.mFrame.InterestLossEdit.Text = "";
                    this.mFrame.InterestLossStaticText.Caption = "";
                }
            }

            // Written back on every outcome so the change reaches mShadowBo for BANK and DEPOSIT.
            setting_l.ReconciliationAndRevaluationProp = reconciliation_l;

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        this.mShadowBo.SetGiroSetting(setting_l, this.mShadowBo.ChequeXMLFile);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        this.mShadowBo.DepositSetting = setting_l;
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Allows to select the revaluation gain account.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetRevaluationGainAccount(bool showForced)
        {
            // Selects the revaluation gain account, stored directly on mShadowBo rather than in
            // the giro or deposit reconciliation data, so it is kept for every account type and
            // has no feature flag: without showForced only an empty edit clears it. Searches
            // INCOME accounts through the four-argument ShowAccounts overload.
            NomledgerWrapper.NominalLedger ledger_l;

            // Example: showForced false with an empty edit sets RevaluationGain to null and blanks
            // the fields without opening the dialog.
            if (!showForced && String.IsNullOrEmpty(this.mFrame.RevaluationGainEdit.Text))
            {
                this.mShadowBo.RevaluationGain = null;
                this.mFrame.RevaluationGainEdit.Text = "";
                this.mFrame.RevaluationGainStaticText.Caption = "";
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.RevaluationGainEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.INCOME, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }
            // Confirmed pick stored and shown, with save enabled only for a new or different
            // account; confirmed empty selection cleared with save enabled; cancel handled below.
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    if (this.mShadowBo.HasRevaluationGain == false || this.mShadowBo.RevaluationGain.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    this.mShadowBo.RevaluationGain = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.RevaluationGainEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.RevaluationGainStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    this.mShadowBo.RevaluationGain = null;
                    this.mFrame.RevaluationGainEdit.Text = "";
                    this.mFrame.RevaluationGainStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel restores the stored account's code and short name, or clears the fields
                // when none is stored.
                if (this.mShadowBo.HasRevaluationGain)
                {
                    mFrame.RevaluationGainEdit.Text = mShadowBo.RevaluationGain.GetCode().ToString();
                    this.mFrame.RevaluationGainStaticText.Caption = this.mShadowBo.RevaluationGain.GetShortname().ToString();
                }
                else
                {
                    this.mShadowBo.RevaluationGain = null;
                    this.mFrame.RevaluationGainEdit.Text = "";
                    this.mFrame.RevaluationGainStaticText.Caption = "";
                }
            }
        }

        /// <summary>
        /// Allows to select the revaluation loss account.
        /// </summary>
        /// <param name="showForced">if true, then the search dialog will be shown in any case.</param>
        public void GetRevaluationLossAccount(bool showForced)
        {
            // Counterpart of GetRevaluationGainAccount for RevaluationLoss, stored directly on
            // mShadowBo and searching CHARGES accounts.
            NomledgerWrapper.NominalLedger ledger_l;

            // Only an empty edit without showForced clears the loss account; no feature flag is
            // consulted.
            if (!showForced && String.IsNullOrEmpty(this.mFrame.RevaluationLossEdit.Text))
            {
                this.mShadowBo.RevaluationLoss = null;
                this.mFrame.RevaluationLossEdit.Text = "";
                this.mFrame.RevaluationLossStaticText.Caption = "";
                return;
            }

            this.GetLedger(out ledger_l);
            DialogResult returnedButton_l;
            try
            {
                returnedButton_l = this.mSelectAccount.ShowAccounts(this.mFrame.RevaluationLossEdit.Text.Trim(), ledger_l, NomledgerWrapper.AccountTypeEnum.CHARGES, showForced);
            }
            finally
            {
                ledger_l.Dispose();
            }
            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    // HasRevaluationLoss is checked first so IsEqual only runs against a stored
                    // account.
                    if (this.mShadowBo.HasRevaluationLoss == false || this.mShadowBo.RevaluationLoss.IsEqual(this.mSelectAccount.GetSelectedAccount()) == false)
                    {
                        this.EnableSave();
                    }
                    this.mShadowBo.RevaluationLoss = this.mSelectAccount.GetSelectedAccount();
                    this.mFrame.RevaluationLossEdit.Text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    this.mFrame.RevaluationLossStaticText.Caption = this.mSelectAccount.GetSelectedAccount().GetShortname().ToString();
                }
                else
                {
                    this.EnableSave();
                    this.mShadowBo.RevaluationLoss = null;
                    this.mFrame.RevaluationLossEdit.Text = "";
                    this.mFrame.RevaluationLossStaticText.Caption = "";
                }
            }
            else
            {
                // Cancel redisplays the stored loss account or blanks both fields.
                if (this.mShadowBo.HasRevaluationLoss)
                {
                    mFrame.RevaluationLossEdit.Text = mShadowBo.RevaluationLoss.GetCode().ToString();
                    this.mFrame.RevaluationLossStaticText.Caption = this.mShadowBo.RevaluationLoss.GetShortname().ToString();
                }
                else
                {
                    this.mShadowBo.RevaluationLoss = null;
                    this.mFrame.RevaluationLossEdit.Text = "";
                    this.mFrame.RevaluationLossStaticText.Caption = "";
                }
            }
        }

        /// <summary>
        /// Resolves the nominal account for one row of the other-charges grid. viewRow is a grid
        /// row and is mapped to the data row; text is the code typed in the cell and becomes the
        /// chosen account's code, and valid reports whether an account was chosen. With updateTable
        /// the code cell is also written. The gettingAccount flag blocks re-entry and is reset on
        /// every return path shown.
        /// </summary>
        public void GetOtherChargesAccount(int viewRow, ref String text, ref bool valid, bool showForced, bool updateTable)
        {
            NomledgerWrapper.NominalLedger ledger_l;

            int dataRow_l;

            System.IDisposable oldCharge_l;

            DialogResult returnedButton_l;

            // A call arriving while another is still in progress returns at once without touching
            // text or valid.
            if (gettingAccount)
            {
                return;
            }
            gettingAccount = true;

            // With no charges there is no row to resolve; the flag is reset before returning.
            if (this.mOtherCharges == null || this.mOtherCharges.Count == 0)
            {
                gettingAccount = false;
                return;
            }

            // Skipped while the document controller reports an update in progress.
            if (mDocumentController.IsInUpdate())
            {
                gettingAccount = false;
                return;
            }

            // mOtherCharges and the cell setters below are indexed by data row, not by view row.
            dataRow_l = mFrame.ChargesGrid.CellToDataRowIndex(viewRow);

            returnedButton_l = DialogResult.None;
            try
            {
                this.GetLedger(out ledger_l);
                try
                {
                    returnedButton_l = this.mSelectAccount.ShowAccounts(text, ledger_l, NomledgerWrapper.AccountTypeEnum.CHARGES, false, showForced);
                }
                finally
                {
                    ledger_l.Dispose();
                }
            }
            catch (BaseWrapper.InternalException)
            {
                // An InternalException ends the attempt quietly; other VExceptions go to
                // GeneralExceptionHandler. In both cases text and valid stay as passed in.
                gettingAccount = false;
                return;
            }
            catch (BaseWrapper.VException error_l)
            {
                this.GeneralExceptionHandler(error_l);
                gettingAccount = false;
                return;
            }

            if (returnedButton_l == DialogResult.OK)
            {
                if (this.mSelectAccount.GetSelectedAccount() != null)
                {
                    valid = true;
                    this.EnableSave();
                    // Replacement in place: the new item is inserted at dataRow, which shifts the
                    // old entry to dataRow + 1, where it is disposed and removed. Example: [A, B,
                    // C] with dataRow 1 becomes [A, N, B, C], then [A, N, C].
                    this.mOtherCharges.Insert(dataRow_l, new NomledgerWrapper.NominalLedgerItemShort(this.mSelectAccount.GetSelectedAccount()));
                    oldCharge_l = this.mOtherCharges[dataRow_l + 1];
                    if (oldCharge_l != null) oldCharge_l.Dispose();
                    this.mOtherCharges.RemoveAt(dataRow_l + 1);
                    // text is a ref parameter, so the caller's cell text becomes the chosen code;
                    // the short name goes into the operator column.
                    text = this.mSelectAccount.GetSelectedAccount().GetCode().ToString();
                    mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_OPERATOR, dataRow_l, this.mSelectAccount.GetSelectedAccount().GetShortname().ToString());
                }
                else
                {
                    valid = false;
                }
                // With updateTable the code cell is written directly; a confirmed empty selection
                // blanks both cells.
                if (updateTable)
                {
                    if (this.mSelectAccount.GetSelectedAccount() != null)
                        mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_NCODE, dataRow_l, this.mSelectAccount.GetSelectedAccount().GetCode().ToString());
                    else
                    {
                        mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_NCODE, dataRow_l, String.Empty);
                        mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_OPERATOR, dataRow_l, String.Empty);
                    }
                }
            }
            else
            {
                // Cancel blanks both cells and marks the row invalid, but leaves the list entry
                // unchanged.
                valid = false;
                mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_NCODE, dataRow_l, String.Empty);
                mFrame.ChargesGrid.SetCellValue(FIELD_OTHERCHARGE_OPERATOR, dataRow_l, String.Empty);
            }

            // Actions are refreshed through the controller after every attempt that reached the
            // dialog.
            this.mController.UpdateActions();

            gettingAccount = false;
        }

        /// <summary>
        /// Only the code column of the charges grid is editable, and only while at least one charge
        /// exists; row is not consulted. col is a view column and is mapped to a data column before
        /// the comparison.
        /// </summary>
        public bool CanEditCol(int col, int row)
        {
            bool ret_l;

            ret_l = false;
            if (this.mOtherCharges != null && mOtherCharges.Count > 0)
            {
                int currentColumn = mFrame.ChargesGrid.CellToDataColumnIndex(col);
                if (currentColumn == FIELD_OTHERCHARGE_NCODE)
                    ret_l = true;
            }
            return ret_l;
        }

        /// <summary>
        /// Appends an empty charge and selects its code cell. A grid row is appended only when
        /// charges already exist, so the first charge goes into grid row 0; the cell at row Count
        /// is selected before Add, which is the index the new entry receives. Example: with two
        /// charges a row is appended, row 2 is selected and the list grows to three. UpdateActions
        /// enables this action only when mOtherCharges is non-null and holds fewer than five
        /// entries.
        /// </summary>
        public void AddCharge()
        {
            VarCom10.Guard guard_l = new VarCom10.Guard(mController);
            try
            {
                if (this.mOtherCharges.Count > 0)
                {
                    this.mFrame.ChargesGrid.AppendRow();
                }
                this.mFrame.ChargesGrid.SelectCellAt(FIELD_OTHERCHARGE_NCODE, this.mOtherCharges.Count);
                this.mOtherCharges.Add(new NomledgerWrapper.NominalLedgerItemShort());
                this.mFrame.ChargesGrid.Repaint(FIELD_OTHERCHARGE_NCODE);
            }
            finally
            {
                guard_l.Dispose();
            }
            // Save and actions are updated after the guard has been released.
            this.EnableSave();
            this.mController.UpdateActions();
        }

        /// <summary>
        /// Removes the charge at the grid's selected row from both the grid and mOtherCharges,
        /// disposing the removed entry. In-place editing is ended before rows change. With one
        /// charge left the grid is emptied instead of removing a row, matching AddCharge, which
        /// does not append a row for the first charge. The selected row index is used directly as
        /// the list index.
        /// </summary>
        public void RemoveCharge()
        {
            int pos_l;

            System.IDisposable removedCharge_l;

            pos_l = mFrame.ChargesGrid.GetSelectedRowIndex();
            VarCom10.Guard guard_l = new VarCom10.Guard(mController);
            try
            {
                mFrame.ChargesGrid.HideInplaceEdit();
                mFrame.ChargesGrid.EditorMode = false;

                if (this.mOtherCharges.Count > 1)
                {
                    this.mFrame.ChargesGrid.RemoveRow(pos_l);
                }
                else
                {
                    this.mFrame.ChargesGrid.Empty();
                }
                // Example: with charges [A, B, C] and row 1 selected, B is disposed and the list
                // becomes [A, C].
                removedCharge_l = this.mOtherCharges[pos_l];
                if (removedCharge_l != null) removedCharge_l.Dispose();
                this.mOtherCharges.RemoveAt(pos_l);
            }
            finally
            {
                guard_l.Dispose();
            }
            this.mFrame.ChargesGrid.EndUpdate();
            mFrame.ChargesGrid.Repaint(FIELD_OTHERCHARGE_NCODE);

            // Removing a charge always enables save, and the refreshed actions may re-enable Add
            // once the count drops below five.
            this.EnableSave();
            this.mController.UpdateActions();
        }

        /// <summary>
        /// Allows editing of the forward-contract grid only when a shadow account exists, it is
        /// BANK or DEPOSIT, and the matching setting holds at least one contract; aRow and aCol are
        /// not consulted.
        /// </summary>
        public bool CanEditForwardContract(int aRow, int aCol)
        {
            PersonalAccWrapper.SpecificGiroAndDepositSetting settingBo_l = null;

            if (this.mShadowBo == null)
            {
                return false;
            }

            switch (mShadowBo.AccountType)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        settingBo_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        settingBo_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.DepositSetting);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            
            if (settingBo_l.BankAccountForwardContractsProp.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Allows editing of the agreements grid under the same rules as CanEditForwardContract,
        /// checking the agreement list instead; aRow and aCol are not consulted.
        /// </summary>
        public bool CanEditAgreement(int aRow, int aCol)
        {
            PersonalAccWrapper.SpecificGiroAndDepositSetting settingBo_l = null;

            if (this.mShadowBo == null)
            {
                return false;
            }   
            
            switch (mShadowBo.AccountType)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                    {
                        settingBo_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.GiroSetting);
                        break;
                    }
                case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                    {
                        settingBo_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(mShadowBo.DepositSetting);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }

            if (settingBo_l.BankAccountAgreementsProp.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses the display format of an agreements grid column; Format and DecimalPlaces are
        /// ref parameters and keep the caller's values for columns not listed. Numeric columns take
        /// their decimals from the base currency: DecimalPlaces is set to the negated currency
        /// value and clamped at zero, so a currency value of -2 gives 2 places and a value of 2
        /// gives 0.
        /// </summary>
        public void AgreementsGridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
            if (column == (int)PersonalAccWrapper.BankAccountAgreementIndexEnum.BAAGRS_DATUM)
            {
                Format = VFormatType.CTY_DATE;
            }
            else if (column == (int)PersonalAccWrapper.BankAccountAgreementIndexEnum.BAAGRS_SPESEN)
            {
                Format = VFormatType.CTY_NUMERIC;
                DecimalPlaces = -GetBaseCurrency().DecimalPlaces;
                if (DecimalPlaces < 0)
                {
                    DecimalPlaces = 0;
                }
            }
            else
            {
                // KONZERN, MAIN and DUMMY share the numeric format and decimal rule of SPESEN.
                switch (column)
                {
                    case (int)PersonalAccWrapper.BankAccountAgreementIndexEnum.BAAGRS_KONZERN:
                    case (int)PersonalAccWrapper.BankAccountAgreementIndexEnum.BAAGRS_MAIN:
                    case (int)PersonalAccWrapper.BankAccountAgreementIndexEnum.BAAGRS_DUMMY:
                        {
                            Format = VFormatType.CTY_NUMERIC;
                            DecimalPlaces = -GetBaseCurrency().DecimalPlaces;
                            if (DecimalPlaces < 0)
                            {
                                DecimalPlaces = 0;
                            }
                            break;
                        }
                    default: break;
                }
            }
        }

        /// <summary>
        /// The date column shows a date, the two nominal amount columns are numeric with decimals
        /// derived from the base currency as in AgreementsGridGetFormat, and the expiration date
        /// shows date and time; other columns keep the caller's values.
        /// </summary>
        public void ForwardContractsGridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
            if (column == (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_DATE)
            {
                Format = VFormatType.CTY_DATE;
            }
            else if (column == (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_CONTRACTNOMINAL ||
                     column == (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_FIRSTNOMINAL)
            {
                Format = VFormatType.CTY_NUMERIC;
                DecimalPlaces = -GetBaseCurrency().DecimalPlaces;
                if (DecimalPlaces < 0)
                {
                    DecimalPlaces = 0;
                }
            }
            else if (column == (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_EXPIRATIONDATE)
            {
                Format = VFormatType.CTY_DATETIME;
            }
        }

        /// <summary>
        /// Returns a length-limiting formatter for the three free-text columns: 40 characters for
        /// the contract number, 30 for the currency and 254 for the remark. Every other column gets
        /// null, meaning no formatter; the formatter created at the start is then not returned.
        /// </summary>
        public VarCom10.VCellFormatter ForwardContractsGridGetFormatter(int column, int row)
        {
            VarCom10.VCellFormatter formatter_l = null;
            VarCom10.VCellFormatter res_l = null;

            formatter_l = new VarCom10.VCellFormatter();

            res_l = null;
            switch (column)
            {
                case (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_CONTRACTNUMBER:
                    {
                        formatter_l.SetMaxLength(40);
                        res_l = formatter_l;
                        break;
                    }
                case (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_CURRENCY:
                    {
                        formatter_l.SetMaxLength(30);
                        res_l = formatter_l;
                        break;
                    }
                case (int)PersonalAccWrapper.BankAccountForwardContractIndexEnum.BACNTRS_REMARK:
                    {
                        formatter_l.SetMaxLength(254);
                        res_l = formatter_l;
                        break;
                    }
                default:
                    {
                        res_l = null;
                        break;
                    }
            }
            return res_l;
        }

        /// <summary>
        /// Ticking the box disables the currency combo and clears its selection. Unticking
        /// re-enables it and selects a currency: the cash setting's currency when one is set and
        /// not new, otherwise the base currency from the state helper. CheckValues accepts a
        /// cleared currency only for CASH accounts. The guard is held while the combo changes.
        /// </summary>
        public void DiverseCheckBoxClick()
        {
            FrameworkWrapper.VCurrency currency_l;

            PersonalAccWrapper.SpecificCashSetting cashBo_l = null;

            currency_l = null;

            VarCom10.Guard guard_l = new VarCom10.Guard(this.mController);
            try
            {
                if (mFrame.DiverseCheckBox.Checked)
                {
                    mFrame.CurrencyComboBox.Enabled = false;
                    mFrame.CurrencyComboBox.SelectedIndex = -1;
                }
                else
                {
                    if (this.mShadowBo.HasSpecificCashSetting && this.mShadowBo.SpecificCashSettingProp.HasCurrency)
                    {
                        cashBo_l = this.mShadowBo.SpecificCashSettingProp;
                        currency_l = cashBo_l.Currency;
                        // A currency that IsNew is treated like no currency, so the base currency
                        // is selected instead.
                        if (currency_l.IsNew())
                        {
                            mFrame.CurrencyComboBox.SelectedIndex = this.mCurrencyStrings.GetIndex(this.mStateHelper.GetBaseCurrency());
                        }
                        else
                        {
                            mFrame.CurrencyComboBox.SelectedIndex = this.mCurrencyStrings.GetIndex(currency_l);
                        }
                    }
                    else
                    {
                        mFrame.CurrencyComboBox.SelectedIndex = this.mCurrencyStrings.GetIndex(this.mStateHelper.GetBaseCurrency());
                    }
                    mFrame.CurrencyComboBox.Enabled = true;
                }
            }
            finally
            {
                guard_l.Dispose();
            }
        }

        /// <summary>
        /// Reacts to a new payment export format by enabling save and rebuilding the reference
        /// labels through UpdateReferenceLabels, the same call EndLocaleUpdate makes.
        /// </summary>
        public void SetPaymentExportFormat()
        {
            this.EnableSave();

            this.UpdateReferenceLabels();
        }

        /// <summary>
        /// Lets the user browse for the payment export folder starting at the computer root; only a
        /// confirmed choice writes the path and enables save.
        /// </summary>
        public void SetPaymentExportPath()
        {
            FolderBrowserDialog theDialog_l;

            theDialog_l = new FolderBrowserDialog();
            theDialog_l.RootFolder = System.Environment.SpecialFolder.MyComputer;
            if (theDialog_l.ShowDialog() == DialogResult.OK)
            {
                mFrame.ExportPathEditPanel.Text = theDialog_l.SelectedPath;
                this.EnableSave();
            }
            theDialog_l.Dispose();
        }

        /// <summary>
        /// Shows object details for the ledger of the finance setup under the current company, with
        /// a wait cursor for the duration. Company and object IDs are set before ShowObjectDetails,
        /// and the ODMSG_USER + 1 message is then sent with no argument.
        /// </summary>
        public void ShowChartOfAccountsObjectDetails()
        {
            VarCom10.VWaitCursor waitCursor_l = null;

            waitCursor_l = new VarCom10.VWaitCursor();
            try
            {
                mFrame.ChartOfAccountsObjectDetails.OIDCompany = this.mStateHelper.GetCompanyShort().ObjectID;
                mFrame.ChartOfAccountsObjectDetails.ObjectID = this.mStateHelper.GetFinanceSetup().GetLedger().GetObjectID();

                mFrame.ChartOfAccountsObjectDetails.ShowObjectDetails();
                mFrame.ChartOfAccountsObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, null);
            }
            finally
            {
                if (waitCursor_l != null) waitCursor_l.Dispose();
            }
        }

        /// <summary>
        /// Shows the object details of the currently focused nominal account.
        /// </summary>
        public void NLInformationObjectDetails()
        {
            // Decides which nominal account to show: by default mShadowBo's main nominal account.
            // When the in-circulation or other-codes tab is active and the account is BANK or
            // DEPOSIT, the focused edit whose slot holds an account replaces it. The chosen object
            // id is set on the details control and also sent with the ODMSG_USER + 1 message.
            PersonalAccWrapper.ReconciliationAndRevaluation reconciliation_l;
            System.String objectId_l;
            PersonalAccWrapper.BankAccountTypeEnum type_l;
            PersonalAccWrapper.SpecificGiroAndDepositSetting setting_l;

            VarCom10.VWaitCursor waitCursor_l = null;

            objectId_l = null;
            setting_l = null;
            reconciliation_l = null;

            waitCursor_l = new VarCom10.VWaitCursor();
            try
            {
                //show current Nominal Account
                objectId_l = this.mShadowBo.NominalAccount.GetObjectID().ToString();

                type_l = this.mShadowBo.AccountType;
                // Focused edits count only on these two tabs; on any other tab the main nominal
                // account is shown even if one of their edits still has focus.
                if (this.mFrame.PageControl1.ActivePage == this.mFrame.TabSheetInCirculation || this.mFrame.PageControl1.ActivePage == this.mFrame.OtherNCodesTabSheet)
                {
                    if (type_l == PersonalAccWrapper.BankAccountTypeEnum.BANK || type_l == PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT)
                    {
                        setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting();
                        switch (type_l)
                        {
                            case PersonalAccWrapper.BankAccountTypeEnum.BANK:
                                {
                                    setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.GiroSetting);
                                    break;
                                }
                            case PersonalAccWrapper.BankAccountTypeEnum.DEPOSIT:
                                {
                                    setting_l = new PersonalAccWrapper.SpecificGiroAndDepositSetting(this.mShadowBo.DepositSetting);
                                    break;
                                }
                            default: break;
                        }
                        reconciliation_l = setting_l.ReconciliationAndRevaluationProp;

                        // The checks run in this order and the first match wins; a focused edit
                        // whose slot is empty leaves the main account selected, since only one
                        // edit can have focus.
                        if (this.mFrame.PaymentInCirculationEdit.EditControl.Focused && reconciliation_l.HasPaymentInCirculation)
                        {
                            objectId_l = reconciliation_l.PaymentInCirculation.GetObjectID().ToString();
                        }
                        else if (this.mFrame.ForeignPaymentEdit.EditControl.Focused && reconciliation_l.HasForeignPayment)
                        {
                            objectId_l = reconciliation_l.ForeignPayment.GetObjectID().ToString();
                        }
                        else if (this.mFrame.ReceiptInCirculationEdit.EditControl.Focused && reconciliation_l.HasReceiptInCirculation)
                        {
                            objectId_l = reconciliation_l.ReceiptInCirculation.GetObjectID().ToString();
                        }
                        else if (this.mFrame.ChequePaymentVEditPanel.EditControl.Focused && reconciliation_l.HasChequePayment)
                        {
                            objectId_l = reconciliation_l.ChequePayment.GetObjectID().ToString();
                        }
                        else if (this.mFrame.ChequeReceiptVEditPanel.EditControl.Focused && reconciliation_l.HasChequeReceipt)
                        {
                            objectId_l = reconciliation_l.ChequeReceipt.GetObjectID().ToString();
                        }
                        else if (this.mFrame.BillOfExchangePaymentVEditPanel.EditControl.Focused && reconciliation_l.HasBillOfExchangePayment)
                        {
                            objectId_l = reconciliation_l.BillOfExchangePayment.GetObjectID().ToString();
                        }
                        else if (this.mFrame.BillOfExchangeReceiptVEditPanel.EditControl.Focused && reconciliation_l.HasBillOfExchangeReceipt)
                        {
                            objectId_l = reconciliation_l.BillOfExchangeReceipt.GetObjectID().ToString();
                        }
                        else if (this.mFrame.BSIPostingsWithoutMatchVEditPanel.EditControl.Focused && reconciliation_l.HasBSIPostingsWithoutMatch)
                        {
                            objectId_l = reconciliation_l.BSIPostingsWithoutMatch.GetObjectID().ToString();
                        }
                        else if (this.mFrame.BSIPostingsVEditPanel.EditControl.Focused && reconciliation_l.HasBSIPostings)
                        {
                            objectId_l = reconciliation_l.BSIPostings.GetObjectID().ToString();
                        }
                        else if (this.mFrame.AdvicePostingVEditPanel.EditControl.Focused && reconciliation_l.HasAdvicePosting)
                        {
                            objectId_l = reconciliation_l.AdvicePosting.GetObjectID().ToString();
                        }
                        else if (this.mFrame.BankChargesEdit.EditControl.Focused && reconciliation_l.HasBankCharges)
                        {
                            objectId_l = reconciliation_l.BankCharges.GetObjectID().ToString();
                        }
                        else if (this.mFrame.InterestOnLongTermLoansEdit.EditControl.Focused && reconciliation_l.HasInterestOnLongTermLoans)
                        {
                            objectId_l = reconciliation_l.InterestOnLongTermLoans.GetObjectID().ToString();
                        }
                        else if (this.mFrame.InterestOnOverdrawEdit.EditControl.Focused && reconciliation_l.HasInterestOnOverdraw)
                        {
                            objectId_l = reconciliation_l.InterestOnOverdraw.GetObjectID().ToString();
                        }
                        else if (this.mFrame.InterestGainEdit.EditControl.Focused && reconciliation_l.HasInterestGain)
                        {
                            objectId_l = reconciliation_l.InterestGain.GetObjectID().ToString();
                        }
                        else if (this.mFrame.InterestLossEdit.EditControl.Focused && reconciliation_l.HasInterestLoss)
                        {
                            objectId_l = reconciliation_l.InterestLoss.GetObjectID().ToString();
                        }
                    }
                }

                // The company comes from the state helper, the object id from the choice above.
                mFrame.ShowNLInformationObjectDetails.OIDCompany = this.mStateHelper.GetCompanyShort().ObjectID;
                mFrame.ShowNLInformationObjectDetails.ObjectID = objectId_l;

                mFrame.ShowNLInformationObjectDetails.ShowObjectDetails();
                mFrame.ShowNLInformationObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, objectId_l);
            }
            finally
            {
                if (waitCursor_l != null) waitCursor_l.Dispose();
            }
        }

        /// <summary>
        /// Uses the frame's open-file dialog; only a confirmed choice enables save and fills the
        /// transfer file name.
        /// </summary>
        public void TransferFileNamePanelButtonClick()
        {
            if (mFrame.OpenDialog1.ShowDialog() == DialogResult.OK)
            {
                this.EnableSave();
                mFrame.TransferFileNamePanel.Text = mFrame.OpenDialog1.FileName;
            }
        }

        /// <summary>
        /// Same folder dialog as SetPaymentExportPath, writing the chosen path into the backup
        /// directory field and enabling save.
        /// </summary>
        public void BackupDirEditPanelButtonClick()
        {
            FolderBrowserDialog theDialog_l;

            theDialog_l = new FolderBrowserDialog();
            theDialog_l.RootFolder = System.Environment.SpecialFolder.MyComputer;
            if (theDialog_l.ShowDialog() == DialogResult.OK)
            {
                mFrame.BackupDirEditPanel.Text = theDialog_l.SelectedPath;
                this.EnableSave();
            }
            theDialog_l.Dispose();
        }

        /// <summary>
        /// Skipped while the document controller is in an update, so changes made during that
        /// update neither enable save nor reach BankStatementTransferFormatChanged; otherwise both
        /// run, in that order.
        /// </summary>
        public void BankStatementTransferFormatVComboBoxChange()
        {
            if (mDocumentController.IsInUpdate())
            {
                return;
            }

            this.EnableSave();

            this.BankStatementTransferFormatChanged();
        }

        /// <summary>
        /// The cheque type combo is usable only while the OCRA box is ticked;
        /// BankCountryComboBoxChange unticks the box for countries other than DE.
        /// </summary>
        public void OCRACheckBoxClick()
        {
            this.EnableSave();
            mFrame.ChequeTypeComboBox.Enabled = this.mFrame.OCRACheckBox.Checked;
        }

        /// <summary>
        /// Adapts the bank tab to the selected bank country. The PC code field shows only for ISO
        /// code CH, the OCRA and cheque type controls only for DE, and the charges account fields
        /// are enabled for DE or, under the IsDalbeza license with an HU company, for PL. The
        /// lookup controls get a bank institution filter for that ISO code, and SEPA generation is
        /// allowed only for SEPA countries. Without a selection everything country-specific is
        /// hidden or switched off.
        /// </summary>
        public void BankCountryComboBoxChange()
        {
            FrameworkWrapper.BankInstitutionFilter filter_l = null;

            BaseWrapper.VString isoCode_l;

            bool polishChargesAccount_l;
            bool germanBank_l;

            BaseWrapper.CountryShort ctry_l = null;

            if (mFrame.BankCountryComboBox.SelectedIndex >= 0)
            {
                // Any real selection enables save, including one set in code by the bank code and
                // SWIFT handlers before they call this method.
                this.EnableSave();

                int countryIndex_l = mFrame.BankCountryComboBox.SelectedIndex;

                ctry_l = mCountryShortStringList.GetObject(ref countryIndex_l);

                // Only a country that is not IsNew and has ISO code CH shows the PC code field;
                // any other country hides and empties it.
                if (!ctry_l.IsNew() && ctry_l.ISOCode == "CH")
                {
                    mFrame.PCCodeLabel.Visible = true;
                    mFrame.PCCodeEdit.Visible = true;
                    if (ctry_l.IsNew() || ctry_l.ISOCode != "CH")
                    {
                        mFrame.PCCodeEdit.Text = "";
                    }
                }
                else
                {
                    mFrame.PCCodeLabel.Visible = false;
                    mFrame.PCCodeEdit.Visible = false;
                    mFrame.PCCodeEdit.Text = "";
                }

                // Example: ISO code DE shows the OCRA and cheque type controls and enables the
                // charges fields; any other code hides them.
                if (!ctry_l.IsNew() && ctry_l.ISOCode == "DE")
                {
                    germanBank_l = true;
                }
                else
                {
                    germanBank_l = false;
                }

                mFrame.OCRALabel.Visible = germanBank_l;
                mFrame.OCRACheckBox.Visible = germanBank_l;
                mFrame.ChequeTypeLabel.Visible = germanBank_l;
                mFrame.ChequeTypeComboBox.Visible = germanBank_l;
                if (!germanBank_l)
                {
                    // Hiding the OCRA box also unticks it, so a hidden option does not stay
                    // active.
                    mFrame.OCRACheckBox.Checked = false;
                }

                polishChargesAccount_l = false;
                // Example: an HU company with the IsDalbeza license picking PL enables the charges
                // fields; the same company picking another country other than DE disables and
                // clears them.
                if (BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() &&
                    mController.GetCurrentCompany().Jurisdiction == BaseWrapper.JurisdictionEnum.HU)
                {
                    if (!ctry_l.IsNew() && ctry_l.ISOCode == "PL")
                    {
                        polishChargesAccount_l = true;
                    }
                }

                mFrame.ChargesIbanLabel.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesIbanEdit.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesAccountNumberLabel.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesAccountNumberEdit.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesBankSortingCodeLabel.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesBankSortingCodeEdit.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesCurrencyLabel.Enabled = germanBank_l || polishChargesAccount_l;
                mFrame.ChargesCurrencyComboBox.Enabled = germanBank_l || polishChargesAccount_l;

                // Disabled charges fields are emptied and the charges currency reset to index 0,
                // so charges details from the previous country do not remain.
                if (!(germanBank_l || polishChargesAccount_l))
                {
                    mFrame.ChargesIbanEdit.Text = "";
                    mFrame.ChargesAccountNumberEdit.Text = "";
                    mFrame.ChargesBankSortingCodeEdit.Text = "";
                    mFrame.ChargesCurrencyComboBox.SelectedIndex = 0;
                }

                ///////////////////////////////////////////////////////////////
                // Bankcodenummer & Swift code integration/connection/filter //
                ///////////////////////////////////////////////////////////////
                filter_l = new FrameworkWrapper.BankInstitutionFilter();
                try
                {
                    isoCode_l = new BaseWrapper.VString(ctry_l.ISOCode);
                    try
                    {
                        // SetIsoCountry receives a temporary VString that is disposed right after.
                        filter_l.SetIsoCountry(isoCode_l);
                    }
                    finally
                    {
                        isoCode_l.Dispose();
                    }

                    // The bank code, charges sorting code and SWIFT controls are all restricted to
                    // bank institutions of the chosen country.
                    mFrame.BankCodeNumberField1.SetFilter(filter_l);
                    mFrame.ChargesBankSortingCodeEdit.SetFilter(filter_l);
                    mFrame.SwiftVEdit.SetFilter(filter_l);

                    // SEPA
                    mFrame.GenerateSEPACheckBox.Enabled = ctry_l.IsSEPACountry;
                    // A non-SEPA country forces the box off; a SEPA country ticks it only outside
                    // a document update, so a value set during an update is kept.
                    if (!mFrame.GenerateSEPACheckBox.Enabled)
                    {
                        mFrame.GenerateSEPACheckBox.Checked = false;
                    }
                    else
                    {
                        if (!mDocumentController.IsInUpdate())
                        {
                            mFrame.GenerateSEPACheckBox.Checked = true;
                        }
                    }
                }
                finally
                {
                    if (filter_l != null) filter_l.Dispose();
                }
            }
            else
            {
                // Unlike the branch above, this path also hides the AWV panel, which CheckCompany
                // shows for AT companies.
                mFrame.PCCodeLabel.Visible = false;
                mFrame.PCCodeEdit.Visible = false;
                mFrame.PCCodeEdit.Text = "";

                mFrame.OCRALabel.Visible = false;
                mFrame.OCRACheckBox.Visible = false;
                mFrame.ChequeTypeLabel.Visible = false;
                mFrame.ChequeTypeComboBox.Visible = false;
                mFrame.OCRACheckBox.Checked = false;

                // AWV, switch off
                mFrame.AWVPanel.Visible = false;

                mFrame.GenerateSEPACheckBox.Enabled = false;
                mFrame.GenerateSEPACheckBox.Checked = false;
            }

            // Runs on both paths so the express direct debit box follows the SEPA box just set.
            this.GenerateSEPADataChanged();
        }

        /// <summary>
        /// After the bank code field resolves to a bank institution, copies its BIC into the SWIFT
        /// field and its code into the bank name field, then selects its country. The country is
        /// looked up by its text first and, if that throws InternalException, by ISO code; if both
        /// fail the country stays as it was. An institution that IsNew ends the method with only
        /// save enabled.
        /// </summary>
        public void BankCodeNumberField1BoChange()
        {
            FrameworkWrapper.BankInstitution bankInstitution_l = null;

            this.EnableSave();

            // GetBankInstitution fills the ref variable with an institution that this method owns
            // and disposes on every path.
            this.mFrame.BankCodeNumberField1.GetBankInstitution(ref bankInstitution_l);

            if (bankInstitution_l.IsNew())
            {
                bankInstitution_l.Dispose();
                return;
            }

            try
            {
                this.mFrame.SwiftVEdit.Text = bankInstitution_l.GetBic();
                this.mFrame.BankNameEdit.Text = bankInstitution_l.GetCode().ToString();
                try
                {
                    this.mFrame.BankCountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndex(bankInstitution_l.GetCountry().ToString());
                    // Called explicitly after setting SelectedIndex so the country-dependent
                    // controls and filters follow the new country.
                    this.BankCountryComboBoxChange();
                }
                catch (BaseWrapper.InternalException)
                {
                    try
                    {
                        this.mFrame.BankCountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndexByIsoCode(bankInstitution_l.GetIsoCountry());
                        this.BankCountryComboBoxChange();
                    }
                    catch (BaseWrapper.InternalException)
                    {
                    }
                }
            }
            finally
            {
                bankInstitution_l.Dispose();
            }
        }

        /// <summary>
        /// Reverse of BankCodeNumberField1BoChange: a resolved SWIFT code fills the bank code
        /// number and bank name and selects the country with the same two-step lookup, then
        /// refreshes the country-dependent controls.
        /// </summary>
        public void SwiftCodeField1BoChange()
        {
            FrameworkWrapper.BankInstitution bankInstitution_l = null;

            this.EnableSave();

            // The institution written into the ref variable is owned here and disposed on both the
            // early-return and normal paths.
            this.mFrame.SwiftVEdit.GetBankInstitution(ref bankInstitution_l);

            if (bankInstitution_l.IsNew())
            {
                bankInstitution_l.Dispose();
                return;
            }

            try
            {
                this.mFrame.BankCodeNumberField1.Text = bankInstitution_l.GetBankCodeNumber().ToString();
                this.mFrame.BankNameEdit.Text = bankInstitution_l.GetCode().ToString();
                try
                {
                    this.mFrame.BankCountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndex(bankInstitution_l.GetCountry().ToString());
                    this.BankCountryComboBoxChange();
                }
                catch (BaseWrapper.InternalException)
                {
                    try
                    {
                        // Fallback by ISO code when the lookup by country text threw; a second
                        // failure is ignored and the selection stays unchanged.
                        this.mFrame.BankCountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndexByIsoCode(bankInstitution_l.GetIsoCountry());
                        this.BankCountryComboBoxChange();
                    }
                    catch (BaseWrapper.InternalException)
                    {
                    }
                }
            }
            finally
            {
                bankInstitution_l.Dispose();
            }
        }

        /// <summary>
        /// Builds the ASCII transfer format list and the bank statement export format list on the
        /// first call and binds the ASCII list to its combo; mInitializedOnce is set before the
        /// lists are built, so every later call skips the block.
        /// </summary>
        private void InitializeOnce()
        {
            if (!this.mInitializedOnce)
            {
                this.mInitializedOnce = true;

                /////////////////////////
                // ASCII TRANSFER TYPE //
                /////////////////////////
                this.mASCIITransferFormatStringList = new VPersonalAccStringLists.ASCIITransferFormatStringList(PersonalAccWrapper.AsciiFormatTypeEnum.BWASCII_NATIONALCOUNTRIES, true);

                this.mBankStatementExportFormatStringList = new FrameworkStringLists.PaymentExportFormatStringList(
                    FrameworkWrapper.PaymentExportFormatTypeEnum.BW_PE_TPT_BANK_STATEMENTS,
                    true);

                mFrame.AsciiTransferFormatVComboBox.VItems = this.mASCIITransferFormatStringList;
            }
        }

        /// <summary>
        /// Updates the comboboxes for country-choosing with the item given as parameter
        /// and returns its index in respect of its sorting in the combobox.
        /// </summary>
        /// <param name="aCountryShort">the country to look up or add.</param>
        /// <returns>the index of the country in the list.</returns>
        private int GetCountryIndexAndUpdateComboBoxes(BaseWrapper.CountryShort aCountryShort)
        {
            // GetIndexWithAddItem returns the country's position in the shared list, adding the
            // country when needed. Both country combos are then rebound to the list so an added
            // entry appears and their indexes stay aligned.
            int validIndex_l;
            
            validIndex_l = mCountryShortStringList.GetIndexWithAddItem(aCountryShort);

            mFrame.BankCountryComboBox.VItems = mCountryShortStringList;
            this.mFrame.CountryComboBox.VItems = mCountryShortStringList;
            
            return validIndex_l;
        }

        /// <summary>
        /// Shows or hides the two tabs of extra nominal codes for the account type selected in the
        /// combo. CASH and CREDIT hide both. Other types show the other-codes tab when
        /// mUsesReconciliation is true and the in-circulation tab when
        /// mUsesPaymentAndReceiptInCirculation is true. Example: after CheckCompany with bank
        /// reconciliation on, a BANK account shows OtherNCodesTabSheet and hides
        /// TabSheetInCirculation.
        /// </summary>
        private void InitPaymentAndReceiptInCirculation()
        {
            PersonalAccWrapper.BankAccountTypeEnum accountType_l;

            bool paymentinCircu_l;

            bool conciliation_l;

            // The type is read from the combo, not from mShadowBo, so the tabs follow the combo's
            // current selection.
            accountType_l = this.mAccountTypeStringList.GetEnum(this.mFrame.AccountTypeComboBox.SelectedIndex);
            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.CASH:
                case PersonalAccWrapper.BankAccountTypeEnum.CREDIT:
                    {
                        paymentinCircu_l = false;
                        break;
                    }
                default:
                    {
                        paymentinCircu_l = this.mUsesPaymentAndReceiptInCirculation;
                        break;
                    }
            }

            switch (accountType_l)
            {
                case PersonalAccWrapper.BankAccountTypeEnum.CASH:
                case PersonalAccWrapper.BankAccountTypeEnum.CREDIT:
                    {
                        conciliation_l = false;
                        break;
                    }
                default:
                    {
                        conciliation_l = this.mUsesReconciliation;
                        break;
                    }
            }

            if (conciliation_l)
            {
                this.mFrame.PageControl1.ShowPage(this.mFrame.OtherNCodesTabSheet);
            }
            else
            {
                this.mFrame.PageControl1.HidePage(this.mFrame.OtherNCodesTabSheet);
            }
            if (paymentinCircu_l)
            {
                this.mFrame.PageControl1.ShowPage(this.mFrame.TabSheetInCirculation);
            }
            else
            {
                this.mFrame.PageControl1.HidePage(this.mFrame.TabSheetInCirculation);
            }
        }

        /// <summary>
        /// Runs company-dependent setup when the state helper's CheckCompany returns true for the
        /// document's current company. It records the company and a new VDate in the helper,
        /// rebuilds the four document-type lists, and sets the company-dependent tabs, panels and
        /// required fields. It also derives the two reconciliation flags from the finance setup and
        /// rebuilds the direct-debit sequence number list.
        /// </summary>
        private void CheckCompany()
        {
            if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
            {
                // The company is stored before the lists below because each of them is built from
                // mStateHelper.GetCompanyShort().
                mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());
                using (BaseWrapper.VDate theDate_l = new BaseWrapper.VDate())
                {
                    this.mStateHelper.SetDate(theDate_l);
                }
                // Each old list is disposed before being replaced, so repeated company setups
                // release the lists they replace.
                if (this.mDocTypeBankreceiptsStringList != null) this.mDocTypeBankreceiptsStringList.Dispose();
                this.mDocTypeBankreceiptsStringList = new NomledgerStringLists.DocumentTypeStringList(this.mStateHelper.GetCompanyShort(), NomledgerWrapper.DocumentCategoryEnum.BANK_RECEIPTS, true);
                if (this.mDocTypeBankpaymentsStringList != null) this.mDocTypeBankpaymentsStringList.Dispose();
                this.mDocTypeBankpaymentsStringList = new NomledgerStringLists.DocumentTypeStringList(this.mStateHelper.GetCompanyShort(), NomledgerWrapper.DocumentCategoryEnum.BANK_PAYMENTS, true);
                if (this.mDocTypeCashreceiptsStringList != null) this.mDocTypeCashreceiptsStringList.Dispose();
                this.mDocTypeCashreceiptsStringList = new NomledgerStringLists.DocumentTypeStringList(this.mStateHelper.GetCompanyShort(), NomledgerWrapper.DocumentCategoryEnum.CASH_RECEIPTS, true);
                if (this.mDocTypeCashpaymentsStringList != null) this.mDocTypeCashpaymentsStringList.Dispose();
                this.mDocTypeCashpaymentsStringList = new NomledgerStringLists.DocumentTypeStringList(this.mStateHelper.GetCompanyShort(), NomledgerWrapper.DocumentCategoryEnum.CASH_PAYMENTS, true);


                var jurisdiction = mController.GetCurrentCompany().Jurisdiction;
                // The cession tab shows for CH companies or under the IsFENNEREX license, and is
                // hidden otherwise.
                if (jurisdiction == BaseWrapper.JurisdictionEnum.CH
                    || BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsFENNEREX())
                {
                    mFrame.PageControl1.ShowPage(mFrame.CessionTabSheet);
                }
                else {
                    mFrame.PageControl1.HidePage(mFrame.CessionTabSheet);
                }

                // The AWV panel shows only for AT companies; BankCountryComboBoxChange hides it
                // again when no bank country is selected.
                if (jurisdiction == BaseWrapper.JurisdictionEnum.AT)
                {
                    mFrame.AWVPanel.Visible = true;
                }
                else
                {
                    mFrame.AWVPanel.Visible = false;
                }

                // The two flags are set as opposites: bank reconciliation on gives
                // mUsesReconciliation true and mUsesPaymentAndReceiptInCirculation false, and off
                // gives the reverse. They decide which extra-codes tab
                // InitPaymentAndReceiptInCirculation shows and which account handlers clear their
                // slots when called without showForced.
                if (!mStateHelper.GetFinanceSetup().GetBankReconciliation())
                {
                    this.mUsesPaymentAndReceiptInCirculation = true;
                }
                else
                {
                    this.mUsesPaymentAndReceiptInCirculation = false;
                }
                this.mUsesReconciliation = mStateHelper.GetFinanceSetup().GetBankReconciliation();

                // mandatory cheque number
                if (jurisdiction == BaseWrapper.JurisdictionEnum.DE)
                {
                    mFrame.ChequeNumberVNumberField.Required = true;
                }
                else
                {
                    mFrame.ChequeNumberVNumberField.Required = false;
                }

                // The old sequence list is disposed before replacement; the new one is bound to
                // its combo with index 0 preselected.
                if (mSequenceNumberForDirectDebitFileStringList != null) mSequenceNumberForDirectDebitFileStringList.Dispose();
                mSequenceNumberForDirectDebitFileStringList = new NomledgerStringLists.SequenceNumberForDirectDebitFileStringList(mStateHelper.GetCompanyShort(), true);
                mFrame.SequenceNoDirectDebitFileComboBox.VItems = mSequenceNumberForDirectDebitFileStringList;
                mFrame.SequenceNoDirectDebitFileComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Hands back a new NominalLedger built from the finance setup's ledger. The caller owns it
        /// and must dispose it, which every caller here does in a finally right after ShowAccounts.
        /// The status bit and ok flag dispose the new object only if the hand-over does not
        /// complete.
        /// </summary>
        private void GetLedger(out NomledgerWrapper.NominalLedger ledger)
        {
            uint newInstanceStatus_l = 0;

            NomledgerWrapper.NominalLedger newObject_l = new NomledgerWrapper.NominalLedger(this.mStateHelper.GetFinanceSetup().GetLedger());

            bool ok = false;
            try
            {
                newInstanceStatus_l = newInstanceStatus_l | 1u;
                ledger = newObject_l;
                ok = true;
            }
            finally
            {
                if (!ok)
                {
                    if ((newInstanceStatus_l & 1u) != 0)
                    {
                        newInstanceStatus_l = newInstanceStatus_l & ~1u;
                        newObject_l.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new VCurrency built from the state helper's base currency, or a
        /// default-constructed VCurrency when the helper throws VAccountingStateHelperException.
        /// Each call builds a fresh object; GetBankOrCashAccount and the grid format methods read
        /// it straight away.
        /// </summary>
        private FrameworkWrapper.VCurrency GetBaseCurrency()
        {
            FrameworkWrapper.VCurrency baseCurrency_l;
            try
            {
                baseCurrency_l = new FrameworkWrapper.VCurrency(this.mStateHelper.GetBaseCurrency());
            }
            catch (NomledgerHelpers.VAccountingStateHelperException)
            {
                baseCurrency_l = new FrameworkWrapper.VCurrency();
            }
            return baseCurrency_l;
        }
    }
}
