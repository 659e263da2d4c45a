using System;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class EventManagementDAL : GenericDAL<EventManagement, Int32, EventManagementFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="EventManagementDAL"/> class.
        /// </summary>
        public EventManagementDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectEventManagement";
        }
    }
}
