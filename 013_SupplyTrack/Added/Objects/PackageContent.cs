// Written for the build: no first-commit file holds PackageContent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Every Id member here starts at -1 rather than 0, while counts, quantities and flags start at
    /// 0 or false, so a fresh instance with nothing set reads IdPart -1, Level1Quantity 0 and
    /// Inspection false. The class is marked [Serializable], so for a formatter that honours the
    /// attribute, every type it references, including the element types of its lists, must be
    /// serializable as well.
    /// </summary>
    [Serializable]
    public class PackageContent
    {
        public bool Critical { get; set; }
        public string Description { get; set; }
        public decimal Diference { get; set; }
        /// <summary>
        /// The four IdLevelNPackage members sit alongside the four LevelNQuantity ints, and each of
        /// these pairs starts at -1 and 0.
        /// </summary>
        public int IdBLPackage { get; set; } = -1;
        public int IdCUM { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdException { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdLevel1Package { get; set; } = -1;
        public int IdLevel2Package { get; set; } = -1;
        public int IdLevel3Package { get; set; } = -1;
        public int IdLevel4Package { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPackageContent { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdRelReceptionPackageContent { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdStorehouse { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public bool Inspection { get; set; }
        /// <summary>
        /// JustifiedQuantity, QtyCUM and ReceivedQuantity are decimals, so a value of 2.5 fits here
        /// but not in the int level quantities or in Total.
        /// </summary>
        public decimal JustifiedQuantity { get; set; }
        public int Level1Quantity { get; set; }
        public int Level2Quantity { get; set; }
        public int Level3Quantity { get; set; }
        public int Level4Quantity { get; set; }
        /// <summary>
        /// Each list stays null until a caller assigns one, so code that loops over any of them
        /// must test for null first.
        /// </summary>
        public IList<SupplyTrack.Objects.Factura> LstInvoices { get; set; }
        public IList<SupplyTrack.Objects.Orden> LstOrder { get; set; }
        public IList<SupplyTrack.Objects.Pedimento> LstPedimento { get; set; }
        public IList<SupplyTrack.Objects.Release> LstRelease { get; set; }
        public System.Collections.Generic.IList<StatusWMS> LstStatusWMS { get; set; }
        public IList<SupplyTrack.Objects.Storehouse> LstStorehouses { get; set; }
        public decimal QtyCUM { get; set; }
        public decimal ReceivedQuantity { get; set; }
        public string Rejection { get; set; }
        public int Total { get; set; }
        public string PartModelDescription { get; set; }
        public string PartModelNumber { get; set; }
    }
}
