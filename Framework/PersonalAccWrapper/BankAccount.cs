/*
 * Keeps all of a bank account's values in one VRecord whose XML is also the stored row. Plain
 * values are attributes; GiroSetting, DepositSetting and CashSetting are child records;
 * other-charge accounts are repeated OtherCharge children. GetAllBankAccounts loads one company's
 * rows from AppServer, the properties read and write the record, and Commit sends it back under a
 * company and keeps the object id AppServer returns. Record-typed properties return fresh copies,
 * so editing a returned setting changes nothing until it is set back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper
{
    /// <summary>
    /// A bank or cash account of a company: its type, nominal account, currency, the settings of
    /// its kind (giro, deposit or cash), its reconciliation, revaluation and charges accounts, and
    /// its payment, statement and cheque settings. Properties hand out and take copies.
    /// </summary>
    public class BankAccount : VBusinessObject
    {
        /// <summary>
        /// Used by GetTableName, GetAllBankAccounts and Commit alike.
        /// </summary>
        private const string TABLE = "BankAccount";
        /// <summary>
        /// Backs every property. The copy constructor and Assign replace it with a deep copy.
        /// </summary>
        private VRecord mData = new VRecord();
        /// <summary>
        /// Set when loading and overwritten by Commit with the company passed there.
        /// </summary>
        private string mCompany = "";

        public BankAccount()
        {
        }

        public BankAccount(BankAccount other)
        {
            // Copies the object id and company along with the values, so the copy carries the same
            // identity.
            mObjectId = other.mObjectId;
            mCompany = other.mCompany;
            mData = new VRecord(other.mData);
        }

        protected override string GetTableName() => TABLE;

        /// <summary>
        /// Takes over the other account's values.
        /// </summary>
        public void Assign(BankAccount other)
        {
            // Only the values are replaced; this object's object id and company stay as they were.
            mData = new VRecord(other.mData);
        }

        /// <summary>
        /// Rows are filtered by their company attribute and sorted by Code. The whole row becomes
        /// the record, so its oid and company attributes also sit among the values.
        /// </summary>
        public static List<BankAccount> GetAllBankAccounts(CompanyShort company) =>
            AppServer.Table(TABLE).Elements().Where(e => (string)e.Attribute("company") == company.ObjectID)
                .Select(e =>
                {
                    BankAccount account = new BankAccount { mObjectId = (string)e.Attribute("oid"), mCompany = company.ObjectID };
                    // SetXml works on a copy renamed to "data"; the table's element itself is left
                    // unchanged.
                    account.mData.SetXml(e);
                    return account;
                }).OrderBy(a => a.Code).ToList();

        /// <summary>
        /// Stores the account for the company.
        /// </summary>
        public void Commit(CompanyShort company)
        {
            mCompany = company.ObjectID;
            // GetXml returns a copy, so renaming it and adding oid and company leave mData
            // unchanged.
            XElement row = mData.GetXml();
            row.Name = "row";
            // A null value removes the attribute, so a new account's row carries no oid. mObjectId
            // is then replaced by whatever AppServer.Commit returns.
            row.SetAttributeValue("oid", IsNew() ? null : mObjectId);
            row.SetAttributeValue("company", mCompany);
            mObjectId = AppServer.Commit(TABLE, row);
        }

        /// <summary>
        /// Code is the sort key of GetAllBankAccounts; an unset code reads as "" and sorts first.
        /// </summary>
        public string Code
        {
            get => mData.GetString("Code");
            set => mData.SetString("Code", value);
        }

        public BankAccountTypeEnum AccountType
        {
            // An unset AccountType reads as BANK; values are stored as enum member names.
            get => mData.GetEnum("AccountType", BankAccountTypeEnum.BANK);
            set => mData.SetString("AccountType", value.ToString());
        }

        /// <summary>
        /// The nominal account; a new (empty) one where none is set.
        /// </summary>
        public NominalLedgerItemShort NominalAccount
        {
            get => Accounts.Get(mData, "NominalAccount") ?? new NominalLedgerItemShort();
            set => Accounts.Set(mData, "NominalAccount", value);
        }

        public VCurrency Currency
        {
            // The stored code is looked up through VCurrency.GetByCode on every read.
            get => VCurrency.GetByCode(mData.GetString("Currency"));
            // A null or new currency stores null, which removes the Currency attribute.
            set => mData.SetString("Currency", value == null || value.IsNew() ? null : value.Code);
        }

        /// <summary>
        /// Read-only, so writes go through SetGiroSetting and keep the cheque layout together with
        /// the setting. A missing GiroSetting child reads as an empty setting.
        /// </summary>
        public SpecificGiroAndDepositSetting GiroSetting => mData.GetRecord<SpecificGiroAndDepositSetting>("GiroSetting");

        /// <summary>
        /// The giro setting is stored together with the cheque layout that goes with it.
        /// </summary>
        public void SetGiroSetting(SpecificGiroAndDepositSetting setting, string chequeXMLFile)
        {
            // A null setting removes the GiroSetting child. ChequeXMLFile is written in every
            // case, and a null file name removes that attribute too.
            mData.SetRecord("GiroSetting", setting);
            ChequeXMLFile = chequeXMLFile;
        }

        public SpecificGiroAndDepositSetting DepositSetting
        {
            get => mData.GetRecord<SpecificGiroAndDepositSetting>("DepositSetting");
            set => mData.SetRecord("DepositSetting", value);
        }

        /// <summary>
        /// Copies the whole record just to test for the child. SpecificCashSettingProp returns an
        /// empty setting rather than null when this is false.
        /// </summary>
        public bool HasSpecificCashSetting => mData.GetXml().Element("CashSetting") != null;

        public SpecificCashSetting SpecificCashSettingProp
        {
            get => mData.GetRecord<SpecificCashSetting>("CashSetting");
            // Setting null removes the child, after which HasSpecificCashSetting is false.
            set => mData.SetRecord("CashSetting", value);
        }

        public NominalLedgerItemShort RevaluationGain
        {
            // There is no fallback here: whatever Accounts.Get returns is passed through, so check
            // HasRevaluationGain first. RevaluationLoss works the same way.
            get => Accounts.Get(mData, "RevaluationGain");
            set => Accounts.Set(mData, "RevaluationGain", value);
        }

        public bool HasRevaluationGain => Accounts.Has(mData, "RevaluationGain");

        public NominalLedgerItemShort RevaluationLoss
        {
            get => Accounts.Get(mData, "RevaluationLoss");
            set => Accounts.Set(mData, "RevaluationLoss", value);
        }

        public bool HasRevaluationLoss => Accounts.Has(mData, "RevaluationLoss");

        /// <summary>
        /// The accounts of the other charges, at most five.
        /// </summary>
        public List<NominalLedgerItemShort> OtherCharges
        {
            // Each OtherCharge child holds only an account attribute. Ids that GetByObjectId does
            // not resolve come back as new items, so the list always has one entry per stored
            // child.
            get => mData.GetXml().Elements("OtherCharge").Select(e => NominalLedgerItemShort.GetByObjectId((string)e.Attribute("account")) ?? new NominalLedgerItemShort()).ToList();
            // All existing OtherCharge children are replaced by one per account, in list order. A
            // null list throws from Select.
            set => mData.SetRecords("OtherCharge", value.Select(account =>
            {
                VRecord charge = new VRecord();
                Accounts.Set(charge, "account", account);
                return charge;
            }));
        }

        /// <summary>
        /// Every text property reads an unset value as "" and removes the attribute when set to
        /// null.
        /// </summary>
        public string ShortName
        {
            get => mData.GetString("ShortName");
            set => mData.SetString("ShortName", value);
        }

        /// <summary>
        /// SetGiroSetting also writes this value, so setting a giro setting overwrites whatever was
        /// set here.
        /// </summary>
        public string ChequeXMLFile
        {
            get => mData.GetString("ChequeXMLFile");
            set => mData.SetString("ChequeXMLFile", value);
        }

        public string Language
        {
            get => mData.GetString("Language");
            set => mData.SetString("Language", value);
        }

        public string Street
        {
            get => mData.GetString("Street");
            set => mData.SetString("Street", value);
        }

        public string ZipCode
        {
            get => mData.GetString("ZipCode");
            set => mData.SetString("ZipCode", value);
        }

        public string City
        {
            get => mData.GetString("City");
            set => mData.SetString("City", value);
        }

        /// <summary>
        /// The ISO code of the country of the bank's address.
        /// </summary>
        public string Country
        {
            get => mData.GetString("Country");
            set => mData.SetString("Country", value);
        }

        public string Telephone
        {
            get => mData.GetString("Telephone");
            set => mData.SetString("Telephone", value);
        }

        public string Email
        {
            get => mData.GetString("Email");
            set => mData.SetString("Email", value);
        }

        public string PaymentExportPath
        {
            get => mData.GetString("PaymentExportPath");
            set => mData.SetString("PaymentExportPath", value);
        }

        public string AsciiTransferFormat
        {
            get => mData.GetString("AsciiTransferFormat");
            set => mData.SetString("AsciiTransferFormat", value);
        }

        public string TransferFileName
        {
            get => mData.GetString("TransferFileName");
            set => mData.SetString("TransferFileName", value);
        }

        public string BackupDir
        {
            get => mData.GetString("BackupDir");
            set => mData.SetString("BackupDir", value);
        }

        public string BillOfExchangeLayout
        {
            get => mData.GetString("BillOfExchangeLayout");
            set => mData.SetString("BillOfExchangeLayout", value);
        }

        public string AWVNumber
        {
            get => mData.GetString("AWVNumber");
            set => mData.SetString("AWVNumber", value);
        }

        public string Cession
        {
            get => mData.GetString("Cession");
            set => mData.SetString("Cession", value);
        }

        /// <summary>
        /// The object id of the ReceiptsDocumentType.
        /// </summary>
        public string ReceiptsDocumentType
        {
            get => mData.GetString("ReceiptsDocumentType");
            set => mData.SetString("ReceiptsDocumentType", value);
        }

        /// <summary>
        /// The object id of the PaymentsDocumentType.
        /// </summary>
        public string PaymentsDocumentType
        {
            get => mData.GetString("PaymentsDocumentType");
            set => mData.SetString("PaymentsDocumentType", value);
        }

        /// <summary>
        /// The object id of the PaymentExportFormat.
        /// </summary>
        public string PaymentExportFormat
        {
            get => mData.GetString("PaymentExportFormat");
            set => mData.SetString("PaymentExportFormat", value);
        }

        /// <summary>
        /// The object id of the SequenceNoDirectDebitFile.
        /// </summary>
        public string SequenceNoDirectDebitFile
        {
            get => mData.GetString("SequenceNoDirectDebitFile");
            set => mData.SetString("SequenceNoDirectDebitFile", value);
        }

        public bool GenerateSEPA
        {
            // Flags are stored as "true" or "false"; any other stored text reads as false.
            get => mData.GetBool("GenerateSEPA");
            set => mData.SetBool("GenerateSEPA", value);
        }

        public bool SepaExpressDirectDebit
        {
            get => mData.GetBool("SepaExpressDirectDebit");
            set => mData.SetBool("SepaExpressDirectDebit", value);
        }

        public bool OCRA
        {
            get => mData.GetBool("OCRA");
            set => mData.SetBool("OCRA", value);
        }

        /// <summary>
        /// These enum properties store the member name and read the default given to GetEnum when
        /// nothing is stored; for example, an unset Maturity reads as ON_SIGHT and an unset
        /// ChequeType as CROSSED.
        /// </summary>
        public BankStatementTransferFormatTypeEnum BankStatementTransferFormat
        {
            get => mData.GetEnum("BankStatementTransferFormat", BankStatementTransferFormatTypeEnum.BSTFRT_NONE);
            set => mData.SetString("BankStatementTransferFormat", value.ToString());
        }

        public TransactionDateTypeEnum TransactionDate
        {
            get => mData.GetEnum("TransactionDate", TransactionDateTypeEnum.BOOKING_DATE);
            set => mData.SetString("TransactionDate", value.ToString());
        }

        public ChequeTypeEnum ChequeType
        {
            get => mData.GetEnum("ChequeType", ChequeTypeEnum.CROSSED);
            set => mData.SetString("ChequeType", value.ToString());
        }

        public MaturityTypeEnum Maturity
        {
            get => mData.GetEnum("Maturity", MaturityTypeEnum.ON_SIGHT);
            set => mData.SetString("Maturity", value.ToString());
        }
    }
}
