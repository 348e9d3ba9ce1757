namespace BaseWrapper
{
    /// <summary>
    /// A text value of the server interface.
    /// </summary>
    public class VString : VObject
    {
        private readonly string mValue;

        public VString(string value)
        {
            mValue = value ?? "";
        }

        public static explicit operator string(VString value) => value?.mValue;

        public override string ToString() => mValue;
    }
}
