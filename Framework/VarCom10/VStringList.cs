namespace VarCom10
{
    /// <summary>
    /// A string list that a translator can keep (TVTranslator.Register).
    /// </summary>
    public class VStringList : TTntStringList
    {
    }
}
