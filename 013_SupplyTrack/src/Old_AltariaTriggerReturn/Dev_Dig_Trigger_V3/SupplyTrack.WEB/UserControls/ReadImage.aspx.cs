/*
 * Writes a stored user image straight into the response. The login in the query string is
 * decrypted and used to query the user-sign records, and the first match's image bytes are sent,
 * with its stored extension value as the content type.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using Microsoft.Web.GeneratedImage;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ReadImage : System.Web.UI.Page
    {
        private UserSign objU = new UserSign();
        private UserSignBLL objUBLL = new UserSignBLL(new LoginInfo());
        private UserSignFinder objF = new UserSignFinder();
        private IList<UserSign> List = new List<UserSign>();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Request.QueryString["login"] != null)
                {
                    string login = Request.QueryString["login"];
                    Encryption64 encry = new Encryption64();
                    // The query value arrives encrypted and is decrypted with the key from the
                    // PublicKeyEncrypt app setting.
                    login = encry.Decrypt(login, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    objF.Login = login;
                    List = objUBLL.Select(objF);

                    // Only the first match is used; with no match, or a null image, nothing is
                    // written.
                    if (List.Count > 0)
                    {
                        if (List[0].Image != null)
                        {
                            byte[] img = List[0].Image;
                            Response.ContentType = List[0].ImageExt;
                            Response.BinaryWrite(img);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
