/*
 * Business-event runtime tied to one import/export form record. GetDocumentIdentifier returns the
 * stored IdPedimento as a DocumentIdentifier, or null when no id is set. FillReplacements loads
 * that record through PedimentoBLL and fills the "#DocumentNumber#" and "#DocumentURL#"
 * placeholders from it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Security;
using System.Net.NetworkInformation;
using MacroSecurity;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Brimelor.Global.GenericClasses;
using Brimelor.Global.GenericFunctions;
using Brimelor.Admin.GenericClasses;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using Brimelor.Controller.BLL.BusinessEvents;
using Brimelor.Controller.BLL.BusinessEventRuntimes;
using Brimelor.Controller.MacroEnums;


namespace SupplyTrack.Events
{
	public class ImportExportFormDifferentSellerCountry : BusinessEventRuntime
	{
		public int? IdPedimento;

		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdPedimento != null)
				return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
			else
				return null;
		}

		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			var loginInfo = GetLoginInfo();
			var pedimentoBLL = new PedimentoBLL(loginInfo);
			// IdPedimento.Value throws InvalidOperationException when the id is null, so this
			// method needs the id set first; GetDocumentIdentifier returns null in that case
			// instead.
			var pedimento = pedimentoBLL.Select(IdPedimento.Value);

			replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
			// The link is built from the record's IdPrepedimento and IdEntidadOperacion, not from
			// IdPedimento itself.
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
		}
	}
}
