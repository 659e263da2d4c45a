/*
 * Business class for PartesProveedorUMT on top of GenericBLL, adding one lookup that forwards to a
 * new DAL.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    public class PartesProveedorUMTBLL : GenericBLL<PartesProveedorUMT, PartesProveedorUMTDAL, int, PartesProveedorUMTFinder>
    {
        public PartesProveedorUMTBLL(LoginInfo loginInfo) : base(loginInfo) { }

        /// <returns>Objeto de tipo Partes Proveedor UMT</returns>        
        public PartesProveedorUMT SelectPartesProveedorUMTByIdSupplier(PartesProveedorUMT partesProveedorUMT)
        {
            // The passed object is the whole filter, and the DAL's single result is returned
            // as-is, with no mapper assigned and no error handling.
            PartesProveedorUMTDAL dal = new PartesProveedorUMTDAL();

            return dal.SelectPartesProveedorUMTByIdSupplier(partesProveedorUMT);
        }
    }
}
