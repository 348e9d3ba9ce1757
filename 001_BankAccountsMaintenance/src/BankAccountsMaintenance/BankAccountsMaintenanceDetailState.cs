namespace BankAccountsMaintenance
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class BankAccountsMaintenanceDetailState : VarCom10.VNewDetailState<PersonalAccWrapper.BankAccount, VarCom10.EmptyData>
    {// GENERATED
     // GENERATED
        public PersonalAccWrapper.BankAccount mShadowBo;
        /// <summary>
        /// The same controller is also passed to the base constructor, which keeps it for the
        /// generic state behaviour.
        /// </summary>
        private BankAccountsMaintenanceController mController;
        private FrameworkStringLists.CurrencyStringList mCurrencyStrings;
        private FrameworkStringLists.CurrencyStringList mChargesCurrencyStrings;
        private VarCom10.LanguageStringList mDefaultLanguages;
        private VCashbookStringLists.BankAccountTypeStringList mAccountTypeStringList;
        private VNomledgerDialogs.TVSelectAccountForm mSelectAccount;
        /// <summary>
        /// There is one item per row of the charges grid, at most 5. Items are disposed when
        /// replaced or removed, and delVec releases them on dispose.
        /// </summary>
        private System.Collections.Generic.List<NomledgerWrapper.NominalLedgerItemShort> mOtherCharges;
        private FrameworkStringLists.CountryShortStringList mCountryShortStringList;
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
        private VarCom10.TTntStringList mChequeXMLStrings;
        private VarCom10.TTntStringList mBillOfExchangeLayouts;
        private NomledgerHelpers.VAccountingStateHelper mStateHelper;
        private VPersonalAccStringLists.BankStatementTransferFormatTypeStringList mBankStatementTransferFormatTypeStringList;
        private VPersonalAccStringLists.ASCIITransferFormatStringList mASCIITransferFormatStringList;
        private FrameworkStringLists.PaymentExportFormatStringList mBankStatementExportFormatStringList;
        private bool mInitializedOnce;
        private VCashbookStringLists.TransactionDateTypeStringList mTransactionDateTypeStrings;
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
        public static string DTA_CLASS_AT = "at.priravio.accounting.domain.payment.paymul.PaymulPaymentExporter";

        /// <summary>
        /// This attribute lets the method handle corrupted-state exceptions from native wrappers,
        /// so base.Dispose still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed teardown runs only when disposing explicitly. The finalizer path goes
            // straight to the base with false.
            if (disposing)
            {
                try
                {
                    // The generated cleanup is in a try block, so base.Dispose(true) runs even if
                    // one of the resources throws.
                    this.Dispose_CreatorGenerated();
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
