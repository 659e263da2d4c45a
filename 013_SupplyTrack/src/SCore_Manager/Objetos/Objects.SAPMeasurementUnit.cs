/*
 * Holds a measurement unit code for a company. Each id getter returns -1 for any stored value of
 * zero or below, so a stored 0 reads back as -1.
 */
namespace SupplyTrack.Objects
{

    public class SAPMeasurementUnit : Generic
    {
		protected int idCompany;
		protected int idMeasurementUnit;
		protected string code;

		public int IdCompany { get { return this.idCompany > 0 ? idCompany : -1; } set { this.idCompany = value; } }
		public int IdMeasurementUnit { get { return this.idMeasurementUnit > 0 ? idMeasurementUnit : -1; } set { this.idMeasurementUnit = value; } }
		public string Code { get { return code; } set { code = value; } }
	}
}
