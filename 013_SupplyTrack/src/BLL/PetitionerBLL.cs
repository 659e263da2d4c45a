/*
 * Binds the generic business layer to Petitioner and PetitionerDAL, adding nothing beyond the
 * constructor.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using BrimelorD.Logic;

namespace SupplyTrack.BLL
{
    public class PetitionerBLL : GenericBLL<Petitioner, PetitionerDAL, int, Petitioner>
    {
        public PetitionerBLL(LoginInfo info) : base(info) { }
    }
}
