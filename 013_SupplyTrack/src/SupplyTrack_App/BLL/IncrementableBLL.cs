/*
 * Gives Incrementable records the inherited generic operations keyed by Int32, adding none of its
 * own.
 */
using System;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class IncrementableBLL : GenericBLL<Incrementable, IncrementableDAL, Int32, Incrementable>
    {
        public IncrementableBLL(LoginInfo info) : base(info) {}
    }
}
