/*
 * Data access for pedimento SAAI records; it only sets the inherited by-id select and insert
 * statement names and adds no methods.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PedimentoSaaiDAL.
    /// </summary>
    public class PedimentoSaaiDAL : GenericDAL<PedimentoSaai, int, PedimentoSaai>
    {
        public PedimentoSaaiDAL()
        {
            selectObjectString = "SelectbyPedimento";
            insertString = "InsertObjectPedimentoSaai";
        }
        
    }
}
