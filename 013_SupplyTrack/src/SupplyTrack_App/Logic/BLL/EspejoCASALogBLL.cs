/*
 * Business-layer class for EspejoCASALog that builds the pedimentos string for one IdPrepedimento
 * by handing the id to a newly created EspejoCASALogDAL.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class EspejoCASALogBLL : GenericBLL<EspejoCASALog, EspejoCASALogDAL, int, EspejoCASALog>
    {
        public EspejoCASALogBLL(LoginInfo loginInfo) : base(loginInfo) { }

        public string CreateStringPedimentos(int IdPrepedimento)
        {
            EspejoCASALogDAL Esp = new EspejoCASALogDAL();
            return Esp.CreateStringPedimentos(IdPrepedimento);
        }
    }
}
