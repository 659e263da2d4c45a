/*
 * Business-layer class for industry sectors that fixes GenericBLL's entity, data-access, int key
 * and finder types. Its constructor only forwards the login info.
 */
using SupplyTrack.Objects;
using Brimelor.Logic.Services;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using Brimelor.Shared;
using System.Data.OleDb;
using BrimelorD.Logic.Services;

using SupplyTrack.Tools.MasterSender;


namespace SupplyTrack.BLL
{
    public class IndustrySectorBLL : GenericBLL<IndustrySector, IndustrySectorDAL, int, IndustrySectorFinder>
    {
        public IndustrySectorBLL(LoginInfo info)
            : base(info)
        {


        }
    }
}
