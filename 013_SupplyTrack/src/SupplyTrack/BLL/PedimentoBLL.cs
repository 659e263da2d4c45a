/*
 * Handles Pedimento records: it reads two settings flags, looks up and validates records through
 * PedimentoDAL, and closes a record once its partidas and invoice details are consistently linked.
 * Each method creates its own PedimentoDAL. Several of them hand it the base class's mapper so
 * that the DAL runs on that session. InsertPedimentoFilesGLOSA wraps its insert in a transaction
 * on that mapper and rolls back on failure. ClosePedimento calls CanClosePedimento first, and only
 * when validation passes does it store the close, raise an event, update discharges and run the
 * on-close business events.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using SupplyTrack.Attrs;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.LOG;
using SupplyTrack.Util;

#endregion

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region Properties

        /// <summary>
        /// True only when the "CustomBrokerWebService" setting exactly equals "SISWebService"
        /// (ordinal, case-sensitive comparison). A new SettingsBLL re-reads the setting on every
        /// access, so nothing is cached.
        /// </summary>
        public Boolean bWSCustomBrokerWebService
        { get
            {
                if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebService").StringResult.Equals("SISWebService"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Same pattern as above, comparing the "CustomBrokerWebServiceStatusPedimento" setting
        /// against "SISWebServiceStatusPedimento" on every read.
        /// </summary>
        public Boolean bWSCustomBrokerWebServiceStatusPedimento
        {
            get
            {
                if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceStatusPedimento").StringResult.Equals("SISWebServiceStatusPedimento"))
                    return true;
                else
                    return false;
            }
        }

        #endregion


        #region Constructor


        public PedimentoBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion
        #region Methods

        /// <summary>
        /// Returns the IdPrepedimento of the first row that matches the CuentaGastos's Aduana,
        /// Seccion, Pedimento, Referencia and Patente, or -1 when nothing matches. For example, if
        /// two rows match, the first row's id is returned and the other is ignored.
        /// </summary>
        public int SelectValidacionPedimentoCG(CuentaGastos param)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            PedimentoFinder findPedimento = new PedimentoFinder();

            // Giving the DAL the shared mapper makes the query run on the same session as the rest
            // of this BLL.
            pedimentoDAL.Map = mapper;
            Int32 idPrepedimentoBuscado = -1;

            findPedimento.Aduana = param.Aduana;
            findPedimento.Seccion = param.Seccion;
            findPedimento.NumeroPedimento = param.Pedimento;
            findPedimento.Referencia = param.Referencia;
            findPedimento.Patente = param.Patente;

            IList<Pedimento> lstIdPrepedimento = pedimentoDAL.SelectValidacionPedimentoCG(findPedimento);
            if (lstIdPrepedimento.Count > 0)
                idPrepedimentoBuscado = lstIdPrepedimento[0].IdPrepedimento;

            return idPrepedimentoBuscado;
        }

        /// <summary>
        /// Thin pass-through to the DAL; unlike SelectValidacionPedimentoCG, no mapper is assigned
        /// to this DAL.
        /// </summary>
        public IList<Pedimento> SelectDetallePrepedimentoByInvoice(PedimentoFinder param)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            return pedimentoDAL.SelectDetallePrepedimentoByInvoice(param);
        }

        /// <summary>
        /// Same pass-through as above, against the DAL's distinct variant of the invoice detail
        /// query.
        /// </summary>
        public IList<Pedimento> SelectDetallePrepedimentoByInvoiceDistinct(PedimentoFinder param)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            return pedimentoDAL.SelectDetallePrepedimentoByInvoiceDistinct(param);
        }

        /// <summary>
        /// ClosePedimento returns the validation messages. CanClosePedimento adds a message only
        /// when it also fails, so an empty list means the record was closed and every follow-up
        /// step ran.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.IsTested_Failed,
                    Description = "This method or its related method uses Resources of App_GlobalResources which are not available when running Unit Tests.\r\n" +
                                  "Steps in http://docs.example/articles/resource-files-and-asp-net-mvc-projects.aspx must be followed in order to get a 'Passed' result.\r\n" +
                                  "Not all possible tests have been coded.")]
        public List<String> ClosePedimento(int idPrepedimento)
        {
            List<String> messagesError = new List<String>();
           
            // The out argument replaces the list allocated just above with the one
            // CanClosePedimento builds.
            if (CanClosePedimento(idPrepedimento, out messagesError))
            {
                Pedimento p = new Pedimento();
                PedimentoDAL pDal = new PedimentoDAL();
                p.IdPrepedimento = idPrepedimento;
                pDal.ClosePedimento(p);

                // The event object is only given the record's id and is disposed when the using
                // block ends.
                using (Events.ImportExportFormClosed evt = new Events.ImportExportFormClosed())
                {
                    evt.IdPedimento = p.IdPrepedimento;
                }

                // The record is read again after the close to get TipoOperacion. Only the value 2
                // triggers the discharges update, which uses a new LoginInfo rather than li.
                Pedimento infoPedimento = Select(idPrepedimento);
                if(infoPedimento.TipoOperacion == 2)
                {
                    LoginInfo l = new LoginInfo();
                    DischargesOnlineBLL dBLL = new DischargesOnlineBLL(l);
                    dBLL.UpdateDischargesNotDischargesWithoutExportForm(infoPedimento.IdPrepedimento);
                }
                // Runs last, after the close has been stored and the discharges updated.
                ImportExportFormOnCloseBusinessEvents(idPrepedimento);
            }

            return messagesError;
        }

        /// <summary>
        /// Validation runs only when the company's ValidateLinkInvoicesWithPartidas setting is on;
        /// otherwise this returns true with an empty list. It checks both directions: every partida
        /// must have at least one detail row, and every invoice detail must carry a positive
        /// IdPartida and Seccion. Errors accumulate instead of stopping at the first one.
        /// </summary>
        public bool CanClosePedimento(int idPrepedimento, out List<String> lstMessageError)
        {
            Boolean resultado = true;
            List<String> lstMessageErrorX = new List<string>();

            Settings settings = new Settings();
            SettingsBLL blls = new SettingsBLL(li);
            settings=blls.SelectCompany(li.IdCompany);
            if (settings.ValidateLinkInvoicesWithPartidas)
            {
                PartidaXPedimentoBLL partidaBLL = new PartidaXPedimentoBLL(li);
                DetallePedimentoBLL detallePedimentoBLL = new DetallePedimentoBLL(li);

                IList<PartidaXPedimento> lstPartidas = partidaBLL.SelectPartidasXPedimentobyIdPedimento(idPrepedimento);

                if (lstPartidas.Count > 0)
                {
                    foreach (PartidaXPedimento p in lstPartidas)
                    {
                        IList<DetallePedimento> lstDetallePedimentoByPartida = detallePedimentoBLL.SelectDetailPedimentoByIdPartida(p.IdPartida);

                        if (lstDetallePedimentoByPartida.Count == 0)
                        {
                                resultado = false;
                                String messageError = Resources.Errors.Message_ItemClosePedimento;

                                // Fills the resource text's #NUMBER# placeholder; for partida
                                // number 3 the message shows "3" in its place.
                                messageError = messageError.Replace("#NUMBER#", p.NumeroPartida.ToString());

                                lstMessageErrorX.Add(messageError);
                        }
                    }
                }

                IList<DetallePedimento> lstDetallePedimento = detallePedimentoBLL.SelectDetailInvoicebyIdPedimento(idPrepedimento);

                if (lstDetallePedimento.Count > 0)
                {
                    foreach (DetallePedimento d in lstDetallePedimento)
                    {
                        // A zero or negative IdPartida or Seccion counts as unlinked. The invoice
                        // is loaded only for such rows, to put its number and the detail's Item
                        // into the message.
                        if (d.IdPartida <= 0 || d.Seccion <= 0)
                        {
                            resultado = false;
                            FacturaBLL facturaBLL = new FacturaBLL(li);
                            Factura f = facturaBLL.SelectfacturaById(d.IdFactura);

                            String messageError = String.Format(Resources.Errors.Message_InvoiceClosePedimento, f.NumeroFactura, d.Item);

                            lstMessageErrorX.Add(messageError);
                        }
                    }
                }
            }
            // The out parameter is assigned only here, after both checks have collected their
            // messages.
            lstMessageError = lstMessageErrorX;
            return resultado;
        }


        /// <summary>
        /// Forwards param unchanged to the DAL; no mapper is assigned, so the update does not run
        /// on this BLL's session.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.TODO)]
        public void UpdateMotiveAuthorizeReject(Pedimento param)
        {
            Pedimento pedimento = new Pedimento();
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            pedimentoDAL.UpdateMotiveAuthorizeReject(param);
        }

        /// <summary>
        /// Returns the ErroresPedimento value from the single result the DAL gives for this
        /// IdPrepedimento.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.TODO)]
        public int ErroresEnPedimento(int idPrepedimento)
        {
            PedimentoFinder f = new PedimentoFinder();
            PedimentoDAL pDal = new PedimentoDAL();

            f.IdPrepedimento = idPrepedimento;
            return pDal.ErroresEnPedimento(f).ErroresPedimento;
        }

        /// <summary>
        /// The nullable result from the DAL is returned as is, so callers must handle a missing
        /// value.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.TODO)]
        public Nullable<Int32> SelectPedimentoCB(PedimentoFinder param)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();

            return pedimentoDAL.SelectPedimentoCB(param);
        }

        /// <summary>
        /// Before inserting, stamps CreatedBy as "S" and DateCreated with the local time. The
        /// insert runs inside a transaction on the shared mapper, and the DAL's result is returned
        /// only after a successful commit.
        /// </summary>
        public Int32 InsertPedimentoFilesGLOSA(Pedimento param)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.Map = mapper;
            Int32 iResult = 0;
          
            try
            {
                param.CreatedBy = "S";
                param.DateCreated = DateTime.Now;
                mapper.BeginTransaction();
                iResult=pedimentoDAL.InsertPedimentoFilesGLOSA(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException steex)
            {
                // Rolls back only if a session was started. SupplyTrackException is rethrown
                // unchanged; any other exception is wrapped with the connection, the login and the
                // current HTTP request's URL.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw steex;
            }
            catch (Exception exe)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exe, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return iResult;
        }


        /// <summary>
        /// The user entity id is sent in the finder's IdCompania field, and the DAL's boolean
        /// answer is returned directly.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.TODO)]
        public Boolean ValidateMultilocationEntities(int IdPrepedimento, int IdUserEntity)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.Map = mapper;
           
            Boolean a;

            PedimentoFinder finder1 = new PedimentoFinder();
            finder1.IdPrepedimento = IdPrepedimento;
            finder1.IdCompania = IdUserEntity;

            a = pedimentoDAL.ValidateMultilocationEntities(finder1);

            return a;
        }

        /// <summary>
        /// Scoped to the logged-in company through li.IdCompany. On error it rolls back any started
        /// session on the shared mapper, then rethrows.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoWS()
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.Map = mapper;
            PedimentoFinder finder = new PedimentoFinder();
            finder.IdCompania = li.IdCompany;

            try
            {
                return pedimentoDAL.SelectPedimentoWS(finder);
            }
            catch (Exception exe)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exe;
            }
        }

        /// <summary>
        /// Uses the caller's finder as given, with no company scoping added here, and handles
        /// errors the same way as SelectPedimentoWS.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoFiltroWS(PedimentoFinder find)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.Map = mapper;

            try
            {
                return pedimentoDAL.SelectPedimentoFiltroWS(find);
            }
            catch (Exception exe)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exe;
            }
        }
        
     
        #endregion

    }
}
