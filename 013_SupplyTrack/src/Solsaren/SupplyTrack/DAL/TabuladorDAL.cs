using System;
using System.Data.SqlClient;
using SupplyTrack.Objects; 
using IBatisNet.DataMapper;
using IBatisNet.Common.Pagination;
using SupplyTrack.Exceptions;
using SupplyTrack.Logic;

namespace SupplyTrack.DAL
{
    #region Description
    /// <summary>
    /// Clase <see cref="TabuladorDAL"/> Permite realizar las operaciones básicas sobre el objeto <see cref="Tabulador"/> hacia la Base de Datos.
    /// <para>Para mas informacion, consulte el diagrama de base de datos en la siguiente ruta:</para>
    /// <para>..\Documentación\Diagrama de Base de Datos\Diagrama.</para>
    /// </summary>     
    #endregion
    public class TabuladorDAL : GenericDAL<Tabulador, int, TabuladorFinder>
    {
        #region Constructors
        public TabuladorDAL()
        {
            this.selectString = "SelectTabulador";
            this.selectObjectString = "SelectObjectTabulador";
            this.insertString = "InsertObjectTabulador";
            this.updateString = "UpdateObjectTabulador";
            this.logicalDeleteString = "LogicalDeleteObjectTabulador";
            this.physicalDeleteString = "PhysicalDeleteObjectTabulador";
        }
        #endregion

        #region Methods
        public override int Insert(Tabulador obj)
        {
            try
            {
                return base.Insert(obj);
            }
            catch (SqlException ex)
            {
                if (ex.Message.Contains("BLL309")) throw new SupplyTrackValidationException("BLL309"); else throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public override void Update(Tabulador obj)
        {
            try
            {
                base.Update(obj);
            }
            catch (SqlException ex)
            {
                if (ex.Message.Contains("BLL309")) throw new SupplyTrackValidationException("BLL309"); else throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
