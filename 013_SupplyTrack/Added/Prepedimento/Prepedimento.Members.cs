// Written for the build: members of the pre-pedimento page (SupplyTrack.Formas.Prepedimento, many fragments) that its
// fragments call and no fragment declares.
// - TiposCatalogosSupplyTrack: the catalog domains the location dialog fills its country/state/city lists from; the ids are
//   the ones the other pages pass to clsCatalogos.ConsultaCatalogo for the same lists (countries 1, states 23, cities 10).
// - EnumTipoDespachoMercancia: the two locations DesplegarDatosUbicacionDlg shows (its callers pass 1 for the customs
//   clearance location cmbUbicacionPedimento, 2 for the merchandise location).
// - enumMethod: the kind of change the item grid passes to the client check ValidateChangeCmb (valuation method / UMT,
//   origin country / unit).
// - FieldEnableRouleIEI, SelectPedimentoCache: the field-enable rules of the IEI document and the pedimento, read once per
//   request although the item grid asks for them on every row (the page caches its invoice lists the same way).
// - GetDistinctTransactionNumbersByDodaDetails: the transaction numbers of the DODAs the pedimento's DODA details belong
//   to, for the message that tells why the pedimento cannot be deleted.
// - GetDODADetailRelatedDoda: the active DODA detail of a remittance of the pedimento (null when it has no DODA).
// - RedirectToPrepedimentoForm(id, type): opens the form of the new pedimento, ending the response as Response.Redirect does.
using System.Collections.Generic;
using System.Linq;
using Brimelor.Shared.Enums;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento
    {
        public enum TiposCatalogosSupplyTrack
        {
            Paises = 1,
            Ciudades = 10,
            Estados = 23
        }

        public enum EnumTipoDespachoMercancia
        {
            TipoDespacho = 1,
            UbicacionMercancia = 2
        }

        public enum enumMethod
        {
            UMT = 1,
            Unit = 2
        }

        private FieldEnableRouleBLL fieldEnableRouleIEICache;
        private Dictionary<int, SupplyTrack.Objects.Pedimento> pedimentoCache;

        private FieldEnableRouleBLL FieldEnableRouleIEI()
        {
            if (fieldEnableRouleIEICache == null)
                fieldEnableRouleIEICache = new FieldEnableRouleBLL(DocumentGeneralType.IEI);
            return fieldEnableRouleIEICache;
        }

        private SupplyTrack.Objects.Pedimento SelectPedimentoCache(int idPedimento)
        {
            if (pedimentoCache == null)
                pedimentoCache = new Dictionary<int, SupplyTrack.Objects.Pedimento>();
            if (!pedimentoCache.ContainsKey(idPedimento))
                pedimentoCache.Add(idPedimento, new PedimentoBLL(getLoginInfo()).Select(idPedimento));
            return pedimentoCache[idPedimento];
        }

        private string GetDistinctTransactionNumbersByDodaDetails(IList<DODADetail> dodaDetails)
        {
            DODABLL dodaBLL = new DODABLL(getLoginInfo());
            List<string> transactionNumbers = new List<string>();
            foreach (int idDODA in dodaDetails.Select(d => d.IdDODA).Distinct())
            {
                DODA doda = dodaBLL.Select(idDODA);
                if (doda != null && !string.IsNullOrEmpty(doda.TransactionNumber) && !transactionNumbers.Contains(doda.TransactionNumber))
                    transactionNumbers.Add(doda.TransactionNumber);
            }
            return string.Join(", ", transactionNumbers.ToArray());
        }

        private DODADetail GetDODADetailRelatedDoda(int idRemesa, int idPrepedimento)
        {
            DODADetail finder = new DODADetail();
            finder.IdRemesa = idRemesa;
            finder.IdPrepedimento = idPrepedimento;
            finder.Active = true;
            return new DODADetailBLL(getLoginInfo()).Select(finder).FirstOrDefault();
        }

        private void RedirectToPrepedimentoForm(int IdPrepedimento, int IdTipoOperacion)
        {
            RedirectToPrepedimentoForm(IdPrepedimento, IdTipoOperacion, true);
        }
    }
}
