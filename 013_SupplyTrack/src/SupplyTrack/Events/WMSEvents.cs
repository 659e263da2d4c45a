/*
 * Business event for a WMS reception, identified by the nullable IdWMS, which gives a null
 * identifier when unset. It fills #DocumentNumber# with the reception's Number and #DocumentURL#
 * with a link built from its id and company.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SupplyTrack.Tools;
using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    [Serializable]
	public class WMSReceptionReceivedQuantityDifferencesOver : BusinessEventRuntime
	{
		public Int32? IdWMS;

		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdWMS != null)
			{
				return new DocumentIdentifier { IdWMS = (int)IdWMS };
			}
			return null;
		}

		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo li = this.GetLoginInfo();

			BLL.ReceptionBLL bllRecepcion = new BLL.ReceptionBLL(li);

			Reception recepcion = bllRecepcion.Select((int)IdWMS);


			replacements.Set("#DocumentNumber#", recepcion.Number);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(recepcion.IdReception,recepcion.IdCompany));
		}
	}
}
