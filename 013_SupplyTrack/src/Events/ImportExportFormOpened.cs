/*
 * Fills the text replacements for the business event raised when an import/export form is opened.
 * GetDocumentIdentifier links the event to the form through IdPedimento. FillReplacements loads
 * the form and the current user through the logic classes built from the event's login info, then
 * sets the document number, the view link and the user name. IdPedimento must be set before
 * FillReplacements runs.
 */
using System;
using System.Collections.Generic;

using Brimelor.Shared;
using Brimelor.Logic;

using SupplyTrack.Logic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Configurator;
using SupplyTrack.DataAccessUser;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

using Brimelor.Logic.Factories;
using Brimelor.Logic.Abstracts;
using Brimelor.Shared.Objects;

namespace SupplyTrack.Events
{
	public class ImportExportFormOpened : BusinessEventRuntime
	{
		#region Variables
		public Nullable<int> IdPedimento;
		#endregion
		#region Methods
		public override DocumentIdentifier GetDocumentIdentifier()
		{
			// When no form id is set, null is returned and no document is attached to the event.
			if (IdPedimento != null)
			{
				return new DocumentIdentifier()
				{
					IdPedimento = new Nullable<int>(IdPedimento.Value),
				};
			}
			return null;
		}
		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo loginInfo = this.GetLoginInfo();

			PedimentoBLL pedimentoLogic = new PedimentoBLL(loginInfo);
			UserBLL userLogic = new UserBLL(loginInfo);

			User user = new User();
			// Select's result replaces the placeholder User, and the null check below shows it can
			// come back null.
			user = userLogic.Select(loginInfo.Login);

			// A null IdPedimento makes .Value throw InvalidOperationException here, so callers
			// must set the id first.
			Pedimento pedimento = pedimentoLogic.Select(IdPedimento.Value);
			replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
			// If no user record matches the login, the raw login string is used, so #UserName# is
			// always set.
			if (user != null)
			{
				replacements.Set("#UserName#", user.Name);
			}
			else
			{
				replacements.Set("#UserName#", loginInfo.Login);
			}
		}
		#endregion
	}
}
