#region Using Directives

using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Properties;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.DAL
{
    ///<summary>
    /// Clase que representa el DAL para el objeto: DODAHistory
    ///</summary>
    public class DODAHistoryDAL : GenericDAL<DODAHistory, int, DODAHistory>
    {
        public DODAHistoryDAL()
        {
            insertString = "InsertDODAHistory";
        }
    }
}
