using System.Xml.Linq;
using BaseWrapper;

namespace SelreRen.Bo
{
    /// <summary>
    /// A versioned business object made of a root (the data that all versions share) and a
    /// history part (the data of the version). Set copies the values handed in.
    /// </summary>
    public abstract class TPBusinessObject<TRoot, THistory> : TPBusinessObject
        where TRoot : VRecord, new()
        where THistory : VRecord, new()
    {
        private readonly TRoot mRoot = new TRoot();
        private readonly THistory mHistory = new THistory();

        protected TPBusinessObject()
        {
        }

        protected TPBusinessObject(TPBusinessObject<TRoot, THistory> other) : base(other)
        {
            mRoot.Assign(other.mRoot);
            mHistory.Assign(other.mHistory);
        }

        public TRoot GetRoot() => mRoot;

        public void SetRoot(TRoot root)
        {
            mRoot.Assign(root);
        }

        public THistory GetHistory() => mHistory;

        public void SetHistory(THistory history)
        {
            mHistory.Assign(history);
        }

        protected override XElement GetData()
        {
            XElement root = mRoot.GetXml();
            root.Name = "root";
            XElement history = mHistory.GetXml();
            history.Name = "history";
            return new XElement("row", root, history);
        }

        protected override void SetData(XElement data)
        {
            mRoot.SetXml(data.Element("root"));
            mHistory.SetXml(data.Element("history"));
        }
    }
}
