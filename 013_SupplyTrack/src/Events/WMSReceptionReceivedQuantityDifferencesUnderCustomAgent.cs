/*
 * Fills the replacements for a warehouse reception event raised when the received quantities come
 * in under what was expected. GetDocumentIdentifier links the event to the reception through
 * IdWMS, or returns null when no id is set. FillReplacements loads the reception by IdWMS and sets
 * the reception number and the link to view it.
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
	public class WMSReceptionReceivedQuantityDifferencesUnderCustomAgent : BusinessEventRuntime
	{
		#region Variables
		public Nullable<int> IdWMS;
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

			// The lookup needs IdWMS to be set; .Value on a null id throws
			// InvalidOperationException.
			Reception reception = bll.Select(IdWMS.Value);

			replacements.Set("#DocumentNumber#", reception.Number);
			// The link is built from the loaded reception's own id and company, not from IdWMS
			// directly.
			replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewWMSReception(reception.IdReception, reception.IdCompany));
		}
		#endregion
	}
}
