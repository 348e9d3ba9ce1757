using BaseWrapper;
using VarCom10;

namespace FrameworkStringLists
{
    /// <summary>
    /// The countries by name, after a leading empty entry (a new country: none).
    /// </summary>
    public class CountryShortStringList : VObjectStringList<CountryShort>
    {
        public CountryShortStringList()
        {
            Add(new CountryShort(), "");
            foreach (CountryShort country in CountryShort.GetCountries())
            {
                Add(country, country.LocalizedDescription);
            }
        }

        /// <summary>
        /// The index of the country with the name; throws InternalException without one.
        /// </summary>
        public int GetIndex(string name) => Found(Find(c => c.LocalizedDescription == name));

        public int GetIndexByIsoCode(string isoCode) => Found(Find(c => c.ISOCode == isoCode));

        /// <summary>
        /// The index of the country, which is added where the list does not have it yet.
        /// </summary>
        public int GetIndexWithAddItem(CountryShort country)
        {
            int index = country.IsNew() ? 0 : Find(c => c.ISOCode == country.ISOCode);
            if (index < 0)
            {
                Add(country, country.LocalizedDescription);
                index = Count - 1;
            }
            return index;
        }

        private int Find(System.Predicate<CountryShort> match)
        {
            for (int i = 1; i < Count; i++)
            {
                int index = i;
                if (match(GetObject(ref index)))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int Found(int index) => index >= 0 ? index : throw new InternalException("country not found");
    }
}
