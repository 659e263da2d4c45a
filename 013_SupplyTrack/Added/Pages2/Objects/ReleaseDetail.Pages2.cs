// Written for the build: the members of ReleaseDetail that the release pages use and no file holds. Pag_AddRelease
// (src/WEB/Forms/Release/Pag_AddRelease.aspx.cs) makes a new event of the release from its date and quantity, and
// src/WEB/Forms/Pag_AddRelease.2.aspx.cs copies the event list with Clone() before changing it.
using System;

namespace SupplyTrack.Objects
{
    public partial class ReleaseDetail
    {
        /// <summary>A new event (detail) of a release for the given date and quantity, which are also its confirmed ones (as
        /// the page makes every event: a confirmation is typed over them).</summary>
        public ReleaseDetail(DateTime? date, decimal quantity)
        {
            Date = ConfirmedDate = date;
            Quantity = ConfirmedQuantity = quantity;
        }

        /// <summary>A copy of this detail (the values of its properties).</summary>
        public object Clone()
        {
            return new ReleaseDetail(this);
        }
    }
}
