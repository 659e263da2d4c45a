using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Logica de negocion para la clase MaterialHTSConfigDetail esto realiza las operaciones definidas en esta clase
    /// </summary>
    public class MaterialHTSConfigDetailBLL : GenericBLL<MaterialHTSConfigDetail, MaterialHTSConfigDetailDAL, int, MaterialHTSConfigDetail>
    {
        public MaterialHTSConfigDetailBLL(LoginInfo li) : base(li) { }
    }
}
