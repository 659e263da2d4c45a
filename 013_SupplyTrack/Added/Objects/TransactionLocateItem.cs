// Written for the build: no first-commit file holds TransactionLocateItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransactionLocateItem
    {
        public int Consecutive { get; set; }
        public DateTime CreationDate { get; set; }
        public string Date { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdDocumentoTransporte { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdOrdenCompra { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public string Link { get; set; }
    }
}
