using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>	
    /// Clase para acceder datos de HistoricCarrier en la base de datos
    /// Path: DAL/HistoricCarrierDAL.cs
    /// </summary>	
    public class HistoricCarrierDAL : GenericDAL<HistoricCarrier, int, HistoricCarrier>
    {
         /// <summary>
        /// Constructor que inicia strings de todas las operaciones a la base de datos.
        /// </summary>
        public HistoricCarrierDAL()
        {
            insertString = "InsertHistoricCarrier";
        }
    }
}
