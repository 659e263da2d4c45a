/*
 * Turns an encrypted query string back into a report object and streams the finished report to the
 * response. A ReportGenerator subclass builds its own download URL by encrypting its runtime type
 * name and its XML-serialized public state. ProcessRequest reverses this: it decrypts the type
 * name, resolves it with Type.GetType, then decrypts and XML-deserializes the data into that type.
 * It then calls GenerateReport and hands the result to ReportTool.Send. The handler asks for
 * session state so that generators can read the current login while they build the report.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using SupplyTrack.Tools;
using Brimelor.Shared.Reporting;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for DownloadReport
    /// </summary>
    public class DownloadReport : IHttpHandler,System.Web.SessionState.IRequiresSessionState
    {
        public static ReportGenerator DecryptReport(string encryptedType, string encryptedData)
        {
            string typeString = Crypto.Decrypt(encryptedType);
            // The name comes from FullName rather than an assembly-qualified name, so Type.GetType
            // resolves it only from the calling assembly or mscorlib and returns null otherwise.
            Type type = Type.GetType(typeString);
            // The steps run in the reverse order of EncryptData: Base64 text is decoded to
            // encrypted bytes, which are then decrypted to XML.
            byte[] data = System.Convert.FromBase64String(encryptedData);
            data = Crypto.DecryptData(data);
            XmlSerializer xs = new XmlSerializer(type);
            // The cast throws InvalidCastException if the resolved type is not a ReportGenerator.
            return (ReportGenerator)xs.Deserialize(new System.IO.MemoryStream(data));
        }

        public void ProcessRequest(HttpContext context)
        {
            String encryptedType = context.Request.QueryString["type"];
            String encryptedData = context.Request.QueryString["data"];
            ReportGenerator generator = DecryptReport(encryptedType, encryptedData);
            PreparedReport pr = generator.GenerateReport();
            ReportTool.Send(context.Response, pr,false);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #region ReportGenerator Classes

        public abstract class ReportGenerator
        {
            public abstract PreparedReport GenerateReport();
            public string GenerateURL()
            {
                return Urls.DownloadReport(EncryptType(), EncryptData());
            }
            public string EncryptType()
            {
                return Crypto.Encrypt(this.GetType().FullName);
            }
            public string EncryptData()
            {
                // The serializer is built for the runtime subclass, so only that subclass's public
                // read/write members, such as IdShippingNotice, reach the URL. The subclass needs
                // a public parameterless constructor to be deserialized again.
                XmlSerializer xs = new XmlSerializer(this.GetType());
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    xs.Serialize(ms, this);
                    byte[] data = ms.ToArray();
                    data = Crypto.EncryptData(data);
                    return System.Convert.ToBase64String(data);
                }
            }
        }

        public class ShippingNoticeExcelReport : ReportGenerator
        {
            public int IdShippingNotice { get; set; }

            public override PreparedReport GenerateReport()
            {
                // The login comes from the session-backed current login, not from the URL, so the
                // report is built under whoever is signed in when the link is opened.
                SupplyTrack.BLL.ShippingNoticeBLL snbll = new BLL.ShippingNoticeBLL(Objects.LoginInfo.CurrentLoginInfo);
                return snbll.GenerateShippingNoticeExcelReport(IdShippingNotice);
            }
        }

        #endregion


    }
}
