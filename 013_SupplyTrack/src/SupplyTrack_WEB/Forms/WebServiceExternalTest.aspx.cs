/*
 * Test page that loads an uploaded XML file and merges it through WebServiceExternalBLL into the
 * external web service record it selects. It then calls that service, saves any response document
 * to a fixed server path and shows the record's XmlData in Literal1. Page_Load and Button8_Click
 * do nothing.
 */
using System;
using System.Xml;
using System.IO;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class WebServiceExternalTest : SupplyTrackPage
    {
        //// Page Lifecicle Methods
        #region Page Lifecicle Methods

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void Button8_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Button Test
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSO_Click(object sender, EventArgs e)
        {

            XmlDocument xmlData = new XmlDocument();
            // A null resolver means external references in the uploaded XML are not fetched during
            // Load.
            xmlData.XmlResolver = null;
            XmlDocument responseCall = new XmlDocument(); 
            Stream rawXML = new MemoryStream(FileUpload1.FileBytes);

            xmlData.Load(rawXML);
                        
            WebServiceExternalBLL wse = new WebServiceExternalBLL(getLoginInfo());
            WebServiceExternal w = wse.Select(2);

            wse.getXML(w, xmlData);

            try
            {
                // If the call throws, the exception is swallowed and responseCall keeps the empty
                // document created above.
                responseCall = wse.CallWebService(w);
            }
            catch { }

            if (responseCall != null)
            {
                responseCall.Save("C:\\XML\\ResponseXML.xml");
                Response.Write("XMLFileCreated");
            }


            // This runs whether or not the call succeeded.
            Literal1.Text = w.XmlData.OuterXml;


        }
  
        #endregion
    }
}
