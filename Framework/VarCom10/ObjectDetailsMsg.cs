namespace VarCom10
{
    /// <summary>
    /// The messages an object details window takes; user messages start at ODMSG_USER.
    /// </summary>
    public static class ObjectDetailsMsg
    {
        public const int ODMSG_USER = 0x400;
    }
}
