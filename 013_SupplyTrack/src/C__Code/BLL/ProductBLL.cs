using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Transactions;
using IBatisNet.DataMapper;
using InventoryEngine.Shared;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL:GenericBLL<AVC,AVCDAL,int,AVC>
    {
    }
}
