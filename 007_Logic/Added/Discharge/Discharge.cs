// Written for the build: the stock output that DEngine discharges, the material it stands for, the discharged result
// and the base of the discharge errors (DRecepcion/.../Errors.cs derives from DError). Members are those DEngine and
// 013's DischargeEngine use.
using System;

namespace SupplyTrack.Objects.Discharge
{
    /// <summary>An exit of stock (an export or destruction item) to be discharged against the entries.</summary>
    public class DStockOutput
    {
        public int IdCompany;
        public int IdPedimento;
        public int IdPedimentoDetail;
        public int? IdInvoice;
        public int? IdInvoiceDetail;
        public int? IdSupplier;
        public int? IdCustomer;
        public int? IdDestruction;
        public int? IdDestructionDetail;
        public int IdMaterial;
        public double Quantity;
        public int IdUnit;
        public int IdCountryOfOrigin;
        public DateTime EffectiveDate;
        public char DestinationType;
        public string IdsClavesPedimentos;
        public bool DischargeByBOM;

        public override string ToString()
        {
            return "{IdPedimento:" + IdPedimento + ",IdInvoiceDetail:" + IdInvoiceDetail + ",IdMaterial:" + IdMaterial +
                ",Quantity:" + Quantity + ",IdUnit:" + IdUnit + ",EffectiveDate:" + EffectiveDate.ToString("yyyy-MM-dd") + "}";
        }
    }

    /// <summary>The material of an output discharged as itself: all of it is required, none is scrap or waste.</summary>
    public class DStockMaterial : DMaterial
    {
        public DStockMaterial(int idMaterial)
        {
            IdMaterial = idMaterial;
        }

        public override double GetPercentageRequired() { return 1; }
        public override double GetPercentageScrap() { return 0; }
        public override double GetPercentageWaste() { return 0; }
        public override double GetTotalQuantity() { return 1; }

        public override string ToString()
        {
            return "{IdMaterial:" + IdMaterial + "}";
        }
    }

    /// <summary>A quantity of an output discharged against one entry.</summary>
    public class DResultDischarged
    {
        public DStockInput Input;
        public DStockOutput Output;
        public DMaterial Material;
        public int IdUnit;
        public int IdOriginalUnit;
        public double OriginalQuantity;
        public double PreviousQuantity;
        public double CurrentQuantity;
        public double RequiredQuantity;
        public double ScrapQuantity;
        public double WasteQuantity;
        public string Reason;

        public double TotalQuantity
        {
            get { return RequiredQuantity + ScrapQuantity + WasteQuantity; }
        }
    }

    /// <summary>An error of the discharge engine.</summary>
    public abstract class DError : Exception
    {
    }
}
