/*
 * Data access for Incrementable records: GenericDAL does the work, and this class only names the
 * commands its select, insert, update and physical delete calls use.
 */
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class IncrementableDAL : GenericDAL<Incrementable, int, Incrementable>
    {
        public IncrementableDAL() : base() {
            selectString = "SelectIncrementable";
            selectObjectString = "SelectObjectIncrementable";
            insertString = "InsertObjectIncrementable";
            updateString = "UpdateObjectIncrementable";
            physicalDeleteObjectString = "PhysicalDeleteIncrementableObject";
        }
    }
}
