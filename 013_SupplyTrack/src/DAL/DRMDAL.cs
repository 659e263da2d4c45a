/*
 * Data access for LORMETO records through the generic DAL, set up by statement names.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    public class DRMDAL : GenericDAL<LORMETO, Int32, LORMETOFinder>
    {
        /// <summary>
        /// Names a physical delete statement rather than a logical one.
        /// </summary>
        public DRMDAL()
        {
            insertString = "InsertObjectLORMETO";
            selectString = "SelectLORMETO";
            selectObjectString = "SelectObjectLORMETO";
            updateString = "UpdateObjectLORMETO";
            physicalDeleteString = "PhysicalDeleteObjectLORMETO";
        }
    }
}
