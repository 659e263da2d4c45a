/*
 * Business-layer front for GLOSA data. Most public methods create a new GLOSADAL, give it the
 * inherited mapper, and run one DAL call between BeginTransaction and CommitTransaction. On
 * failure they roll back if the mapper reports a started session, rethrow SupplyTrackException as
 * it is, and wrap anything else in SupplyTrackUnhandledException with Connection, li.Login and the
 * current request URL. A smaller group calls the DAL with no transaction and either wraps every
 * exception or lets it propagate. Higher-level routines build finders, resolve entity and location
 * IDs from the company's alternative addresses, call the per-pedimento methods in loops, and tally
 * the returned statuses "G", "R" and "Y" into three-element arrays. The GLOSAWeb helpers turn
 * records into a VGrid keyed by the KEY_ constants and read edited section cells back through the
 * same keys.
 */
using System.Text;
using System;
using System.Data;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using System.IO;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Class to manage operations of GLOSA in the Business Layer
    /// </summary>
    public class GLOSABLL : GenericBLL<GLOSA, GLOSADAL, int, GLOSAFinder>
    {
        /// <summary>
        /// Class constructor with LoginInfo Params
        /// </summary>
        /// <param name="li"></param>
        public GLOSABLL(LoginInfo li)
            : base(li)
        {
        }

        #region Constants
        //Private Const
        private const string KEY_IdGlosaWeb = "IdGlosaWeb";
        /// <summary>
        /// Column keys for the GLOSAWeb grid. ConvertListGlosaWebToVGrid uses them as
        /// VGridColumn.Key values. PersistModifiedRows finds columns with FirstColumnIndexByKey
        /// using KEY_IdGlosaWeb and KEY_Seccion, so both sides must keep the same strings for the
        /// lookup to hit the intended columns.
        /// </summary>
        private const string KEY_NumeroPedimento = "NumeroPedimento";
        private const string KEY_PatenteAduanal = "PatenteAduanal";
        private const string KEY_ClaveAduana = "ClaveAduana";
        /// <summary>
        /// KEY_Seccion marks the only column whose cells ConvertListGlosaWebToVGrid can make
        /// editable. Besides the hidden id, it is the only column PersistModifiedRows reads back
        /// from dirty rows.
        /// </summary>
        private const string KEY_Seccion = "Seccion";
        private const string KEY_FechaPago = "FechaPago";
        private const string KEY_ValorMercanciaAduana = "ValorMercanciaAduana";
        private const string KEY_IVAMercanciaAduana = "IVAMercanciaAduana";

        #endregion

        #region Inserts
        /// <summary>
        /// Method to Insert General Data.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertGeneralData(GLOSA param)
        {
            // Each call builds its own GLOSADAL and hands it this BLL's mapper. That is the same
            // object on which the transaction below is begun, committed or rolled back.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                // Both the company lookup and the insert sit between this BeginTransaction and the
                // CommitTransaction further down. A throw from either one sends control to the
                // rollback branches instead of the commit.
                mapper.BeginTransaction();

                //Variables
                string CPgetClave = string.Empty;
                string CPgetMunicipio = string.Empty;
                string CPgetEstado = string.Empty;
                EntidadDAL entidaddal = new EntidadDAL();
                EntidadFinder entidadfinder = new EntidadFinder();
                IList<Entidad> ilEntidad = new List<Entidad>();
                // The lookup criteria come from the GLOSA record itself: RFC, contributor name as
                // RazonSocial, and contributor street as Dir1.
                entidadfinder.RFC = param.RFC;
                entidadfinder.RazonSocial = param.ContributorName;
                entidadfinder.Dir1 = param.ContributorStreet;
                // SelectCompanyNameForGLOSA returns the matching entities. With no match the list
                // is empty and param.CompanyNumber keeps whatever value the caller gave it.
                ilEntidad = entidaddal.SelectCompanyNameForGLOSA(entidadfinder);
                // Only the first match counts. With two matching entities, the NumeroEntidad at
                // index 0 is copied into param.CompanyNumber. Because param is the caller's
                // object, the caller also sees the new number after the method returns.
                if (ilEntidad.Count > 0)
                    param.CompanyNumber = ilEntidad[0].NumeroEntidad;

                // The insert runs only after CompanyNumber is resolved, so the stored general data
                // carries the looked-up company number whenever a match was found.
                dal.InsertGeneralData(param);
                // Commit is reached only when both the lookup and the insert returned without
                // throwing.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                // The SupplyTrackException clause must precede catch (Exception), which C#
                // enforces, so errors of this type skip the wrapping below. Rollback runs only
                // when the mapper reports a started session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The same exception object is rethrown, so callers receive the original
                // SupplyTrackException type and message after the rollback.
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other exception is wrapped in SupplyTrackUnhandledException with the
                // original exception, Connection, li.Login and the absolute URI of the current
                // request. Building it reads HttpContext.Current, so this branch expects an
                // ASP.NET request to be in progress.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListGeneralData(GLOSA param)
        {
            // Unlike InsertGeneralData, no company lookup runs here, so CompanyNumber is stored as
            // the caller set it. The whole GLOSA goes to InsertListGeneralData under a single
            // transaction.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
       
                dal.InsertListGeneralData(param);
                // Commit follows the single DAL call. If that call throws, the catch blocks below
                // roll back when a session is open and then rethrow.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Same wrapping as in InsertGeneralData: the original exception, the connection,
                // the login and the request URL travel inside SupplyTrackUnhandledException.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Containers.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertContainers(GLOSA param)
        {
            // Thin transactional wrapper. param reaches InsertContainers without checks; the only
            // work here is begin, call and commit, or a guarded rollback and rethrow on failure.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                // Each Insert wrapper opens and commits its own transaction. A caller that runs
                // InsertContainers, then InsertPedimentoCases, then InsertPedimentoContributions
                // gets three separate commits, so a throw in the third leaves the first two
                // already committed.
                mapper.BeginTransaction();
                dal.InsertContainers(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                // Rollback is guarded by IsSessionStarted, so it is skipped when the mapper
                // reports no started session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Pedimento Cases.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPedimentoCases(GLOSA param)
        {
            // Passes param unchanged to InsertPedimentoCases inside its own transaction. A
            // SupplyTrackException from the DAL reaches the caller as it is; anything else arrives
            // wrapped.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPedimentoCases(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Pedimento Contributions.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPedimentoContributions(GLOSA param)
        {
            // Pedimento-level contributions go through InsertPedimentoContributions in one
            // transaction. InsertPartidaContributions sends the same kind of GLOSA object to a
            // different, partida-level DAL method.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPedimentoContributions(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Destinatarios.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertRecipients(GLOSA param)
        {
            // The summary speaks of Destinatarios, but the DAL method called is InsertRecipients.
            // The list method with the Destinatarios wording, InsertListDestinatariosMercancia,
            // calls another DAL method.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertRecipients(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PartidaPermissions.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPartidaPermissions(GLOSA param)
        {
            // Sends param to InsertPartidaPermissions in its own transaction. The list-style
            // counterpart, InsertListPermisosPartida, sits in the InsertsFromLayout region.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPartidaPermissions(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PartidaRates.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPartidaRates(GLOSA param)
        {
            // Same begin, call and commit shape, delegating to InsertPartidaRates. Rates at
            // pedimento level go through InsertPedimentoRates instead, which calls
            // InsertTasasPedimento.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPartidaRates(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Correcciones.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertCorrections(GLOSA param)
        {
            // Corrections go to InsertCorrections in one transaction. The list-style rectification
            // insert is InsertListRectificaciones, which uses its own DAL method.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertCorrections(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert AutomatedSelection.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertAutomatedSelection(GLOSA param)
        {
            // Delegates to InsertAutomatedSelection inside a single transaction. The list-style
            // counterpart InsertListAutomatedSelection calls a separately named DAL method.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertAutomatedSelection(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert TransportMerchandise.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertTransportMerchandise(GLOSA param)
        {
            // Delegates to InsertTransportMerchandise in a single transaction.
            // InsertListTransportMerchandise, right below, has the same shape but a different DAL
            // entry point.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertTransportMerchandise(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListTransportMerchandise(GLOSA param)
        {
            // Identical in structure to InsertTransportMerchandise except for the DAL method,
            // InsertListTransportMerchandise. param is again the whole GLOSA, passed unchanged.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListTransportMerchandise(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Invoices.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertInvoices(GLOSA param)
        {
            // Invoices are written through InsertInvoices inside one transaction. The list variant
            // is InsertListInvoices in the InsertsFromLayout region.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertInvoices(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PedimentoAccounts.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPedimentoAccounts(GLOSA param)
        {
            // Delegates to InsertPedimentoAccounts. Account data under the customs wording goes
            // through InsertCustomsAccount, which calls InsertCuentasAduaneras, a different DAL
            // method.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPedimentoAccounts(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PedimentoComments.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPedimentoComments(GLOSA param)
        {
            // Pedimento-level comments go to InsertPedimentoComments. Partida-level comments use
            // InsertPartidaComments, which calls InsertObervacionesPartida.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPedimentoComments(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Partidas.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPartidas(GLOSA param)
        {
            // Delegates to InsertPartidas in a single transaction. If the DAL throws, the commit
            // is never reached and the guarded rollback runs before the exception leaves the
            // method.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPartidas(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PartidaCases.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPartidaCases(GLOSA param)
        {
            // Partida cases go to InsertPartidaCases. Pedimento-level cases use
            // InsertPedimentoCases above, with the same transaction handling.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPartidaCases(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PartidaContributions.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPartidaContributions(GLOSA param)
        {
            // Delegates to InsertPartidaContributions. See InsertPedimentoContributions for the
            // pedimento-level write, which has the same wrapper shape.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertPartidaContributions(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PedimentoDifferences.
        /// </summary>
        /// <param name="param"></param>
        public void InsertPedimentoDifferences(GLOSA param)
        {
            // Same pattern as the other wrappers, written with braces around the rollback; it
            // delegates to InsertPedimentoDifferences.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.InsertPedimentoDifferences(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Guides.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertGuides(GLOSA param)
        {
            // The BLL name is InsertGuides but the DAL entry point is InsertGlosaGuias, so a
            // search for one name will not find the other.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertGlosaGuias(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Dates.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertDates(GLOSA param)
        {
            // InsertDates calls InsertFechasPedimento on the DAL. The list variant is
            // InsertListFechasPedimento.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertFechasPedimento(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert PedimentoRates.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPedimentoRates(GLOSA param)
        {
            // InsertPedimentoRates maps to the DAL's InsertTasasPedimento, and its list variant is
            // InsertListTasasPedimento.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertTasasPedimento(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert MerchandiseRelease.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertMerchandiseRelease(GLOSA param)
        {
            // InsertMerchandiseRelease maps to InsertDescargoMercancia.
            // InsertListDescargoMercancia is the list counterpart.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertDescargoMercancia(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Mecancia.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertMerchandise(GLOSA param)
        {
            // InsertMerchandise maps to InsertGlosaMercancia. Its list counterpart is
            // InsertListMercancia.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertGlosaMercancia(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert CustomsAccount.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertCustomsAccount(GLOSA param)
        {
            // InsertCustomsAccount maps to InsertCuentasAduaneras. The list counterpart is
            // InsertListCuentasAduaneras.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertCuentasAduaneras(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Comments of the Partida.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertPartidaComments(GLOSA param)
        {
            // InsertPartidaComments maps to the DAL's InsertObervacionesPartida. The list
            // counterpart is InsertListObservacionesPartida.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertObervacionesPartida(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to Insert Incidents.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void InsertIncidents(GLOSA param)
        {
            // InsertIncidents maps to InsertGlosaIncidencias. InsertListIncidencias is the list
            // counterpart.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertGlosaIncidencias(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion

        #region Selects
        /// <summary>
        /// Method to Select General Data.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectGeneralData(GLOSA param)
        {
            // The empty list is only a placeholder. On success the DAL's list replaces it, and on
            // failure the method throws, so callers never receive it. This read still runs inside
            // a transaction that is committed after the select.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectGeneralData(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Method to Select info from the GLOSAF finder.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectGLOSAPedimentos(GLOSAFinder param)
        {
            // Selects by a GLOSAFinder instead of a GLOSA. ObtenerStatusPedimentosXCarga calls it
            // with only IdFileLoaded set, to get the pedimentos of one loaded file.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectGLOSAPedimentos(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        #endregion

        #region Updates

        /// <summary>
        /// Method to Update GLOSA Web.
        /// </summary>
        /// <param name="param"></param>
        public void SetGLOSAWeb(GLOSAWeb param)
        {
            // Only a catch (Exception) clause exists here. A SupplyTrackException from SetGLOSAWeb
            // is therefore wrapped too, unlike in the insert wrappers, which rethrow it unchanged.
            GLOSADAL dal = new GLOSADAL();
            GLOSA gloBl = new GLOSA();
            GLOSAFinder finderGlo = new GLOSAFinder();
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                dal.SetGLOSAWeb(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method to determine seccion aduanera.
        /// </summary>
        /// <returns></returns>
        public string DetermineSeccion(string patente, string pedimento, string aduana, DateTime paymentDate)
        {
            // Packs patente as PatenteAduanal, pedimento as NumeroPedimento, aduana as ClaveAduana
            // and paymentDate as FechaPago into a GLOSAWeb, then returns the section string the
            // DAL derives. No transaction is opened and nothing is caught, so exceptions reach the
            // caller unwrapped.
            string Result = string.Empty;

            GLOSADAL dal = new GLOSADAL();
            GLOSAWeb objParam = new GLOSAWeb();

            objParam.PatenteAduanal = patente;
            objParam.NumeroPedimento = pedimento;
            objParam.ClaveAduana = aduana;
            objParam.FechaPago = paymentDate;

            return Result = dal.DetermineSeccion(objParam);
        }

        /// <summary>
        /// Method to Select Max Payment Date from GLOSA Web
        /// </summary>
        /// <returns></returns>
        public DateTime? SelectMaxPaymentDateGLOSAWeb()
        {
            // Returns the DAL's nullable date directly, so a null from the DAL reaches the caller
            // as it is. No transaction is begun here, and exceptions are rethrown without being
            // wrapped.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                return dal.SelectMaxPaymentDateGLOSAWeb();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }
        #endregion

        #region Reports

        /// <summary>
        /// Method to Select Files to Create The Report GLOSA General.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectGeneral(GLOSAFinder param)
        {
            // Result has no initial value. The compiler accepts the final return because both
            // catch clauses end in a throw, leaving the successful assignment as the only path to
            // it.
            IList<GLOSA> Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            // Writes the Culture of li onto the caller's finder before the report query, replacing
            // any Culture the caller set. The change stays on param after the method returns.
            param.Culture = li.Culture;
            try
            {
                mapper.BeginTransaction();
                // The report rows come from SelectGLOSAGeneral, a DAL method whose name differs
                // from this BLL method's name.
                Result = dal.SelectGLOSAGeneral(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        #endregion

        #region Insert Automated

        /// <summary>
        /// Método para traer la información del GLOSA de una patente, un pedimento y una sección aduanera.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSA SelectGLOSAPedimentoForInsert(GLOSAFinder param)
        {
            // Returns a single GLOSA rather than a list, selected by the finder's patente,
            // pedimento and section according to the summary. The DAL's result is passed back
            // unchanged.
            GLOSA Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectGLOSAPedimentoForInsert(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Rethrown without wrapping after the guarded rollback, the same handling the
                // insert wrappers use.
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la información del GLOSA501.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSA SelectGLOSA501(GLOSAFinder param)
        {
            // Single-record read through SelectGLOSA501 inside its own transaction. SelectMapeo501
            // further down is a separate DAL query with the same number in its name.
            GLOSA Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectGLOSA501(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la información del GLOSA505.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectGLOSA505(GLOSAFinder param)
        {
            // No transaction here, and a single catch wraps every exception, SupplyTrackException
            // included, in SupplyTrackUnhandledException. Contrast SelectMapeo505, which runs
            // inside a transaction.
            IList<GLOSA> Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                Result = dal.SelectGLOSA505(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Método para traer la información del pedimento de una patente, un pedimento y una sección aduanera.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Pedimento SelectPedimentoForInsert(GLOSAFinder param)
        {
            // Returns a Pedimento, not a GLOSA, from SelectPedimentoForInsert. The read runs in a
            // transaction that is committed right after the call.
            Pedimento Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectPedimentoForInsert(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer el objeto necesario para actualizar o guardar un pedimento desde la vista en modo 
        /// de Insert Automático
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSAPedimentoProperties ST_CreatePedimentoFromGLOSA(GLOSAFinder param)
        {
            // No transaction is opened around ST_CreatePedimentoFromGLOSA, and every exception is
            // wrapped. The returned GLOSAPedimentoProperties is passed through exactly as the DAL
            // built it.
            GLOSAPedimentoProperties objRespuesta;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                objRespuesta = dal.ST_CreatePedimentoFromGLOSA(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return objRespuesta;
        }
        /// <summary>
        /// Metodo para traer el objeto necesario para actualizar o guardar un pedimento desde el servicio   
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSAPedimentoProperties ST_CreatePedimentoFromGLOSAData(GLOSAFinder param)
        {
            // CreatePedimentoAutomatically calls this once per finder. With no transaction here,
            // each item's DAL call stands alone. A failure is wrapped and ends that loop after
            // earlier items' calls have already run.
            GLOSAPedimentoProperties objRespuesta;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                objRespuesta = dal.ST_CreatePedimentoFromGLOSAData(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return objRespuesta;
        }

        /// <summary>
        /// Metodo para traer el objeto necesario para actualizar o guardar un pedimento desde la vista en modo 
        /// de Manual.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSAPedimentoProperties ST_SelectPedimentoFromGLOSA(GLOSAFinder param)
        {
            // Transactional read used by ObtenerStatusPedimentosXCarga and
            // GetPedimentoStatusByDates for each pedimento. Every call opens and commits its own
            // transaction, so a batch of five pedimentos means five separate transactions.
            GLOSAPedimentoProperties objRespuesta;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                objRespuesta = dal.ST_SelectPedimentoFromGLOSA(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return objRespuesta;
        }

        /// <summary>
        /// Metodo para traer el objeto necesario para actualizar o guardar un pedimento desde la vista en modo 
        /// de SelectUploadReference
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSAPedimentoProperties SelectUploadReference(int param)
        {
            // Looks up by a plain int rather than a finder. It returns the same
            // GLOSAPedimentoProperties type as the ST_ methods, under its own transaction.
            GLOSAPedimentoProperties objRespuesta;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                objRespuesta = dal.SelectUploadReference(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return objRespuesta;
        }

        /// <summary>
        /// Método para traer las contribuciones del GLOSA para guardar a nivel pedimento
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GlosaContribuciones> SelectContribucionesGLOSA_NivelPedimento(GLOSAFinder param)
        {
            // Calls the DAL without opening a transaction and wraps any exception,
            // SupplyTrackException included, together with the request URL.
            IList<GlosaContribuciones> lstRespuesta;
            GLOSADAL dal = new GLOSADAL();

            try
            {
                lstRespuesta = dal.SelectContribucionesGLOSA_NivelPedimento(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRespuesta;
        }
        /// <summary>
        /// Método para traer las contribuciones del GLOSA para guardar a nivel partida
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GlosaContribuciones> SelectContribucionesGLOSA_NivelPartida(GLOSAFinder param)
        {
            // Partida-level counterpart of SelectContribucionesGLOSA_NivelPedimento, with the same
            // handling: no transaction, and every exception wrapped.
            IList<GlosaContribuciones> lstRespuesta;
            GLOSADAL dal = new GLOSADAL();

            try
            {
                lstRespuesta = dal.SelectContribucionesGLOSA_NivelPartida(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRespuesta;
        }
        /// <summary>
        /// Metodo para trar la informacion de las rectificaciones del GLOSA para guardar a nivel pedimento
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSARectificaciones> SelectGLOSARectificaciones(GLOSAFinder param)
        {
            // Rectifications are read the same way as the contributions above: a direct DAL call,
            // no transaction, and every exception wrapped.
            IList<GLOSARectificaciones> lstRespuesta;
            GLOSADAL dal = new GLOSADAL();
            try
            {
                lstRespuesta = dal.SelectGLOSARectificaciones(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRespuesta;
        }
        /// <summary>
        /// Método para traer la información del GLOSA7\100.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Pedimento SelectGLOSAPedimentoHeader(GLOSAFinder param)
        {
            // Returns a Pedimento built by SelectGLOSAPedimentoHeader inside its own transaction.
            // SupplyTrackException passes through unwrapped.
            Pedimento Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectGLOSAPedimentoHeader(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        #region Mapeo GLOSA

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA501 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSA SelectMapeo501(GLOSAFinder param)
        {
            // The GLOSA placeholder is discarded on success, because the DAL result replaces it.
            // This 501 mapping select returns one record, while the other SelectMapeo methods here
            // return lists.
            GLOSA Result = new GLOSA();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo501(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA502 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo502(GLOSAFinder param)
        {
            // List-returning mapping read for 502. Like every SelectMapeo method, it runs in its
            // own transaction and passes the DAL list through without filtering or sorting.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo502(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA504 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo504(GLOSAFinder param)
        {
            // Same shape as SelectMapeo502, calling SelectMapeo504. The finder goes through
            // unmodified, so all selection happens in the DAL.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo504(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA505 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo505(GLOSAFinder param)
        {
            // Mapping read for 505 inside a transaction. SelectGLOSA505 above reads through a
            // different DAL method without one, and SelectInvoicefromGLOSA505Map below returns
            // invoices instead of GLOSA rows.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo505(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA510 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo510(GLOSAFinder param)
        {
            // Calls SelectMapeo510 between begin and commit. On a SupplyTrackException the guarded
            // rollback runs and the same exception is rethrown.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo510(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA520 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo520(GLOSAFinder param)
        {
            // Delegates to SelectMapeo520. Commit follows the read, so a throw during the read
            // triggers the guarded rollback instead of the commit.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo520(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA556 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo556(GLOSAFinder param)
        {
            // Delegates to SelectMapeo556. The placeholder list is replaced on success and never
            // returned on a throw.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo556(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA511 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo511(GLOSAFinder param)
        {
            // Delegates to SelectMapeo511 with no parameter checks, so a finder with no criteria
            // set goes to the DAL as it is.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo511(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA551 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo551(GLOSAFinder param)
        {
            // Delegates to SelectMapeo551 with the usual handling: SupplyTrackException is
            // rethrown, and other exceptions are wrapped with the connection, login and request
            // URL.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo551(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA554 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo554(GLOSAFinder param)
        {
            // Delegates to SelectMapeo554. The rows come back in whatever order the DAL returns
            // them and are not touched here.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo554(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA557 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo557(GLOSAFinder param)
        {
            // Delegates to SelectMapeo557 in its own transaction. The caller's finder is not
            // modified, unlike in SelectGeneral, which writes Culture onto it.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo557(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA503 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo503(GLOSAFinder param)
        {
            // Delegates to SelectMapeo503. The list is returned only after CommitTransaction
            // completes, so a failing commit also goes through the catch paths.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo503(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA506 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo506(GLOSAFinder param)
        {
            // Delegates to SelectMapeo506. As with the other mapping reads, it returns the DAL's
            // list instance itself rather than the placeholder assigned above.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo506(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA509 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo509(GLOSAFinder param)
        {
            // Delegates to SelectMapeo509 inside a transaction. An empty result from the DAL is
            // returned as it is, with no special case here.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo509(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA512 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo512(GLOSAFinder param)
        {
            // Delegates to SelectMapeo512. Errors of the application's own exception type keep
            // their type, and others are wrapped.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo512(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA558 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo558(GLOSAFinder param)
        {
            // Delegates to SelectMapeo558 with the shared mapper, committed right after the read.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo558(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA507 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo507(GLOSAFinder param)
        {
            // Delegates to SelectMapeo507. Nothing is cached, so repeated calls hit the DAL each
            // time.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo507(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA508 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo508(GLOSAFinder param)
        {
            // Delegates to SelectMapeo508, with the same begin, read, commit sequence and the same
            // guarded rollback on failure.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo508(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA552 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo552(GLOSAFinder param)
        {
            // Delegates to SelectMapeo552. The finder object is shared with the DAL call, so
            // anything the DAL sets on it is visible to the caller.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo552(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA553 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo553(GLOSAFinder param)
        {
            // Delegates to SelectMapeo553 in its own transaction. Wrapped errors carry the request
            // URL, so this path expects an HTTP request context.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo553(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA555 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo555(GLOSAFinder param)
        {
            // Delegates to SelectMapeo555. Like the others, it returns only after the commit
            // succeeds.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo555(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA701 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo701(GLOSAFinder param)
        {
            // Mapping read for 701 through SelectMapeo701, with the same transaction and exception
            // handling as the 5xx mapping reads above.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo701(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Metodo para traer la informacion del pedimento en GLOSA7\702 para ser mapeado.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> SelectMapeo702(GLOSAFinder param)
        {
            // Mapping read for 702 through SelectMapeo702. It is the last of the SelectMapeo
            // group, and its result is returned unchanged.
            IList<GLOSA> Result = new List<GLOSA>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectMapeo702(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        /// <summary>
        /// Método para obtener las facturas del glosa505
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<FacturaCompra> SelectInvoicefromGLOSA505Map(GLOSAFinder param)
        {
            // Returns FacturaCompra rows rather than GLOSA rows, read through
            // SelectInvoicefromGLOSA505Map in its own transaction.
            IList<FacturaCompra> Result = new List<FacturaCompra>();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                Result = dal.SelectInvoicefromGLOSA505Map(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        #endregion

        #region InsertsFromLayout

        /// <summary>
        /// Method to Select the invoice status of the GLOSA.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GLOSAInvoiceProperties ST_SelectGLOSAInvoiceStatus(GLOSA param)
        {
            // Reads the invoice status of a GLOSA into GLOSAInvoiceProperties. The new instance
            // assigned here is replaced by the DAL result on success.
            GLOSAInvoiceProperties Result = new GLOSAInvoiceProperties();
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                Result = dal.ST_SelectGLOSAInvoiceStatus(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }

        /// <summary>
        /// Método para insertar el pedimento y Status si es que no existen.
        /// </summary>
        /// <param name="paramIdField"></param>
        /// <param name="paramPatente"></param>
        /// <param name="paramPedimento"></param>
        /// <param name="paramSeccionAduanera"></param>
        /// <param name="paramIdEntidadOperacion"></param>
        /// <param name="paramIdUbicacionPedimento"></param>
        public void GeneraStatusPedimento(int paramIdField, string paramPatente, string paramPedimento, string paramSeccionAduanera, int? paramIdEntidadOperacion, int? paramIdUbicacionPedimento)
        {
            // Resolves which prepedimento, operating entity and location to use, then asks the DAL
            // to create pedimento data from GLOSA. Nothing is returned and nothing is caught, so
            // exceptions from either DAL call reach the caller unwrapped.
            PedimentoDAL dalDatosPedimento = new PedimentoDAL();

            PedimentoFinder objPedimentoFinder = new PedimentoFinder();
            objPedimentoFinder.Patente = paramPatente;
            objPedimentoFinder.NumeroPedimento = paramPedimento;
            objPedimentoFinder.Seccion = paramSeccionAduanera;
            // The pedimento lookup is scoped to LoginInfo.CurrentLoginInfo.IdCompany, read through
            // a static accessor, not to paramIdEntidadOperacion.
            objPedimentoFinder.IdEntidadOperacion = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany;

            GLOSAFinder objGlosaFinder = new GLOSAFinder();
            // CommitChanges is set to false on the finder handed to the DAL. paramIdField,
            // patente, pedimento and section are copied across as IdField, Pedimento, Patente and
            // CustomSection.
            objGlosaFinder.CommitChanges = false;
            objGlosaFinder.IdField = paramIdField;
            objGlosaFinder.Pedimento = paramPedimento;
            objGlosaFinder.Patente = paramPatente;
            objGlosaFinder.CustomSection = paramSeccionAduanera;

            // SelectByGLOSA501 decides which IDs win: a found pedimento supplies all three IDs,
            // and otherwise the caller's values are used.
            Pedimento objDatosPedimento = dalDatosPedimento.SelectByGLOSA501(objPedimentoFinder);
            if (objDatosPedimento != null)
            {
                // A found pedimento overrides the caller. If the stored pedimento has
                // IdEntidadOperacion 12 and paramIdEntidadOperacion is 7, the finder gets 12, and
                // paramIdUbicacionPedimento is ignored in the same way.
                objGlosaFinder.IdPrepedimento = objDatosPedimento.IdPrepedimento;
                objGlosaFinder.IdEntidadOperacion = objDatosPedimento.IdEntidadOperacion;
                objGlosaFinder.IdUbicacionPedimento = objDatosPedimento.IdUbicacionPedimento;
            }
            else
            {
                // With no stored pedimento, the caller's nullable IDs pass through, null included,
                // and IdPrepedimento stays unset on the finder.
                objGlosaFinder.IdEntidadOperacion = paramIdEntidadOperacion;
                objGlosaFinder.IdUbicacionPedimento = paramIdUbicacionPedimento;
            }

            GLOSADAL dalGlosa = new GLOSADAL();
            // The DAL result is discarded. A caller that needs the resulting status has to read it
            // separately, for example through SelectPedimentoStatus.
            dalGlosa.ST_CreatePedimentoFromGLOSAData(objGlosaFinder);
        }

        /// <summary>
        /// Método para generar pedimentos automaticamente al cargar el Excel del GLOSA
        /// </summary>
        /// <param name="lstPedimentos"></param>
        /// <returns></returns>
        public int[] CreatePedimentoAutomatically(IList<GLOSAFinder> lstPedimentos)
        {
            // Counts are returned as a three-element array in the order G, R, Y, matching
            // intCountGreen, intCountRed and intCountYellow.
            int[] intCountStatus = new int[3];
            int intCountGreen = 0, intCountRed = 0, intCountYellow = 0;

            GLOSAPedimentoProperties lstResultados = new GLOSAPedimentoProperties();

            IList<SupplyTrack.Objects.AlternativeAddress> lstAddress = new List<SupplyTrack.Objects.AlternativeAddress>();
            EntidadBLL bllEntidades = new EntidadBLL(this.li);
            // The alternative addresses are loaded once, before the loop, and reused for every
            // finder in the list.
            lstAddress = bllEntidades.SelectCompanyAlternativeAddresses();
            SupplyTrack.Objects.AlternativeAddress objAddress = new SupplyTrack.Objects.AlternativeAddress();

            foreach (GLOSAFinder objItem in lstPedimentos)
            {
                // Both IDs are chosen from the same address list using the same four values: RFC,
                // contributor name, ContributorCP and street. The results overwrite properties on
                // the finder objects in the caller's list.
                objItem.IdEntidadOperacion = SupplyTrack.Objects.AlternativeAddress.ChooseEntityID(lstAddress, objItem.RFC, objItem.ContributorName, objItem.ContributorCP, objItem.ContributorStreet);
                objItem.IdUbicacionPedimento = SupplyTrack.Objects.AlternativeAddress.ChooseLocationID(lstAddress, objItem.RFC, objItem.ContributorName, objItem.ContributorCP, objItem.ContributorStreet);

                // Calls this instance's ST_CreatePedimentoFromGLOSAData, which opens no
                // transaction. A failure throws out of the loop, so no counts are returned, even
                // though the items before it have already been processed.
                lstResultados = ST_CreatePedimentoFromGLOSAData(objItem);

                // A null result adds to no counter.
                if (lstResultados != null)
                {
                    // Statuses other than the three literals, including a null PedimentoStatus,
                    // match no case and are skipped. Example: results G, G, R, a null object and X
                    // give counts 2, 1, 0.
                    switch (lstResultados.PedimentoStatus)
                    {
                        case "G":
                            intCountGreen += 1;
                            break;
                        case "R":
                            intCountRed += 1;
                            break;
                        case "Y":
                            intCountYellow += 1;
                            break;
                    }
                }
            }
            intCountStatus[0] = intCountGreen;
            intCountStatus[1] = intCountRed;
            intCountStatus[2] = intCountYellow;

            // The array has length three in every case, so an empty input list returns three
            // zeros.
            return intCountStatus;
        }

        /// <summary>
        /// Method to Insert a list of Guides.
        /// </summary>
        /// <param name="param"></param>
        public void InsertListGuias(GLOSA param)
        {
            // List counterpart of InsertGuides. The DAL's InsertListGuias receives the whole GLOSA
            // within one transaction.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                // Each list insert in this region commits on its own. A layout load that calls
                // several of them in turn is committed piece by piece, not as one unit.
                dal.InsertListGuias(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListContainers(GLOSA param)
        {
            // List counterpart of InsertContainers. InsertListContainers on the DAL gets the whole
            // GLOSA under one transaction.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListContainers(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListInvoices(GLOSA param)
        {
            // List counterpart of InsertInvoices, calling InsertListInvoices with the usual begin,
            // commit and guarded rollback.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListInvoices(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        public void InsertListFechasPedimento(GLOSA param)
        {
            // List counterpart of InsertDates. Both end in the DAL's Fechas methods, this one in
            // InsertListFechasPedimento.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListFechasPedimento(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPedimentoCases(GLOSA param)
        {
            // List counterpart of InsertPedimentoCases, calling InsertListPedimentoCases in its
            // own transaction.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPedimentoCases(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPedimentoAccounts(GLOSA param)
        {
            // List counterpart of InsertPedimentoAccounts. InsertListCuentasAduaneras, further
            // down, is a separate account-related list insert.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPedimentoAccounts(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListTasasPedimento(GLOSA param)
        {
            // List counterpart of InsertPedimentoRates, calling InsertListTasasPedimento.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListTasasPedimento(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListContribuciones(GLOSA param)
        {
            // Calls InsertListContribuciones. Partida contributions and partida contribution rates
            // have their own list methods further down, each with a separate transaction.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListContribuciones(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPedimentoComments(GLOSA param)
        {
            // List counterpart of InsertPedimentoComments, calling InsertListPedimentoComments.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPedimentoComments(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListDescargoMercancia(GLOSA param)
        {
            // List counterpart of InsertMerchandiseRelease, calling InsertListDescargoMercancia.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListDescargoMercancia(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListDestinatariosMercancia(GLOSA param)
        {
            // Calls InsertListDestinatariosMercancia. On the single-record side, recipients go
            // through InsertRecipients.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListDestinatariosMercancia(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPartidas(GLOSA param)
        {
            // List counterpart of InsertPartidas, calling InsertListPartidas with the usual
            // wrapping of unexpected exceptions.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPartidas(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListMercancia(GLOSA param)
        {
            // List counterpart of InsertMerchandise, calling InsertListMercancia.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListMercancia(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPermisosPartida(GLOSA param)
        {
            // List counterpart of InsertPartidaPermissions, calling InsertListPermisosPartida.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPermisosPartida(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPartidaCases(GLOSA param)
        {
            // List counterpart of InsertPartidaCases, calling InsertListPartidaCases.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPartidaCases(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListCuentasAduaneras(GLOSA param)
        {
            // List counterpart of InsertCustomsAccount, calling InsertListCuentasAduaneras.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListCuentasAduaneras(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListTasasContribucionesPartida(GLOSA param)
        {
            // Calls InsertListTasasContribucionesPartida. The single-record side has no method
            // with this exact DAL name; the nearest is InsertPartidaRates.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListTasasContribucionesPartida(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPartidaContributions(GLOSA param)
        {
            // List counterpart of InsertPartidaContributions, calling
            // InsertListPartidaContributions.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPartidaContributions(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListObservacionesPartida(GLOSA param)
        {
            // List counterpart of InsertPartidaComments, calling InsertListObservacionesPartida.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListObservacionesPartida(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListRectificaciones(GLOSA param)
        {
            // Calls InsertListRectificaciones. On the single-record side, corrections go through
            // InsertCorrections.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListRectificaciones(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListPedimentoDifferences(GLOSA param)
        {
            // List counterpart of InsertPedimentoDifferences, calling
            // InsertListPedimentoDifferences.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListPedimentoDifferences(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListAutomatedSelection(GLOSA param)
        {
            // List counterpart of InsertAutomatedSelection, calling InsertListAutomatedSelection.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListAutomatedSelection(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertListIncidencias(GLOSA param)
        {
            // List counterpart of InsertIncidents, calling InsertListIncidencias. It is the last
            // of the layout list inserts.
            GLOSADAL dal = new GLOSADAL();
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dal.InsertListIncidencias(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion



        #region Insert pedimento from grid

        /// <summary>
        /// Method to count the lines of a reader.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public int countWithReadLine(StreamReader reader)
        {
            // Counts lines from the reader's current position to the end and leaves the reader
            // exhausted, so the caller must rewind or reopen it before reading again. An empty
            // stream gives 0. Text a, newline, b, newline gives 2, and the same text without the
            // final newline also gives 2, because ReadLine returns no extra empty line after a
            // trailing newline.
            int idx = 0;            
            while (reader.ReadLine() != null)
                idx++;

            return idx;
        }
        /// <summary>
        /// Método para el linkeado de la información.
        /// </summary>
        /// <param name="idPrepedimento"></param>
        public void LinkPedimentoDetails(int idPrepedimento)
        {
            // Pairs each pending prepedimento detail with an available item of the same HTSCode.
            // It writes that item's Sec and IdPartida onto the detail through
            // UpdateIdPartidaAndSection.
            PrepedimentoDetailBLL detailBLL = new PrepedimentoDetailBLL(this.li);
            IList<LinkInvoiceImportExport> lstPedimentoDetail = detailBLL.SelectPendingLinkedDetails(idPrepedimento);
            // Both lists are fetched once, before matching, and are not refreshed after updates.
            // The same available item can therefore be assigned to several pending details with
            // that HTSCode.
            IList<LinkInvoiceImportExport> lstDetailsAvailable = detailBLL.SelectAvailableItems(idPrepedimento);

            // A null or empty list means no updates. Both lists are checked, so nothing is
            // dereferenced when either select returns null.
            if (lstPedimentoDetail != null && lstPedimentoDetail.Count > 0)
            {
                foreach (LinkInvoiceImportExport objPedimentoDetail in lstPedimentoDetail)
                {
                    if (lstDetailsAvailable != null && lstDetailsAvailable.Count > 0)
                    {
                        foreach (LinkInvoiceImportExport objDetailAvailable in lstDetailsAvailable)
                        {
                            // Matching uses equality of HTSCode alone; section and partida play no
                            // part in choosing the pair.
                            if (objPedimentoDetail.HTSCode == objDetailAvailable.HTSCode)
                            {
                                detailBLL.UpdateIdPartidaAndSection(objDetailAvailable.Sec, objDetailAvailable.IdPartida, objPedimentoDetail.IdDetallePrepedimento, idPrepedimento);
                                // The break keeps only the first match. Example: a pending detail
                                // with code A, and available items A in section 1 and A in section
                                // 2; the detail gets section 1 and its IdPartida. A pending code B
                                // with no available B stays unlinked.
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region GLOSAWeb

        /// <summary>
        /// Method to select the GLOSA Web records of a payment period.
        /// </summary>
        /// <param name="PaymentDateFrom"></param>
        /// <param name="PaymentDateTo"></param>
        /// <param name="WithSeccionNull"></param>
        /// <param name="onlySeccionNotAutomated"></param>
        /// <returns></returns>
        public IList<GLOSAWeb> selectGLOSAWebByPeriod(DateTime PaymentDateFrom, DateTime PaymentDateTo, bool WithSeccionNull, bool onlySeccionNotAutomated)
        {
            IList<GLOSAWeb> Result;
            GLOSADAL dal = new GLOSADAL();
            dal.Map = mapper;

            try
            {
                // The date range and the two section flags are passed unchanged to the DAL through
                // a GLOSAWebFinder. How WithSeccionNull and OnlySeccionNotAutomated narrow the
                // period is decided there.
                GLOSAWebFinder finder = new GLOSAWebFinder();
                finder.PaymentDateFrom = PaymentDateFrom;
                finder.PaymentDateTo = PaymentDateTo;
                finder.WithSeccionNull = WithSeccionNull;
                finder.OnlySeccionNotAutomated = onlySeccionNotAutomated;

                mapper.BeginTransaction();
                // The read runs inside its own transaction, committed before the list is returned.
                Result = dal.selectGLOSAWebByPeriod(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        /// <summary>
        /// Method to save the section of the modified rows of the grid.
        /// </summary>
        /// <param name="objvgrid"></param>
        /// <returns></returns>
        public string PersistModifiedRows(VGrid objvgrid)
        {
            // Returns null when the grid is null, has no rows, or every dirty row passed the
            // length check. Otherwise it returns the SizeSection resource text. Only rows reported
            // by GetDirtyRows are examined.
            string error = null;
            if (objvgrid != null && objvgrid.RowsCount > 0)
            {
                //Get the rows with state modified
                IList<VGridRow> rows = objvgrid.GetDirtyRows();

                // Updates go through this DAL object directly, with no transaction or catch here.
                // Rows handled before an exception from parsing or from the DAL have already been
                // passed to ManuallyUpdateSection when the exception leaves the method.
                GLOSADAL objGLOSA = new GLOSADAL();

                //Get the columns key
                int indIdGlosaWeb = objvgrid.FirstColumnIndexByKey(KEY_IdGlosaWeb);
                // Column positions are looked up by the same KEY_ constants that
                // ConvertListGlosaWebToVGrid used as column keys, so the grid must have been built
                // with those keys.
                int indSec = objvgrid.FirstColumnIndexByKey(KEY_Seccion);

                GLOSAWeb objGLOSAWeb;
                //Foreach row apply the update
                foreach (var row in rows)
                {
                    objGLOSAWeb = new GLOSAWeb();

                    // The hidden id cell must hold integer text, because int.Parse throws on
                    // anything else, empty text included.
                    objGLOSAWeb.IdGlosaWeb = int.Parse(row.GetString(indIdGlosaWeb));
                    objGLOSAWeb.Seccion = row.GetString(indSec);
                    // ModifiedBy comes from li.Login for every row sent to the DAL.
                    objGLOSAWeb.ModifiedBy = this.li.Login;
                    // A null or empty section is skipped with no update and no error message.
                    if (objGLOSAWeb.Seccion != null && objGLOSAWeb.Seccion != string.Empty && objGLOSAWeb.Seccion != "")
                    {
                        // A section is accepted only at exactly one character, matching the
                        // CharLength of 1 on the grid column. Example: dirty rows with sections 3,
                        // empty and 12 give one update for the first, nothing for the second, and
                        // the SizeSection message for the third; the loop still continues to any
                        // later rows.
                        if (objGLOSAWeb.Seccion.Length == 1)
                            objGLOSA.ManuallyUpdateSection(objGLOSAWeb);
                        else
                            error = Resources.SupplyTrack.SizeSection;
                    }                    
                }
            }
            return error;
        }

        /// <summary>
        /// Method to convert a list of GLOSA Web records into a grid.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public VGrid ConvertListGlosaWebToVGrid(IList<GLOSAWeb> list)
        {
            // Builds an eight-column grid in fixed order: IdGlosaWeb (0), NumeroPedimento (1),
            // PatenteAduanal (2), ClaveAduana (3), Seccion (4), FechaPago (5),
            // ValorMercanciaAduana (6) and IVAMercanciaAduana (7). Each row's values are added in
            // that same order.
            VGrid result = new VGrid();

            //Add the column id
            VGridColumn columnKey = new VGridColumn();
            columnKey.Name = KEY_IdGlosaWeb;
            columnKey.Key = KEY_IdGlosaWeb;
            // The id column is hidden but still counts as a column. That is why the section column
            // sits at index 4, and why PersistModifiedRows can read the id back from each row.
            columnKey.Hidden = true;
            result.AddColumn(columnKey);

            //Add the rest of the columns
            VGridColumn columnNumber = new VGridColumn();
            columnNumber.Name = Resources.SupplyTrack.PedimentNumber;
            columnNumber.Key = KEY_NumeroPedimento;
            result.AddColumn(columnNumber);

            VGridColumn columnPatente = new VGridColumn();
            columnPatente.Name = Resources.SupplyTrack.Patent;
            columnPatente.Key = KEY_PatenteAduanal;
            result.AddColumn(columnPatente);

            VGridColumn columnClaveAduana = new VGridColumn();
            columnClaveAduana.Name = Resources.SupplyTrack.Customs;
            columnClaveAduana.Key = KEY_ClaveAduana;
            result.AddColumn(columnClaveAduana);

            VGridColumn columnSeccion = new VGridColumn();
            columnSeccion.Name = Resources.SupplyTrack.Section;
            columnSeccion.Key = KEY_Seccion;
            // CharLength 1 on the section column matches the one-character check in
            // PersistModifiedRows.
            columnSeccion.CharLength = 1;            
            result.AddColumn(columnSeccion);

            VGridColumn columnFechaPago = new VGridColumn();
            columnFechaPago.Name = Resources.SupplyTrack.PaymentDate;
            columnFechaPago.Key = KEY_FechaPago;
            result.AddColumn(columnFechaPago);

            VGridColumn columnValorMercancia = new VGridColumn();
            columnValorMercancia.Name = Resources.SupplyTrack.CustomValue;
            columnValorMercancia.Key = KEY_ValorMercanciaAduana;
            result.AddColumn(columnValorMercancia);            

            VGridColumn columnIVAMercancia = new VGridColumn();
            columnIVAMercancia.Name = Resources.SupplyTrack.CustomsValueVAT;
            columnIVAMercancia.Key = KEY_IVAMercanciaAduana;
            result.AddColumn(columnIVAMercancia);            

            string fechaPago = string.Empty;
            int i = 0;
            //Set the rows
            foreach (var item in list)
            {
                // Payment dates are preformatted as text by culture. Exactly en gives
                // month/day/year, and any other value, en-US included, gives day/month/year. For
                // the fifth day of the third month, en shows 03/05 followed by the year, and other
                // cultures show 05/03.
                if (culture == "en")
                    fechaPago = item.FechaPago.ToString("MM/dd/yyyy");
                else
                    fechaPago = item.FechaPago.ToString("dd/MM/yyyy");



                // Row values must stay in the column order above, because AddRow receives them as
                // a plain object array.
                result.AddRow(new object[]
                              {item.IdGlosaWeb,
                              item.NumeroPedimento,
                              item.PatenteAduanal,
                              item.ClaveAduana,
                              item.Seccion,
                              fechaPago,
                              item.ValorMercanciaAduana,
                              item.IVAMercanciaAduana});

                // Cells[4] is the Seccion column by position, so inserting or reordering columns
                // requires changing this index. The cell is marked editable when the section is
                // null or IsSeccionAutomated is false; otherwise Editable is not set here.
                if (item.Seccion == null || !item.IsSeccionAutomated)
                    result.Rows[i].Cells[4].Editable = true;
                // i tracks the row index in step with AddRow, which relies on each AddRow
                // appending exactly one row to Rows.
                i++;
            }

            return result;
        }

        #endregion

        #region PedimentoStatus
        /// <summary>
        /// Method to select the status of a pedimento.
        /// </summary>
        /// <param name="patente"></param>
        /// <param name="pedimento"></param>
        /// <param name="seccionAduanera"></param>
        /// <returns></returns>
        public PedimentoStatus SelectPedimentoStatus(string patente, string pedimento, string seccionAduanera)
        {
            GLOSADAL dal = new GLOSADAL();

            // All three keys must be non-null and non-empty; otherwise the DAL is not called and
            // null is returned. Example: an empty seccionAduanera returns null even with valid
            // patente and pedimento. DAL exceptions reach the caller unwrapped.
            if (!string.IsNullOrEmpty(patente) && !string.IsNullOrEmpty(pedimento) && !string.IsNullOrEmpty(seccionAduanera))
                return dal.SelectPedimentoStatus(patente, pedimento, seccionAduanera);
            else
                return null;
        }

        /// <summary>
        /// Method to select the details of a pedimento status.
        /// </summary>
        /// <param name="idStatus"></param>
        /// <returns></returns>
        public IList<PedimentoStatusDetail> SelectPedimentoStatusDetails(int idStatus)
        {
            GLOSADAL dal = new GLOSADAL();

            // Details are requested with the culture inherited by this BLL as CultureName. No
            // transaction is opened and exceptions are not wrapped.
            PedimentoStatusFinder finder = new PedimentoStatusFinder();
            finder.IdStatus = idStatus;
            finder.CultureName = culture;

            return dal.SelectPedimentoStatusDetails(finder);
        }
        #endregion

        /// <summary>
        /// Método para obtener los Status de los Pedimentos de una carga
        /// </summary>
        /// <param name="IdFile"></param>
        /// <returns></returns>
        public int[] ObtenerStatusPedimentosXCarga(int IdFile)
        {
            // Counts the statuses of a loaded file's pedimentos in the order G, R, Y, counting
            // only pedimentos whose chosen entity is this company.
            int[] intCountStatus = new int[3];
            int intCountGreen = 0, intCountRed = 0, intCountYellow = 0;

            // Calls go through a second GLOSABLL built with the same li, so the per-pedimento
            // reads use that instance rather than this one.
            GLOSABLL bllGLOSA = new GLOSABLL(this.li);
            GLOSAFinder objGlosaFinder = new GLOSAFinder();
            objGlosaFinder.IdFileLoaded = IdFile;
            // Only IdFileLoaded is set, so the file id alone selects which pedimentos come back.
            IList<GLOSA> lstPedimentosGlosa = bllGLOSA.SelectGLOSAPedimentos(objGlosaFinder);

            EntidadBLL bllEntidad = new EntidadBLL(this.li);
            IList<SupplyTrack.Objects.AlternativeAddress> lstAddress = bllEntidad.SelectCompanyAlternativeAddresses();

            IList<GLOSAFinder> lstPedimentosAgente = new List<GLOSAFinder>();
            IList<GLOSAFinder> lstPedimentosBroker = new List<GLOSAFinder>();
            GLOSAFinder objPedimento;
            int? idEntidadOperacion;

            foreach (GLOSA objItem in lstPedimentosGlosa)
            {
                objPedimento = new GLOSAFinder();
                objPedimento.Patente = objItem.Patente;
                objPedimento.CustomSection = objItem.CustomSection;
                objPedimento.Pedimento = objItem.Pedimento;
                // IdField on each new finder is the file id passed in, not a value read from the
                // GLOSA record. GetPedimentoStatusByDates copies IdField from each record instead.
                objPedimento.IdField = IdFile;

                // The entity is chosen from the alternative addresses using RFC, contributor name,
                // ContributorCP and street. A pedimento joins lstPedimentosBroker only when a
                // value is returned and equals li.IdCompany; a null choice or another id puts it
                // in lstPedimentosAgente.
                idEntidadOperacion = SupplyTrack.Objects.AlternativeAddress.ChooseEntityID(lstAddress, objItem.RFC, objItem.ContributorName, objItem.ContributorCP, objItem.ContributorStreet);
                if (idEntidadOperacion.HasValue && idEntidadOperacion.Value == this.li.IdCompany)
                {
                    lstPedimentosBroker.Add(objPedimento);
                }
                else
                {
                    lstPedimentosAgente.Add(objPedimento);
                }
            }

            foreach (GLOSAFinder objItem in lstPedimentosAgente)
            {
                lstPedimentosBroker.Remove(objItem);
            }

            GLOSAPedimentoProperties objModelResult;
            foreach (GLOSAFinder objItem in lstPedimentosBroker)
            {
                // Each pedimento in lstPedimentosBroker is read with ST_SelectPedimentoFromGLOSA
                // in its own transaction, and its PedimentoStatus picks the counter. Values other
                // than G, R and Y are not counted.
                objModelResult = bllGLOSA.ST_SelectPedimentoFromGLOSA(objItem);

                switch (objModelResult.PedimentoStatus)
                {
                    case "G":
                        intCountGreen += 1;
                        break;
                    case "R":
                        intCountRed += 1;
                        break;
                    case "Y":
                        intCountYellow += 1;
                        break;
                }
            }
            
            // Example: broker pedimentos with statuses Y, G and Y give the array 1, 0, 2.
            intCountStatus[0] = intCountGreen;
            intCountStatus[1] = intCountRed;
            intCountStatus[2] = intCountYellow;

            return intCountStatus;
        }

        #region PedimentosPorFecha

        /// <summary>
        /// Method to select the pedimentos between two dates.
        /// </summary>
        /// <param name="p_dateIni"></param>
        /// <param name="p_dateEnd"></param>
        /// <returns></returns>
        public IList<GLOSA> GetPedimentosByDate(DateTime p_dateIni, DateTime p_dateEnd)
        {
            IList<GLOSA> Result = new List<GLOSA>();
            // The two dates become P_DateIni and P_DateEnd on a GLOSAFinder, and whether the ends
            // are inclusive is decided by the DAL. No transaction is begun here; the catch paths
            // use the usual guarded rollback and wrapping.
            GLOSADAL dal = new GLOSADAL();
            GLOSAFinder glosaFinder = new GLOSAFinder();
            glosaFinder.P_DateIni = p_dateIni;
            glosaFinder.P_DateEnd = p_dateEnd;

            try
            {
                Result = dal.GetPedimentosByDate(glosaFinder);                
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        /// <summary>
        /// Method to select the layout of each given pedimento.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<GLOSA> GetPedimentosLayout(IList<GLOSAFinder> param)
        {
            // Runs one GetPedimentoLayout call per finder and collects the results in input order.
            // An empty input gives an empty list.
            IList<GLOSA> Result = new List<GLOSA>();            
            GLOSADAL dal = new GLOSADAL();            
            try
            {
                GLOSA res;
                foreach (GLOSAFinder item in param)
                {
                    // Each result is added as returned, so the output has one entry per finder,
                    // including any null the DAL gives back.
                    res = dal.GetPedimentoLayout(item);                    
                    Result.Add(res);
                }                
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // A failure on any finder abandons the partial list and throws, so callers get
                // either every layout or an exception.
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return Result;
        }
        /// <summary>
        /// Método para obtener los Status de los Pedimentos de la busqueda por fecha
        /// </summary>
        /// <param name="lstPedimentos"></param>
        /// <returns></returns>
        public int[] GetPedimentoStatusByDates(IList<GLOSA> lstPedimentos)
        {
            // Same G, R, Y tally as ObtenerStatusPedimentosXCarga, but every pedimento in the
            // given list is counted, with no entity filter.
            int[] intCountStatus = new int[3];
            int intCountGreen = 0, intCountRed = 0, intCountYellow = 0;

            GLOSABLL bllGLOSA = new GLOSABLL(this.li);
            
            IList<GLOSAFinder> lstPedimentosBroker = new List<GLOSAFinder>();            
            GLOSAFinder objPedimento;
            
            foreach (GLOSA objItem in lstPedimentos)
            {
                objPedimento = new GLOSAFinder();
                objPedimento.Patente = objItem.Patente;
                objPedimento.CustomSection = objItem.CustomSection;
                objPedimento.Pedimento = objItem.Pedimento;
                // IdField is copied from each GLOSA record rather than taken from a single file
                // id.
                objPedimento.IdField = objItem.IdField;               
                lstPedimentosBroker.Add(objPedimento);
            }
            
            GLOSAPedimentoProperties objModelResult;
            foreach (GLOSAFinder objItem in lstPedimentosBroker)
            {
                // Each lookup uses ST_SelectPedimentoFromGLOSA in its own transaction. A throw
                // stops the tally, and no counts are returned.
                objModelResult = bllGLOSA.ST_SelectPedimentoFromGLOSA(objItem);

                switch (objModelResult.PedimentoStatus)
                {
                    case "G":
                        intCountGreen += 1;
                        break;
                    case "R":
                        intCountRed += 1;
                        break;
                    case "Y":
                        intCountYellow += 1;
                        break;
                }
            }

            // Example: statuses G, R, R and one unrecognized value give 1, 2, 0.
            intCountStatus[0] = intCountGreen;
            intCountStatus[1] = intCountRed;
            intCountStatus[2] = intCountYellow;

            return intCountStatus;
        }
        #endregion

        #endregion
    }
}
