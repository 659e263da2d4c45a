/*
 * Fills the replacements for a manual exception raised on one detail line of an import/export
 * form. GetDocumentIdentifier and GetExceptionTrack return the values set on the public fields, or
 * null when those fields are unset. FillReplacements finds the detail line through a finder keyed
 * on IdPedimentoDetail and takes the parent form id from the first match. It then loads that form
 * to set the document number and the view link.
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
	public class ManualExceptionImportExportFormDetail : BusinessEventRuntime
	{
		#region Variables
		public Nullable<int> IdPedimentoDetail;
		/// <summary>
		/// Set by the code that raises the event; GetExceptionTrack hands it back unchanged.
		/// </summary>
		public ExceptionTrack exceptionTrack;
		#endregion
		#region Methods
		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdPedimentoDetail != null)
			{
				return new DocumentIdentifier()
				{
					IdPedimentoDetail = new Nullable<int>(IdPedimentoDetail.Value),
				};
			}
			return null;
		}
		public override ExceptionTrack GetExceptionTrack()
		{
			if (exceptionTrack != null)
			{
				return exceptionTrack;
			}
			return null;
		}
		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo loginInfo = this.GetLoginInfo();
			PedimentoBLL bll = new PedimentoBLL(loginInfo);

			Pedimento pedimento = new Pedimento();

			PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
			PrepedimentoDetailBLL prepedimentoDetailBLL = new PrepedimentoDetailBLL(loginInfo);

			IList<PrepedimentoDetail> _PrepedimentoDetailList = new List<PrepedimentoDetail>();
			PrepedimentoDetailFinder _PrepedimentoDetailFinder = new PrepedimentoDetailFinder();

			// IdPedimentoDetail must be non-null, or .Value throws InvalidOperationException
			// before any lookup.
			_PrepedimentoDetailFinder.IdDetallePrepedimento = IdPedimentoDetail.Value;

			_PrepedimentoDetailList = prepedimentoDetailBLL.Select(_PrepedimentoDetailFinder);

			// When no detail line matches, no replacements are set at all. When several match,
			// only the first one's parent form is used.
			if (_PrepedimentoDetailList.Count > 0)
			{
				Pedimento _Pedimento = bll.Select(_PrepedimentoDetailList[0].IdPrepedimento);

				replacements.Set("#DocumentNumber#", _Pedimento.NumeroPedimento);
				replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(_Pedimento.IdPrepedimento, _Pedimento.IdEntidadOperacion));
			}
		}
		#endregion
	}
}
