/*
 * Lets the logged-in user upload a signature image and see its current state. Page_Load reads the
 * user's sign records through UserSignBLL and, for the first record, shows its change date, an
 * image URL that points at ReadImage.aspx with the encrypted login, and either its pixel size or
 * its authorization date. btnApply_Click checks the upload, inserts or updates the record, and
 * then redirects to the same URL. The static Updated flag carries the outcome across that redirect
 * so the next Page_Load can show the success message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Configuration;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UserSign : SupplyTrackPage
    {
        UserSign objU = new UserSign();
        UserSignBLL objUBLL = new UserSignBLL(new LoginInfo());
        UserSignFinder objF = new UserSignFinder();
        IList<UserSign>List = new List<UserSign>();
        /// <summary>
        /// Static, so the value outlives the request that sets it and survives the redirect;
        /// Page_Load reads it once and then resets it to false.
        /// </summary>
        static bool Updated = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Resets the error label and Label4's colour, which btnApply_Click may have turned red
            // on the previous request.
            Clean();
            btnApply.Text = Resources.SupplyTrack.Apply;
            CheckBox1.Text = Resources.SupplyTrack.Authorized;
            RequiredFieldValidator1.ErrorMessage = Resources.SupplyTrack.ChooseImage;
            objF.Login = getLoginInfo().Login;
            // List is reloaded on every request, postbacks included, so btnApply_Click sees the
            // records stored before the upload.
            List = objUBLL.Select(objF);
            System.Drawing.Bitmap ImageN;
            MemoryStream ms= new MemoryStream();
            if (Updated)
                LblMessages.Text = Resources.SupplyTrack.SignUploadedSuccess;
            Updated = false; 
            if (List.Count > 0)
            {
                if (List[0].Image != null)
                {
                    Label2.Text = List[0].ChangeDate.ToString();
                    SupplyTrack.Objects.Encryption64 enc = new Objects.Encryption64();
                    // The login is passed to ReadImage.aspx encrypted with the PublicKeyEncrypt
                    // setting, and the image itself is served by that page.
                    String loginencrypt = enc.Encrypt(objF.Login, System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    imgSign.ImageUrl  =  ConfigurationSettings.AppSettings["DirSitio"] + "/WEB/UserControls/ReadImage.aspx?login=" + loginencrypt;
                    if (!List[0].Authotized)
                    {
                        CheckBox1.Checked = false;
                        ms = new MemoryStream(List[0].Image);                       
                        ImageN = new System.Drawing.Bitmap(ms);
                        // Height comes first: an image 200 pixels tall and 150 pixels wide shows
                        // as 200x150.
                        Label5.Text = String.Format("{0}x{1}", ImageN.Height, ImageN.Width);
                    }
                    else
                    {
                        CheckBox1.Checked = true;
                        Label3.Text = List[0].AuthorizedDate.ToString();
                    }
                }
            }
        }
        protected void btnApply_Click(object sender, EventArgs e)
        {
            byte[] image = null; //declared and nulled
            HttpPostedFile File ;
            Bitmap imageFile;
            if (FileUpload1.HasFile)
            {
                //Get the Input File Name and Extension
                try
                {
                    imageFile = new Bitmap(FileUpload1.PostedFile.InputStream);
                    // Limits are 300 by 300 pixels and 50,000 bytes; a 300x301 image or a 50,001
                    // byte file only turns Label4 red. A stream that is not an image makes the
                    // Bitmap constructor throw, which the catch below reports as NotImage.
                    if (imageFile.Width <=300 && imageFile.Height <=300 && FileUpload1.PostedFile.ContentLength <= 50000)
                {
                    File = FileUpload1.PostedFile;
                    //Save image as Binary data to Database

                    objU.Login = getLoginInfo().Login;
                    objU.Authotized = false;
                    objU.Image = FileUpload1.FileBytes;
                    // Set File Name.
                    String fileName = FileUpload1.PostedFile.FileName;
                    // Only the lowercased extension is kept, so photo.JPG yields .jpg and passes
                    // the check below.
                    fileName = Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower ();
                    objU.ImageExt = fileName; ;

                    if (objU.ImageExt == ".jpg" || objU.ImageExt == ".png" || objU.ImageExt == ".jpeg" || objU.ImageExt == ".gif")
                    {
                        // An existing record is updated, with ChangeDate set to now, only when its
                        // login matches; with no record a new one is inserted. In both cases
                        // Authotized is false, so each new upload needs authorization again.
                        if (List.Count > 0)
                        {
                            if (List[0].Login == objU.Login)
                            {
                                objU.ChangeDate = DateTime.Now;
                                objUBLL.Update(objU);
                                Updated = true;
                            }
                        }
                        else
                        {
                            objUBLL.Insert(objU);
                            Updated = true;
                        }
                         // Reloads the page with a fresh GET, so Page_Load shows the stored record
                         // and the success message.
                         Response.Redirect(Request.RawUrl); 
                    }
                    else
                    {
                         lerror.Text = Resources.Errors.ImageNotSupported;
                    }
                }
                else
                {
                    Label4.ForeColor = System.Drawing.Color.Red;
                }
                }
                catch (Exception)
                {
                    lerror.Text = Resources.SupplyTrack.NotImage  ;
                }
            }
        } 

        public static LoginInfo getLoginInfo()
        {
            // Returns null when the session has no objLoginInfo entry.
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return loginInfo;
        }   

          public string EncodeByteStr(byte[] b)
    {
        // Joins the bytes as decimal numbers separated by dashes: {1, 20, 255} gives 1-20-255. b
        // must hold at least one element.
        string s = "";
        s += b[0];
        for (int i = 1; i < b.Length; i++)
            s += "-" + b[i] ;
        return s;
    }
        public void  Clean()
        {
            lerror.Text = "";
             Label4.ForeColor = System.Drawing.Color.Black;
        }


       public static string Compress(string text)
        {
            byte[] bufferIn = System.Text.Encoding.UTF8.GetBytes(text);
            string xml;
            MemoryStream msOut = new MemoryStream();
            // leaveOpen is true so msOut stays readable after the using block disposes the
            // GZipStream, which writes out the compressed data.
            using (GZipStream zip =
               new GZipStream(msOut,
                  CompressionMode.Compress, true))
            {
                zip.Write(bufferIn, 0, bufferIn.Length);
            }
            msOut.Position = 0;

            MemoryStream msIn = new MemoryStream();
            byte[] bufferOut = new byte[msOut.Length];
            msOut.Read(bufferOut, 0, bufferOut.Length);
            // Layout is a 4 byte prefix holding the uncompressed length in BitConverter's byte
            // order, then the gzip bytes; for a 3 byte input on a little-endian machine the prefix
            // is 03 00 00 00.
            byte[] lengthBuffer = new byte[bufferOut.Length + 4];
            System.Buffer.BlockCopy(bufferOut, 0, lengthBuffer, 4, bufferOut.Length);
            System.Buffer.BlockCopy(BitConverter.GetBytes(bufferIn.Length), 0, lengthBuffer, 0, 4);
            xml= Convert.ToBase64String(lengthBuffer);
            // These three replacements must be reversed before Convert.FromBase64String can decode
            // the text.
            xml = xml.Replace("/", "-");
            xml = xml.Replace("+", "_");
            xml = xml.Replace("=", "*");

            return xml;
        }
    }
}
