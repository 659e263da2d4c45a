/*
 * Port business layer whose behaviour is entirely inherited from the generic base class.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class PortBLL : GenericBLL<Port, PortDAL, int, PortFinder>
    {
        public PortBLL(LoginInfo li)
            : base(li)
        {
        }
    }
}
