/*
 * Selects the document types of one company and one category from the DocumentType table. A row's
 * company attribute is compared with the company's object id, and its Category text with the enum
 * member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using Stubs;

namespace NomledgerWrapper
{
    /// <summary>
    /// A document type of a company, with the category of documents it records.
    /// </summary>
    public class DocumentType : VBusinessObject
    {
        public string Code { get; private set; } = "";

        public string Name { get; private set; } = "";

        protected override string GetTableName() => "DocumentType";

        public static List<DocumentType> GetDocumentTypes(CompanyShort company, DocumentCategoryEnum category) =>
            AppServer.Table("DocumentType").Elements()
                .Where(e => (string)e.Attribute("company") == company.ObjectID && (string)e.Attribute("Category") == category.ToString())
                .Select(e => new DocumentType { mObjectId = (string)e.Attribute("oid"), Code = (string)e.Attribute("Code"), Name = (string)e.Attribute("Name") })
                .ToList();
    }
}
