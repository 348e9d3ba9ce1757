/*
 * Wraps the stored settings of a bank or deposit account as typed properties, each reading and
 * writing the underlying record under a string key through the VRecord helpers. Single values go
 * through GetString and SetString, nested records through GetRecord and SetRecord, and repeated
 * entries through GetRecords and SetRecords.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// The settings of a bank (giro) or deposit account: its bank, account number, the account
    /// for the bank's charges, its reconciliation accounts, agreements and forward contracts.
    /// The properties hand out and take copies.
    /// </summary>
    public class SpecificGiroAndDepositSetting : VRecord
    {
        public SpecificGiroAndDepositSetting()
        {
        }

        /// <summary>
        /// Copy constructor: all copying is left to the VRecord base constructor.
        /// </summary>
        public SpecificGiroAndDepositSetting(SpecificGiroAndDepositSetting other) : base(other)
        {
        }

        /// <summary>
        /// Stored under the key Bank as a nested record; the Charges strings below are separate
        /// keys and are not read from this Bank.
        /// </summary>
        public Bank BankProp
        {
            get => GetRecord<Bank>("Bank");
            set => SetRecord("Bank", value);
        }

        public string AccountNumber
        {
            get => GetString("AccountNumber");
            set => SetString("AccountNumber", value);
        }

        public string ChargesIban
        {
            get => GetString("ChargesIban");
            set => SetString("ChargesIban", value);
        }

        public string ChargesAccountNumber
        {
            get => GetString("ChargesAccountNumber");
            set => SetString("ChargesAccountNumber", value);
        }

        public string ChargesSortingCode
        {
            get => GetString("ChargesSortingCode");
            set => SetString("ChargesSortingCode", value);
        }

        public string ChargesCurrency
        {
            get => GetString("ChargesCurrency");
            set => SetString("ChargesCurrency", value);
        }

        public ReconciliationAndRevaluation ReconciliationAndRevaluationProp
        {
            get => GetRecord<ReconciliationAndRevaluation>("ReconciliationAndRevaluation");
            set => SetRecord("ReconciliationAndRevaluation", value);
        }

        /// <summary>
        /// The stored key is the singular Agreement, and likewise ForwardContract below, while the
        /// property names are plural. The key, not the property name, decides what is read and
        /// written.
        /// </summary>
        public List<BankAccountAgreement> BankAccountAgreementsProp
        {
            get => GetRecords<BankAccountAgreement>("Agreement");
            set => SetRecords("Agreement", value);
        }

        public List<BankAccountForwardContract> BankAccountForwardContractsProp
        {
            get => GetRecords<BankAccountForwardContract>("ForwardContract");
            set => SetRecords("ForwardContract", value);
        }
    }
}
