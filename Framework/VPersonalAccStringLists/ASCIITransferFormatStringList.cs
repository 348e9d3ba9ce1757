using System.Linq;
using System.Xml.Linq;
using PersonalAccWrapper;
using Stubs;
using VarCom10;

namespace VPersonalAccStringLists
{
    /// <summary>
    /// The ASCII formats of a kind that bank statements can be imported in; with withEmpty a
    /// leading empty entry.
    /// </summary>
    public class ASCIITransferFormatStringList : VStringList
    {
        public ASCIITransferFormatStringList(AsciiFormatTypeEnum type, bool withEmpty)
        {
            if (withEmpty)
            {
                Add("");
            }
            foreach (XElement format in AppServer.Table("AsciiTransferFormat").Elements().Where(e => (string)e.Attribute("Type") == type.ToString()))
            {
                Add((string)format.Attribute("Name"));
            }
        }
    }
}
