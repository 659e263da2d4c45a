/*
 * Lets a user view and edit the FTP delivery settings of the parts feed for the company whose id
 * is held in session. Page_Load checks the role and builds the resource manager, and on the first
 * request FillData copies the stored configuration into the form. Apply looks the record up again
 * by company id, then updates it or inserts a new one from the form values. Clear only resets the
 * controls to their defaults and saves nothing. A blank port is stored as -1 and any port of 0 or
 * less is shown blank, so the empty value round-trips.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Reflection;
using System.Resources;
using System.Configuration;
using AjaxControlToolkit;

namespace SupplyTrack.WEB.Forms
{
	public class Pag_PartsFeedConfigFTP : SupplyTrackPage
	{
		#region Controls
		protected System.Resources.ResourceManager LocRM;

		protected global::System.Web.UI.ScriptManager ScriptManager1;
		protected global::System.Web.UI.UpdatePanel upPartsFeed;

		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Button btnClear;
		protected global::System.Web.UI.WebControls.Label lblURLFTP;
		protected global::System.Web.UI.WebControls.TextBox txtURLFTP;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvURLFTP;
		protected global::System.Web.UI.WebControls.Label lblPort;
		protected global::System.Web.UI.WebControls.TextBox txtPort;
		protected global::System.Web.UI.WebControls.Label lblUserFTP;
		protected global::System.Web.UI.WebControls.TextBox txtUserFTP;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserFTP;
		protected global::System.Web.UI.WebControls.Label lblPaswordFTP;
		protected global::System.Web.UI.WebControls.TextBox txtPasswordFTP;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPasswordFTP;
		protected global::System.Web.UI.WebControls.Label lblDirectory;
		protected global::System.Web.UI.WebControls.TextBox txtDirectory;
		protected global::System.Web.UI.WebControls.Label lblProtocolo;
		protected global::System.Web.UI.WebControls.DropDownList ddlProtocolo;
		protected global::System.Web.UI.WebControls.CompareValidator cvProtocolo;
		protected global::System.Web.UI.WebControls.Label lblClientName;
		protected global::System.Web.UI.WebControls.TextBox txtClientName;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvClientName;
		protected global::System.Web.UI.WebControls.Label lblEntidades;
		protected global::System.Web.UI.WebControls.TextBox txtEntidades;
		protected global::System.Web.UI.WebControls.Label lblCulture;
		protected global::System.Web.UI.WebControls.DropDownList ddlCulture;
		protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected global::System.Web.UI.WebControls.Label lblDelete;
		protected global::System.Web.UI.WebControls.RadioButtonList rblDelete;
		protected global::System.Web.UI.WebControls.Button btnApply;

		protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
		protected global::System.Web.UI.WebControls.Panel pnlPopup;
		#endregion
		#region Properties
		/// <summary>
		/// Company id from session key "IdCompania". It is -1 when the key is missing or holds an
		/// empty string, and int.Parse throws on non-numeric text. It is the lookup key for both
		/// load and save, and the IdEntidad of inserted records.
		/// </summary>
		private int IdEntidad
		{
			get
			{
				int result = -1;
				if (Session["IdCompania"] != null && Session["IdCompania"].ToString() != "")
				{
					result = int.Parse(Session["IdCompania"].ToString());
				}
				return result;
			}
		} 
		#endregion
		#region LoadPage
		protected void Page_Load(object sender, EventArgs e)
		{
			LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
			#region Check Role
			SecurityBLL securityBLL = new SecurityBLL(loginInfo);
			// Users without role code "1796" are sent to the no-access page.
			if (!securityBLL.IsInRole("1796"))
			{
				Response.Redirect("~/Formas/noacceso.aspx");
			}
			#endregion
			// The resource base name comes from the "AppStrings" app setting and is rebuilt on
			// every request, postbacks included.
			LocRM = new ResourceManager
				(
				 ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()
				);

			// The form is loaded only on the first request, so on postback the controls keep the
			// posted values and Apply saves what the user typed.
			if (!IsPostBack)
			{
				FillData();
			}
		}
		#endregion
		#region buttonMethods
		protected void btnApply_OnClick(object sender, EventArgs e)
		{
			PartsFeedConfigFTPBLL bll = new PartsFeedConfigFTPBLL();
			PartsFeedConfigFTP ftpConfig = new PartsFeedConfigFTP();
			// A non-null result is edited in place and updated, keeping any fields the form does
			// not touch. A null result leads to a fresh object that is inserted.
			ftpConfig = bll.SelectPartsFeedConfigFTPByIdEntidad(IdEntidad);
			if (ftpConfig != null)
			{
				ftpConfig.URLServerFTP = txtURLFTP.Text;
				ftpConfig.UserFTP = txtUserFTP.Text;
				ftpConfig.PasswordFTP = txtPasswordFTP.Text;
				ftpConfig.Directory = txtDirectory.Text;
				// The selected value must parse as an int; the "-1" placeholder item becomes -1.
				ftpConfig.Protocolo = int.Parse(ddlProtocolo.SelectedValue);
				ftpConfig.ClientName = txtClientName.Text;
				ftpConfig.Entidades = txtEntidades.Text;
				ftpConfig.Cultura = ddlCulture.SelectedValue;
				// An empty port becomes -1, and "21" becomes 21. Non-numeric text makes int.Parse
				// throw FormatException.
				ftpConfig.Puerto = !string.IsNullOrEmpty(txtPort.Text) ? int.Parse(txtPort.Text) : -1;
				// bool.Parse accepts "true"/"false" in any case, which are the item values used
				// for rblDelete.
				ftpConfig.Eliminar = bool.Parse(rblDelete.SelectedValue);
				bll.UpdatePartsFeedConfigFTP(ftpConfig);
			}
			else
			{
				ftpConfig = new PartsFeedConfigFTP();
				// IdEntidad is set only on insert; an existing record already carries it.
				ftpConfig.IdEntidad = IdEntidad;
				ftpConfig.URLServerFTP = txtURLFTP.Text;
				ftpConfig.UserFTP = txtUserFTP.Text;
				ftpConfig.PasswordFTP = txtPasswordFTP.Text;
				ftpConfig.Directory = txtDirectory.Text;
				ftpConfig.Protocolo = int.Parse(ddlProtocolo.SelectedValue);
				ftpConfig.ClientName = txtClientName.Text;
				ftpConfig.Entidades = txtEntidades.Text;
				ftpConfig.Cultura = ddlCulture.SelectedValue;
				ftpConfig.Puerto = !string.IsNullOrEmpty(txtPort.Text) ? int.Parse(txtPort.Text) : -1;
				ftpConfig.Eliminar = bool.Parse(rblDelete.SelectedValue);
				bll.InsertPartsFeedConfigFTP(ftpConfig);
			}

		}
		protected void btnClear_Click(object sender, EventArgs e)
		{
			ClearControls();
		}

		/// <summary>
		/// Resets to defaults: both dropdowns to the "-1" item and the delete option to "true".
		/// Setting SelectedValue assumes an item with that value is in the list.
		/// </summary>
		protected void ClearControls()
		{
			txtUserFTP.Text = string.Empty;
			txtPasswordFTP.Text = string.Empty;
			txtURLFTP.Text = string.Empty;
			txtDirectory.Text = string.Empty;
			txtClientName.Text = string.Empty;
			ddlProtocolo.SelectedValue = "-1";
			txtEntidades.Text = string.Empty;
			ddlCulture.SelectedValue = "-1";
			txtPort.Text = string.Empty;
			rblDelete.SelectedValue = "true";
		}

		/// <summary>
		/// Reverse of Apply: copies a stored record into the controls. When none exists for the
		/// company, the controls keep their markup defaults.
		/// </summary>
		protected void FillData()
		{
			PartsFeedConfigFTPBLL bll = new PartsFeedConfigFTPBLL();
			PartsFeedConfigFTP ftpConfig = bll.SelectPartsFeedConfigFTPByIdEntidad(IdEntidad);
			if (ftpConfig != null)
			{
				txtUserFTP.Text = ftpConfig.UserFTP;
				txtPasswordFTP.Text = ftpConfig.PasswordFTP;
				txtURLFTP.Text = ftpConfig.URLServerFTP;
				txtDirectory.Text = ftpConfig.Directory;
				txtClientName.Text = ftpConfig.ClientName;
				ddlProtocolo.SelectedValue = ftpConfig.Protocolo.ToString();
				txtEntidades.Text = ftpConfig.Entidades;
				ddlCulture.SelectedValue = ftpConfig.Cultura;
				// A port of 0 or less, such as the -1 stored for a blank, is shown as an empty
				// box.
				txtPort.Text = ftpConfig.Puerto > 0 ? ftpConfig.Puerto.ToString() : string.Empty;
				// Maps the boolean to the "true"/"false" item values so the matching radio button
				// is selected.
				rblDelete.SelectedValue = ftpConfig.Eliminar ? "true" : "false";
			}
		}
		#endregion

	}


   
}
