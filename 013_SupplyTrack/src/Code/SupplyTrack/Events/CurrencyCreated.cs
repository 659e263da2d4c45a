/*
 * Supplies the placeholder values for a currency-creation event: an identifier carrying the
 * currency id, and the currency's name read from the catalog in the login's language.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class CurrencyCreated : BusinessEventRuntime
    {
        public int? IdCurrency;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdCurrency.HasValue)
            {
                return new DocumentIdentifier()
                           {
                               IdCurrency = IdCurrency.Value
                           };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var info = GetLoginInfo();

            var CatBLL = new CatalogoDAL();
            CatalogoFinder curFinder = new CatalogoFinder();
            // IdCurrency must be set, because a null nullable prints as an empty string, which
            // int.Parse rejects with a FormatException.
            curFinder.IdCatalogo = int.Parse(IdCurrency.ToString());
            Catalogo cat = CatBLL.SelectObjectCatalogo(curFinder);

            Replacement CurrencyName = new Replacement();
            string df;
            // This is a substring test, so a culture such as es-MX gets Nombre and en-US gets
            // Name.
            if (info.Culture.Contains("es"))
                df = cat.Nombre;
            else
                df = cat.Name;
            replacements.Set("#CurrencyName#", df);
          
        }
    }
}
