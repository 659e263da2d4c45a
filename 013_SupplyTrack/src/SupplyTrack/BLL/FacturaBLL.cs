/*
 * Invoice business logic added to FacturaBLL. Each method builds a new FacturaDAL and forwards to
 * the matching DAL method, without assigning the mapper or wrapping exceptions. Only two methods
 * add logic of their own. GetListInvoicePurchaseSales turns a date typed as search text into
 * DateTime text before searching, and AddCOVEToInvoice stamps the request with the current login.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Brimelor.Utilities.Facturas;

#endregion

namespace SupplyTrack.BLL
{
	/// <summary>
	/// FacturaBLL business logic. 
	/// INSTANT C# NOTE: Business need extends the Generic class in order to complete the structure defined previously
	/// If you need more especific acction add the new methods here.
	/// </summary>
	public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, int, FacturaFinder>
	{
        public IList<DataMassLoading_FacturaPedimentoA24> SelectDMLFacturaPedimentoA24ByIdProcessingFile(DataMassLoading_FacturaPedimentoA24 objDataMassLoading_FacturaPedimentoA24)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL();
            return objFacturaDAL.SelectDMLFacturaPedimentoA24ByIdProcessingFile(objDataMassLoading_FacturaPedimentoA24);

        }

        public void DeleteDataMassLoading_FacturaPedimentoA24(int IdDataMassLoadingFacturaPedimentoA24)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL();
            objFacturaDAL.DeleteDataMassLoading_FacturaPedimentoA24(IdDataMassLoadingFacturaPedimentoA24);
        }

        public IList<FacturasLiteWS> GetListInvoicePurchaseSales(string IDsCompanias, string value)
        {
            // The raw value is stored first, so it is searched unchanged unless the date branch
            // below replaces it. The value must not be null, because its Length is read before
            // anything else.
            FacturaFinder finder = new FacturaFinder();
            finder.Value = value;
            finder.IDsCompania = IDsCompanias;
            finder.Culture = LoginInfo.CurrentLoginInfo.Culture;
            //Viene de un webservice donde el formato de la fecha es MM/dd/yyyy
            if (value.Length == 10 && value.Substring(2,1).Equals(@"/") && value.Substring(5,1).Equals(@"/") )
            {
                //Creando un objeto de tipo DateTime y asignando la fecha
                DateTime dtValor;
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(LoginInfo.CurrentLoginInfo.Culture);
                // Only the exact culture name es-MX reads the text as day/month/year; every other
                // culture reads it as month/day/year.
                String Formato = (LoginInfo.CurrentLoginInfo.Culture == "es-MX") ? "dd/MM/yyyy" : "MM/dd/yyyy";
                // If parsing fails, for instance because the month position holds 13, the text is
                // kept as typed. If it succeeds, the text is replaced by the DateTime's default
                // text in the current culture, with the time included.
                if (DateTime.TryParseExact(value, Formato,culture, System.Globalization.DateTimeStyles.None, out dtValor))
                    finder.Value = dtValor.ToString();
            }
            FacturaDAL objFacturaDAL = new FacturaDAL();
           IList<FacturasLiteWS> LstFact = objFacturaDAL.GetListInvoicePurchaseSales(finder);
           return LstFact;
           
        }

        public void AddCOVEToInvoice(Int32 idFactura)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL();
            Factura objFactura = new Factura();
            objFactura.IdFactura = idFactura;
            // Only the id and the requesting login are set on the Factura, so the DAL receives no
            // other invoice data.
            objFactura.UserRequestCOVE = li.Login;
            objFacturaDAL.AddCOVEToInvoice(objFactura);
        }

        public string GetNumeroFacturaByIdFactura(int idFactura)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL();
            return objFacturaDAL.GetNumeroFacturaByIdFactura(idFactura);
        }

        public bool ExistsFacturaByIdFactura(int idFactura)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL();
            return objFacturaDAL.ExistsFacturaByIdFactura(idFactura);
        }

        public IList<bool> SelectVinculacionByIdFactura(Int32 IdFactura)
        {
           FacturaDAL objFacturaDAL = new FacturaDAL();
           return objFacturaDAL.SelectVinculacionByIdFactura(IdFactura);
        }


	} //end of class FacturaBLL
} //end of namespace SupplyTrack.BLL
