// Written for the build: business logic of PedimentoUSA over PedimentoUSADAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PedimentoUSABLL : GenericBLL<PedimentoUSA, PedimentoUSADAL, int, PedimentoUSA>
    {
        public PedimentoUSABLL(LoginInfo li) : base(li) { }

        public IList<PedimentoUSA> SelectPedimentosbyDODAId(int idDODA)
        {
            return new PedimentoUSADAL() { Map = mapper }.SelectPedimentosbyDODAId(idDODA);
        }
    }
}
