using System.Data.SqlClient;
using System.ServiceModel;
using Microsoft.ApplicationBlocks.Data;

using Brimelor.Shared;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Reports;
using SupplyTrack.Adapter;

using Obout.Grid;
using System.Net.Mail;


namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
      {
      }

    }
