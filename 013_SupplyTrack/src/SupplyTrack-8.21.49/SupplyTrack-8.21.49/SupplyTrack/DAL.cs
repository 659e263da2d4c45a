/*
 * Data access classes that forward each call to a named iBATIS statement. Each method ensures the
 * inherited mapper is set, taking Mapper.Instance() on first use, then runs the statement with the
 * given id and passes the filter, id or parameter map unchanged. ResultDischargeDetailDAL searches
 * regularization forms and results, and inserts and deletes result discharge details.
 * PrepedimentoDescargoDAL reads and deletes discharge records, loads their details and runs the
 * ValidarDatosParaInsertarDescargosXPedimentoSAAIM3 query. The SQL behind each statement id lives
 * in the iBATIS mapping configuration, so a renamed id has to change there as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.ObjectViews;

namespace SupplyTrack.DAL
{


	public class ResultDischargeDetailDAL : GenericDAL<RegularizationFormFilter , System.Int32, RegularizationFormFilter> {
		/// <summary>
		/// Busca en la tabla Prepedimento
		/// </summary>
		/// <param name="_Filter"></param>
		/// <returns>IList<RegularizationForm></returns>
		public IList<RegularizationForm> SearchRegularizationForm(RegularizationFormFilter _Filter)
		{
			// The mapper is assigned only while it is still null, so later calls on the same
			// object reuse the same instance.
			if (mapper == null) { mapper = Mapper.Instance(); }
				return mapper.QueryForList<RegularizationForm>("SearchRegularizationForm", _Filter);
		}

		public void DeleteResultDischargeDetail(System.Int32 idResultDischargeDetail)
		{
			if (mapper == null) { mapper = Mapper.Instance(); }
				// Deletes by the single id passed as the statement parameter.
				mapper.Delete("DeleteResultDischargeDetail", idResultDischargeDetail);
		}

        public IList<ReconciliationResult> SearchRegularizationResult(ReconciliationResultFilter _Filter)
		{
			if (mapper == null) { mapper = Mapper.Instance(); }
				return mapper.QueryForList<ReconciliationResult>("SearchRegularizationResult", _Filter);
		}

        public void InsertResultDischargeDetail(int IdResultDischarge, int IdDetallePrepedimento, double RequiredQty,
                                                                double ScrapQty, double WasteQty)
		{
			// The keys must match the parameter names that the InsertResultDischargeDetail
			// statement refers to; the quantities are passed as double.
			Dictionary<string,object> _parametros = new Dictionary<string,object>();
			_parametros.Add("IdResultDischarge", IdResultDischarge);
			_parametros.Add("IdDetallePrepedimento", IdDetallePrepedimento);
			_parametros.Add("RequiredQty", RequiredQty);
			_parametros.Add("ScrapQty", ScrapQty);
			_parametros.Add("WasteQty", WasteQty);
			// Unlike the other methods, the parameter map is built before the mapper check; only
			// the insert needs the mapper.
			if (mapper == null) 
                { mapper = Mapper.Instance(); }
				mapper.Insert("InsertResultDischargeDetail", _parametros);
		}

    }
}

namespace SupplyTrack.DAL
{

    public class PrepedimentoDescargoDAL : GenericDAL<Objects.PrepedimentoDescargo, System.Int32, Objects.PrepedimentoDescargoFinder>
    {
        public IList<SupplyTrack.Objects.PrepedimentoDescargoView> SelectViews(SupplyTrack.Objects.PrepedimentoDescargoFinder _Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Runs the DescargosByPedimento statement with the finder and returns its rows as view
            // objects.
            IList<SupplyTrack.Objects.PrepedimentoDescargoView> _list = mapper.QueryForList<SupplyTrack.Objects.PrepedimentoDescargoView>("DescargosByPedimento", _Finder);
            return _list;
        }

        public Int32? SelectIdPrepedimentoOriginalByDescargo(SupplyTrack.Objects.PrepedimentoDescargoFinder _Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // The result is typed Int32? and returned as the mapper gives it.
            Int32? _result = mapper.QueryForObject<Int32?>("SelectIdPrepedimentoOriginalByDescargo", _Finder);
            return _result;
        }

        public IList<SupplyTrack.Objects.DetallePedimento> SelectDetailsByDescargo(int IdPrepedimentoDescargo)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Returns the pedimento detail rows that belong to one discharge id.
            return mapper.QueryForList<SupplyTrack.Objects.DetallePedimento>("SelectDetailsByDescargo", IdPrepedimentoDescargo);
        }

        public void DeletePedimentoDescargo(Objects.PrepedimentoDescargoFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Deletes by a finder object, so the rows removed depend on the finder fields the
            // statement uses; DeleteDescargoById takes a single id instead.
            mapper.Delete("DeletePedimentoDescargo",param);
        }

        public void DeleteDescargoById(int IdPrepedimentoDescargo)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Delete("DeleteDescargoById", IdPrepedimentoDescargo);
        }

        public int ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(SupplyTrack.Objects.PrepedimentoDescargoFinder _Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Returns the integer that the validation statement yields; its meaning is set by that
            // statement.
            int iResultado = mapper.QueryForObject<int>("ValidarDatosParaInsertarDescargosXPedimentoSAAIM3", _Finder);
            return iResultado;
        }

        public SupplyTrack.Objects.PrepedimentoDescargo SelectFechaOperacionOriginalDescargoByIdPrepedimento(int IdPrepedimento)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Loads one PrepedimentoDescargo for the given IdPrepedimento through the named
            // statement.
            SupplyTrack.Objects.PrepedimentoDescargo result = mapper.QueryForObject<SupplyTrack.Objects.PrepedimentoDescargo>("SelectFechaOperacionOriginalDescargoByIdPrepedimento", IdPrepedimento);
            return result;
        }
    }
}
