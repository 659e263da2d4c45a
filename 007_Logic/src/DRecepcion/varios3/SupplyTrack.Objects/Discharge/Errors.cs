namespace SupplyTrack.Objects.Discharge
{
    #region Unit

    /// <summary>
    /// Error informado cuando no se puede resolver una conversion de unidades
    /// </summary>
    public class DErrorUnitConversionNotSupported : DError
    {
        public readonly DMaterial Material;
        public readonly int IdUnitSource;
        public readonly int IdUnitTarget;
        public DErrorUnitConversionNotSupported(DMaterial material, int idUnitSource, int idUnitTarget)
        {
            Material = material;
            IdUnitSource = idUnitSource;
            IdUnitTarget = idUnitTarget;
        }
    }

    /// <summary>
    /// Error informado cuando el factor de una conversion de unidades es invalido
    /// </summary>
    public class DErrorInvalidUnitConversionFactor : DError
    {
        public readonly DMaterial Material;
        public readonly int IdUnitSource;
        public readonly int IdUnitTarget;
        public readonly double ConversionFactor;
        public DErrorInvalidUnitConversionFactor(DMaterial material, int idUnitSource, int idUnitTarget, double conversionFactor)
        {
            Material = material;
            IdUnitSource = idUnitSource;
            IdUnitTarget = idUnitTarget;
            ConversionFactor = conversionFactor;
        }
    }

    #endregion

    /// <summary>
    /// Error informado cuando el valor de la descarga es incorrecto
    /// </summary>
    public class DErrorInvalidDischargeQuantity : DError
    {
        public readonly DStockOutput StockOutput;
        public readonly DMaterial Material;
        public readonly double Quantity;
        public readonly int IdUnit;
        public DErrorInvalidDischargeQuantity(DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            StockOutput = output;
            Material = material;
            Quantity = quantity;
            IdUnit = idUnit;
        }
    }

    /// <summary>
    /// Error informado cuando la descarga no se pudo guardar
    /// </summary>
    public class DErrorDischargeNotPersisted : DError
    {
        public readonly DResultDischarged Result;
        public readonly System.Exception Cause;
        public DErrorDischargeNotPersisted(DResultDischarged result, System.Exception cause)
        {
            Result = result;
            Cause = cause;
        }
    }

    /// <summary>
    /// Error informado cuando la fecha de la descarga esta vencida
    /// </summary>
    public class DErrorExpiredDate : DError
    {
        public readonly DStockOutput StockOutput;
        public readonly DMaterial Material;
        public readonly double Quantity;
        public readonly int IdUnit;
        public DErrorExpiredDate(DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            StockOutput = output;
            Material = material;
            Quantity = quantity;
            IdUnit = idUnit;
        }
    }

    public class DErrorNoBalance : DError
    {
        public readonly DStockOutput StockOutput;
        public readonly DMaterial Material;
        public readonly double Quantity;
        public readonly int IdUnit;
        public DErrorNoBalance(DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            StockOutput = output;
            Material = material;
            Quantity = quantity;
            IdUnit = idUnit;
        }
    }
}
