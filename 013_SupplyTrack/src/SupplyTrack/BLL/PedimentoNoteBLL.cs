/*
 * Adds no logic of its own; pedimento notes use only the inherited GenericBLL operations, keyed by
 * Int32.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;

namespace SupplyTrack.BLL
{
    public class PedimentoNoteBLL : GenericBLL<PedimentoNote, PedimentoNoteDAL, Int32, PedimentoNote>
    {
        #region Constructor
        public PedimentoNoteBLL(LoginInfo info) : base(info)
        {
        }
        #endregion
    }
}
