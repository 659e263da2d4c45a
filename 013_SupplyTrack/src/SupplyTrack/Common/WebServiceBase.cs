/*
 * Holds two types: GrdDetailOrder, a serializable row object for an order-detail grid, and
 * WebServiceBase, the base for the project's ASMX services. GrdDetailOrder is a plain set of
 * get/set properties over private fields, filled one by one or through its long constructor.
 * WebServiceBase exposes a public Credentials field that ASP.NET fills from the SOAP header bound
 * by the CREDENTIALS name. CurrentSession turns those credentials into a LoginInfo each time it is
 * read.
 */
using System;
using System.Web.Services;
using SupplyTrack.Objects;
using System.Web.Services.Protocols;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Tools
{
    [Serializable]
    public class GrdDetailOrder
    {
        private int       iITEMIND;
        private string   sTRAKINGN;
        private string   sCONTROLN;
        private string      sDDLCOO;
        private string     sDDLPACK;
        private string       sBUNDLE;
        private string       sWEIGHT;
        private string    sPERCENTW;

        private string   sRECEIVEDQ;
        private string     sDDLSTORE;
        private bool         bCHKINS;
        private bool         bCHKREC;                
        private int        iPAGEINDEX;
        private int     iIDORDENDETAIL;
        private int         iIDYMSLOC;

        private int iIDORDEN;

        public int ITEMIND
        {
            get
            {
                return iITEMIND;
            }
            set
            {
                this.iITEMIND = value;
            }
        }

        public string TRAKINGN
        {
            get
            {
                return sTRAKINGN;
            }
            set
            {
                this.sTRAKINGN = value;
            }
        }

        public string CONTROLN
        {
            get
            {
                return sCONTROLN;
            }
            set
            {
                this.sCONTROLN = value;
            }
        }

        public string DDLCOO
        {
            get
            {
                return sDDLCOO;
            }
            set
            {
                this.sDDLCOO = value;
            }
        }

        public string DDLPACK
        {
            get
            {
                return sDDLPACK;
            }
            set
            {
                this.sDDLPACK = value;
            }
        }

        public string BUNDLE
        {
            get
            {
                return sBUNDLE;
            }
            set
            {
                this.sBUNDLE = value;
            }
        }

        public string WEIGHT
        {
            get
            {
                return sWEIGHT;
            }
            set
            {
                this.sWEIGHT = value;
            }
        }

        public string PERCENTW
        {
            get
            {
                return sPERCENTW;
            }
            set
            {
                this.sPERCENTW = value;
            }
        }

        public string RECEIVEDQ
        {
            get
            {
                return sRECEIVEDQ;
            }
            set
            {
                this.sRECEIVEDQ = value;
            }
        }

        public string DDLSTORE
        {
            get
            {
                return sDDLSTORE;
            }
            set
            {
                this.sDDLSTORE = value;
            }
        }

        public bool CHKINS
        {
            get
            {
                return bCHKINS;
            }
            set
            {
                this.bCHKINS = value;
            }
        }

        public bool CHKREC
        {
            get
            {
                return bCHKREC;
            }
            set
            {
                this.bCHKREC = value;
            }
        }

        public int PAGEINDEX
        {
            get
            {
                return iPAGEINDEX;
            }
            set
            {
                iPAGEINDEX = value;
            }
        }

        public int IDORDENDETAIL
        {
            get
            {
                return iIDORDENDETAIL;
            }
            set
            {
                iIDORDENDETAIL = value;
            }
        }

        public int IDYMSLOC
        {
            get
            {
                return iIDYMSLOC;
            }
            set
            {
                iIDYMSLOC = value;
            }
        }

        public int IDORDEN
        {
            get
            {
                return iIDORDEN;
            }
            set
            {
                iIDORDEN = value;
            }
        }

        public GrdDetailOrder()
        {

        }

        /// <summary>
        /// Sets every property except IDYMSLOC, which stays 0 unless it is assigned separately.
        /// </summary>
        public GrdDetailOrder(int IIndex, string TNumber, string CNumber, string ddlcoo, string ddlpack, string bundle, string weight, 
                                    string percentw, string receivedq, string ddlstore, bool checkins, bool checkrec, 
                                    int pageindex, int idordendetail, int idorden)
        {            
            ITEMIND = IIndex;            
            TRAKINGN = TNumber;            
            CONTROLN = CNumber;            
            DDLCOO = ddlcoo;
            DDLPACK = ddlpack;
            BUNDLE = bundle;
            WEIGHT = weight;
            PERCENTW = percentw;
            RECEIVEDQ = receivedq;
            DDLSTORE = ddlstore;
            CHKINS = checkins;
            CHKREC = checkrec;
            PAGEINDEX = pageindex;
            IDORDENDETAIL = idordendetail;
            IDORDEN = idorden;  
        }
    }

    /// <summary>
    /// Common calls in all the Web Services
    /// </summary>
    public abstract class WebServiceBase : WebService
    {
        /// <summary>
        /// The name of the Credentials member; SoapHeader attributes on web methods must use this
        /// exact string so the header binds to that field.
        /// </summary>
        protected const string CREDENTIALS = "Credentials";

        /// <summary>
        /// Public because SOAP header binding needs an accessible member; it stays null for web
        /// methods that do not have the header attribute.
        /// </summary>
        public WebServiceCredentials Credentials;

        /// <summary>
        /// Overwritten on every CurrentSession read, so it never carries a login from one read to
        /// the next.
        /// </summary>
        private LoginInfo objLoginInfo;

        // Each web service class have to instance the CurrentSession at beginning

        protected LoginInfo CurrentSession
        {
            get {
                // Null means the web method lacks SoapHeader(CREDENTIALS) or the client sent no
                // header; in both cases a validation exception is thrown before any login lookup.
                if (Credentials == null)
                {
                    throw new SupplyTrackValidationException("Missing web method attribute SoapHeader(CREDENTIALS)");
                }

                objLoginInfo = null;
                // Authentication through WebServiceClass.GetLoginInfo runs on every access, so a
                // method that reads CurrentSession several times authenticates several times;
                // reading it once into a local avoids the repeats.
                objLoginInfo = WebServiceClass.GetLoginInfo(Credentials.Username, Credentials.Password);
                return objLoginInfo;
            }
        }

    }
}
