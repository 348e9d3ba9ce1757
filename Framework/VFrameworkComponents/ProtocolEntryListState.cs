using System;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using Stubs;
using VarCom10;

namespace VFrameworkComponents
{
    /// <summary>
    /// The change log of the object selected in a list, as the server records it on each commit
    /// and delete. The log is read at once, so there is no fetching to stop.
    /// </summary>
    public class ProtocolEntryListState : VState
    {
        private readonly TVProtocolPanel mPanel;
        private readonly VState mDataSource;
        private readonly string mObjectClass;

        public ProtocolEntryListState(TVProtocolPanel panel, VDocumentController controller, VState dataSource, string objectClass) : base(controller)
        {
            mPanel = panel;
            mDataSource = dataSource;
            mObjectClass = objectClass;
        }

        public override void Initialize()
        {
            mPanel.SetState(this);
            VBusinessObject bo = mDataSource.GetSelectedBusinessObject();
            mPanel.Grid.Rows.Clear();
            foreach (XElement entry in bo == null ? Enumerable.Empty<XElement>() : mObjectClass == null ? bo.GetProtocol() : AppServer.Protocol(mObjectClass, bo.GetObjectID()))
            {
                mPanel.Grid.Rows.Add(((DateTime)entry.Attribute("time")).ToString("dd.MM.yyyy HH:mm:ss", VDate.Culture), (string)entry.Attribute("user"), (string)entry.Attribute("what"));
            }
            mDocumentController.SetBoInterface(bo);
            mDocumentController.UpdateActions();
        }

        public override bool IsValid() => mDataSource.IsValid();

        public bool IsStopActionEnabled() => false;

        public void StopCallback()
        {
        }

        protected override void Dispose(bool disposing)
        {
            mPanel.SetState(null);
        }
    }
}
