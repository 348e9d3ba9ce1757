namespace VarCom10
{
    /// <summary>
    /// The links between states that a state's AddState sets.
    /// </summary>
    public enum StateNavigation
    {
        NEXT_STATE,
        PREVIOUS_STATE,
        HISTORY_STATE,
        EFFECTIVE_STATE,
        PROTOCOL_STATE
    }
}
