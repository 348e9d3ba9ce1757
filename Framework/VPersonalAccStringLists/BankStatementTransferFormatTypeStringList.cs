/*
 * Maps each bank statement import format to the text shown for it, in the order of the Add calls;
 * the entry for none reads as no import, and the other three show the format's own name.
 */
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
    /// <summary>
    /// The formats bank statements can be imported in.
    /// </summary>
    public class BankStatementTransferFormatTypeStringList : VEnumStringList<BankStatementTransferFormatTypeEnum>
    {
        public BankStatementTransferFormatTypeStringList()
        {
            Add(BankStatementTransferFormatTypeEnum.BSTFRT_NONE, "kein Import");
            Add(BankStatementTransferFormatTypeEnum.BSTFRT_MT940, "MT940");
            Add(BankStatementTransferFormatTypeEnum.BSTFRT_CAMT053, "camt.053");
            Add(BankStatementTransferFormatTypeEnum.BSTFRT_ASCII, "ASCII");
        }
    }
}
