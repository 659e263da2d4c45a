/*
 * Configures the generic data-access base for RelatedFilesSAAIM3ToPedimento records by naming five
 * mapped statements: list select, single-object select, update, insert and physical delete. The
 * class defines no methods of its own.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL {
    public class RelatedFilesSAAIM3ToPedimentoDAL : GenericDAL<RelatedFilesSAAIM3ToPedimento, int, RelatedFilesSAAIM3ToPedimento> {
        public RelatedFilesSAAIM3ToPedimentoDAL() {
            selectString = "SelectRelatedFilesSAAIM3ToPedimento";
            selectObjectString = "SelectObjectRelatedFilesSAAIM3ToPedimento";
            updateString = "UpdateRelatedFilesSAAIM3ToPedimento";
            insertString = "InsertRelatedFilesSAAIM3ToPedimento";
            physicalDeleteString = "DeleteObjectRelatedFilesSAAIM3ToPedimento";
        }
    }
}
