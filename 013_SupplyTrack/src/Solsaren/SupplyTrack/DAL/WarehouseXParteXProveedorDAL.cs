using System.Data.SqlClient;
using SupplyTrack.Objects; 
using IBatisNet.DataMapper;
using IBatisNet.Common.Pagination;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    #region Description
    /// <summary>
    /// Clase <see cref="WarehouseXParteXProveedorDAL"/> Permite realizar las operaciones básicas sobre el objeto <see cref="WarehouseXParteXProveedor"/> hacia la Base de Datos.
    /// <para>Para mas informacion, consulte el diagrama de base de datos en la siguiente ruta:</para>
    /// <para>..\Documentación\Diagrama de Base de Datos\Diagrama.</para>
    /// </summary>     
    #endregion
    public class WarehouseXParteXProveedorDAL : GenericDAL<WarehouseXParteXProveedor, int, WarehouseXParteXProveedorFinder>
    {
        #region Constructors
        public WarehouseXParteXProveedorDAL()
        {
            this.selectString = "SelectWarehouseXParteXProveedor"; 
            this.insertString = "InsertObjectWarehouseXParteXProveedor";   
        }
        #endregion
          
    }
}
