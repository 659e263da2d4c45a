/*
 * A popup that lists, adds, edits and deletes descargo records for the prepedimento whose id is in
 * the query string, using a GridView whose footer row holds the fields for a new entry. Reads and
 * deletes go through PrepedimentoDescargoBLL. Adding and updating both go through
 * clsPrepedimento.InsertarDescargosXPedimentoSAAIM3, and each runs only after
 * ValidarDatosParaInsertarDescargosXPedimentoSAAIM3 returns an empty message. loadDescargos is the
 * rebind point that the grid events end with, so EditIndex, ShowFooter and PageIndex must be set
 * before it is called. Validation problems are shown through the cust and custError validators.
 */
#region Using derectives

using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using InventoryEngine.Shared.Tools;
using SupplyTrack.WEB.UserControls;
using System.Web.UI.HtmlControls;

#endregion

namespace SupplyTrack.WEB.Forms
{
	public partial class Pop_AddPrepedimentoDescargos : SupplyTrackPage
	{
		protected HtmlGenericControl lbltle;
		protected CustomValidator custError;
		protected Button btnNew;
		protected HtmlInputButton btnClose;
		protected GridView grdDescargos;
		protected CustomValidator cust;
		/// <summary>
		/// A missing parameter gives -1, which Page_Load treats as nothing to load. A non-numeric
		/// value makes int.Parse throw a FormatException, which the catch in Page_Load does not
		/// handle.
		/// </summary>
		protected int IdPrepedimento
		{
			get 
			{
				return int.Parse(Request.QueryString["IdPrepedimento"] ?? "-1"); 
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				if (!this.IsPostBack) 
				{
					// Only positive ids load records; for zero or -1 the grid stays unbound.
					if (IdPrepedimento > 0)
						loadDescargos();
				}	
			}
			catch (SupplyTrackValidationException exc)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Opens the footer for a new entry. A GridView with no data rows renders no footer, so
		/// when there are no records the grid is bound to one blank view to make the footer appear.
		/// </summary>
		protected void NewDescargo(object sender, EventArgs e)
		{
			PrepedimentoDescargoBLL l_Bll = new PrepedimentoDescargoBLL(getLoginInfo());
			IList<PrepedimentoDescargoView> l_Descargos = new List<PrepedimentoDescargoView>();
			PrepedimentoDescargoView l_Filter = new PrepedimentoDescargoView();
			l_Descargos = l_Bll.SelectDescargoViewsByPrepedimento(IdPrepedimento);

			grdDescargos.ShowFooter = true;
			// Clears any existing binding first, so the rebind below starts from an empty grid.
			if (grdDescargos.Rows.Count > 0)
			{
				grdDescargos.DataSource = null;
				grdDescargos.DataBind();
			}

			if (l_Descargos.Count == 0)
			{
				l_Descargos.Add(l_Filter);
				grdDescargos.DataSource = l_Descargos;
				grdDescargos.DataBind();
				// Rows[0] is the blank placeholder, so its edit and delete buttons are hidden to
				// keep the user from acting on a record that does not exist.
				grdDescargos.Rows[0].FindControl("btnEdit").Visible = false;
				grdDescargos.Rows[0].FindControl("btnDelete").Visible = false;
			}
			else
			{
				// Leaves any row edit mode, so the footer is the only input row.
				grdDescargos.EditIndex = -1;
				loadDescargos();
				// If the reload returns no rows, a blank view is bound and its row is hidden, so
				// the footer still renders without showing an empty record.
				if (grdDescargos.Rows.Count == 0)
				{
					l_Descargos.Clear();
					l_Descargos.Add(l_Filter);
					grdDescargos.DataSource = l_Descargos;
					grdDescargos.DataBind();
					grdDescargos.Rows[0].Visible = false;
				}
			}
		}

		/// <summary>
		/// Load the defaults to populate a grid view 
		/// </summary>
		protected void loadDescargos()
		{
			try
			{
				PrepedimentoDescargoBLL l_Bll = new PrepedimentoDescargoBLL(getLoginInfo());
				IList<PrepedimentoDescargoView> l_Descargos = new List<PrepedimentoDescargoView>();
				l_Descargos = l_Bll.SelectDescargoViewsByPrepedimento(IdPrepedimento);
				// Each grid handler ends here, because EditIndex, PageIndex and ShowFooter take
				// effect only on DataBind.
				grdDescargos.DataSource = l_Descargos;
				grdDescargos.DataBind();
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		#region GridView Methods

		protected void grdDescargos_PageIndexChanging(object sender, GridViewPageEventArgs e)
		{
			// The new page index must be set before the rebind, or the grid stays on the old page.
			grdDescargos.PageIndex = e.NewPageIndex;
			loadDescargos();
		}

		protected void grdDescargos_RowEditing(object sender, GridViewEditEventArgs e)
		{
			// EditIndex is set and the footer hidden before the rebind, so the row renders with
			// its edit template; the controls looked up below exist only after that bind.
			grdDescargos.EditIndex = e.NewEditIndex;
			grdDescargos.ShowFooter = false;
			loadDescargos();
			int l_findedDescargoId = (int)grdDescargos.DataKeys[e.NewEditIndex].Values["IdPrepedimentoDescargo"];
			PrepedimentoDescargoBLL l_Bll = new PrepedimentoDescargoBLL(getLoginInfo());
			PrepedimentoDescargoView l_Filter = new PrepedimentoDescargoView();
			CustomCodeBLL l_CustomCodeBLL = new CustomCodeBLL(getLoginInfo());
			// The edit fields are filled from the record read again by its id, using the *Original
			// values rather than the texts shown in the grid row.
			l_Filter = l_Bll.SelectDescargoViewById(l_findedDescargoId);
			TextBox txtNumeroPedimento = (TextBox)grdDescargos.Rows[e.NewEditIndex].FindControl("txtNumeroPedimento");
			txtNumeroPedimento.Text = Convert.ToString(l_Filter.NumeroPedimentoOriginal);
			TextBox txtPatente = (TextBox)grdDescargos.Rows[e.NewEditIndex].FindControl("txtPatente");
			txtPatente.Text = l_Filter.NumeroPatenteOriginal;
			TextBox txtAduana = (TextBox)grdDescargos.Rows[e.NewEditIndex].FindControl("txtAduana");
			txtAduana.Text = l_Filter.NumeroAduanaOriginal;
			TextBox txtClave = (TextBox)grdDescargos.Rows[e.NewEditIndex].FindControl("txtClave");
			txtClave.Text = l_Filter.NombreClaveOriginal;
			TextBox txtHTSCode = (TextBox)grdDescargos.Rows[e.NewEditIndex].FindControl("txtHTSCode");
			txtHTSCode.Text = l_Filter.NumeroFraccionOriginal;
			DropDownList ddlUM = (DropDownList)grdDescargos.Rows[e.NewEditIndex].FindControl("ddlUM");
			ddlUM.SelectedValue = l_CustomCodeBLL.selectCatalogueCustomCodeTraffic(Convert.ToInt32(l_Filter.IdUnidadMedidaOriginal));
			TextBox txtCantidad = (TextBox)grdDescargos.Rows[e.NewEditIndex].FindControl("txtCantidad");
			txtCantidad.Text = Convert.ToString(l_Filter.CantidadDescargada);
			CheckBox chkActive = (CheckBox)grdDescargos.Rows[e.NewEditIndex].FindControl("chkActivo");
			// The active box is always forced on when editing, whatever value is stored.
			chkActive.Checked = true;
			l_Filter.Active = chkActive.Checked;
			DateTimePicker dtpFechaOp = (DateTimePicker)grdDescargos.Rows[e.NewEditIndex].FindControl("dtpFechaOp");
			dtpFechaOp.SelectedValue = l_Filter.FechaOperacionOriginal;
		}

		/// <summary>
		/// Saves an edited row through the same procedure used for adding, passing l_DescargoID
		/// where the add path passes int.MinValue. The HTS code, unit and quantity checks of the
		/// footer path are not applied here, and the unit and quantity are converted directly from
		/// the controls.
		/// </summary>
		protected void grdDescargos_RowUpdating(object sender, GridViewUpdateEventArgs e)
		{
			PrepedimentoDescargoBLL l_Bll = new PrepedimentoDescargoBLL(getLoginInfo());
			PrepedimentoDescargoView l_Filter = new PrepedimentoDescargoView();
			string l_MessageError = "";
			int l_Row = e.RowIndex;
			int l_DescargoID = (int)grdDescargos.DataKeys[l_Row].Values["IdPrepedimentoDescargo"];
			l_Filter.IdPrepedimento = IdPrepedimento;
			TextBox txtAnioPedimento = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtAnioPedimento");
			TextBox txtNumeroPedimento = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtNumeroPedimento");
			TextBox txtPatente = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtPatente");
			TextBox txtAduana = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtAduana");
			TextBox txtClave = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtClave");
			TextBox txtHTSCode = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtHTSCode");
			DropDownList ddlUnidadMedida = (DropDownList)grdDescargos.Rows[l_Row].FindControl("ddlUM");
			TextBox txtCantidad = (TextBox)grdDescargos.Rows[l_Row].FindControl("txtCantidad");
			DateTimePicker dtpFechaOp = (DateTimePicker)grdDescargos.Rows[l_Row].FindControl("dtpFechaOp");
			CheckBox chkActive = (CheckBox)grdDescargos.Rows[l_Row].FindControl("chkActivo");
			chkActive.Checked = true;

			// The assignment inside the condition keeps the message for the else branch.
			if (string.IsNullOrEmpty(l_MessageError = ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(IdPrepedimento, txtPatente.Text, txtAduana.Text, txtClave.Text)))
			{
				clsPrepedimento.InsertarDescargosXPedimentoSAAIM3(ApplicationSettings.ConnectionString
					, IdPrepedimento
					, int.MinValue
					, txtNumeroPedimento.Text
					, txtPatente.Text
					, txtAduana.Text
					, txtClave.Text
					, dtpFechaOp.SelectedValue.Value
					, txtHTSCode.Text
					, Convert.ToInt32(ddlUnidadMedida.SelectedValue)
					, Convert.ToDouble(txtCantidad.Text)
					, l_DescargoID
					, chkActive.Checked
					, txtAnioPedimento.Text);
				// The grid leaves edit mode only after a successful save; on a validation message,
				// the row stays in edit mode with the entered values.
				grdDescargos.EditIndex = -1;
				loadDescargos();
			}
			else
			{
				custError.ErrorMessage = l_MessageError;
				custError.IsValid = false;
			}
		}

		protected void grdDescargos_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
		{
			grdDescargos.EditIndex = -1;
			loadDescargos();
		}

		/// <summary>
		/// Deletes by the row's data key and rebinds; EditIndex is not changed here.
		/// </summary>
		protected void grdDescargos_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{
			PrepedimentoDescargoBLL l_Bll = new PrepedimentoDescargoBLL(getLoginInfo());
			int l_Row = e.RowIndex;
			int l_DescargoID = (int)grdDescargos.DataKeys[l_Row].Values["IdPrepedimentoDescargo"];
			l_Bll.DeleteDescargoById(l_DescargoID);
			loadDescargos();
		}

		/// <summary>
		/// For "AddNew", reads the footer controls, whose ids end in "N". It collects every field
		/// problem as a message followed by ", ". Example: with a clave other than "CT" and no "DA"
		/// identifier, an empty HTS code, unit -1 and quantity "5" produce the messages
		/// HTSCodeRequired and RequiredUnitOfMeasure; the final ", " is stripped before display.
		/// </summary>
		protected void grdDescargos_RowCommand(object sender, GridViewCommandEventArgs e)
		{
			if (e.CommandName.Equals("AddNew"))
			{
				int? l_CodeUM;
				Double? l_CantidadDescargada;
				l_CantidadDescargada = null;
				string l_HTSCode = "";
				string l_MessageError = "";
				TextBox txtAnioPedimento = (TextBox)grdDescargos.FooterRow.FindControl("txtAnioPedimentoN");
				TextBox txtNumeroPedimento = (TextBox)grdDescargos.FooterRow.FindControl("txtNumeroPedimentoN");
				TextBox txtPatente = (TextBox)grdDescargos.FooterRow.FindControl("txtPatenteN");
				TextBox txtAduana = (TextBox)grdDescargos.FooterRow.FindControl("txtAduanaN");
				TextBox txtClave = (TextBox)grdDescargos.FooterRow.FindControl("txtClaveN");
				TextBox txtHTSCode = (TextBox)grdDescargos.FooterRow.FindControl("txtHTSCodeN");
				DropDownList ddlUnidadMedida = (DropDownList)grdDescargos.FooterRow.FindControl("ddlUMN");
				TextBox txtCantidad = (TextBox)grdDescargos.FooterRow.FindControl("txtCantidadN");
				DateTimePicker dtpFechaOp = (DateTimePicker)grdDescargos.FooterRow.FindControl("dtpFechaOpN");
				CheckBox chkActive = (CheckBox)grdDescargos.FooterRow.FindControl("chkActivoN");
				chkActive.Checked = true;
				l_CodeUM = Convert.ToInt32(ddlUnidadMedida.SelectedValue);
				PedimentoBLL l_PedimentoBLL = new PedimentoBLL(getLoginInfo());

				//SE OBTIENE LOS IDENTIFICADORES ASOCIADOS A LA OPERACION
				IdentificadoresXPedimentoBLL l_IdentificadoresXPedimentoBLL = new IdentificadoresXPedimentoBLL(getLoginInfo());
				string l_ClavePedimento = l_PedimentoBLL.SelectClavePedimentoByIdPedimento(IdPrepedimento);
				IList<string> l_listIdentifiers = new List<string>();
				l_listIdentifiers = l_IdentificadoresXPedimentoBLL.SelectListadeIdentificadoresXIdPedimento(IdPrepedimento);
				Boolean l_blnDAPresenta = false;
				// Any identifier equal to "DA" sets the flag. The loop keeps scanning but cannot
				// clear the flag.
				foreach (string item in l_listIdentifiers)
				{
					if (item == "DA")
					{
						l_blnDAPresenta = true;
					}
				}

				// An empty HTS code is sent as null only for clave "CT" or when a "DA" identifier
				// is present; "0" is always rejected.
				if (txtHTSCode.Text == "")
				{
					if (l_ClavePedimento == "CT" || l_blnDAPresenta)
					{
						l_HTSCode = null;
					}
					else
					{
						l_MessageError += Resources.SupplyTrack.HTSCodeRequired + ", ";
					}
				}
				else
					if (txtHTSCode.Text == "0")
				{
					l_MessageError += Resources.SupplyTrack.HTSCodeZero + ", ";
				}
				else { l_HTSCode = txtHTSCode.Text; }

				// -1 means no unit was chosen, and it is accepted as null only for clave "CT" or
				// when a "DA" identifier is present.
				if (l_CodeUM == -1)
				{
					if (l_ClavePedimento == "CT") 
					{
						l_CodeUM = null; 
					}
					else 
						if (l_blnDAPresenta)
						{
							l_CodeUM = null;
						}
						else
						{
							l_MessageError += Resources.SupplyTrack.RequiredUnitOfMeasure + ", ";
						}
				}

				// An empty quantity is allowed only for clave "CT". A quantity of "0" is allowed
				// only when a "DA" identifier is present, and it is then stored as 0.
				if (txtCantidad.Text == "")
				{
					if (l_ClavePedimento == "CT")
					{
						l_CantidadDescargada = null;
					}
					else
					{
						l_MessageError += Resources.SupplyTrack.AmountOfMerchandiseUnloadedRequired + ", ";
					}
				}
				else 
					if (txtCantidad.Text == "0")
				{
					if (l_blnDAPresenta)
					{
						l_CantidadDescargada = Convert.ToDouble(txtCantidad.Text);
					}
					else
					{
						l_MessageError += Resources.SupplyTrack.AmountMerchandiseZero + ", ";
					}
				}
				else { l_CantidadDescargada = Convert.ToDouble(txtCantidad.Text); }

				// The field checks run first; the database validation and the insert run only when
				// they found nothing.
				if (string.IsNullOrEmpty(l_MessageError))
				{
					if (string.IsNullOrEmpty(l_MessageError = ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(IdPrepedimento, txtPatente.Text, txtAduana.Text, txtClave.Text)))
					{
						clsPrepedimento.InsertarDescargosXPedimentoSAAIM3(ApplicationSettings.ConnectionString
							, IdPrepedimento
							, int.MinValue
							, txtNumeroPedimento.Text
							, txtPatente.Text
							, txtAduana.Text
							, txtClave.Text
							, dtpFechaOp.SelectedValue.Value
							, l_HTSCode
							, l_CodeUM
							, l_CantidadDescargada
							, int.MinValue
							, chkActive.Checked
							, txtAnioPedimento.Text);
						// ShowFooter is left unchanged, so after the rebind the footer stays
						// available for another entry.
						loadDescargos();
					}
					else
					{
						custError.ErrorMessage = l_MessageError;
						custError.IsValid = false;
					}
				}
				else
				{
					// Removes the trailing ", " left by the last appended message.
					custError.ErrorMessage = l_MessageError.Substring(0, l_MessageError.Length - 2);
					custError.IsValid = false;
				}
			}

			// Hiding the footer before the rebind removes the new-entry row.
			if (e.CommandName.Equals("CancelNew"))
			{
				grdDescargos.ShowFooter = false;
				loadDescargos();
			}
		}

		/// <summary>
		/// Returns a copy of the code query's first table, sorted by Descripcion through
		/// DefaultView.ToTable. It reads the culture from Session["culture"], so that session value
		/// must be set.
		/// </summary>
		public DataTable fillDdl()
		{
			DataTable dt = clsCodigo.Consultar(ApplicationSettings.ConnectionString, int.MinValue, "", 15, true, Session["culture"].ToString()).Tables[0];
			dt.DefaultView.Sort = "Descripcion";
			dt = dt.DefaultView.ToTable();
			return dt;
		}

		#endregion

		#region Validations

		/// <summary>
		/// Turns the integer from the BLL into a message. 0 gives an empty string, and 1, 2 and 3
		/// give the matching resource text. Any other value also leaves the message empty, which
		/// both callers treat as passing.
		/// </summary>
		public string ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(int idPrepedimento, string numeroPatenteOriginal, string seccionAduaneraOriginal, string claveDocumentoOriginal)
		{
			PrepedimentoDescargoBLL l_Bll = new PrepedimentoDescargoBLL(getLoginInfo());
			PrepedimentoDescargoFinder l_Filter = new PrepedimentoDescargoFinder();
			l_Filter.IdPrepedimento = idPrepedimento;
			l_Filter.NumeroPatenteOriginal = numeroPatenteOriginal;
			l_Filter.SeccionAduaneraOriginal = seccionAduaneraOriginal;
			l_Filter.ClaveDocumentoOriginal = claveDocumentoOriginal;
			int l_Value = l_Bll.ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(l_Filter);

			string l_ErrorMessage = "";
			switch (l_Value)
			{
				case 0:
					l_ErrorMessage = string.Empty;
					break;
				case 1:
					l_ErrorMessage = Resources.SupplyTrack.errorCustomsRecord512;
					break;
				case 2:
					l_ErrorMessage = Resources.SupplyTrack.errorCodeRecord512;
					break;
				case 3:
					l_ErrorMessage = Resources.SupplyTrack.errorPatentRecord512;
					break;
			}
			return l_ErrorMessage;
		}
		#endregion
	}
}
