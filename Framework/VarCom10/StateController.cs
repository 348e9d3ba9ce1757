namespace VarCom10
{
    /// <summary>
    /// The document controller of a document with a list and its detail.
    /// </summary>
    public class StateController : VDocumentController
    {
        public StateController(TVDocument document) : base(document)
        {
        }
    }
}
