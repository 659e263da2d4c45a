// Written for the build: data access of ConsecutiveNumberXPatentSAAIm3 (its statements in the ConsecutiveNumberXPatentSAAIm3 SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Same shape as the movement-notice class: one list query by idPatente and one update
    /// statement for ConsecutiveNumberXPatentSAAIm3 rows.
    /// </summary>
    public class ConsecutiveNumberXPatentSAAIm3DAL : GenericDAL<ConsecutiveNumberXPatentSAAIm3, int, ConsecutiveNumberXPatentSAAIm3>
    {
        public ConsecutiveNumberXPatentSAAIm3DAL()
        {
            selectString = "SelectConsecutiveNumberXPatentSAAIm3";
            selectObjectString = "SelectObjectConsecutiveNumberXPatentSAAIm3";
            insertString = "InsertObjectConsecutiveNumberXPatentSAAIm3";
            updateString = "UpdateObjectConsecutiveNumberXPatentSAAIm3";
            physicalDeleteString = "PhysicalDeleteConsecutiveNumberXPatentSAAIm3";
        }

        /// <summary>
        /// The list is returned as iBATIS builds it. A patente with no rows gives an empty list,
        /// not null.
        /// </summary>
        public IList<ConsecutiveNumberXPatentSAAIm3> SelectConsecutiveNumberSAAIM3ByIdPatente(int idPatente)
        {
            return Map.QueryForList<ConsecutiveNumberXPatentSAAIm3>("SelectConsecutiveNumberSAAIM3ByIdPatente", idPatente);
        }

        /// <summary>
        /// The affected-row count is discarded, so the caller gets no sign of whether the update
        /// matched a row.
        /// </summary>
        public void UpdateConsecutiveNumberXSAAIM3(ConsecutiveNumberXPatentSAAIm3 obj)
        {
            Map.Update("UpdateConsecutiveNumberXSAAIM3", obj);
        }
    }
}
