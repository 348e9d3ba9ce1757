using BaseWrapper;
using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// The detail page of a versioned object; mBo is the object shown.
    /// </summary>
    public abstract class VDetailState<TBo, TData> : VNewDetailState<TBo, TData> where TBo : VBusinessObject
    {
        protected TBo mBo;

        protected VDetailState(VDocumentController controller, DataSource<TBo, TData> dataSource) : base(controller, dataSource)
        {
        }
    }
}
