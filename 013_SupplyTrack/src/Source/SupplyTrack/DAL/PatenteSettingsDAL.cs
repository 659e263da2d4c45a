/*
 * Data access for PatenteSettings: the constructor gives the generic base DAL its mapped statement
 * names for insert, select, single-object select and update. A separate query returns every
 * settings row for one IdPatente.
 */
using IBatisNet.DataMapper;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class PatenteSettingsDAL : GenericDAL<PatenteSettings, int, PatenteSettings>
    {
        #region Constructors

        public PatenteSettingsDAL()
            : base()
        {
            this.insertString = "InsertPatenteSettings";
            this.selectString = "SelectPatenteSettings";
            this.selectObjectString = "SelectObjectPatenteSettings";
            this.updateString = "UpdatePatenteSettings";

        }
        #endregion
        #region Methods

        public IList<PatenteSettings> SelectPatenteSettingsByIdPatente(int IdPatente)
        {
            // The mapper is fetched on first use and reused by later calls on this instance.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PatenteSettings>("SelectPatenteSettingsByIdPatente", IdPatente);
        }
        #endregion
    }
}
