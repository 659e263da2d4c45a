using System;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class RelMaxMinConfigContactDAL : GenericDAL<RelMaxMinConfigContact, Int32, RelMaxMinConfigContactFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="RelMaxMinConfigContactDAL"/> class.
        /// </summary>
        public RelMaxMinConfigContactDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectRelMaxMinConfigContact";
            // the name of the operation that executes the stored proc
            this.selectObjectString = "SelectObjectRelMaxMinConfigContact";
            // the name of the operation that executes the stored proc
            this.insertString = "InsertObjectRelMaxMinConfigContact";
            // the name of the operation that executes the stored proc
            this.physicalDeleteObjectString = "PhysicalDeleteObjectRelMaxMinConfigContact";
        }
    }
}
