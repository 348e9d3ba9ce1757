namespace VarCom10
{
    /// <summary>
    /// The data type argument of states that carry no extra data beside their business object.
    /// </summary>
    public class EmptyData
    {
    }
}
