using System.Collections.Generic;
using System.Data.SqlClient; 
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de acceso a datos para los tipos de licencia
    /// </summary>
    public class TypeLicenseDAL : GenericDAL<TypeLicense, int, TypeLicense>
    {
        private ISqlMapper MAP;

        /// <summary>
        /// Constructor de la clase TypeLicenseDAL
        /// </summary>
        public TypeLicenseDAL()
        {
            if (MAP == null)
                MAP = Mapper.Instance();
        }

        public IList<TypeLicense> ddlTypeLicenses()
        {
            IList<TypeLicense> list = new List<TypeLicense>();
            list = MAP.QueryForList<TypeLicense>("SelectTypeLicenses", null);
            return list;
        }
    }
}
