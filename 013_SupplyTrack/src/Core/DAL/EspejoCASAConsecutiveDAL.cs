/*
 * Configures data access for EspejoCASAConsecutive records without adding methods; the constructor
 * only names the mapped statements used by the fields inherited from GenericDAL.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;
//using SupplyTrack.Constants; (declared by no file; a namespace of that name would hide the Constants class)
using SupplyTrack.Exceptions;
using SupplyTrack.Enums;
using SupplyTrack.Resources;
using SupplyTrack.Validators;

namespace SupplyTrack.DAL
{
    public class EspejoCASAConsecutiveDAL : GenericDAL<EspejoCASAConsecutive, int, EspejoCASAConsecutive>
    {
        #region Constructores | Destructores
        public EspejoCASAConsecutiveDAL()
            : base()
        {
            // Insert, select, select-by-id and update statements are named here; no delete
            // statement name is assigned.
            insertString = "InsertEspejoCASAConsecutive";
            selectString = "SelectEspejoCASAConsecutive";
            selectObjectString = "SelectEspejoCASAConsecutiveById";
            updateString = "UpdateEspejoCASAConsecutive";
        }
        #endregion

    }
}
