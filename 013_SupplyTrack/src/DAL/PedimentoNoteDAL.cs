/*
 * Data access for pedimento notes that adds nothing to GenericDAL beyond the statement names its
 * operations use.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using SupplyTrack.Exceptions;
using System.Security.Authentication;

namespace SupplyTrack.DAL
{
    public class PedimentoNoteDAL : GenericDAL<PedimentoNote, int, PedimentoNote>
    {
        public PedimentoNoteDAL()
        {
            this.insertString = "InsertPedimentoNote";
            this.selectString = "SelectPedimentoNote";
            this.selectObjectString = "SelectObjectPedimentoNote";
            this.updateString = "UpdateObjectPedimentoNote";
            // Two physical delete statements are registered: one under physicalDeleteObjectString
            // and one under physicalDeleteString.
            this.physicalDeleteObjectString = "PhysicalDeleteObjectPedimentoNote";
            this.physicalDeleteString = "PhysicalDeletePedimentoNote";
        }
    }
}
