/*
 * Wraps one row of the server's NominalAccount table as an account, reading code, short name,
 * type, category and currency from its own copy of the row. Accounts come from GetByObjectId or
 * the ledger's account list through the internal row constructor; the parameterless constructor
 * gives an empty account with no object id, which IsNew reports.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using FrameworkWrapper;
using Stubs;

namespace NomledgerWrapper
{
    /// <summary>
    /// A nominal ledger account: code, short name, account type, category and an own currency
    /// where it has one. A new (empty) account stands for none.
    /// </summary>
    public class NominalLedgerItemShort : VBusinessObject
    {
        private readonly XElement mData;

        public NominalLedgerItemShort()
        {
            mData = new XElement("account");
        }

        public NominalLedgerItemShort(NominalLedgerItemShort other)
        {
            mObjectId = other.mObjectId;
            mData = new XElement(other.mData);
        }

        internal NominalLedgerItemShort(XElement row)
        {
            mObjectId = (string)row.Attribute("oid");
            // The row is copied, so later changes to the table's element do not show through this
            // account.
            mData = new XElement(row);
        }

        protected override string GetTableName() => "NominalAccount";

        /// <summary>
        /// The account with the object id, or null.
        /// </summary>
        public static NominalLedgerItemShort GetByObjectId(string objectId)
        {
            // A null or empty id skips the server lookup and gives null, as does an id without a
            // row.
            XElement row = string.IsNullOrEmpty(objectId) ? null : AppServer.Rows("NominalAccount", objectId).FirstOrDefault();
            return row == null ? null : new NominalLedgerItemShort(row);
        }

        public VString GetCode() => new VString((string)mData.Attribute("Code"));

        public VString GetShortname() => new VString((string)mData.Attribute("Shortname"));

        /// <summary>
        /// A missing type reads as ASSET; a text naming no AccountTypeEnum member makes Enum.Parse
        /// throw.
        /// </summary>
        public AccountTypeEnum AccountType => (AccountTypeEnum)Enum.Parse(typeof(AccountTypeEnum), (string)mData.Attribute("AccountType") ?? "ASSET");

        public string Category => (string)mData.Attribute("Category") ?? "";

        public string CurrencyCode => (string)mData.Attribute("Currency") ?? "";

        /// <summary>
        /// Two new accounts both have an empty object id and so count as equal.
        /// </summary>
        public bool IsEqual(NominalLedgerItemShort other) => other != null && other.mObjectId == mObjectId;

        public NominalLedgerItemMedium GetNominalLedgerItemMedium(Company company) => new NominalLedgerItemMedium(this);
    }
}
