/*
 * Data access for DTS measurement units. The constructor names the mapped statements for select,
 * object select, insert, update and logical delete, and Insert and Update run those names directly
 * through the shared iBATIS mapper.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class DTSMeasurementUnitDAL:
            GenericDAL<DTSMeasurementUnit, int, DTSMeasurementUnitFinder>
    {
        public DTSMeasurementUnitDAL()
        {          
            selectString = "SelectDTSMeasureUnit";
            selectObjectString = "SelectObjectDTSMeasureUnit";
            insertString = "InsertDTSMeasureUnit";
            updateString = "UpdateObjectDTSMeasureUnit";
            logicalDeleteString = "LogicalDeleteObjectDTSMeasureUnit";
        }

        /// <summary>
        /// Runs whatever insertString the constructor set, so renaming that statement changes what
        /// this insert does.
        /// </summary>
        public void Insert(DTSMeasurementUnit Entidad)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            mapper.Insert(insertString, Entidad);
        }

        public void Update(DTSMeasurementUnit Entidad)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            mapper.Update(updateString, Entidad);
        }
    } // end class
} // end namespace
