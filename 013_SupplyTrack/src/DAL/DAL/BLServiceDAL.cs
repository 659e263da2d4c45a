using System;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class BLServiceDAL : GenericDAL<BLService, Int32, BLServiceFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="BLServiceDAL"/> class.
        /// </summary>
        public BLServiceDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectBLService";
            // the name of the operation that executes the stored proc
            this.selectObjectString = "SelectObjectBLService";
            // the name of the operation that executes the stored proc
            this.insertString = "InsertObjectBLService";
            // the name of the operation that executes the stored proc
            this.updateString = "UpdateObjectBLService";
            // the name of the operation that executes the stored proc
            this.physicalDeleteString = "PhysicalDeleteBLService";
        }
    }
}
