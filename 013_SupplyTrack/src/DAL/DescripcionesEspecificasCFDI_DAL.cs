/*
 * Reads, inserts and deletes DescripcionesEspecificasCFDI_OBJ rows through IBatisNet mapped
 * statements. Each method first fills the mapper field from the shared Mapper instance and then
 * makes a single mapper call.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DescripcionesEspecificasCFDI_DAL
    {
        /// <summary>
        /// Stays null until the first method call fills it from Mapper.Instance(); later calls on
        /// the same object reuse it.
        /// </summary>
        protected ISqlMapper mapper = null;

        #region CONSTRUCTOR
        public DescripcionesEspecificasCFDI_DAL()
        {
        }
        #endregion

        public int InsertDescripcionesEspecificasCFDI_OBJ(DescripcionesEspecificasCFDI_OBJ deOBJ)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The insert's result is unboxed to int, so the mapped statement must return an int
            // key; a null or other type throws here.
            return (int)mapper.Insert("InsertDescripcionesEspecificasCFDI_OBJ", deOBJ);
        }
        public IList<DescripcionesEspecificasCFDI_OBJ> SelectDescripcionesEspecificasCFDI_OBJFromIdMercanciasCFDI(int IdMercanciasCFDI)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DescripcionesEspecificasCFDI_OBJ>("SelectDescripcionesEspecificasCFDI_OBJFromIdMercanciasCFDI", IdMercanciasCFDI);
        }
        public void DeleteDescripcionesEspecificasCFDI_OBJFromIdDescripcionesEspecificasCFDI(int IdDescripcionesEspecificasCFDI)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDescripcionesEspecificasCFDI_OBJFromIdDescripcionesEspecificasCFDI", IdDescripcionesEspecificasCFDI);
        }
    }
}
