/*
 * Business layer for invoice-detail tax relations, taking all of its behaviour from GenericBLL
 * with RelFinder.
 */
using System;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Utils;

namespace SupplyTrack.BLL
{
    public class RelFacturaDetalleTaxBLL : GenericBLL<RelFacturaDetalleTax, RelFacturaDetalleTaxDAL, Int32, RelFinder>
    {
        public RelFacturaDetalleTaxBLL(LoginInfo info) : base(info) { }       
    }
}
