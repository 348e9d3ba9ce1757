/*
 * Builds the display texts for the bank account types, one Add per type, in the order they are
 * offered.
 */
using PersonalAccWrapper;
using VarCom10;

namespace VCashbookStringLists
{
    /// <summary>
    /// The types of bank and cash accounts.
    /// </summary>
    public class BankAccountTypeStringList : VEnumStringList<BankAccountTypeEnum>
    {
        public BankAccountTypeStringList()
        {
            Add(BankAccountTypeEnum.BANK, "Bank");
            Add(BankAccountTypeEnum.DEPOSIT, "Festgeld");
            Add(BankAccountTypeEnum.CASH, "Kasse");
            Add(BankAccountTypeEnum.CREDIT, "Kredit");
        }
    }
}
