/*
 * Data access for state catalog records. The constructor sets the names of the mapped statements
 * that the inherited GenericCatalogDAL operations run for select, insert, update and logical
 * delete, plus separate insert and update statements for translations.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Utils;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class CatStateDAL : GenericCatalogDAL<CatState, int, CatalogFinder>
    {
        #region Methods

        /// <summary>
        /// Constructor de la clase
        /// Constructor
        /// </summary>
        public CatStateDAL() :
            base()
        {
            selectString = "SelectState";
            insertString = "InsertObjectState";
            insertStringTranslation = "InsertObjectStateTranslation";
            updateString = "UpdateObjectState";
            updateStringTranslation = "UpdateObjectStateTranslation";
            logicalDeleteString = "LogicalDeleteObjectState";
        }


        #endregion
    }
}
