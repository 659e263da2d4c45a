/*
 * Lists references handed over in the session and returns the one the user picks to the window
 * that opened this page. The DataSet is read from Session["dsReferencias"] once and then removed.
 * The Tipo query value chooses the layout: "DT" shows transport documents with their shippers and
 * receivers linked by relations, and any other value uses the general grid with header texts for
 * that type. Selecting a row registers a script that posts "id,reference" back to the opener and
 * closes the window.
 */
using System;
using System.Configuration; 
using System.Data; 
using System.Web; 
using System.Web.SessionState; 
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Postbacks skip the setup in Page_Load and depend on view state to keep the grids.
	/// </summary>
	public class Referencias : SupplyTrackPage
	{
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.WebControls.DataGrid grdReferencia;
		protected System.Web.UI.WebControls.DataGrid grdDocumentosTransporte;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
				LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            
				if(!this.IsPostBack)
				{
					// Without a DataSet in the session, the page renders its grids empty.
					if(Session["dsReferencias"] == null)
						return;
					DataSet ds = (DataSet)Session["dsReferencias"];
					// The DataSet is removed as soon as it is read, so a reload of this page finds
					// nothing to show.
					Session.Remove("dsReferencias");
					// The "DT" layout needs at least three tables in this order: documents,
					// shippers and receivers.
					if(Request.QueryString["Tipo"] == "DT")
					{
						ds.Tables[0].TableName = "DocumentosTransporte";
						ds.Tables[1].TableName = "Embarcadores";
						ds.Tables[2].TableName = "Receptores";
                    
						// createConstraints is false, so no foreign-key constraint is added, and
						// child rows without a matching IdReferencia do not throw. They are just
						// not reached through the relation.
						ds.Relations.Add(new DataRelation("EmbarcadoresXDocumentoTransporte",ds.Tables["DocumentosTransporte"].Columns["IdReferencia"],ds.Tables["Embarcadores"].Columns["IdDocumentoTransporte"],false));
						ds.Relations.Add(new DataRelation("ReceptoresXDocumentoTransporte",ds.Tables["DocumentosTransporte"].Columns["IdReferencia"],ds.Tables["Receptores"].Columns["IdDocumentoTransporte"],false));


						grdDocumentosTransporte.DataSource = ds.Tables["DocumentosTransporte"].DefaultView;
						grdDocumentosTransporte.DataBind();
						grdDocumentosTransporte.Columns[0].HeaderText = LocRM.GetString("Guia");
						grdDocumentosTransporte.Columns[1].HeaderText = LocRM.GetString("Fecha");
						grdDocumentosTransporte.Columns[2].HeaderText = LocRM.GetString("TipoTransporte");
						grdDocumentosTransporte.Columns[3].HeaderText = LocRM.GetString("Embarcador");
						grdDocumentosTransporte.Columns[4].HeaderText = LocRM.GetString("Receptor");
					}
					else
					{
						grdReferencia.DataSource = ds.Tables[0];
						grdReferencia.DataBind();  
						// The grid's first child control is its inner table, whose first row is
						// the header item. Its cells are relabeled after binding, so this assumes
						// the header is shown.
						DataGridItem dgItem = (DataGridItem)grdReferencia.Controls[0].Controls[0];
						// Each Tipo labels cells 0 and 3 to 6 differently. "CO" and "RU" leave
						// cell 6 unchanged, and an unknown Tipo keeps the default headers.
						switch(Request.QueryString["Tipo"])
						{
							case "O":
							case "F":
								dgItem.Cells[0].Text = LocRM.GetString("Numero");
								dgItem.Cells[3].Text = LocRM.GetString("Fecha");
								dgItem.Cells[4].Text = LocRM.GetString("Tipo");
								dgItem.Cells[5].Text = LocRM.GetString("Proveedor");
								dgItem.Cells[6].Text = LocRM.GetString("Cliente");
								break;
							case "PP":
								dgItem.Cells[0].Text = LocRM.GetString("Referencia");
								dgItem.Cells[3].Text = LocRM.GetString("Patente");
								dgItem.Cells[4].Text = LocRM.GetString("Pedimento");
								dgItem.Cells[5].Text = LocRM.GetString("Aduana");
								dgItem.Cells[6].Text = LocRM.GetString("Operacion");
								break;
							case "CO":
								dgItem.Cells[0].Text = LocRM.GetString("Referencia");
								dgItem.Cells[3].Text = LocRM.GetString("Exportador");
								dgItem.Cells[4].Text = LocRM.GetString("Importador");
								dgItem.Cells[5].Text = LocRM.GetString("Tratado");
								break;
							case "RU":
                                dgItem.Cells[0].Text = LocRM.GetString("Referencia");
                                dgItem.Cells[3].Text = LocRM.GetString("Fecha");
                                dgItem.Cells[4].Text = LocRM.GetString("Entidad");
                                dgItem.Cells[5].Text = LocRM.GetString("Ubicacion");
								break;
						}
					}
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		#region Código generado por el Diseñador de Web Forms
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.grdReferencia.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdReferencia_ItemDataBound);
		}
		#endregion

		/// <summary>
		/// Sends the selected row's key and its link text to the opener and closes this window.
		/// </summary>
		protected void grdReferencia_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int id = int.Parse(grdReferencia.DataKeys[grdReferencia.SelectedItem.ItemIndex].ToString());
				string referencia = ((LinkButton)grdReferencia.SelectedItem.Cells[0].Controls[0]).Text;
				// JavaScriptStringEncode escapes quotes in the reference so it cannot end the
				// quoted argument. For example, id 57 and reference AB'1 become the argument
				// "57,AB\'1".
				string script = "<script>javascript: window.opener.__doPostBack('SeleccionReferencia','"+ id.ToString() + "," + HttpUtility.JavaScriptStringEncode(referencia) + "');window.close();</script>";
				// The fixed key "my" means only one such script is registered per page.
				ClientScript.RegisterStartupScript(this.GetType(), "my", script);
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}		
		}

		private void grdReferencia_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// Values are translated only in data rows, so the header labels set in Page_Load
				// are not changed.
				if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
				{
					switch(Request.QueryString["Tipo"])
					{
						case "O":
						case "F":
							// For "O" and "F", cell 4 holds a boolean's text: "True" becomes
							// "Compra", and anything else becomes "Venta".
							if(e.Item.Cells[4].Text == bool.TrueString)
								e.Item.Cells[4].Text = LocRM.GetString("Compra");
							else
								e.Item.Cells[4].Text = LocRM.GetString("Venta");
							break;
						case "PP":
							// For "PP", operation code "1" becomes "Importacion" and "2" becomes
							// "Exportacion". Other codes are left as they are.
							if(e.Item.Cells[6].Text == "1")
								e.Item.Cells[6].Text = LocRM.GetString("Importacion");
							if(e.Item.Cells[6].Text == "2")
								e.Item.Cells[6].Text = LocRM.GetString("Exportacion");
							break;
					}
				}
				// Cells 1 and 2 are hidden in every item, header and footer included, so the
				// columns stay aligned.
				e.Item.Cells[1].Visible=false;
				e.Item.Cells[2].Visible=false;
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Returns the child rows of a bound row through the named relation, or null when no data
		/// item is given. An item that is not a DataRowView makes the cast throw.
		/// </summary>
		protected DataView GetChildView(object dataItem, string relation)
		{
			DataRowView rowView = (DataRowView)dataItem;
			if (rowView != null)
				return rowView.CreateChildView(relation);
		    
			return null;
		}

		/// <summary>
		/// Works like grdReferencia_SelectedIndexChanged, but reads the key and link text from the
		/// transport-document grid.
		/// </summary>
		protected void grdDocumentosTransporte_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int id = int.Parse(grdDocumentosTransporte.DataKeys[grdDocumentosTransporte.SelectedItem.ItemIndex].ToString());
				string referencia = ((LinkButton)grdDocumentosTransporte.SelectedItem.Cells[0].Controls[0]).Text;
				string script = "<script>javascript: window.opener.__doPostBack('SeleccionReferencia','"+ id.ToString() + "," + HttpUtility.JavaScriptStringEncode(referencia) + "');window.close();</script>";
				ClientScript.RegisterStartupScript(this.GetType(), "my", script);
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}		
		}
	}
}
