/*
 * Fills the replacements for an early-arrival event on a warehouse reception.
 * GetDocumentIdentifier links the event to the reception through IdWMS. FillReplacements loads the
 * reception, then builds a finder from the reception id and the detail id and asks the reception
 * logic for an item value. It sets the reception number, the view link and that item as
 * #DocumentItem#.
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
	public class WMSReceptionEarlyArrivalCustomAgent : BusinessEventRuntime
	{
		#region Variables
		public Nullable<int> IdWMS;
		/// <summary>
		/// Starts at -1 so the finder gets -1 when the caller never sets a detail id.
		/// </summary>
		protected int idRecepcionDetalle = -1;
		public int IdReceptionDetalle { set { idRecepcionDetalle = value; } get { return idRecepcionDetalle; } }
		#endregion
		#region Methods
		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdWMS != null)
			{
				return new DocumentIdentifier()
				{
					IdWMS = new Nullable<int>(IdWMS.Value),
				};
			}
			return null;
		}
		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo loginInfo = this.GetLoginInfo();

			ReceptionBLL bll = new ReceptionBLL(loginInfo);

			// IdWMS.Value throws InvalidOperationException when IdWMS is null, so a reception id
			// is required.
			Reception reception = bll.Select(IdWMS.Value);
			ReceptionFinder rf = new ReceptionFinder();
			rf.IdRecepcionDetalle = idRecepcionDetalle;
			if (IdWMS != null)
				rf.IdReception = IdWMS.Value;
			else
				rf.IdReception = -1;

			// The int that SelectItemReception returns for this reception and detail pair becomes
			// the #DocumentItem# replacement.
			int capturedItem = bll.SelectItemReception(rf);

			replacements.Set("#DocumentNumber#", reception.Number);
			replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewWMSReception(reception.IdReception, reception.IdCompany));
			replacements.Set("#DocumentItem#", capturedItem);
		}
		#endregion
	}
}
