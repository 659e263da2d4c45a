using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Data;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Exceptions.DAL;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;

namespace SupplyTrack.BLL
{
    public class URLDocumentBLL : GenericBLL<URLDocument, URLDocumentDAL, int, URLDocumentFinder>
    {
        public URLDocumentBLL(LoginInfo li)
            : base(li)
        { }

        /// <summary>
        /// Get URL stored in the database based on module, report type and document id
        /// </summary>
        /// <param name="module">ModuleType</param>
        /// <param name="reportType">ReportType</param>
        /// <param name="idDocument">document Id</param>
        /// <returns>URL</returns>
        public string GetURL(ModuleType module, ReportType reportType, int idDocument)
        {
            return GetURL(Enum.GetName(typeof(ModuleType), module), Enum.GetName(typeof(ReportType), reportType), idDocument);
        }

        /// <summary>
        /// Get URL stored in the database based on module name (Receipt, Putaway, ...), report type (PDF, XLS, DOC, etc.) and document id
        /// </summary>
        public string GetURL(string documentType, string reportCode, int idDocument)
        {
            URLDocumentFinder finder = new URLDocumentFinder();
            finder.DocumentType = documentType;
            finder.ReportCode = reportCode;
            finder.IdDocument = idDocument;

            foreach (URLDocument url in this.Select(finder))
            {
                return url.URL;
            }

            return null;
        }

        /// <summary>
        /// Get list based on module name and document id
        /// </summary>
        /// <param name="module">ModuleType</param>
        /// <param name="idDocument">document Id</param>
        /// <returns>List of URLDocument</returns>
        public IList<URLDocument> GetDisplayList(ModuleType module, int idDocument)
        {
            return GetDisplayList(Enum.GetName(typeof(ModuleType), module), idDocument);
        }

        /// <summary>
        /// Get list based on module name and document id
        /// </summary>
        /// <param name="documentType">document type (Receipt, Putaway, etc.)</param>
        /// <param name="idDocument">document Id</param>
        /// <returns>List of URLDocument</returns>
        public IList<URLDocument> GetDisplayList(string documentType, int idDocument)
        {
            URLDocumentFinder finder = new URLDocumentFinder();
            finder.DocumentType = documentType;
            finder.IdDocument = idDocument;
            finder.ShowInList = true;

            return this.Select(finder);
        }

        public string GetModuleName(string documentType)
        {
            URLDocumentDAL dal = new URLDocumentDAL();
            string moduleName = null;

            if (li.Culture == "es-MX")
            {
                moduleName = dal.SelectModuleNameSpanish(documentType);
            }

            return moduleName ?? dal.SelectModuleNameEnglish(documentType);
        }
    }
}
