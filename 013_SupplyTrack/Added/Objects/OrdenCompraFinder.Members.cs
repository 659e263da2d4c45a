// Written for the build: the members of OrdenCompraFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class OrdenCompraFinder
    {
        public int Item { get; set; }
        public string NumeroParteProveedor { get; set; }
        public string Tipo { get; set; }
        public int? Transaction { get; set; }
        public int TransactionYear { get; set; }
    }
}
