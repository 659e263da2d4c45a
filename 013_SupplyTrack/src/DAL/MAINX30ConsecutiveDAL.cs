using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// All operations on our MAINX30Consecutive objects are implemented here. This object
    /// inherits all basic operations from the GenericDAL. If a non-standard operation is needed,
    /// it can be added here or we can overload an existing generic method.
    /// </summary>
    public class MAINX30ConsecutiveDAL : GenericDAL<MAINX30Consecutive, Int32, MAINX30Consecutive>
    {
        #region CONSTRUCTORS ////////////////////////////////////////////////////////////////////////////////////////////

        public MAINX30ConsecutiveDAL()
            : base()
        {
            this.insertString = "InsertMAINX30Consecutive";
            this.selectString = "SelectMAINX30Consecutive";
            this.selectObjectString = "SelectMAINX30ConsecutiveById";
            this.physicalDeleteObjectString = "physicalDeleteMAINX30Consecutive";
            this.updateString = "UpdateMAINX30Consecutive";
        }

        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////
    }
}
