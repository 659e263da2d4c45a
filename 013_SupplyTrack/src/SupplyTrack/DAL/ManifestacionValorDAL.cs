/*
 * Data access for ManifestacionValor records and their invoice, total and per-period records, all
 * through iBatisNet mapped statements. The class is typed on PartialShipment, and its constructor
 * aims the inherited insert, update and select statement names at partial-shipment statements. The
 * methods written here ignore those names and call their own statements with
 * ManifestacionValor-family objects or plain ids. Every method first fills the inherited mapper
 * from Mapper.Instance() if it is still null, so no setup call is needed before use. Results come
 * back as the mapped statement shapes them: lists, a single int or a bool.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
//using SupplyTrack.Global; (SupplyTrack.Global is the application class, not a namespace; nothing is taken from it)
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ManifestacionValorDAL : GenericDAL<PartialShipment, int, PartialShipment>
    {
        /// <summary>
        /// These names feed the generic insert, update and select paths of the base class; the
        /// ManifestacionValor methods below do not use them.
        /// </summary>
        public ManifestacionValorDAL()
        {
            this.insertString = "InsertPartialShipment";
            this.updateString = "UpdatePartialShipment";
            this.selectString = "SelectPartialShipmentObject";

        }


        #region Metodos para enrutar donde se guardara la info en la MV

        /// <summary>
        /// Sí le corresponde a un IdRegimen. 
        /// </summary>
        public bool ExisteManifestacionValorIdRegimen(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("ExisteManifestacionValorIdRegimen", objManifestacionValor);
        }

        /// <summary>
        /// Sí le corresponde a un IdRegimen e idPrepedimento.  
        /// </summary>
        public bool ExisteManifestacionValorIdRegimenIdPrepedimento(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("ExisteManifestacionValorIdRegimenIdPrepedimento", objManifestacionValor);
        }
        #endregion

        #region Insert/Update/Select Methods

        /// <summary>
        /// The template and regular inserts take the same object type but run separate statements,
        /// so the caller picks the target by which method it calls.
        /// </summary>
        public void InsertarManifestacionValorPlantilla(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertarManifestacionValorPlantilla", objManifestacionValor);
        }

        public void InsertarManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertarManifestacionValor", objManifestacionValor);
        }
        /// <summary>
        /// The whole object is passed; which fields change and which identify the row is set in the
        /// SQL map.
        /// </summary>
        public void UpdateManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateManifestacionValor", objManifestacionValor);
        }

        public IList<ManifestacionValor> SelectManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ManifestacionValor>("SelectManifestacionValor", objManifestacionValor);
        }

        public void InsertarManifestacionValorFacturas(ManifestacionValorFacturas objManifestacionValorFacturas)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertarManifestacionValorFacturas", objManifestacionValorFacturas);
        }

        /// <summary>
        /// Returns only the single int the statement selects instead of loading the whole object.
        /// </summary>
        public int SelectIdManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdManifestacionValor", objManifestacionValor);

        }

        /// <summary>
        /// The invoice and total selects filter by the parent ManifestacionValor object, while
        /// their inserts take the child objects themselves.
        /// </summary>
        public IList<ManifestacionValorFacturas> SelectManifestacionValorFacturas(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ManifestacionValorFacturas>("SelectManifestacionValorFacturas", objManifestacionValor);
        }

        public void InsertarManifestacionValorTotal(ManifestacionValorTotal objManifestacionValorTotal)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertarManifestacionValorTotal", objManifestacionValorTotal);
        }

        public IList<ManifestacionValorTotal> SelectManifestacionValorTotal(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ManifestacionValorTotal>("SelectManifestacionValorTotal", objManifestacionValor);
        }

        public IList<ManifestacionValor> SelectManifestacionValorPlantilla(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ManifestacionValor>("SelectManifestacionValorPlantilla", objManifestacionValor);
        }


        #region Métodos agregados para la MV por periodo

        /// <summary>
        /// This insert is run through QueryForObject&lt;int&gt;, so the single int the statement
        /// selects comes back to the caller, not a count of affected rows.
        /// </summary>
        public int InsertarManifestacionValorByPeriodo(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("InsertarManifestacionValorByPeriodo", objManifestacionValor);
        }

        /// <summary>
        /// Both per-period selects take only the period id and return ManifestacionValor lists,
        /// each shaped by its own statement.
        /// </summary>
        public IList<ManifestacionValor> SelectManifestacionesValorByPeriodo(int idMvXPeriodo)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ManifestacionValor>("SelectManifestacionesValorByPeriodo", idMvXPeriodo);
        }

        public IList<ManifestacionValor> SelectProveedorValorByPeriodo(int idMvXPeriodo)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ManifestacionValor>("SelectProveedorValorByPeriodo", idMvXPeriodo);
        }
        public void UpdateManifestacionValorByPeriodo(ManifestacionValor objManifestacionValor)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateManifestacionValorByPeriodo", objManifestacionValor);
        }

        /// <summary>
        /// obtener una lista de proveedores por prepedimento
        /// </summary>
        /// <param name="idPrepedimento">el id del prepedimento a filtrar</param>
        /// <returns>lista de ids</returns>
        public IList<int> GetListaProveedoresByIdPrepedimento(int idPrepedimento)
        {
            // Each result row maps to one int id; a prepedimento with no matching rows yields an
            // empty list.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<int>("GetListaProveedoresByIdPrepedimento", idPrepedimento);
        }

        #endregion
        #endregion
    }
}
