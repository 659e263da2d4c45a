using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// SELECT'S in the transactional database for the class ImpuestoCorporativo.cs
    /// </summary>
    public class ImpuestoCorporativoDAL : GenericDAL<ImpuestoCorporativo, object, ImpuestoCorporativoFinder>
    {
        /// <summary>
        /// Instantiates the DAL for GenericDAL.cs
        /// </summary>
        public ImpuestoCorporativoDAL()
        {
        }

        /// <summary>
        /// SCRIPT: selectPedimentoSATData
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>IList<ImpuestoCorporativo></returns>
        public IList<ImpuestoCorporativo> selectPedimentoGLOSAData(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ImpuestoCorporativo>("selectPedimentoSATData", Finder);
        }

        /// <summary>
        /// SCRIPT: selectRectificacionesGLOSA
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>IList<ImpuestoCorporativo></returns>
        public IList<ImpuestoCorporativo> selectRectificacionesGLOSA(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ImpuestoCorporativo>("selectRectificacionesGLOSA", Finder);
        }

        /// <summary>
        /// SCRIPT: selectIVAPedimentoSAT
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectIVAPedimento(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectIVAPedimentoSAT", Finder);
        }

        /// <summary>
        /// SCRIPT: selectFechaEntrada
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectFechaEntrada(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectFechaEntrada", Finder);
        }

        /// <summary>
        /// SCRIPT: selectValorAduanaSAT
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectValorAduana(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectValorAduanaSAT", Finder);
        }

        /// <summary>
        /// SCRIPT: selectIGISAT
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectIGI(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectIGISAT", Finder);
        }


        /// <summary>
        /// SCRIPT: selectDTASAT
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectDTA(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectDTASAT", Finder);
        }

        /// <summary>
        /// SCRIPT: selectPREVSAT
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectPREV(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectPREVSAT", Finder);
        }

        /// <summary>
        /// SELECCIONA EL CNT DE GLOSA
        /// </summary>
        /// <param name="objImpuestoCorporativoFinder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectCNT(ImpuestoCorporativoFinder objImpuestoCorporativoFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectCNTSAT", objImpuestoCorporativoFinder);
        }

        /// <summary>
        /// Select para obtener el nombre proveedor de Glosa.
        /// </summary>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo selectProveedor(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("selectProveedorSAT", Finder);
        }

        /// <summary>
        /// SE SELECCIONA EL CONSECUTIVO DE ENTIDAD OPERACION, DE GLOSA
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns>int?</returns>
        public int? selectEntidadOperacionByInfoGLOSAData(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int?>("selectEntidadOperacionByInfoGLOSAData", Finder);
        }

        /// <summary>
        /// Select para obtener el consecutivo de ubicacion del pedimento de Glosa.
        /// </summary>
        /// <returns>int?</returns>
        public int? selectIdUbicacionPedimentoByInfoGLOSAData(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int?>("selectIdUbicacionPedimentoByInfoGLOSAData", Finder);
        }

        /// <summary>
        /// Select para obtener el pedimento original de la rectificacion.
        /// </summary>
        /// <returns>int</returns>
        public int selectPedimentoOriginalRectificacion(ImpuestoCorporativo Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("selectPedimentoOriginalRectificacion", Finder);
        }
        /// <summary>
        /// Select para obtener la suma del iva por pedimento de la web.
        /// </summary>
        /// <returns>decimal?</returns>
        public decimal? selectSumIVAGLOSAWeb(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal?>("selectSumIVAGLOSAWeb", Finder);
        }

        /// <summary>
        /// Select para obtener la suma del iva por pedimento de brimelor.
        /// </summary>
        /// <returns>decimal?</returns>
        public decimal? selectSumIVAML(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal?>("selectSumIVAML", Finder);
        }

        /// <summary>
        /// Select para obtener los pedimento de la web.
        /// </summary>
        /// <returns>IList<ImpuestoCorporativo></returns>
        public IList<ImpuestoCorporativo> selectPedimentoWeb(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ImpuestoCorporativo>("selectPedimentoWeb", Finder);
        }

        /// <summary>
        /// Select para obtener la informacion de las compañias diferentes con respecto a la glosa.
        /// </summary>
        /// <returns>IList<ImpuestoCorporativo></returns>
        public IList<ImpuestoCorporativo> selectInfoCompany(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ImpuestoCorporativo>("selectInfoCompany", Finder);
        }

        /// <summary>
        /// FUNCION PARA SELECIONAR SI ES RECTIFICACION o PEDIMENTO_ORIGINAL
        /// </summary>
        public int IsRectification(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("IsRectificationSAT", Finder);
        }

        /// <summary>
        /// Select para verificar si el pedimento existe en SupplyTrack.
        /// </summary>
        /// <returns>bool</returns>
        public bool IsMissingBrimelor(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsMissingBrimelor", Finder);
        }


        /// <summary>
        /// Select para verificar si el pedimento existe en Glosa.
        /// </summary>
        /// <returns>bool</returns>
        public bool IsMissingGlosaWeb(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsMissingGlosaWeb", Finder);
        }

        /// <summary>
        /// SELECCIONA LA FECHA DE PAGO DE UN PEDIMENTO DE SUPPLYTRACK
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo SelectFechaPago(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("SelectFechaPago", Finder);
        }

        /// <summary>
        /// SELECCIONA EL IVA MERCANCIA DE UN PEDIMENTO DE SUPPLYTRACK
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo SelectIVAMercanciaAduana(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("SelectIVAMercanciaAduana", Finder);
        }

        /// <summary>
        /// SELECCIONA LA CLAVE DOCUMENTO DE UN PEDIMENTO DE SUPPLYTRACK
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>ImpuestoCorporativo</returns>
        public ImpuestoCorporativo SelectClaveDocumento(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ImpuestoCorporativo>("SelectClaveDocumento", Finder);
        }

        /// <summary>
        /// SELECCIONA EL IGI DE UN PEDIMENTO DE SUPPLYTRAC
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>decimal?</returns>
        public decimal? SelectBrimelorIGI(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal?>("SelectBrimelorIGI", Finder);
        }

        /// <summary>
        /// SELECCIONA EL IVA DE UN PEDIMENTO DE SUPPLYTRAC
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>decimal?</returns>
        public decimal? SelectBrimelorIVA(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal?>("SelectBrimelorIVA", Finder);
        }

        /// <summary>
        /// SELECCIONA LA CANTIDAD DE PEDIMENTOS
        /// </summary>
        /// <param name="Finder">ImpuestoCorporativoFinder</param>
        /// <returns>int</returns>
        public int CountBrimelor(ImpuestoCorporativoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("CountBrimelor", Finder);
        }
    }
}
