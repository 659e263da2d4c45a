/*
 * Base for spreadsheet layouts that move data between Excel workbooks and the database, driven by
 * a LayoutDefinition loaded from an XML file. The constructor maps the virtual XML path and loads
 * the definition. Each upload or download builds a fresh LayoutData from that definition plus the
 * subclass's GenerateParameters. An upload then applies a workbook to the database; a download
 * brings database data and sends it to the response as a workbook. The class also acts as the
 * IStringResourceGenerator, turning layout error codes into formatted messages.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Brimelor.Shared.Layout;
using Brimelor.Shared.Tools;
using SupplyTrack.Tools;
using SupplyTrack.Resources;

namespace SupplyTrack.Layout
{
    public abstract class LayoutBase : IStringResourceGenerator
    {
        protected readonly LayoutDefinition Definition;

        protected abstract Dictionary<string, object> GenerateParameters();
        protected abstract string GenerateFileTitle();

        public LayoutBase(string xmlFile)
        {
            // HttpContext.Current is read here, so a layout can only be constructed during a web
            // request; outside one the property is null and the constructor throws.
            Definition = LayoutDefinition.LoadFromXmlFile(HttpContext.Current.Server.MapPath(xmlFile));
        }

        public bool UploadLayout(HttpPostedFile file, LayoutResult result)
        {
            ExcelBook book = new ExcelBook(file.FileName, file.InputStream);
            return UploadLayout(book, result);
        }

        public bool UploadLayout(ExcelBook book, LayoutResult result)
        {
            LayoutData layoutData = generate_layout();
            // Both the returned bool and what ends up in result come from LayoutData.Apply, run
            // against the application connection string.
            return layoutData.Apply(ApplicationSettings.ConnectionString, book, result);
        }

        public bool DownloadLayout(HttpResponse response, LayoutResult result)
        {
            LayoutData layoutData = generate_layout();
            // If Bring fails, no workbook is built or written to the response and false is
            // returned.
            if (!layoutData.Bring(ApplicationSettings.ConnectionString, result))
                return false;

            ExcelBook book = layoutData.GenerateExcelBook(result);
            // The timestamp uses 24-hour time to the second, so a null title gives names such as
            // layout_ followed by 14 digits.
            string fileName = (GenerateFileTitle() ?? "layout") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            FileTool.SendExcelBook(response, book, fileName);
            return true;
        }

        private LayoutData generate_layout()
        {
            // This instance goes in alongside the definition, and it is the
            // IStringResourceGenerator whose GenerateResource appears below.
            LayoutData layoutData = new LayoutData(Definition, this);
            Dictionary<string, object> parameters = GenerateParameters();
            // A null dictionary from the subclass adds nothing; otherwise each key and value is
            // copied into GlobalValues.
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> parameter in parameters)
                    layoutData.GlobalValues.Add(parameter.Key, parameter.Value);
            }
            return layoutData;
        }

        public string GenerateResource(string code, params object[] arguments)
        {
            // Each known code selects an Errors resource and formats it with the caller's
            // arguments. The customer, model and transfer proof codes use resources whose names
            // differ from the code.
            switch (code)
            {
                case "LAYOUT_ERROR_DocumentCode":
                    return string.Format(Errors.LAYOUT_ERROR_DocumentCode, arguments);
                case "LAYOUT_ERROR_StatusCode":
                    return string.Format(Errors.LAYOUT_ERROR_StatusCode, arguments);
                case "LAYOUT_ERROR_BusinessEventCode":
                    return string.Format(Errors.LAYOUT_ERROR_BusinessEventCode, arguments);
                case "LAYOUT_ERROR_RecipientsMilestoneCode":
                    return string.Format(Errors.LAYOUT_ERROR_RecipientsMilestoneCode, arguments);
                case "LAYOUT_ERROR_RecipientsDistributionListName":
                    return string.Format(Errors.LAYOUT_ERROR_RecipientsDistributionListName, arguments);
                case "LAYOUT_ERROR_RecipientsCause":
                    return string.Format(Errors.LAYOUT_ERROR_RecipientsCause, arguments);
                case "LAYOUT_ERROR_CausesMilestoneCode":
                    return string.Format(Errors.LAYOUT_ERROR_CausesMilestoneCode, arguments);
                case "LAYOUT_ERROR_RecipientsNotificationCode":
                    return string.Format(Errors.LAYOUT_ERROR_RecipientsNotificationCode, arguments);
                case "LAYOUT_ERROR_RecipientsListName":
                    return string.Format(Errors.LAYOUT_ERROR_RecipientsListName, arguments);
                case "LAYOUT_ERROR_Customer":
                    return string.Format(Errors.TheCustomerNotExists, arguments);
                case "LAYOUT_ERROR_Model":
                    return string.Format(Errors.TheModelNotExists, arguments);
                case "LAYOUT_ERROR_TransferProof":
                    return string.Format(Errors.TransferProofNotExists, arguments);
                // An unmatched code returns UnknownError unformatted, ignoring the arguments.
                default:
                    return Errors.UnknownError;
            }
        }
    }
}
