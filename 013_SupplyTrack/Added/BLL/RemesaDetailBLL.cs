// Written for the build: business logic of RemesaDetail over RemesaDetailDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class RemesaDetailBLL : GenericBLL<RemesaDetail, RemesaDetailDAL, int, RemesaDetail>
    {
        public RemesaDetailBLL(LoginInfo li) : base(li) { }

        public IList<RemesaDetail> GetRemesaDetailInvoiceByIdRemesa(int idRemesa)
        {
            return new RemesaDetailDAL() { Map = mapper }.GetRemesaDetailInvoiceByIdRemesa(idRemesa);
        }

        public decimal SumRemesaDetailsByIdFactura(int idFactura)
        {
            return new RemesaDetailDAL() { Map = mapper }.SumRemesaDetailsByIdFactura(idFactura);
        }

        /// <summary>Puts the whole invoice into the remesa (one detail for the invoice, as Prepedimento links them).</summary>
        public void CreateRemesaDetails(int idRemesa, int idInvoice)
        {
            Insert(new RemesaDetail() { IdRemesa = idRemesa, IdInvoice = idInvoice });
        }
    }
}
