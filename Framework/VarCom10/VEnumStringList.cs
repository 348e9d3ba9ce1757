using System.Collections.Generic;

namespace VarCom10
{
    /// <summary>
    /// The display strings of enum values, in combo order: GetEnum maps a combo index to its value,
    /// GetString gives a value's text (also for values that are not offered in the list).
    /// </summary>
    public class VEnumStringList<TEnum> : VStringList
    {
        private readonly List<TEnum> mValues = new List<TEnum>();
        private readonly Dictionary<TEnum, string> mTexts = new Dictionary<TEnum, string>();

        protected void Add(TEnum value, string text)
        {
            mValues.Add(value);
            Add(text);
            mTexts[value] = text;
        }

        protected void SetText(TEnum value, string text)
        {
            mTexts[value] = text;
        }

        /// <summary>
        /// The value at the combo index; without a selection (-1) the enum's first value.
        /// </summary>
        public TEnum GetEnum(int index) => index >= 0 && index < mValues.Count ? mValues[index] : default(TEnum);

        public int GetIndex(TEnum value) => mValues.IndexOf(value);

        /// <summary>
        /// Takes the value out of the list; the later ones move up by one.
        /// </summary>
        public void RemoveVObject(TEnum value)
        {
            int index = mValues.IndexOf(value);
            if (index >= 0)
            {
                mValues.RemoveAt(index);
                Strings.RemoveAt(index);
            }
        }

        public string GetString(TEnum value) => mTexts.TryGetValue(value, out string text) ? text : value.ToString();
    }
}
