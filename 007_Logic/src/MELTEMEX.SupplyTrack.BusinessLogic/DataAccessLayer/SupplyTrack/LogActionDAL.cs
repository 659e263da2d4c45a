/*
 * Configures the generic data access base for LogAction records by naming the mapped statements it
 * runs to select, insert, update and physically delete one record.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Data access for log actions.
	/// </summary>
	public class LogActionDAL : GenericDAL<LogAction, int, LogActionFinder>
	{
        #region  Constructor/Destructor 

		public LogActionDAL()
		{
			this.selectObjectString = "SelectObjectLogAction";
			this.insertString = "InsertObjectLogAction";
			this.updateString = "UpdateObjectLogAction";
			this.physicalDeleteObjectString = "PhysicalDeleteObjectLogAction";
		}
        #endregion
    }
}
