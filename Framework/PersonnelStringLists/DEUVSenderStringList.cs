using BaseWrapper;
using PersonnelWrapper;
using VarCom10;

namespace PersonnelStringLists
{
    /// <summary>
    /// The DEUV senders valid in the period, by name, after a leading empty entry (no sender).
    /// </summary>
    public class DEUVSenderStringList : VObjectStringList<DEUVSender>
    {
        public DEUVSenderStringList(VDate start, VDate end)
        {
            Add(null, "");
            foreach (DEUVSender sender in DEUVSender.GetDEUVSenders(end))
            {
                if (sender.GetValidUntil().CompareTo(start) >= 0)
                {
                    Add(sender, sender.GetHistory().GetName());
                }
            }
        }
    }
}
