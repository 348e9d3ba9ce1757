namespace VarCom10
{
    /// <summary>
    /// Turns a cell value into the text the grid shows.
    /// </summary>
    public class VCellFormatter
    {
        protected bool mInputRequired;
        protected int mMaxLength;

        public void SetInputRequired(bool inputRequired)
        {
            mInputRequired = inputRequired;
        }

        public void SetMaxLength(int maxLength)
        {
            mMaxLength = maxLength;
        }

        public virtual string Format(object value, VStateGrid grid) => value?.ToString() ?? "";

        /// <summary>
        /// The value of a text the user typed into a cell, cut to the maximum length.
        /// </summary>
        public virtual object Parse(string text) => mMaxLength > 0 && text.Length > mMaxLength ? text.Substring(0, mMaxLength) : text;
    }
}
