using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.DataAccess;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using System.Web.UI.WebControls;
using Brimelor.Shared;
namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
    }
}
