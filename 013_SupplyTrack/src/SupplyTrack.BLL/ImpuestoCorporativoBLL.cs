/*
 * Enriches, compares and totals lists of ImpuestoCorporativo records, each identified by Patente,
 * Pedimento and SeccionAduanera and filtered by a payment date range. Every data call goes through
 * a private wrapper that binds a new ImpuestoCorporativoDAL to the shared mapper, and on failure
 * rolls back an open transaction and rethrows. AddMissingInformation and GetDataGeneral fill in
 * the record fields with a series of per-record queries. Both call AddClaveCompania so that the
 * company key is set. GetTableTotales reduces the enriched lists to one row of sums and counts,
 * and the two Convert methods reshape a list into a VGrid or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for ImpuestoCorporativo. The members li and mapper are not declared here, so
    /// they come from the base class. Every method in this class uses them, and any transaction
    /// they run shares one mapper.
    /// </summary>
    public class ImpuestoCorporativoBLL : GenericBLL<ImpuestoCorporativo, ImpuestoCorporativoDAL, object, ImpuestoCorporativoFinder>
    {
        /// <summary>
        /// Passes the login info to the base class, which makes it available as li to
        /// AddClaveCompania and ValidDateGLOSAWeb when they build other BLL objects.
        /// </summary>
        public ImpuestoCorporativoBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Returns the base list of records that matches the finder. Callers pass it on to
        /// AddMissingInformation or GetDataGeneral for enrichment.
        /// </summary>
        public IList<ImpuestoCorporativo> selectPedimentoGLOSAData(ImpuestoCorporativoFinder Finder)
        {
            // A new DAL is created per call but shares the mapper, so all calls run in whatever
            // session or transaction the mapper holds.
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectPedimentoGLOSAData(Finder);
            }
            catch (Exception ex)
            {
                // Rollback happens only when a session is open, because calling it without one is
                // not needed. The same exception object is then rethrown to the caller.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the records that match the finder through the DAL rectification query.
        /// GetTableTotales receives a list of this kind and sums and counts it separately from the
        /// general list.
        /// </summary>
        public IList<ImpuestoCorporativo> selectRectificacionesGLOSA(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectRectificacionesGLOSA(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches one record whose IVA field AddIVAPedimento and GetDataGeneral copy onto the
        /// item. The finder must carry the key fields, IdField and the payment date range.
        /// </summary>
        private ImpuestoCorporativo selectIVAPedimento(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectIVAPedimento(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the entry date for one record. GetDataGeneral treats a null result as "no entry
        /// date" rather than failing.
        /// </summary>
        private ImpuestoCorporativo selectFechaEntrada(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectFechaEntrada(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the customs value for one record. GetDataGeneral reads it before it computes the
        /// dollar value, so this call must come before CalculateValorDolares.
        /// </summary>
        private ImpuestoCorporativo selectValorAduana(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectValorAduana(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the IGI amount for one record. CalculateTotal reads it later in GetDataGeneral.
        /// </summary>
        private ImpuestoCorporativo selectIGI(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectIGI(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the DTA amount for one record. A null result leaves DTA null in GetDataGeneral,
        /// and CalculateTotal then counts it as zero.
        /// </summary>
        private ImpuestoCorporativo selectDTA(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectDTA(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the PREV amount for one record. A null result leaves PREV null, and the total
        /// then counts it as zero.
        /// </summary>
        private ImpuestoCorporativo selectPREV(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectPREV(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the CNT amount for one record. It is shown in the grid but CalculateTotal does
        /// not add it.
        /// </summary>
        private ImpuestoCorporativo selectCNT(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectCNT(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the supplier name, supplier RFC and billing country. GetDataGeneral writes the
        /// literal "VAcio" into all three fields when this returns null.
        /// </summary>
        private ImpuestoCorporativo selectProveedor(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectProveedor(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the company id that the DAL entity-operation query links to the record.
        /// AddClaveCompania uses a null result as its signal to fall back to alternative addresses
        /// or the application company.
        /// </summary>
        private int? selectPedimentoByInfoGLOSAData(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectEntidadOperacionByInfoGLOSAData(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the count from the DAL for the record passed in.
        /// ExistPedimentoOriginalRectificacion turns any value above zero into true.
        /// </summary>
        public int selectPedimentoOriginalRectificacion(ImpuestoCorporativo Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectPedimentoOriginalRectificacion(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the IVA sum from the DAL for the finder. The result is nullable, so callers
        /// should supply their own zero when there is no data.
        /// </summary>
        public decimal? selectSumIVAGLOSAWeb(ImpuestoCorporativoFinder Finder) 
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectSumIVAGLOSAWeb(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the IVA sum that GetTableTotales places in its TotalIVAML column. A null result
        /// is replaced there with 0.
        /// </summary>
        public decimal? selectSumIVAML(ImpuestoCorporativoFinder Finder) 
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectSumIVAML(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the list of records that the DAL web query produces for the finder. Its IVA
        /// field is what GetFaltanteWeb and GetGLOSAWeb use to split the list.
        /// </summary>
        public IList<ImpuestoCorporativo> selectPedimentoWeb(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectPedimentoWeb(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns rows that carry contributor data (RFC, name, postal code, street, IdField).
        /// AddMissingInformation matches them to records by key.
        /// </summary>
        private IList<ImpuestoCorporativo> selectInfoCompany(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectInfoCompany(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the location id linked to the record. AddClaveCompania uses it for the second
        /// half of the company key, and null triggers the same fallback rules as the company id.
        /// </summary>
        private int? selectIdUbicacionPedimentoByInfoGLOSAData(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.selectIdUbicacionPedimentoByInfoGLOSAData(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Converts the DAL count into a string that GetDataGeneral stores as TipoPedimento. For
        /// example, a count of 0 becomes "0". The initial value of 1 is always overwritten or
        /// discarded, because an exception rethrows before it could be returned.
        /// </summary>
        private string IsRectification(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            int count = 1;
            try
            {
                count = Dao.IsRectification(Finder);
                return count.ToString();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Reports whether the record has no Brimelor data. GetCountMissingBrimelor counts the
        /// records where this flag is true.
        /// </summary>
        private bool IsMissingBrimelor(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.IsMissingBrimelor(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Reports whether the record has no web data. The result is stored in IsMissingWeb and
        /// counted by GetCountMissingWeb.
        /// </summary>
        private bool IsMissingGlosaWeb(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.IsMissingGlosaWeb(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the web payment date. GetCountDifWebDate compares it against FechaPagoReal.
        /// </summary>
        private ImpuestoCorporativo SelectFechaPago(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.SelectFechaPago(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the web IVA value for the record. GetCountDifWebIVA compares it with the IVA
        /// field.
        /// </summary>
        private ImpuestoCorporativo SelectIVAMercanciaAduana(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.SelectIVAMercanciaAduana(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Builds its own finder from the record's three key fields and IdField, so it ignores the
        /// caller's date range. It returns null when the DAL finds no row.
        /// </summary>
        private string SelectClaveDocumento(ImpuestoCorporativo pedimento)
        {
            ImpuestoCorporativoFinder finder = new ImpuestoCorporativoFinder();
            ImpuestoCorporativoDAL dao = new ImpuestoCorporativoDAL();
            dao.Map = mapper;
            try
            {
                finder.Patente = pedimento.Patente;
                finder.Pedimento = pedimento.Pedimento;
                finder.SeccionAduanera = pedimento.SeccionAduanera;
                finder.IdField = pedimento.IdField;
                ImpuestoCorporativo resut = dao.SelectClaveDocumento(finder);
                return resut == null ? null : resut.ClaveDocumento;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Brimelor IGI amount. The nullable result is stored as it is and summed as
        /// zero by GetBrimelorIGI when null.
        /// </summary>
        private decimal? SelectBrimelorIGI(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.SelectBrimelorIGI(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Brimelor IVA amount. GetCountDifBrimelorIVA compares it with the record's
        /// IVA field.
        /// </summary>
        private decimal? SelectBrimelorIVA(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.SelectBrimelorIVA(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Brimelor record count for the finder's filter. GetTableTotales writes it
        /// into the CountBrimelor column.
        /// </summary>
        private  int GetCountBrimelor(ImpuestoCorporativoFinder Finder)
        {
            ImpuestoCorporativoDAL Dao = new ImpuestoCorporativoDAL();
            Dao.Map = mapper;
            try
            {
                return Dao.CountBrimelor(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Sets IVA on each record from a per-record query restricted to the given payment dates.
        /// The items are changed in place and the same objects are returned in a new list, in the
        /// same order.
        /// </summary>
        public IList<ImpuestoCorporativo> AddIVAPedimento(IList<ImpuestoCorporativo> listPedimento, DateTime? dateFrom, DateTime? dateTo)
        {
            // One finder is reused for every item. Each pass overwrites all six fields it sets, so
            // no value carries over from the previous item.
            ImpuestoCorporativoFinder finder = new ImpuestoCorporativoFinder();
            ImpuestoCorporativo pedimento = new ImpuestoCorporativo();
            IList<ImpuestoCorporativo> listPedimentoRectificaciones = new List<ImpuestoCorporativo>();
            foreach (ImpuestoCorporativo item in listPedimento)
            {
                finder.Patente = item.Patente;
                finder.Pedimento = item.Pedimento;
                finder.SeccionAduanera = item.SeccionAduanera;
                finder.IdField = item.IdField;
                finder.PaymentDateFrom = dateFrom;
                finder.PaymnetDateTo = dateTo;
                pedimento = this.selectIVAPedimento(finder);
                // The query result is read without a null check here, unlike the same query in
                // GetDataGeneral.
                item.IVA = pedimento.IVA;
                listPedimentoRectificaciones.Add(item);
            }

            return listPedimentoRectificaciones;
        }

        /// <summary>
        /// Runs AddClaveCompania first, then issues about sixteen queries per record to fill every
        /// display field, in an order where the derived values come after their inputs. For
        /// example, ValorAduana comes before ValorDolares, and IGI, DTA, IVA and PREV come before
        /// TotalContribuciones.
        /// </summary>
        public IList<ImpuestoCorporativo> GetDataGeneral(IList<ImpuestoCorporativo> listPedimento, DateTime FindFrom, DateTime FindTo, IList<AlternativeAddress> listAlternativeAddress)
        {
            IList<ImpuestoCorporativo> listPedimentosGeneral = new List<ImpuestoCorporativo>();
            ImpuestoCorporativoFinder finder = new ImpuestoCorporativoFinder();
            // The company key is resolved before the per-record loop so that each item already
            // carries ClaveCompania when it reaches the grid.
            listPedimento = AddClaveCompania(listPedimento, listAlternativeAddress);
            ImpuestoCorporativo pedimento;
            foreach (ImpuestoCorporativo item in listPedimento)
            {
                // This fresh object is replaced at once by the first query result. It only keeps
                // the variable from holding the previous item's data.
                pedimento = new ImpuestoCorporativo();
                finder.Patente = item.Patente;
                finder.Pedimento = item.Pedimento;
                finder.SeccionAduanera = item.SeccionAduanera;
                finder.IdField = item.IdField;
                finder.PaymentDateFrom = FindFrom;
                finder.PaymnetDateTo = FindTo;
                pedimento = selectFechaEntrada(finder);
                item.FechaEntrada = pedimento == null ? null : pedimento.FechaEntrada;
                pedimento = selectValorAduana(finder);
                item.ValorAduana = pedimento.ValorAduana;
                // Needs ValorAduana set just above and TipoCambio already present on the item.
                item.ValorDolares = CalculateValorDolares(item);
                pedimento = selectIGI(finder);
                item.IGI = pedimento.IGI;
                pedimento = selectDTA(finder);
                item.DTA = pedimento == null ? null : pedimento.DTA;
                pedimento = selectPREV(finder);
                item.PREV = pedimento == null ? null : pedimento.PREV;
                pedimento = selectCNT(finder);
                item.CNT = pedimento == null ? null : pedimento.CNT;
                pedimento = selectIVAPedimento(finder);
                item.IVA = pedimento == null ? null : pedimento.IVA;
                // Reads the four amounts set just above, so moving this line earlier would sum
                // stale or null values.
                item.TotalContribuciones = CalculateTotal(item);
                pedimento = selectProveedor(finder);
                // A null supplier result is marked with the literal "VAcio" in all three supplier
                // fields instead of leaving them null.
                if (pedimento == null)
                {
                    item.Proveedor = "VAcio";
                    item.RFCProveedor = "VAcio";
                    item.PaisFacturacion = "VAcio";
                }
                else
                {
                    item.Proveedor = pedimento.Proveedor;
                    item.RFCProveedor = pedimento.RFCProveedor;
                    item.PaisFacturacion = pedimento.PaisFacturacion;
                }
                // TipoPedimento holds the rectification count as text, not a label.
                item.TipoPedimento = IsRectification(finder);
                pedimento = SelectFechaPago(finder);
                item.WebFechaPago = pedimento == null ? default(DateTime?) : pedimento.WebFechaPago;
                item.BrimelorIGI = SelectBrimelorIGI(finder);
                pedimento = SelectIVAMercanciaAduana(finder);
                item.WebIVA = pedimento == null ? null : pedimento.WebIVA;
                item.BrimelorIVA = SelectBrimelorIVA(finder);
                // The two missing flags feed GetCountMissingWeb and GetCountMissingBrimelor in
                // GetTableTotales.
                item.IsMissingWeb = IsMissingGlosaWeb(finder);
                item.IsMissingBrimelor = IsMissingBrimelor(finder);
                listPedimentosGeneral.Add(item);
            }
            return listPedimentosGeneral;
        }

        /// <summary>
        /// Decimal division with lifted nullable semantics: the result is null if either operand is
        /// null. For example, ValorAduana 20000 and TipoCambio 20 give 1000. A TipoCambio of 0
        /// throws DivideByZeroException.
        /// </summary>
        public decimal? CalculateValorDolares(ImpuestoCorporativo Param)
        {
            return Param.ValorAduana / Param.TipoCambio;
        }

        /// <summary>
        /// Treats each null amount as zero and leaves CNT out of the sum. For example, IGI 100, DTA
        /// null, IVA 160 and PREV 30 give 290. The result is never null even though the return type
        /// allows it.
        /// </summary>
        public decimal? CalculateTotal(ImpuestoCorporativo Param)
        {
            decimal igi = Param.IGI ?? 0;
            decimal dta = Param.DTA ?? 0;
            decimal iva = Param.IVA ?? 0;
            decimal prev = Param.PREV ?? 0;
            return igi + dta + iva + prev;
        }

        /// <summary>
        /// True when the DAL count for the record is above zero. A count of zero or below gives
        /// false.
        /// </summary>
        public bool ExistPedimentoOriginalRectificacion(ImpuestoCorporativo Param)
        {
            int result = selectPedimentoOriginalRectificacion(Param);
            if (result > 0)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Sums IVA with nulls counted as zero, so an empty list gives 0 and the sum is never null,
        /// which means .Value never throws. For example, IVA values 160, null and 40 give 200.
        /// </summary>
        public decimal GetSumIVA(IList<ImpuestoCorporativo> listPedimentos)
        {
            decimal? sum = new decimal?(0);
            decimal? iva;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                iva = new decimal?(ped.IVA ?? 0);
                sum = sum + iva;
            }

            return sum.Value;
        }

        /// <summary>
        /// Same summing rule applied to WebIVA, with nulls counted as zero and an empty list giving
        /// 0.
        /// </summary>
        public decimal GetWebIVA(IList<ImpuestoCorporativo> listPedimentos)
        {
            decimal? sum = new decimal?(0);
            decimal? iva;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                iva = new decimal?(ped.WebIVA ?? 0);
                sum = sum + iva;
            }

            return sum.Value;
        }

        /// <summary>
        /// Same summing rule applied to BrimelorIVA.
        /// </summary>
        public decimal GetBrimelorIVA(IList<ImpuestoCorporativo> listPedimentos)
        {
            decimal? sum = new decimal?(0);
            decimal? iva;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                iva = new decimal?(ped.BrimelorIVA ?? 0);
                sum = sum + iva;
            }

            return sum.Value;
        }

        /// <summary>
        /// Same summing rule applied to BrimelorIGI. The local name iva is only reused from the
        /// other sums.
        /// </summary>
        public decimal GetBrimelorIGI(IList<ImpuestoCorporativo> listPedimentos)
        {
            decimal? sum = new decimal?(0);
            decimal? iva;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                iva = new decimal?(ped.BrimelorIGI ?? 0);
                sum = sum + iva;
            }

            return sum.Value;
        }


        /// <summary>
        /// Counts the records whose IsMissingWeb flag is true. GetDataGeneral sets that flag, so
        /// the list must have been enriched there first.
        /// </summary>
        public int GetCountMissingWeb(IList<ImpuestoCorporativo> listPedimentos)
        {
            int count = 0;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                if (ped.IsMissingWeb)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Counts the records whose IsMissingBrimelor flag is true.
        /// </summary>
        public int GetCountMissingBrimelor(IList<ImpuestoCorporativo> listPedimentos)
        {
            int count = 0;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                if (ped.IsMissingBrimelor)
                    count++;
            }

            return count;
        }


        /// <summary>
        /// Counts the records whose FechaPagoReal and WebFechaPago differ, using lifted nullable
        /// equality. Two nulls are equal, while one null and one date count as different. Time
        /// components are part of the comparison.
        /// </summary>
        public int GetCountDifWebDate(IList<ImpuestoCorporativo> listPedimentos)
        {
            int count = 0;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                DateTime? fp = ped.FechaPagoReal;
                DateTime? web = ped.WebFechaPago;

                // For example, FechaPagoReal set and WebFechaPago null raises the count by one.
                // Both null leaves it unchanged.
                if (fp != web)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Counts the records where IVA and WebIVA differ. Null on one side only counts as a
        /// difference, and decimal equality ignores trailing zeros, so 160.0 equals 160.
        /// </summary>
        public int GetCountDifWebIVA(IList<ImpuestoCorporativo> listPedimentos)
        {
            int count = 0;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                decimal? fp = ped.IVA;
                decimal? web = ped.WebIVA;
                if(fp != web)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Counts the records where IVA and BrimelorIVA differ, under the same nullable equality
        /// rule.
        /// </summary>
        public int GetCountDifBrimelorIVA(IList<ImpuestoCorporativo> listPedimentos)
        {
            int count = 0;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                decimal? fp = ped.IVA;
                decimal? web = ped.BrimelorIVA;
                if (fp != web)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Counts the records where IGI and BrimelorIGI differ, under the same nullable equality
        /// rule.
        /// </summary>
        public int GetCountDifBrimelorIGI(IList<ImpuestoCorporativo> listPedimentos)
        {
            int count = 0;
            foreach (ImpuestoCorporativo ped in listPedimentos)
            {
                decimal? fp = ped.IGI;
                decimal? web = ped.BrimelorIGI;
                if (fp != web)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Builds a one-row DataTable of 23 values. The values are appended to listaResult in the
        /// same order as the columns, and the row is filled by index 0 to 22. Adding, removing or
        /// reordering any value therefore needs the matching column change and a new index list.
        /// </summary>
        public DataTable GetTableTotales(IList<ImpuestoCorporativo> listPedimentosGeneral, IList<ImpuestoCorporativo> listPedimentoRectificaciones, IList<ImpuestoCorporativo> listPedimentosFaltantes, IList<ImpuestoCorporativo> listPedimentosGlosaWeb, ImpuestoCorporativoFinder Finder)
        {
            DataTable table = new DataTable();
            ImpuestoCorporativoFinder finder = Finder;
            IList<decimal> listaResult = new List<decimal>();
            decimal sumDataStage = this.GetSumIVA(listPedimentosGeneral);
            decimal sumRectificaciones = GetSumIVA(listPedimentoRectificaciones);
            decimal sumFaltantesStage = GetSumIVA(listPedimentosFaltantes);
            decimal sumFaltantesGlosaWeb = GetSumIVA(listPedimentosGlosaWeb);
            // The sum of the missing and web lists, placed in the TotalGLOSAWeb column (index 5).
            decimal sumTotalIVA = sumFaltantesStage + sumFaltantesGlosaWeb;
            // A null DAL sum becomes 0 so the decimal list can hold it.
            decimal sumIVAML = selectSumIVAML(finder) ?? 0;

            listaResult.Add(sumDataStage);
            listaResult.Add(sumRectificaciones);
            // Index 2 is the general plus rectification IVA, and it lands in the
            // TotalGLOSADataStage column. For example, 1000 and 250 give 1250.
            listaResult.Add(sumDataStage + sumRectificaciones);
            listaResult.Add(sumFaltantesStage);
            listaResult.Add(sumFaltantesGlosaWeb);
            listaResult.Add(sumTotalIVA);
            listaResult.Add(sumIVAML);
            // The first seven columns pair with indexes 0 to 6 above, in the order listed.
            table.Columns.Add("TotalGeneral", System.Type.GetType("System.Decimal"));
            table.Columns.Add("TotalRectificaciones", System.Type.GetType("System.Decimal"));
            table.Columns.Add("TotalGLOSADataStage", System.Type.GetType("System.Decimal"));
            table.Columns.Add("TotalFaltantes", System.Type.GetType("System.Decimal"));
            table.Columns.Add("TotalIVAGLOSAWeb", System.Type.GetType("System.Decimal"));
            table.Columns.Add("TotalGLOSAWeb", System.Type.GetType("System.Decimal"));
            table.Columns.Add("TotalIVAML", System.Type.GetType("System.Decimal"));

            // These repeat the earlier IVA sums on the same lists, so indexes 7 to 9 equal indexes
            // 0, 1 and 3.
            decimal sumIVAGeneral = GetSumIVA(listPedimentosGeneral);
            decimal sumIVARectificaciones = GetSumIVA(listPedimentoRectificaciones);
            decimal sumIVAFaltantes = GetSumIVA(listPedimentosFaltantes);
            decimal sumWebIVA = GetWebIVA(listPedimentosGeneral);
            decimal sumBrimelorIVA = GetBrimelorIVA(listPedimentosGeneral);
            decimal sumBrimelorIGI = GetBrimelorIGI(listPedimentosGeneral);
            // Record counts come straight from the list sizes, except CountBrimelor, which runs a
            // separate DAL query with the caller's finder.
            int CountGeneral = listPedimentosGeneral.Count;
            int CountWEB = listPedimentosGlosaWeb.Count;
            int CountRectificaciones = listPedimentoRectificaciones.Count;
            int CountBrimelor = GetCountBrimelor(Finder);
            int missingWeb = GetCountMissingWeb(listPedimentosGeneral);
            int missingBrimelor = GetCountMissingBrimelor(listPedimentosGeneral);
            int countDifWebDate = GetCountDifWebDate(listPedimentosGeneral);
            int countDifWebIVA = GetCountDifWebIVA(listPedimentosGeneral);
            int countDifBrimelorIVA = GetCountDifBrimelorIVA(listPedimentosGeneral);
            int countDifBrimelorIGI = GetCountDifBrimelorIGI(listPedimentosGeneral);

            listaResult.Add(sumIVAGeneral);
            listaResult.Add(sumIVARectificaciones);
            listaResult.Add(sumIVAFaltantes);
            listaResult.Add(sumWebIVA);
            listaResult.Add(sumBrimelorIVA);
            listaResult.Add(sumBrimelorIGI);
            // The int counts are widened to decimal to fit the list. They take indexes 13 to 22
            // and map to the Int32 columns declared below.
            listaResult.Add(CountGeneral);
            listaResult.Add(CountWEB);
            listaResult.Add(CountRectificaciones);
            listaResult.Add(CountBrimelor);
            listaResult.Add(missingWeb);
            listaResult.Add(missingBrimelor);
            listaResult.Add(countDifWebDate);
            listaResult.Add(countDifWebIVA);
            listaResult.Add(countDifBrimelorIVA);
            listaResult.Add(countDifBrimelorIGI);
            // The remaining sixteen columns pair with indexes 7 to 22, so the six decimal sums
            // come before the ten counts.
            table.Columns.Add("SumDataStageIVA", System.Type.GetType("System.Decimal"));
            table.Columns.Add("SumRectificacionesIVA", System.Type.GetType("System.Decimal"));
            table.Columns.Add("SumFaltantesIVA", System.Type.GetType("System.Decimal"));
            table.Columns.Add("SumWebIVA", System.Type.GetType("System.Decimal"));
            table.Columns.Add("SumBrimelorIVA", System.Type.GetType("System.Decimal"));
            table.Columns.Add("SumBrimelorIGI", System.Type.GetType("System.Decimal"));
            table.Columns.Add("CountDataStage", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountWeb", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountRectifications", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountBrimelor", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountMissingWeb", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountMissingBrimelor", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountDifWebDate", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountDifWebIVA", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountDifBrimelorIVA", System.Type.GetType("System.Int32"));
            table.Columns.Add("CountDifBrimelorIGI", System.Type.GetType("System.Int32"));
            table.Rows.Add(new object[] { listaResult[0], listaResult[1], listaResult[2], listaResult[3], listaResult[4], listaResult[5], listaResult[6], listaResult[7], listaResult[8], listaResult[9], listaResult[10], listaResult[11], listaResult[12], listaResult[13], listaResult[14], listaResult[15], listaResult[16], listaResult[17], listaResult[18], listaResult[19], listaResult[20], listaResult[21], listaResult[22] });
            return table;
        }

        /// <summary>
        /// Keeps the web records whose Patente, Pedimento and SeccionAduanera match some record in
        /// listData. IdField plays no part in the match. The break adds each web record at most
        /// once, and the output follows listWeb order.
        /// </summary>
        public IList<ImpuestoCorporativo> ObtainingExistingPedimentosGLOSAWeb(IList<ImpuestoCorporativo> listData, IList<ImpuestoCorporativo> listWeb)
        {
            IList<ImpuestoCorporativo> listaPedimentos = new List<ImpuestoCorporativo>();
            foreach (ImpuestoCorporativo webPed in listWeb)
            {
                foreach (ImpuestoCorporativo datPed in listData)
                {
                    if (webPed.Patente == datPed.Patente && webPed.Pedimento == datPed.Pedimento && webPed.SeccionAduanera == datPed.SeccionAduanera)
                    {
                        listaPedimentos.Add(webPed);
                        break;
                    }
                }
            }

            return listaPedimentos;
        }

        /// <summary>
        /// Selects the web records with null IVA. Together with GetGLOSAWeb this puts every record
        /// in exactly one of two lists.
        /// </summary>
        public IList<ImpuestoCorporativo> GetFaltanteWeb(IList<ImpuestoCorporativo> listWeb)
        {
            IList<ImpuestoCorporativo> listFaltantesWeb = new List<ImpuestoCorporativo>();
            foreach (ImpuestoCorporativo item in listWeb)
            {
                if (item.IVA == null)
                    listFaltantesWeb.Add(item);
            }
            return listFaltantesWeb;
        }

        /// <summary>
        /// Selects the web records that have an IVA value, which is the complement of
        /// GetFaltanteWeb.
        /// </summary>
        public IList<ImpuestoCorporativo> GetGLOSAWeb(IList<ImpuestoCorporativo> listWeb)
        {
            IList<ImpuestoCorporativo> listGLOSAWeb = new List<ImpuestoCorporativo>();
            foreach (ImpuestoCorporativo item in listWeb)
            {
                if (item.IVA != null)
                {
                    listGLOSAWeb.Add(item);
                }
            }
            return listGLOSAWeb;
        }

        /// <summary>
        /// Returns a copy of listFaltantes without the records whose three-field key appears in
        /// listRectificaciones. Removal works on the copy so that the list being iterated is never
        /// changed during the loop.
        /// </summary>
        public IList<ImpuestoCorporativo> RemoveDuplicates(IList<ImpuestoCorporativo> listFaltantes, IList<ImpuestoCorporativo> listRectificaciones)
        {
            IList<ImpuestoCorporativo> depurated = new List<ImpuestoCorporativo>(listFaltantes);
            foreach (ImpuestoCorporativo faltante in listFaltantes)
            {
                foreach (ImpuestoCorporativo rectificacion in listRectificaciones)
                {
                    if (faltante.Patente == rectificacion.Patente && faltante.Pedimento == rectificacion.Pedimento && faltante.SeccionAduanera == rectificacion.SeccionAduanera)
                    {
                        // List Remove finds the element through its Equals method. If one missing
                        // record matches several rectifications, Remove is called again for the
                        // same element.
                        depurated.Remove(faltante);
                    }
                }
            }
            return depurated;
        }

        /// <summary>
        /// Sets ClaveCompania on each record from a company id and a location id, each found by a
        /// DAL lookup and, when missing, by a fallback. For example, NumeroEntidad "E01" and
        /// location "L7" give "E01/L7", the location alone gives "L7", and neither gives an empty
        /// string.
        /// </summary>
        protected IList<ImpuestoCorporativo> AddClaveCompania(IList<ImpuestoCorporativo> ListPedimentos, IList<AlternativeAddress> listAlternativeAddres)
        {
            EntidadBLL ebll = new EntidadBLL(li);
            IList<Entidad> listEntidades = ebll.selectAllEntities();
            IList<SupplyTrack.Objects.Entidad> listCompaniesRFC = new List<Entidad>();
            IList<SupplyTrack.Objects.Entidad> listClientsRFC = new List<Entidad>();
            IList<SupplyTrack.Objects.Entidad> listSuppliersRFC = new List<Entidad>();
            IList<SupplyTrack.Objects.Entidad> companies = new List<Entidad>();

            // One finder is reused, and only the three key fields are set on it. The id lookups
            // therefore do not filter by IdField or by dates.
            ImpuestoCorporativoFinder finder = new ImpuestoCorporativoFinder();

            int? id_empresa = new int?(0);
            int? id_ubicacion;
            Entidad entidad = new Entidad();
            UbicacionBLL bllUbicacion = new UbicacionBLL(this.li);
            Ubicacion ubicacion = new Ubicacion();

            IList<ImpuestoCorporativo> nuevosPedimentos = new List<ImpuestoCorporativo>();
            foreach (ImpuestoCorporativo pedimento in ListPedimentos)
            {
                finder.Patente = pedimento.Patente;
                finder.Pedimento = pedimento.Pedimento;
                finder.SeccionAduanera = pedimento.SeccionAduanera;
                id_empresa = selectPedimentoByInfoGLOSAData(finder);
                id_ubicacion = selectIdUbicacionPedimentoByInfoGLOSAData(finder);

                // With no company id from the data, the SATAuditUseAlternativeAddress setting
                // chooses between matching the contributor's RFC, name, postal code and street
                // against the alternative addresses, and checking the application's own company.
                // The setting is read again for each record that needs it.
                if (!id_empresa.HasValue)
                    if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("SATAuditUseAlternativeAddress").BoolResult)
                        id_empresa = AlternativeAddress.ChooseEntityID(listAlternativeAddres, pedimento.RFC, pedimento.NombreContribuyente, pedimento.CPContribuyente, pedimento.CalleContribuyente);
                    else
                    {
                        Entidad appCompany = new EntidadBLL(LoginInfo.CurrentLoginInfo).Select(LoginInfo.CurrentLoginInfo.IdCompany);
                        // Uses the record's IdCompany only when the record belongs to the current
                        // application company, either by a matching RFC with no IdCompany, or by
                        // IdCompany equal to that company's entity id.
                        if ((StringHelper.HumanEquals(pedimento.RFC, appCompany.RFC) && pedimento.IdCompany == null) || pedimento.IdCompany == appCompany.IdEntidad)
                        {
                            id_empresa = pedimento.IdCompany;
                        }
                    }
                // The location id follows the same rules as the company id, except that the
                // application-company branch takes that company's default location.
                if (!id_ubicacion.HasValue)
                    if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("SATAuditUseAlternativeAddress").BoolResult)
                        id_ubicacion = AlternativeAddress.ChooseLocationID(listAlternativeAddres, pedimento.RFC, pedimento.NombreContribuyente, pedimento.CPContribuyente, pedimento.CalleContribuyente);
                    else
                    {
                        Entidad appCompany = new EntidadBLL(LoginInfo.CurrentLoginInfo).Select(LoginInfo.CurrentLoginInfo.IdCompany);
                        if ((StringHelper.HumanEquals(pedimento.RFC, appCompany.RFC) && pedimento.IdCompany == null) || pedimento.IdCompany == appCompany.IdEntidad)
                        {
                            id_ubicacion = appCompany.IdDefaultLocation;
                        }
                    }

                string keyClavePedimento = string.Empty;

                // The entity number starts the key. If the entity lookup returns null, the key
                // stays empty and may be filled by the location part alone.
                if (id_empresa != null)
                {
                    entidad = ebll.Select(id_empresa.Value);
                    if (entidad != null)
                    {
                        keyClavePedimento = entidad.NumeroEntidad;
                    }
                }

                if (id_ubicacion != null)
                {
                    ubicacion = bllUbicacion.Select(id_ubicacion.Value);
                    // A location contributes to the key only when it exists and has an
                    // IdUbicacionOBRILIO.
                    if (ubicacion != null && ubicacion.IdUbicacionOBRILIO != null)
                    {
                        keyClavePedimento = keyClavePedimento != string.Empty ? keyClavePedimento + "/" + ubicacion.IdUbicacionOBRILIO : ubicacion.IdUbicacionOBRILIO;
                    }
                }

                // The record is changed in place, and the same object is added to the returned
                // list.
                pedimento.ClaveCompania = keyClavePedimento;
                nuevosPedimentos.Add(pedimento);
            }
            return nuevosPedimentos;
        }

        /// <summary>
        /// Returns every entity whose RFC equals the record's RFC, using case-sensitive ordinal
        /// string equality. An empty list means no match.
        /// </summary>
        protected IList<Entidad> SearchEntityByRFC(IList<Entidad> listEntidades, ImpuestoCorporativo Pedimento)
        {
            IList<SupplyTrack.Objects.Entidad> encontradoslistEntidadesRFC = new List<Entidad>();
            foreach (Entidad ent in listEntidades)
            {
                if (Pedimento.RFC == ent.RFC)
                {
                    encontradoslistEntidadesRFC.Add(ent);
                }
            }

            return encontradoslistEntidadesRFC;
        }

        /// <summary>
        /// Returns every entity whose RazonSocial exactly equals the record's NombreContribuyente.
        /// </summary>
        protected IList<Entidad> SearchEntityByRazonSocial(IList<Entidad> listEntidades, ImpuestoCorporativo Pedimento)
        {
            IList<SupplyTrack.Objects.Entidad> encontradoslistEntidadesRFC = new List<Entidad>();
            foreach (Entidad ent in listEntidades)
            {
                if (ent.RazonSocial == Pedimento.NombreContribuyente)
                {
                    encontradoslistEntidadesRFC.Add(ent);
                }
            }

            return encontradoslistEntidadesRFC;
        }

        /// <summary>
        /// Returns every entity whose CP exactly equals the record's CPContribuyente.
        /// </summary>
        protected IList<Entidad> SearchEntitiByCP(IList<Entidad> listEntidades, ImpuestoCorporativo Pedimento)
        {
            IList<SupplyTrack.Objects.Entidad> encontradoslistEntidadesRFC = new List<Entidad>();
            foreach (Entidad ent in listEntidades)
            {
                if (ent.CP == Pedimento.CPContribuyente)
                {
                    encontradoslistEntidadesRFC.Add(ent);
                }
            }

            return encontradoslistEntidadesRFC;
        }

        /// <summary>
        /// Matches by substring: an entity matches when Dir1 contains the record's street. For
        /// example, Dir1 "Av. Reforma 100" matches street "Reforma". A null street matches nothing.
        /// </summary>
        protected IList<Entidad> SearchEntityByDireccion(IList<Entidad> listEntidades, ImpuestoCorporativo Pedimento)
        {
            IList<SupplyTrack.Objects.Entidad> encontradoslistEntidadesRFC = new List<Entidad>();
            foreach (Entidad ent in listEntidades)
            {
                if (Pedimento.CalleContribuyente != null
                    && ent.Dir1.Contains(Pedimento.CalleContribuyente))
                {
                    encontradoslistEntidadesRFC.Add(ent);
                }
            }

            return encontradoslistEntidadesRFC;
        }

        /// <summary>
        /// True only when the latest web payment date is on or after FinalDatePayment. If no web
        /// payment date exists, the result is false. Time of day takes part in the comparison.
        /// </summary>
        public bool ValidDateGLOSAWeb(DateTime FinalDatePayment)
        {
            GLOSABLL gllor = new GLOSABLL(li);
            SupplyTrack.Objects.GLOSAFinder glosaFinder = new GLOSAFinder();
            DateTime? maxDatePaymentGLOSAWeb = gllor.SelectMaxPaymentDateGLOSAWeb();
            glosaFinder.PaymentDate = FinalDatePayment;
            if (maxDatePaymentGLOSAWeb == null)
                return false;

            if (maxDatePaymentGLOSAWeb.Value >= FinalDatePayment)
                return true;

            return false;
        }

        /// <summary>
        /// Copies contributor data onto each record from the matching company-info rows, then
        /// resolves ClaveDocumento, the company key and IVA, in that order. Later steps depend on
        /// earlier ones: the document lookup and the IVA query use IdField copied here, and
        /// AddClaveCompania relies on the copied RFC, name, postal code and street.
        /// </summary>
        public IList<ImpuestoCorporativo> AddMissingInformation(IList<ImpuestoCorporativo> Pedimentos, ImpuestoCorporativoFinder Finder, IList<AlternativeAddress> listAlternativeAddress)
        {
            IList<ImpuestoCorporativo> listPedimentosInfoCompany = selectInfoCompany(Finder);
            foreach (ImpuestoCorporativo pedimento in Pedimentos)
            {
                foreach (ImpuestoCorporativo pedimentoInfoCompany in listPedimentosInfoCompany)
                {
                    // There is no break, so when several info rows share a key, the last matching
                    // row's values remain.
                    if (pedimento.Patente == pedimentoInfoCompany.Patente &&
                    pedimento.Pedimento == pedimentoInfoCompany.Pedimento &&
                    pedimento.SeccionAduanera == pedimentoInfoCompany.SeccionAduanera)
                    {
                        pedimento.RFC = pedimentoInfoCompany.RFC;
                        pedimento.NombreContribuyente = pedimentoInfoCompany.NombreContribuyente;
                        pedimento.CPContribuyente = pedimentoInfoCompany.CPContribuyente;
                        pedimento.CalleContribuyente = pedimentoInfoCompany.CalleContribuyente;
                        pedimento.IdField = pedimentoInfoCompany.IdField;
                    }
                }
                pedimento.ClaveDocumento = SelectClaveDocumento(pedimento);
            }
            // The records are changed in place. The reassignments only swap in new lists that hold
            // the same objects.
            Pedimentos = AddClaveCompania(Pedimentos, listAlternativeAddress);
            Pedimentos = AddIVAPedimento(Pedimentos, Finder.PaymentDateFrom, Finder.PaymnetDateTo);
            return Pedimentos;
        }

        /// <summary>
        /// Builds a display grid with 26 columns whose Name and Key are the same resource string.
        /// Each row array must list its 26 values in the same order as the columns, because values
        /// pair with columns by position.
        /// </summary>
        public VGrid ConvertListPedimentosToVGrid(IList<ImpuestoCorporativo> list)
        {
            VGrid grid = new VGrid();
            VGridColumn column = new VGridColumn();
            column.Name = Resources.SupplyTrack.CompanyKey;
            column.Key = Resources.SupplyTrack.CompanyKey;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Patent;
            column.Key = Resources.SupplyTrack.Patent;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Pediment;
            column.Key = Resources.SupplyTrack.Pediment;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Customs;
            column.Key = Resources.SupplyTrack.Customs;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Section;
            column.Key = Resources.SupplyTrack.Section;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.CustomCleareceFormCode;
            column.Key = Resources.SupplyTrack.CustomCleareceFormCode;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.TipoPedimento;
            column.Key = Resources.SupplyTrack.TipoPedimento;
            grid.AddColumn(column);
            // The FechaPago column shows FechaPagoReal, the date that GetCountDifWebDate compares
            // against the web date.
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.FechaPago;
            column.Key = Resources.SupplyTrack.FechaPago;
            column.Format = FormatStyle.Date;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.WebFechaPago;
            column.Key = Resources.SupplyTrack.WebFechaPago;
            column.Format = FormatStyle.Date;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.DateEntry;
            column.Key = Resources.SupplyTrack.DateEntry;
            column.Format = FormatStyle.Date;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.ValorDolares;
            column.Key = Resources.SupplyTrack.ValorDolares;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.CustomValue;
            column.Key = Resources.SupplyTrack.CustomValue;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.IGIWeb;
            column.Key = Resources.SupplyTrack.IGIWeb;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.BrimelorIGI;
            column.Key = Resources.SupplyTrack.BrimelorIGI;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.DTA;
            column.Key = Resources.SupplyTrack.DTA;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.IVA;
            column.Key = Resources.SupplyTrack.IVA;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.WebIVA;
            column.Key = Resources.SupplyTrack.WebIVA;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.BrimelorIVA;
            column.Key = Resources.SupplyTrack.BrimelorIVA;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.PREV;
            column.Key = Resources.SupplyTrack.PREV;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.CNT;
            column.Key = Resources.SupplyTrack.CNT;
            column.Format = FormatStyle.Currency;
            column.TextAlign = AlignStyle.Center;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Total;
            column.Key = Resources.SupplyTrack.Total;
            column.Format = FormatStyle.Currency;
            column.TextAlign = column.TextAlign;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Supplier;
            column.Key = Resources.SupplyTrack.Supplier;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.TaxId;
            column.Key = Resources.SupplyTrack.TaxId;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.Country;
            column.Key = Resources.SupplyTrack.Country;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.IsMissingWeb;
            column.Key = Resources.SupplyTrack.IsMissingWeb;
            grid.AddColumn(column);
            column = new VGridColumn();
            column.Name = Resources.SupplyTrack.IsMissingWeb;
            column.Key = Resources.SupplyTrack.IsMissingWeb;
            grid.AddColumn(column);
            // One row per record, in list order. An empty list gives a grid with columns and no
            // rows.
            foreach (ImpuestoCorporativo pedimento in list)
            {
                grid.AddRow(new object[] { 
                    pedimento.ClaveCompania, 
                    pedimento.Patente, 
                    pedimento.Pedimento, 
                    pedimento.Aduana, 
                    pedimento.Seccion, 
                    pedimento.ClaveDocumento, 
                    pedimento.TipoPedimento,
                    pedimento.FechaPagoReal,
                    pedimento.WebFechaPago,
                    pedimento.FechaEntrada, 
                    pedimento.ValorDolares, 
                    pedimento.ValorAduana, 
                    pedimento.IGI, 
                    pedimento.BrimelorIGI,
                    pedimento.DTA, 
                    pedimento.IVA,
                    pedimento.WebIVA,
                    pedimento.BrimelorIVA,
                    pedimento.PREV, 
                    pedimento.CNT, 
                    pedimento.TotalContribuciones, 
                    pedimento.Proveedor, 
                    pedimento.RFCProveedor, 
                    pedimento.PaisFacturacion,
                    pedimento.IsMissingWeb,
                    pedimento.IsMissingBrimelor
                });
            }
            return grid;
        }

        /// <summary>
        /// Builds a DataTable with one column per public property of T, taken from TypeDescriptor
        /// order. A nullable property type is unwrapped so that, for example, a decimal? property
        /// gives a decimal column.
        /// </summary>
        public DataTable ConvertListToDatatable<T>(IList<T> list)
        {
            PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            // One values array is reused for every row. DataRowCollection.Add copies the values
            // into a new row, so overwriting the array on the next item does not change rows
            // already added.
            object[] values = new object[props.Count];
            foreach (T item in list)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = props[i].GetValue(item);
                }
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
