/*
 * A popup that regroups the partidas of the pedimento given by IdPrepedimento, with checkboxes
 * that choose whether identifiers, permissions and notes are included. On first load, the
 * identifier and permission boxes are preset from the company's first Settings row. A warning
 * label is shown when the pedimento was manually edited. btnContinue_Click groups through
 * AgruparPartidasXPedimento for qualifying pedimentos and logs the header value changes.
 * btnContinueAnterior_Click instead deletes and rebuilds the permission and identifier links
 * around ActualizarPartidasXPedimentoSAAIM3. Both close the window through a startup script.
 */
#region using declarations

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.UI;

#endregion

namespace SupplyTrack.WEB.Forms
{
	/// <summary>
	/// Contains the code to handle all the events in the Pop_GroupPedimentoItems.aspx page.
	/// </summary>
	public partial class Pop_GroupPedimentoItems : SupplyTrackPage
	{
		protected Label lblIcludePermissions;
		protected CheckBox chkIncludPermissions;
		protected Label lblIncludeIdentifiers;
		protected CheckBox chkIncludeIdentifiers;
		protected Label lblIncludeNotes;
		protected CheckBox chkIncludeNotes;
		protected Button btnContinue;
		/// <summary>
		/// A missing or non-numeric query value yields -1.
		/// </summary>
		public int IdPrepedimento
		{
			get
			{
				int l_Result = -1;
				if (Request.QueryString["IdPrepedimento"] != null)
				{
					string l_ValueAsString = Request.QueryString["IdPrepedimento"];
					if (!int.TryParse(l_ValueAsString, out l_Result))
					{
						return -1;
					}
				}
				return l_Result;
			}
		}
		protected Label lblModifiedWarning;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				LoadSettingsPermissions();
				// The manual-edit check runs only for a positive id; otherwise the label keeps its
				// markup visibility.
				if (IdPrepedimento > 0)
					lblModifiedWarning.Visible = new PedimentoBLL(getLoginInfo()).WasManuallyEdited(IdPrepedimento);
			}
		}

		private void LoadSettingsPermissions()
		{
			LoginInfo l_LoginInfo = getLoginInfo();
			SettingsBLL l_Bll = new SettingsBLL(l_LoginInfo);
			Settings l_Filter = new Settings();
			l_Filter.IdCompany = l_LoginInfo.IdCompany;
			IList<Settings> l_Settings = l_Bll.Select(l_Filter);
			// Only the first Settings row is used. With no row, the checkboxes keep their markup
			// defaults, and chkIncludeNotes is never preset here.
			if (l_Settings.Count > 0)
			{
				Settings l_Value = l_Settings[0];
				chkIncludeIdentifiers.Checked = l_Value.IncludeIdentifiersToGrouping;
				chkIncludPermissions.Checked = l_Value.IncludePermissionsToGrouping;
			}
		}

		protected void btnContinueAnterior_Click(object sender, EventArgs e)
		{
			LoginInfo l_LoginInfo = getLoginInfo();
			PedimentoBLL l_Bll = new PedimentoBLL(l_LoginInfo);
			Pedimento l_Pedimento = l_Bll.Select(IdPrepedimento);
			PedimentoParams l_Params = new PedimentoParams();
			l_Params.IdPrepedimento = IdPrepedimento;
			l_Params.TipoCambio = (float)l_Pedimento.TipoCambio;
			l_Params.GroupPartidas = true;
			l_Params.IncludeIdentifiers = chkIncludeIdentifiers.Checked;
			l_Params.IncludePermissions = chkIncludPermissions.Checked;
			l_Params.DropItems = true;

			// The order matters: existing permission links per partida and all identifiers of the
			// pedimento are deleted before the partidas are rebuilt. The links are then recreated
			// from the material-level records.
			l_Bll.ApplyMaterialReturnRule(IdPrepedimento);

			PermisosXMaterialBLL l_BLLMaterial = new PermisosXMaterialBLL(l_LoginInfo);
			PermisosXPartidaBLL l_BLLPartida = new PermisosXPartidaBLL(l_LoginInfo);
			IList<PermisosXMaterial> l_Permisosm = new List<PermisosXMaterial>();

			// This one instance is reused on every loop pass, with its fields overwritten before
			// each lookup and insert.
			PermisosXPartida deletepartida = new PermisosXPartida();
			IList<PermisosXPartida> lpermisopartida = new List<PermisosXPartida>();
			IList<PermisosXPartida> validapp = new List<PermisosXPartida>();

			lpermisopartida = l_BLLPartida.SelectPermisosXPartidaByIdPedimento(IdPrepedimento);
			if (lpermisopartida.Count > 0)
			{
				foreach (PermisosXPartida o in lpermisopartida)
				{
					l_BLLPartida.PhysicalDelete(o.IdPermisoXPartida);
				}
			}

			PedimentoIdentifierBLL l_BLLGroup = new PedimentoIdentifierBLL(l_LoginInfo);
			l_BLLGroup.PhysicalDelete(new PedimentoIdentifier { IdPrePedimento = IdPrepedimento, TodasLasPartidas = true });

			l_Bll.ActualizarPartidasXPedimentoSAAIM3(l_Params);
			l_Permisosm = l_BLLMaterial.SelectPermisosXMaterialByIdPrepedimento(IdPrepedimento);
			foreach (PermisosXMaterial pxm in l_Permisosm)
			{
				deletepartida.IdPartida = pxm.IdPartida;
				deletepartida.IdPermiso = pxm.IdPermiso;
				deletepartida.NumeroPermiso = pxm.NumeroPermiso;
				deletepartida.ValorComercialDolares = pxm.ValorComercialDolares;
				deletepartida.FirmaDescargo = pxm.FirmaDescargo;
				deletepartida.CantidadUMTUMC = pxm.CantidadUMTUMC;
				validapp = l_BLLPartida.SelectPermisosXPartidaByUK(deletepartida);
				// A permission is inserted only when no record with the same unique key already
				// exists, so duplicates among the material records are skipped.
				if (validapp.Count == 0)
				{
					l_BLLPartida.Insert(deletepartida);
				}
			}

			IList<PedimentoIdentifier> lidentificador = new List<PedimentoIdentifier>();
			IList<PedimentoIdentifier> lidestado = new List<PedimentoIdentifier>();
			lidentificador = l_BLLGroup.SelectIdentificadoresXMaterialByIdPrepedimento(IdPrepedimento);
			foreach (PedimentoIdentifier ls in lidentificador)
			{
				lidestado = l_BLLGroup.Select(new PedimentoIdentifier { IdPrePedimento = ls.IdPrePedimento, IdPartida = ls.IdPartida, IdIdentifier = ls.IdIdentifier });
				// Identifiers that already exist, or that have no positive IdPartida, are not
				// inserted.
				if (lidestado.Count == 0 && ls.IdPartida > 0)
				{
					l_BLLGroup.InsertPedimentoIdentifier(ls);
				}
			}

			CerrarVentana();
		}

		private void CerrarVentana()
		{
			
			// Runs the page's client-side WindowClose function after the response loads.
			ScriptManager.RegisterStartupScript(this, this.GetType(), "WindowClose", "WindowClose();", true);
		}
		protected void btnContinue_Click(object sender, EventArgs e)
		{
			LoginInfo l_LoginInfo = getLoginInfo();
			PedimentoBLL l_PedimentoBll = new PedimentoBLL(l_LoginInfo);
			Pedimento pedimento = l_PedimentoBll.Select(IdPrepedimento);

			// Grouping runs only when CreatedBy is "U" or "D" and ClavePedimento is not "R1"; for
			// other pedimentos the window just closes.
			if ((pedimento.CreatedBy == "U" || pedimento.CreatedBy == "D") && pedimento.ClavePedimento != "R1")
			{
				// The header values are read before and after the grouping, so the log records
				// each change as old->new for VC, VA and VUSD.
				Pedimento valoresantes = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
				l_PedimentoBll.AgruparPartidasXPedimento(IdPrepedimento,
					 chkIncludeIdentifiers.Checked,
					 chkIncludPermissions.Checked, chkIncludeNotes.Checked);
				Pedimento valoresdespues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
				LogActionBLL log = new LogActionBLL(getLoginInfo());
				string datos = "Valores en encabezado modificados por agrupar partidas VC: " + valoresantes.ValorComercial + "->" + valoresdespues.ValorComercial +
					" VA: " + valoresantes.ValorAduana + "->" + valoresdespues.ValorAduana + " VUSD: " + valoresantes.ValorUSD + "->" + valoresdespues.ValorUSD;
				log.InsertLogAction(3, datos, IdPrepedimento);
			}
			CerrarVentana();
		}
	}
}
