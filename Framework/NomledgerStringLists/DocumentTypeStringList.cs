using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
    /// <summary>
    /// The document types of a company for a category; with withEmpty a leading empty entry.
    /// </summary>
    public class DocumentTypeStringList : VObjectStringList<DocumentType>
    {
        public DocumentTypeStringList(CompanyShort company, DocumentCategoryEnum category, bool withEmpty)
        {
            if (withEmpty)
            {
                Add(null, "");
            }
            foreach (DocumentType type in DocumentType.GetDocumentTypes(company, category))
            {
                Add(type, type.Code + " " + type.Name);
            }
        }
    }
}
