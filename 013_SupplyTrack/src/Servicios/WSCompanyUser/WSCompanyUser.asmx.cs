/*
 * Exposes SOAP web methods that read and update users, companies (entities), industry sectors,
 * access logs, invoice counts and network statistics through business-layer classes. The results
 * come back as XmlDocument payloads, plain values or small serializable arrays. XML-returning
 * methods build a Root/Element skeleton with LINQ to XML, fill it from query results, and convert
 * it with XMLUtilities.ToXmlDocument. Incoming XmlDocuments are wrapped in an XmlNodeReader,
 * loaded into an XDocument and walked along fixed element paths. Most business objects get a fresh
 * empty LoginInfo, while GetGroupByIndustrySector logs in through GetLogInfo using credentials
 * from appSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;

using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.WSCompanyUser")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WSCompanyUser : System.Web.Services.WebService
    {
        /// <summary>
        /// Serializable result item for GetInactiveEmails; only the address is carried.
        /// </summary>
        public class InactiveEmail
        {
            public string Email { get; set; }
        }

        /// <summary>
        /// Serializable result item for GetInactiveUsers, filled field by field from the matching
        /// User's Email, Name, IdCompany, RSUser, RSTypo and UserGroup.
        /// </summary>
        public class InactiveUser
        {
            public string Email { get; set; }
            public string Name { get; set; }
            public int EntityID { get; set; }
            public string EntityName { get; set; }
            public string EntityType { get; set; }
            public string Relationship { get; set; }
        }

        /// <summary>
        /// Read from appSettings on every access, so a missing key yields null rather than an
        /// exception here.
        /// </summary>
        protected string Login
        {
            get
            {
                return ConfigurationSettings.AppSettings["DefaultWebServiceUser"];
            }
        }

        protected string Conect
        {
            get
            {
                return ApplicationSettings.ConnectionString;
            }
        }

        protected string Password
        {
            get
            {
                return ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            }
        }

        /// <summary>
        /// The LoginInfo constructed first is replaced by whatever WebServiceClass.GetLoginInfo
        /// returns for the configured Login and Password.
        /// </summary>
        protected SupplyTrack.Objects.LoginInfo GetLogInfo()
        {
            SupplyTrack.Objects.LoginInfo logInfo = new SupplyTrack.Objects.LoginInfo();

            logInfo = WebServiceClass.GetLoginInfo(Login, Password, true);

            return logInfo;
        }

        private String PasswordGenerated = String.Empty;

        /// <summary>
        /// Finds users by email and entity with the finder's Activo flag set to false, then
        /// activates only the first match. It returns that user's login and password hash as
        /// Root/Element/UserInfo. With no match nothing is updated and the caller receives just an
        /// empty Root element.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlDocument SetActiveUser(String Email, int Entidad)
        {
            
            XDocument dDoc = new XDocument(new object[] { new XElement("Root") });
            XElement Xroot = new XElement("Element");
            UserBLL User = new UserBLL(new LoginInfo());
            IList<SupplyTrack.Objects.User> lUsers = new List<SupplyTrack.Objects.User>();
            UserFinder UFinder = new UserFinder();
            UFinder.Activo = false;
            UFinder.Email = Email;
            UFinder.IdEntidad = Entidad;
            lUsers = User.Select(UFinder);
            if (lUsers.Count > 0)
            {
                Objects.User uUser = lUsers[0];
                uUser.Active = true;

                // The activation is persisted before any XML is built, so the update has already
                // happened even if the later XML conversion fails.
                User.UpdateFromWS(uUser);
                XElement Xuser = new XElement("UserInfo");
                XElement XLogin = new XElement("Login", uUser.Login);
                XElement XPass = new XElement("Password", uUser.PaswordHash);
                Xuser.Add(XLogin);
                Xuser.Add(XPass);
                Xroot.Add(Xuser);
                // Element is attached only inside this branch, which is what makes the no-match
                // response a bare Root.
                dDoc.Root.Add(Xroot);
            }

            XmlDocument doc = XMLUtilities.ToXmlDocument(dDoc);
            
            return doc;
        }
        /// <summary>
        /// No lookup happens first: a User carrying only Login and Active = true is handed straight
        /// to UpdateFromWS, and nothing is returned to the caller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void SetActiveUserExist(String strlogin)
        {
            SupplyTrack.BLL.UserBLL oManager = new SupplyTrack.BLL.UserBLL(new SupplyTrack.Objects.LoginInfo());           

            oManager.UpdateFromWS(new SupplyTrack.Objects.User() { Login = strlogin,Active=true});
        }
        /// <summary>
        /// Expects input shaped Root/Element/EntidadF/EntidadID and answers with
        /// Root/Element/Entidades holding one Entidad (ID, Name, Number) per id that exists. For
        /// example, ids 5 and 9 where only 5 is found yield a single Entidad for 5.
        /// </summary>
        [WebMethod]
        public XmlDocument GetCompanyNames(XmlDocument Entidades)
        {
            XDocument dDoc = new XDocument(new object[] { new XElement("Root") });
            XElement Xroot = new XElement("Element");
            XElement Entity = new XElement("Entidades");

            XDocument docIBatis = XDocument.Load(new XmlNodeReader(Entidades));
            var xml = from p in docIBatis.Elements("Root").Elements("Element").Elements("EntidadF").Elements("EntidadID")
                      select p;
            foreach (var item in xml)
            {
                var VEntidad = item;
                SupplyTrack.Objects.Entidad pEntidad = new SupplyTrack.Objects.Entidad();
                SupplyTrack.Objects.EntidadFinder oEntidad = new SupplyTrack.Objects.EntidadFinder();
                // A new EntidadBLL is created on each pass of the loop rather than once for the
                // whole request.
                SupplyTrack.BLL.EntidadBLL oManager = new SupplyTrack.BLL.EntidadBLL(new SupplyTrack.Objects.LoginInfo());
                // Int32.Parse throws FormatException on a non-numeric id, which aborts the whole
                // call instead of skipping that entry.
                oEntidad.IdEntidad = Int32.Parse(VEntidad.Value);
                pEntidad = oManager.Select(oEntidad.IdEntidad);
                // Ids that Select cannot resolve are silently left out of the response.
                if (pEntidad != null)
                {
                    XElement XEntidad = new XElement("Entidad");
                    XElement XID = new XElement("ID", oEntidad.IdEntidad);
                    XElement XName = new XElement("Name", pEntidad.RazonSocial);
                    XElement XNumber = new XElement("Number", pEntidad.NumeroEntidad);
                    XEntidad.Add(XID);
                    XEntidad.Add(XName);
                    XEntidad.Add(XNumber);
                    Entity.Add(XEntidad);
                }
            }

            // Entidades is always added, so a request with no resolvable ids still returns an
            // empty Entidades element.
            Xroot.Add(Entity);
            dDoc.Root.Add(Xroot);
            XmlDocument doc = XMLUtilities.ToXmlDocument(dDoc);
            return doc;
        }

        /// <summary>
        /// Returns Root/Element/Users with one User element per account sharing the email, each
        /// holding only the login text. When nothing matches, the Users element is empty.
        /// </summary>
        [WebMethod]
        public XmlDocument GetUsersByEmail(String Email)
        {
            LoginInfo oLogin = new LoginInfo();
            XmlDocument doc = new XmlDocument();
            XDocument dDoc = new XDocument(new object[] { new XElement("Root") });
            XElement Xroot = new XElement("Element");
            XElement Users = new XElement("Users");

            SupplyTrack.Objects.UserFinder UFinder = new SupplyTrack.Objects.UserFinder();
            UFinder.Email = Email;
            SupplyTrack.BLL.UserBLL User = new SupplyTrack.BLL.UserBLL(new SupplyTrack.Objects.LoginInfo());
            IList<SupplyTrack.Objects.User> lUsers = User.SelectUserByEmail(UFinder);

            if (lUsers.Count > 0)
            {
                for (int i = 0; i < lUsers.Count; i++)
                {
                    XElement XUser = new XElement("User", lUsers[i].Login);
                    Users.Add(XUser);
                }                
            }
            Xroot.Add(Users);
            dDoc.Root.Add(Xroot);

            doc = XMLUtilities.ToXmlDocument(dDoc);
            return doc;
        }

        /// <summary>
        /// Returns the GroupID of the first sector matching the id and culture, or 0 when none
        /// matches. Unlike the other methods, it authenticates through GetLogInfo.
        /// </summary>
        [WebMethod]
        public int GetGroupByIndustrySector(int IndustrySector, String Culture)
        {
            int CaptionID = 0;
            IList<SupplyTrack.Objects.IndustrySector> lIndustry = new List<SupplyTrack.Objects.IndustrySector>();
            SupplyTrack.Objects.IndustrySectorFinder oIndustry = new SupplyTrack.Objects.IndustrySectorFinder();
            SupplyTrack.BLL.IndustrySectorBLL oManager = new SupplyTrack.BLL.IndustrySectorBLL(GetLogInfo());

            oIndustry.IndustrySectorID = IndustrySector;
            oIndustry.Culture = Culture;
            lIndustry = oManager.Select(oIndustry);
            // When several rows match, only the first one's GroupID is used.
            if (lIndustry.Count > 0)
                CaptionID = lIndustry[0].GroupID;

            return CaptionID;
        }

        /// <summary>
        /// Returns the IP from the access-log record that SelectLastIP finds for the user, or an
        /// empty string when no record comes back.
        /// </summary>
        [WebMethod]
        public String GetLastIP(String User)
        {
            String Ip = String.Empty;
            SupplyTrack.BLL.AccessLogBLL oAccess = new SupplyTrack.BLL.AccessLogBLL(new SupplyTrack.Objects.LoginInfo());
            SupplyTrack.Objects.AccessLog AccessF = new SupplyTrack.Objects.AccessLog();
            SupplyTrack.Objects.AccessLog pLog = new SupplyTrack.Objects.AccessLog();
            AccessF.User = User;
            pLog = oAccess.SelectLastIP(AccessF);
            if (pLog != null)
                Ip = pLog.IP;
            return Ip;
        }

        /// <summary>
        /// Passes through the invoice count from FacturaBLL.SelectCountFacturas unchanged.
        /// </summary>
        [WebMethod]
        public int GetTransactionCount()
        {
            int Transaction = 0;
            SupplyTrack.BLL.FacturaBLL oInvoice = new SupplyTrack.BLL.FacturaBLL(new SupplyTrack.Objects.LoginInfo());

            Transaction = oInvoice.SelectCountFacturas();

            return Transaction;
        }

        /// <summary>
        /// Reads DocID values from Root/Element/DocTypes/DocID and queries network statistics for
        /// each one.
        /// </summary>
        [WebMethod]
        public XmlDocument GetNetworkOverview(XmlDocument DocType)
        {
            IList<SupplyTrack.Objects.NetworkOverview> pNetwork = new List<SupplyTrack.Objects.NetworkOverview>();
            SupplyTrack.BLL.NetworkOverviewBLL oNetwork = new SupplyTrack.BLL.NetworkOverviewBLL();
            XDocument dDoc = new XDocument(new object[] { new XElement("Root") });
            XElement Xroot = new XElement("Element");
            XDocument docDoc = XDocument.Load(new XmlNodeReader(DocType));
            // The query is lazy, so elements are read from docDoc as the loop below runs.
            var ListDocType = from p in docDoc.Elements("Root").Elements("Element").Elements("DocTypes").Elements("DocID")
                              select p;
            foreach (var Idoc in ListDocType)
            {
                XElement DocID = Idoc;
                // Each group holds the requested DocID element followed by IsoCode/DocQty pairs,
                // one pair per row. For example, DocID 4 with two countries gives DocID, IsoCode,
                // DocQty, IsoCode, DocQty.
                XElement XDocID = new XElement("DocIDs");
                IList<SupplyTrack.Objects.NetworkOverview> pNetwork2 = new List<SupplyTrack.Objects.NetworkOverview>();
                // A non-numeric DocID makes Int32.Parse throw and ends the whole request.
                pNetwork2 = oNetwork.Select(Int32.Parse(DocID.Value));
                XDocID.Add(DocID);
                for (int i = 0; i < pNetwork2.Count; i++)
                {
                    XElement Qty = new XElement("DocQty", pNetwork2[i].DocumentQty);
                    XElement Iso = new XElement("IsoCode", pNetwork2[i].IsoContry);
                    XDocID.Add(Iso);
                    XDocID.Add(Qty);
	            }
                // Doc types with no rows are dropped, so the response lists only the types that
                // have data.
                if (pNetwork2.Count != 0)
                    Xroot.Add(XDocID);
            }
            dDoc.Root.Add(Xroot);
            XmlDocument doc = XMLUtilities.ToXmlDocument(dDoc);
            return doc;
        }

        /// <summary>
        /// The site entity goes in as the parent entity, and the user's entity and login narrow the
        /// search. The array is sized exactly to the result count and only Email is copied, so an
        /// empty result gives a zero-length array.
        /// </summary>
        [WebMethod]
        public InactiveEmail[] GetInactiveEmails(int siteEntityID, int userEntityID, string login)
        {
            SupplyTrack.Objects.UserFinder finder = new UserFinder();
            finder.IdParentEntity = siteEntityID;
            finder.IdEntidad = userEntityID;
            finder.Login = login;

            SupplyTrack.BLL.UserBLL user = new UserBLL(new LoginInfo());
            IList<SupplyTrack.Objects.User> inactiveEmailUsers = user.SelectInactiveEmailsByUser(finder);

            InactiveEmail[] inactiveEmails = new InactiveEmail[inactiveEmailUsers.Count];
            for (int i = 0; i < inactiveEmailUsers.Count; i++)
            {
                SupplyTrack.Objects.User iu = inactiveEmailUsers[i];
                inactiveEmails[i] = new InactiveEmail()
                {
                    Email = inactiveEmailUsers[i].Email
                };
            }

            return inactiveEmails;
        }

        /// <summary>
        /// Searches inactive users by email within the given entity and maps each one into an
        /// InactiveUser. The result array has exactly one element per User returned, in the same
        /// order.
        /// </summary>
        [WebMethod]
        public InactiveUser[] GetInactiveUsers(int siteEntityID, string email)
        {
            SupplyTrack.Objects.UserFinder finder = new SupplyTrack.Objects.UserFinder();
            finder.IdEntidad = siteEntityID;
            finder.Email = email;

            SupplyTrack.BLL.UserBLL user = new UserBLL(new LoginInfo());
            IList<SupplyTrack.Objects.User> inactiveUsers = user.SelectInactiveUsersByEmail(finder);

            InactiveUser[] inactiveUserArray = new InactiveUser[inactiveUsers.Count];
            for (int i = 0; i < inactiveUsers.Count; i++)
            {
                SupplyTrack.Objects.User iu = inactiveUsers[i];
                inactiveUserArray[i] = new InactiveUser()
                {
                    Email = iu.Email,
                    Name = iu.Name,
                    EntityID = iu.IdCompany,
                    EntityName = iu.RSUser,
                    EntityType = iu.RSTypo,
                    Relationship = iu.UserGroup
                };
            }
            return inactiveUserArray;
        }
        
        /// <summary>
        /// The returned document's root is UserGenerated, holding UserST, Password and CompanyST
        /// children taken straight from the UserCNST argument.
        /// </summary>
        protected XmlDocument GenerateXML(SupplyTrack.Objects.UserCNST User)
        {
            XDocument dDoc = new XDocument(new object[] { new XElement("Root") });
            XElement Xroot = new XElement("Element");
            XElement UserT = new XElement("UserGenerated");
            XElement Usert = new XElement("UserST", User.UserST);
            UserT.Add(Usert);
            XElement Password = new XElement("Password", User.PasswordST);
            UserT.Add(Password);
            XElement Companyt = new XElement("CompanyST", User.CompanyID);
            UserT.Add(Companyt);

            return MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(UserT);
        }

        /// <summary>
        /// Returns whatever EntidadBLL.Select gives for the id; the Entidad constructed first is
        /// always overwritten.
        /// </summary>
        protected SupplyTrack.Objects.Entidad GetEntidadByID(int EntidadID)
        {
            SupplyTrack.Objects.Entidad pEntidad = new Entidad();
            SupplyTrack.BLL.EntidadBLL oEntyMng = new SupplyTrack.BLL.EntidadBLL(new LoginInfo());
            pEntidad = oEntyMng.Select(EntidadID);

            return pEntidad;
        }

        /// <summary>
        /// Walks Root/Element/CompanyInfo and, for each entry, looks up a child entity of the host
        /// by ShortName. A found entity sets the result to its id; otherwise oProveedor is filled
        /// from the entry and the result becomes 3. Each entry overwrites the result, so the last
        /// CompanyInfo decides it, and input with no CompanyInfo returns 0.
        /// </summary>
        protected int GetCompanyInvited(XmlDocument Company, SupplyTrack.Objects.Entidad CompanyHost)
        {
            int EntidadID = 0;
              SupplyTrack.Objects.Entidad pEntidad = new SupplyTrack.Objects.Entidad();
              SupplyTrack.Objects.EntidadFinder oEntidad = new SupplyTrack.Objects.EntidadFinder();
              SupplyTrack.BLL.EntidadBLL oManager = new SupplyTrack.BLL.EntidadBLL(new SupplyTrack.Objects.LoginInfo());

              SupplyTrack.Objects.Proveedor oProveedor = new SupplyTrack.Objects.Proveedor();
               SupplyTrack.BLL.ProveedorBLL oProvBLL = new SupplyTrack.BLL.ProveedorBLL(new SupplyTrack.Objects.LoginInfo());

              XDocument docIBatis = XDocument.Load(new XmlNodeReader(Company));
              var xml = from p in docIBatis.Elements("Root").Elements("Element").Elements("CompanyInfo")
                        select p;
              foreach (var item in xml)
              {
                  var sncName= item;
                  // XElement.Element returns null for an absent child, so a CompanyInfo without
                  // ShortName throws NullReferenceException when Value is read.
                  oEntidad.NombreCorto = sncName.Element("ShortName").Value;
                  // The host's id scopes the short-name search to that host's child entities.
                  oEntidad.IdEntidad = CompanyHost.IdEntidad;
                  pEntidad=oManager.SelectChildEntityByShorName(oEntidad);
                  if (pEntidad != null)
                  {
                      EntidadID=pEntidad.IdEntidad;
                  }
                  else
	              {
                      // The suffix is appended as text, so a host NumeroEntidad of "120" becomes
                      // "1200001".
                      oProveedor.NumeroEntidad = CompanyHost.NumeroEntidad + "0001";
                      oProveedor.RazonSocial = sncName.Element("companyName").Value;
                      oProveedor.Dir1 = sncName.Element("address").Value;
                      // Country resolution runs for each unmatched entry and throws if the ISO
                      // code finds no catalog row.
                      oProveedor.Pais = GetCountryID(sncName.Element("ISOcode").Value);
                      oProveedor.Telefono1 = sncName.Element("Phone").Value;
                      oProveedor.NombreCorto = sncName.Element("ShortName").Value;
                      oProveedor.Activo = true;
                      oProveedor.Productor = false;
                      oProveedor.NumeroCI = 0;
                      oProveedor.IdTimeZone = 30;
                      // Links the new supplier record to the inviting host entity.
                      oProveedor.IdEntidadP = CompanyHost.IdEntidad;

                      EntidadID= 3;
	              }
              }
            return EntidadID;
        }

        /// <summary>
        /// Looks countries up by ISO3 code and returns the KeyProperty of the first row; indexing
        /// an empty result throws instead of returning a default.
        /// </summary>
        protected String GetCountryID(String ISOcode)
        {
            IList<SupplyTrack.Objects.CatCountry> pCountry = new List<SupplyTrack.Objects.CatCountry>();
            SupplyTrack.BLL.CatCountryBLL oCountry = new SupplyTrack.BLL.CatCountryBLL(new LoginInfo());
            SupplyTrack.Objects.CatalogFinder pCatalog = new SupplyTrack.Objects.CatalogFinder();
            pCatalog.CodigoISO3 = ISOcode;
            pCountry = oCountry.Select(pCatalog);

            return pCountry[0].KeyProperty;
        }
        /// <summary>
        /// The encryption key is read from the PublicKeyEncrypt appSetting on each call and passed
        /// with the password to Encryption64.Encrypt.
        /// </summary>
        protected String EncrypPass(String Password)
        {
            SupplyTrack.Objects.Encryption64 oEncrypt = new Encryption64();
            String PublicKey = ConfigurationSettings.AppSettings["PublicKeyEncrypt"];

            return oEncrypt.Encrypt(Password, PublicKey);
        }
    }
}
