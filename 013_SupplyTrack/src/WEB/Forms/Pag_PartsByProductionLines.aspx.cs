/*
 * Lets a user link parts to production lines. On the first request it binds the company's lines to
 * a list box and its parts to a checkbox list topped by an "All" item, and pre-checks the parts
 * already linked to the first line. Every request then adds client-side onclick handlers and
 * queues a startup call to LoadParts. The browser calls the static web methods through the URL
 * fields to add or remove a line-part pair, get a line's part ids or count, get one part's
 * details, or filter parts. Each web method takes its argument as a JSON string.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Resources;
using System.Reflection;
using Newtonsoft.Json;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Web.Services;
using System.Web.Script.Serialization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PartsByProductionLines : SupplyTrackPage
    {
        /// <summary>
        /// Built on each request in Page_Load from the resource base name in the "AppStrings" app
        /// setting, resolved against the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Properties

        /// <summary>
        /// Re-evaluated on every access: a new SecurityBLL is built from the current login and role
        /// "1560" is checked.
        /// </summary>
        public bool HasPermission
        {
            get
            {
                SecurityBLL _securityBLL = new SecurityBLL(getLoginInfo());
                return _securityBLL.IsInRole("1560");
            }
        }

        /// <summary>
        /// Culture of the current login; code below checks whether it contains "en" to choose
        /// English part descriptions.
        /// </summary>
        public string Culture
        {
            get { return getLoginInfo().Culture; }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request, and FillLine must run first because
            // FillParts reads the line it selects.
            if (!IsPostBack)
            {
                FillLine();
                FillParts();
            }

            // Checked on every request, postbacks included; without the role the part checkboxes
            // render disabled.
            if (!HasPermission)
            {
                chkParts.Enabled = false;
            }

            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Handler attributes are added on every request after any binding, so each rendered
            // item carries them.
            FillJSValues();

            // Queues a client call to LoadParts, with no argument, once the page has loaded.
            ScriptManager.RegisterStartupScript(this, GetType(), "LoadPart", "LoadParts();", true);
        }

        protected void btnDownloadLayout_OnClick(object sender, EventArgs e)
        {
            ProcessTypeBLL _processTypeBLL = new ProcessTypeBLL(getLoginInfo());
            // Resolves the process type id for "PartsByProductionLine" and redirects to the
            // mass-loading page with it as IdProcessingType.
            Response.Redirect("~/WEB/forms/Pag_DataMassLoading.aspx?IdProcessingType=" + _processTypeBLL.SelectProcessTypeByDescription(new ProcessType { ProcessTypeDescription = "PartsByProductionLine" }));
        }

        #region WebServices

        /// <summary>
        /// Absolute URL of SavePartWS built from the site address and exposed as a public field for
        /// the page's script.
        /// </summary>
        public string SavePart = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_PartsByProductionLines.aspx/SavePartWS";
        [WebMethod(EnableSession = true)]
        public static bool SavePartWS(string param)
        {
            // param is a JSON array [lineId, partId]; for example "[3,17]" gives IdLine 3 and
            // IdParte 17.
            int[] lstIds = JsonConvert.DeserializeObject<int[]>(param);
            PartsByProductionLinesBLL _partsByProductionLinesBLL = new PartsByProductionLinesBLL(getLoginInfo());
            // Inserts only when the pair is not stored yet, so an existing pair is not duplicated;
            // that case, or an insert result of zero or less, returns false.
            if (_partsByProductionLinesBLL.GetPartsByProductionLine(new PartsByProductionLines { IdLine = lstIds[0], IdParte = lstIds[1] }).Count == 0)
            {
                int _result = _partsByProductionLinesBLL.InsertPartByProductionLine(new PartsByProductionLines { IdLine = lstIds[0], IdParte = lstIds[1] });

                if (_result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public string DeletePart = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_PartsByProductionLines.aspx/DeletePartWS";
        [WebMethod(EnableSession = true)]
        public static bool DeletePartWS(string param)
        {
            // Same [lineId, partId] JSON format as SavePartWS.
            int[] lstIds = JsonConvert.DeserializeObject<int[]>(param);
            PartsByProductionLinesBLL _partsByProductionLinesBLL = new PartsByProductionLinesBLL(getLoginInfo());
            IList<PartsByProductionLines> _result = new List<PartsByProductionLines>();
            _result = _partsByProductionLinesBLL.GetPartsByProductionLine(new PartsByProductionLines { IdLine = lstIds[0], IdParte = lstIds[1] });
            // Deletes only when exactly one row matches, using that row's IdPartByProductionLine;
            // zero or several matches delete nothing and return false.
            if (_result.Count == 1)
            {
                _partsByProductionLinesBLL.DeletePartByProductionLine(new PartsByProductionLines { IdPartByProductionLine = _result[0].IdPartByProductionLine });
                return true;
            }
            else return false;
        }

        public string LoadPart = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_PartsByProductionLines.aspx/LoadPartWS";
        [WebMethod(EnableSession = true)]
        public static int[] LoadPartWS(string param)
        {
            // Here param is a single JSON number, the line id.
            int lstIds = JsonConvert.DeserializeObject<int>(param);
            PartsByProductionLinesBLL _partsByProductionLinesBLL = new PartsByProductionLinesBLL(getLoginInfo());
            IList<PartsByProductionLines> _result = new List<PartsByProductionLines>();
            _result = _partsByProductionLinesBLL.GetPartsByProductionLine(new PartsByProductionLines { IdLine = lstIds });
            // Returns the linked part ids in row order; rows for parts 5 and 9 give [5, 9], and a
            // line with no parts yields null rather than an empty array.
            if (_result.Count > 0)
            {
                int[] _idLines = new int[_result.Count];
                for (int i = 0; i < _result.Count; i++)
                {
                    _idLines[i] = _result[i].IdParte;
                }
                return _idLines;
            }
            else return null;
        }
        public string PartCount = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_PartsByProductionLines.aspx/PartCountWS";
        [WebMethod(EnableSession = true)]
        public static int PartCountWS(string param)
        {
            // Same lookup as LoadPartWS, but a line with no parts yields 0.
            int lstIds = JsonConvert.DeserializeObject<int>(param);
            PartsByProductionLinesBLL _partsByProductionLinesBLL = new PartsByProductionLinesBLL(getLoginInfo());
            IList<PartsByProductionLines> _result = new List<PartsByProductionLines>();
            _result = _partsByProductionLinesBLL.GetPartsByProductionLine(new PartsByProductionLines { IdLine = lstIds });
            return _result.Count;

        }

        public string GetPartInfo = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_PartsByProductionLines.aspx/GetPartInfoWS";
        [WebMethod(EnableSession = true)]
        public static string[] GetPartInfoWS(string param)
        {
            int lstIds = JsonConvert.DeserializeObject<int>(param);
            ParteModeloBLL _parteModeloBLL = new ParteModeloBLL(getLoginInfo());
            // Looks up one part model by the id in param.
            ParteModelo _result = _parteModeloBLL.Select(lstIds);
            if ((object)_result != null)
            {
                // Result is [part id, company part number, description]: the English description
                // when the culture contains "en" (as in "en-US"), otherwise DescParte. A missing
                // part returns null.
                string[] _lstIds = new string[3];
                _lstIds[0] = _result.IdParte.ToString();
                _lstIds[1] = _result.NumeroParteCompania;

                if(getLoginInfo().Culture.Contains("en"))
                {
                    _lstIds[2] = _result.DescParteIngles;
                }
                else
                {
                    _lstIds[2] = _result.DescParte;
                }
                return _lstIds;
            }
            else return null;
        }
        public string PartFilter = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_PartsByProductionLines.aspx/PartFilterWS";
        [WebMethod(EnableSession = true)]
        public static string PartFilterWS(string param)
        {
            string search = JsonConvert.DeserializeObject<string>(param);
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ParteModeloBLL _partsModelBLL = new ParteModeloBLL(getLoginInfo());
            IList<ObjectWS> _result = new List<ObjectWS>();
            // Searches part models by the text in Description, limited to the login's company and
            // culture.
            _result = _partsModelBLL.SelectPartByProductionLineWS(new ParteModelo { Description = search, IdCompania = getLoginInfo().IdCompany, Culture = getLoginInfo().Culture });
            // The list is returned as JSON text inside the string result, so the client has to
            // parse it a second time.
            string _tofill = serializer.Serialize(_result);
            if (!string.IsNullOrEmpty(_tofill))
            {
                return _tofill;
            }
            else return null;
        }

        #endregion

        #endregion

        #region Methods

        void FillJSValues()
        {
            // Clicking a line calls LoadParts with that item.
            foreach (ListItem li in lstProductionLine.Items)
            {
                li.Attributes.Add("onclick", "LoadParts(this);");
            }
            foreach (ListItem chkP in chkParts.Items)
            {
                // Clicking a part calls SavePart with that item. The JSvalue attribute copies the
                // item's value, the part id or -1 for All, for the script to read.
                chkP.Attributes.Add("onclick", "SavePart(this);");
                chkP.Attributes.Add("JSvalue", chkP.Value);
            }
        }

        private void FillLine()
        {
            LineBLL _linesBLL = new LineBLL(getLoginInfo());
            IList<Line> _lines = new List<Line>();

            // Only lines of the login's company are listed; the text shows Number and the value is
            // IdLine.
            _lines = _linesBLL.SelectLines(new LineFinder { IdCompany = getLoginInfo().IdCompany });

            lstProductionLine.DataSource = _lines;
            lstProductionLine.DataTextField = "Number";
            lstProductionLine.DataValueField = "IdLine";
            lstProductionLine.DataBind();
            // Selects the first line so that FillParts has a line to load links for.
            lstProductionLine.SelectedIndex = 0;
        }

        private void FillParts()
        {
            ParteBLL _partsBLL = new ParteBLL(getLoginInfo());
            IList<Parte> _parts = new List<Parte>();

            _parts = _partsBLL.SelectParteForProductionLine(new Parte { IdCompania = getLoginInfo().IdCompany });

            foreach (Parte _p in _parts)
            {
                // Overwrites the part number in memory with display text "number / description",
                // for example "A-100 / Bolt", using the English description when the culture
                // contains "en".
                if (getLoginInfo().Culture.Contains("en"))
                {
                    _p.NumeroParteCompania = _p.NumeroParteCompania + " / " + _p.DescParteIngles;
                }
                else
                {
                    _p.NumeroParteCompania = _p.NumeroParteCompania + " / " + _p.DescParte;
                }
            }

            chkParts.DataSource = _parts;
            chkParts.DataTextField = "NumeroParteCompania";
            chkParts.DataValueField = "IdParte";
            chkParts.DataBind();
            // Inserted after DataBind so the "All" item, value -1, sits at the top.
            chkParts.Items.Insert(0, new ListItem("All", "-1"));

            PartsByProductionLinesBLL _partsByProductionLinesBLL = new PartsByProductionLinesBLL(getLoginInfo());
            IList<PartsByProductionLines> _result = new List<PartsByProductionLines>();
            int _idLine;
            _idLine = Int32.TryParse(lstProductionLine.SelectedValue, out _idLine) ? _idLine : 0;

            _result = _partsByProductionLinesBLL.GetPartsByProductionLine(new PartsByProductionLines { IdLine = _idLine });
            // Checks every item whose value equals a linked part id, scanning all items once for
            // each stored pair.
            foreach (PartsByProductionLines _p in _result)
            {
                foreach (ListItem li in chkParts.Items)
                {
                    if (li.Value == _p.IdParte.ToString())
                    {
                        li.Selected = true;
                    }
                }
            }

            // Shows the number of stored pairs for the line, substituted for "{0}" in the
            // SelectedPart resource string.
            lblCount.Text = Resources.SupplyTrack.SelectedPart.Replace("{0}", _result.Count.ToString());
        }

        #endregion



    }
}
