using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Obtiene el Id de catalogo de un país según el código alfabetico de 2 o 3 caracteres
        /// </summary>
        /// <param name="place"></param>
        /// <returns></returns>
        private int getCodePlace(string place)
        {
            CatalogFinder catalogFinder = new CatalogFinder();
            CatCountryBLL catalogBLL = new CatCountryBLL(objLoginInfo);

            string st = place;
            int lenght = st != null ? st.Length : 0;

            catalogFinder = new CatalogFinder();
            if (lenght == 2)
            {
                catalogFinder.StringVar3 = st;
            }
            else if (lenght == 3)
            {
                catalogFinder.StringVar2 = st;
            }

            if (place != null && place != "")
            {
                IList<CatCountry> selectedContry = catalogBLL.SelectCountryByISO3(catalogFinder);
                if (selectedContry.Count > 0)
                    return int.Parse(selectedContry.ElementAt(0).IdCatalog.ToString());
                else
                    return -1;
            }
            else
                return -1;

        }

        /// <summary>
        /// Obtiene el Id de catalogo de un estado ó ciudad en el país indicado.
        /// Para buscar estados se recibe el texto full y el Id del país.
        /// Para buscar ciudades se debe colocar el estado en este mismo parámetro.
        /// </summary>
        /// <param name="stateCity"></param>
        /// <param name="idDominio"></param>
        /// <returns></returns>
        private int getCodePlace(string stateCity, int idDominio)
        {
            CatalogFinder catalogFinder = new CatalogFinder();
            CatCountryBLL catalogBLL = new CatCountryBLL(objLoginInfo);
            int idState = -1;
            catalogFinder.Name = stateCity;
            catalogFinder.IdDominion = idDominio;
            if (stateCity != null && stateCity != "")
            {
                idState = catalogBLL.SelectStateCity(catalogFinder);
                if (idState <= 0)
                    return idState = -1;

            }
            return idState;
        }
    }
}
