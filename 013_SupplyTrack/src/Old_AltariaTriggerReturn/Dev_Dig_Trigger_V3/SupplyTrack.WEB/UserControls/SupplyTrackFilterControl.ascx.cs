/*
 * Provides a text filter with an operator list for list pages. On first load the operator
 * drop-down is filled from an XML file, and the host sets the column name through Field. Condition
 * turns the column, the chosen operator number and the typed text into a SQL comparison string,
 * and operador gives the operator's label; both return an empty string when the text box is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{        
    public partial class SupplyTrackFilterControl : System.Web.UI.UserControl
    {
        #region PageMethods
        /// <summary>
        /// Returns at once if items already exist, so repeated calls do not duplicate the list.
        /// Each item's value is the filter Number that operador and Condition switch on.
        /// </summary>
        protected void LoadDropDownList()
        {
            //Populate the DropDownList only one time
            if (DropDownListFilter.Items.Count > 0)
                return;
            
            FileXmlFilters archivoXmlFilters = null;
            XmlSerializer serializer = new XmlSerializer(typeof(FileXmlFilters));
            // The path is relative to the current page's folder.
            XmlTextReader reader = new XmlTextReader(Server.MapPath(@"..\Resources\XmlFilter.xml"));
            // DTD processing is prohibited, so a file containing a DOCTYPE makes deserialisation
            // fail.
            reader.DtdProcessing = DtdProcessing.Prohibit;

            archivoXmlFilters = (FileXmlFilters)serializer.Deserialize(reader);
            reader.Close();            

            foreach(Filter _Filter in archivoXmlFilters.Filters)
            {
                ListItem _item;
                // Only the exact culture "en-US" shows the English Name; any other culture,
                // including "en-GB", shows Nombre, and a missing session culture throws.
                if (Session["culture"].ToString() == "en-US")
                   _item = new ListItem(_Filter.Name, _Filter.Number.ToString());
                else
                   _item = new ListItem(_Filter.Nombre, _Filter.Number.ToString());

                DropDownListFilter.Items.Add(_item);
            }
            
            DropDownListFilter.DataBind();
        }

        /// <summary>
        /// Accepts only letters, digits, underscores, dots and square brackets; e.g. "t.[Name]"
        /// passes, while "Name; x" or an empty string fails.
        /// </summary>
        private static bool IsValidFieldName(string field)
        {
            return !string.IsNullOrEmpty(field) && Regex.IsMatch(field, @"^[\w\.\[\]]+$");
        }
        #endregion      

        #region properties
        public string widthLabel
        {
            set
            {
                tdLabelFilter.Width = value;
            }
        }
        public string widthDropList
        {
            set
            {
                tdDropDownListFilter.Width = value;
            }
        }
        public string widthTextBox
        {
            set
            {
                tdTextFilter.Width = value;
            }
        }
        public string Label
        {
            set
            {
                LabelFilter.Text = value;
            }
        }
        public string Field
        {
            set
            {
                hdnFieldFilter.Value = value;
            }
        }
        public string FilterText
        {
            get
            {
                return TextFilter.Text;
            }
        }
        /// <summary>
        /// Numbers 2 to 11 map to a label; 1, any other number, or an empty text box give an empty
        /// string. Unlike Condition, it does not check the field name.
        /// </summary>
        public string operador
        {
            get
            {
                string _Rtn = "";
                if (TextFilter.Text != string.Empty)
                {
                    switch(Convert.ToInt32(DropDownListFilter.SelectedValue))
                    {
                        case 2:
                            _Rtn = "Contains";
                            break;
                        case 3:
                            _Rtn = "Does Not Contain";
                            break;
                        case 4:
                            _Rtn = "Starts With";
                            break;
                        case 5:
                            _Rtn = "Ends With";
                            break;
                        case 6:
                            _Rtn = "Equal To";
                            break;
                        case 7:
                            _Rtn = "Not Equal To";
                            break;
                        case 8:
                            _Rtn = "Smaller Than";
                            break;
                        case 9:
                            _Rtn = "Greater Than";
                            break;
                        case 10:
                            _Rtn = "Smaller Than Or Equal To";
                            break;
                        case 11:
                            _Rtn = "Greater Than Or Equal To";
                            break;
                    }
                }
                return _Rtn;
            }
        }
        public string Condition
        {
            get
            {
                string _Rtn = "";
                // Empty text, or a field name that fails IsValidFieldName, gives an empty
                // condition.
                if (TextFilter.Text != string.Empty && IsValidFieldName(hdnFieldFilter.Value))
                {                    
                    // Trims the text and doubles each single quote, the SQL way of writing a quote
                    // inside a literal; e.g. field "Nombre", operator 4 and text " O'Hara " give
                    // "Nombre like 'O''Hara%'".
                    string _value = TextFilter.Text.Trim().Replace("'", "''");
                    switch (Convert.ToInt32(DropDownListFilter.SelectedValue))
                    {
                        case 2:
                            _Rtn = hdnFieldFilter.Value + " like '%" + _value + "%'";
                            break;
                        case 3:
                            _Rtn = hdnFieldFilter.Value + " not like '%" + _value + "%'";
                            break;
                        case 4:
                            _Rtn = hdnFieldFilter.Value + " like '" + _value + "%'";
                            break;
                        case 5:
                            _Rtn = hdnFieldFilter.Value + " like '%" + _value + "'";
                            break;
                        case 6:
                            _Rtn = hdnFieldFilter.Value + " = '" + _value + "'";
                            break;
                        case 7:
                            _Rtn = hdnFieldFilter.Value + " <> '" + _value + "'";
                            break;
                        case 8:
                            // The comparison operators also place the value in quotes.
                            _Rtn = hdnFieldFilter.Value + " < '" + _value + "'";
                            break;
                        case 9:
                            _Rtn = hdnFieldFilter.Value + " > '" + _value + "'";
                            break;
                        case 10:
                            _Rtn = hdnFieldFilter.Value + " <= '" + _value + "'";
                            break;
                        case 11:
                            _Rtn = hdnFieldFilter.Value + " >= '" + _value + "'";
                            break;
                    }
                }  
                return _Rtn;
            }
        }
        #endregion            
        
        #region PAGELIFECYCLE
        /// <summary>
        /// Filled only on the first load; postbacks leave the list as it is.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                LoadDropDownList();
            
        }
        #endregion

        #region PublicMethods
        public void clearData()
        {
            TextFilter.Text = string.Empty;
            // Selects the first item as the default operator.
            DropDownListFilter.SelectedIndex = 0;
        }
        #endregion
        #region HELPERS

        /// <summary>
        /// Maps the root NewDataSet element; the XmlElement attribute on the array makes each
        /// Filters element sit directly under the root instead of inside a wrapper element.
        /// </summary>
        [XmlRootAttribute("NewDataSet", Namespace = "", IsNullable = false)]
        public class FileXmlFilters
        {
            [System.Xml.Serialization.XmlElement()]            
            public Filter[] Filters;
        }

        /// <summary>
        /// Each Filters element holds Name, Nombre and Number child elements; Number must parse as
        /// an int.
        /// </summary>
        public class Filter
        {
            [System.Xml.Serialization.XmlElement("Name")]
            public string Name;
            public string Nombre;
            public int Number;
        }

        #endregion
    }
}
