using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Stubs;

namespace VarCom10
{
    /// <summary>
    /// The languages, by name; GetCode and GetIndex map between combo index and language code.
    /// </summary>
    public class LanguageStringList : VStringList
    {
        private readonly List<string> mCodes = new List<string>();

        public LanguageStringList()
        {
            foreach (XElement language in AppServer.Table("Language").Elements())
            {
                mCodes.Add((string)language.Attribute("Code"));
                Add((string)language.Attribute("Name"));
            }
        }

        public string GetCode(int index) => index >= 0 && index < mCodes.Count ? mCodes[index] : "";

        public int GetIndex(string code) => mCodes.IndexOf(code);
    }
}
