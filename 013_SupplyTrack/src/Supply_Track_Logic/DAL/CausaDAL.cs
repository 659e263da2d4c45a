using System.Data.SqlClient;
using SupplyTrack.Objects;
using System.Collections.Generic;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CausaDAL
    /// </summary>
    public class CausaDAL : GenericDAL<Causa, int, Causa>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CausaDAL"/> class.
        /// </summary>
        public CausaDAL()
        {
            selectString = "SelectCausa";
            insertString = "InsertCausa";
            updateString = "UpdateCausa";
            selectObjectString = "SelectObjectCausa";
        }
        /// <summary>
        /// Selects the causa all.
        /// </summary>
        /// <returns></returns>
        public IList<Causa> SelectCausaAll()
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Causa>("SelectCausaAll", null);
        }
        /// <summary>
        /// Selects all causas lng.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public IList<Causa> SelectAllCausasLng(Causa finder)
        {
            return mapper.QueryForList<Causa>("SelectAllCausasLng", finder);
        }
        /// <summary>
        /// Selects the causa LNG.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public IList<Causa> SelectCausaLng(Causa finder)
        {
            return mapper.QueryForList<Causa>("SelectCausaLng", finder);
        }
        /// <summary>
        /// Selects the name of the causa by.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public Causa SelectCausaByName(Causa finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Causa>("SelectCausaByName", finder);
        }
        /// <summary>
        /// Selects all causas factor LNG.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public IList<Causa> SelectAllCausasFactorLng(Causa finder)
        {
            return mapper.QueryForList<Causa>("SelectCausasFactorLng", finder);
        }
        /// <summary>
        /// Inserts the causa LNG.
        /// </summary>
        /// <param name="param">The PARAM.</param>
        public void InsertCausaLng(Causa param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertCausaLng", param);

        }
        /// <summary>
        /// Updates the causa LNG.
        /// </summary>
        /// <param name="param">The PARAM.</param>
        public void UpdateCausaLng(Causa param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCausaLng", param);
        }

        /// <summary>
        /// Selects the causa LNG by culture.
        /// </summary>
        /// <param name="param">The PARAM.</param>
        /// <returns></returns>
        public Causa SelectCausaLngByCulture(Causa param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Causa>("SelectCausaLngByCulture", param);
        }

        /// <summary>
        /// Selects the causa catalogue.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public IList<Causa> SelectCausaCatalogue(Causa finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Causa>("SelectCausaCatalogue", finder);
        }

        /// <summary>
        /// Selects the default cause.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns></returns>
        public Causa SelectDefaultCause(Causa finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Causa>("SelectDefaultCause", finder);
        }

        /// <summary>
        /// Selects the causes by document.
        /// </summary>
        /// <param name="objCausa">The obj causa.</param>
        /// <returns></returns>
        public IList<Causa> SelectCausesByDocument(Causa objCausa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Causa>("SelectCausesByDocument", objCausa);
        }

        /// <summary>
        /// Selects the default cause by document.
        /// </summary>
        /// <param name="objCausa">The obj causa.</param>
        /// <returns></returns>
        public Causa SelectDefaultCauseByDocument(Causa objCausa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Causa>("SelectDefaultCauseByDocument", objCausa);
        }
    }
}
