using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description r&#233;sum&#233;e de LayoutDetailDAL.
    /// </summary>
    public class LayoutDetailDAL : GenericDAL<LayoutDetail, int, LayoutDetailFinder>
    {
        public LayoutDetailDAL()
        {
        }

        /// <summary>
        /// M&#233;todo para encontrar listado de items
        /// </summary>
        public IList<LayoutDetail> SelectLayoutDetails(LayoutDetailFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<LayoutDetail>("SelectLayoutDetails", param);
        }

        /// <summary>
        /// M&#233;todo para obtener las columnas de la tabla pivote
        /// </summary>
        public string GetPivotTableColumns(LayoutDetailFinder param)
        {
            string columns = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            columns = mapper.QueryForObject<string>("GetPivotTableColumns", param);

            if (string.IsNullOrEmpty(columns))
                return string.Empty;
            else
                return " " + columns + " ";
        }

        /// <summary>
        /// M&#233;todo para formar la conversión de campos
        /// </summary>
        public string GetCastValues(LayoutDetailFinder param)
        {
            string columns = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            columns = mapper.QueryForObject<string>("GetCastValues", param);

            if (string.IsNullOrEmpty(columns))
                return string.Empty;
            else
                return " " + columns + " ";
        }

        /// <summary>
        /// M&#233;todo para obtener el query de inserción
        /// </summary>
        public string GetInsertQuery(LayoutDetailFinder param)
        {
            string columns = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            columns = mapper.QueryForObject<string>("GetInsertQuery", param);

            if (string.IsNullOrEmpty(columns))
                return string.Empty;
            else
                return " " + columns + " ";
        }

        /// <summary>
        /// M&#233;todo para obtener el id de la llave foránea
        /// </summary>
        public string GetIdForeignKey(string param)
        {

            string value = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            value = mapper.QueryForObject<string>("GetIdForeignKey", param);
            return value;
        }
    }
}
