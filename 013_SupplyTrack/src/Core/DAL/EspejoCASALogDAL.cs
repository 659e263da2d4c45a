/*
 * Configures data access for EspejoCASALog records. The constructor names the insert and select
 * statements, and CreateStringPedimentos runs one extra mapped query that returns a string.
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
    public class EspejoCASALogDAL : GenericDAL<EspejoCASALog, int, EspejoCASALog>
    {
        #region Constructores | Destructores
        public EspejoCASALogDAL()
            : base()
        {
            insertString = "InsertEspejoCASALog";
            selectString = "SelectEspejoCASALog";
        }
        #endregion

        public string CreateStringPedimentos(int IdPedimento)
        {
            // The mapper is created lazily from Mapper.Instance() on first use.
            if (mapper == null)
                mapper = Mapper.Instance();

            // The pedimento id is the statement's only parameter, and the single string result is
            // returned as is.
            return mapper.QueryForObject<string>("CreateStringPedimentos", IdPedimento);

        }



    }
}
