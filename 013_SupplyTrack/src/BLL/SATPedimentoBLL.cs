/*
 * Retrieves customs pedimento records and their child rows through SATPedimentoDAL, then audits
 * SAT-side records against a second set of records keyed by prepedimento id. The first group of
 * methods wraps an IdSATPedimento or IdSATPartida in a fresh SATPedimentoFinder and delegates to
 * one DAL query each. The second group passes an IdPrepedimento or IdPartida straight to the DAL
 * to read the other side of the audit. GetPedimentos_SAT_ML searches SAT records, pairs each with
 * a matching record found through SelectByGLOSA501, keeps only pairs that belong to the logged-in
 * company, and then grades each complete pair by running the per-section comparisons.
 * GetPedimento_SAT_ML is one of those comparisons and sets the semaphore colour for the
 * pedimento-level fields.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using BrimelorD.Logic;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {
               /// <summary>
               /// Builds a finder with only IdSATPedimento set and hands it to
               /// SelectPedimentoFechas. The methods through GetPedimentoPartidas repeat this
               /// pattern, and each calls its own SelectPedimento* query with the same single-key
               /// finder.
               /// </summary>
               public IList<SATPedimentoFecha> GetPedimentoFechas(int IdSATPedimento)
        {
            // Each call creates its own DAL and finder. The class holds no DAL field, so no query
            // state carries over from one call to the next.
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoFechas(finderCD);
        }
        
        
        public IList<SATPedimentoGuia> GetPedimentoGuias(int IdSATPedimento)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoGuias(finderCD);
        }
        
        
        public IList<SATPedimentoIdentificador> GetPedimentoIdentificadores(int IdSATPedimento)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoIdentificadores(finderCD);
        }
        
        
        public IList<SATPedimentoSeleccion> GetPedimentoSelecciones(int IdSATPedimento)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoSelecciones(finderCD);
        }
        
        
        public IList<SATPedimentoTasa> GetPedimentoTasas(int IdSATPedimento)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoTasas(finderCD);
        }
        
        
        public IList<SATPedimentoTransporte> GetPedimentoTransportes(int IdSATPedimento)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoTransportes(finderCD);
        }
        
        
        /// <summary>
        /// Returns the partidas of one SAT pedimento. The methods after this one key their finder
        /// by IdSATPartida instead, so their results are scoped to a single partida rather than to
        /// the whole pedimento.
        /// </summary>
        public IList<SATPartida> GetPedimentoPartidas(int IdSATPedimento)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPedimento = IdSATPedimento;
            return cdDAL.SelectPedimentoPartidas(finderCD);
        }
        
        
        /// <summary>
        /// From here to GetPartidaVehiculos, only IdSATPartida is set on the finder and
        /// IdSATPedimento stays unset. The DAL query therefore receives just the partida id.
        /// </summary>
        public IList<SATPartidaContribucion> GetPartidaContribuciones(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaContribuciones(finderCD);
        }
        
        
        public IList<SATPartidaCuentaAduanera> GetPartidaCuentasAduaneras(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaCuentasAduaneras(finderCD);
        }
        
        
        public IList<SATPartidaIdentificador> GetPartidaIdentificadores(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaIdentificadores(finderCD);
        }
        
        
        public IList<SATPartidaIncidencia> GetPartidaIncidencias(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaIncidencias(finderCD);
        }
        
        
        public IList<SATPartidaPermiso> GetPartidaPermisos(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaPermisos(finderCD);
        }
        
        
        public IList<SATPartidaTasa> GetPartidaTasas(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaTasas(finderCD);
        }
        
        
        public IList<SATPartidaVehiculo> GetPartidaVehiculos(int IdSATPartida)
        {
            SATPedimentoDAL cdDAL = new SATPedimentoDAL();
            SATPedimentoFinder finderCD = new SATPedimentoFinder();
            finderCD.IdSATPartida = IdSATPartida;
            return cdDAL.SelectPartidaVehiculos(finderCD);
        }



        /// <summary>
        /// Reads the comparison-side pedimento by prepedimento id with no finder object.
        /// GetPedimentos_SAT_ML and GetPedimento_SAT_ML use this as the right-hand value of an
        /// audit pair.
        /// </summary>
        public SATPedimento GetPedimentoBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoBrimelor(IdPrepedimento);
        }

        /// <summary>
        /// This method and the ones below each wrap a single DAL call keyed by IdPrepedimento. They
        /// mirror the SAT-side getters section by section, so each comparison has a counterpart to
        /// read.
        /// </summary>
        public SATPedimentoEncabezado GetPedimentoEncabezadoBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoEncabezadoBrimelor(IdPrepedimento);
        }

        public SATPedimentoRectificacion GetPedimentoRectificacionBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoRectificacionBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoTransporte> GetPedimentoTransportesBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoTransportesBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoGuia> GetPedimentoGuiasBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoGuiasBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoContenedor> GetPedimentoContenedoresBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoContenedoresBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoFactura> GetPedimentoFacturasBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoFacturasBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoFecha> GetPedimentoFechasBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoFechasBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoIdentificador> GetPedimentoIdentificadoresBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoIdentificadoresBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoCuentaAduanera> GetPedimentoCuentasAduanerasBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoCuentasAduanerasBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoTasa> GetPedimentoTasasBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoTasasBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoContribucion> GetPedimentoContribucionesBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoContribucionesBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoDescargo> GetPedimentoDescargosBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoDescargosBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoDestinatario> GetPedimentoDestinatariosBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoDestinatariosBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoDiferenciaContribucion> GetPedimentoDiferenciasContribucionesBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoDiferenciasContribucionesBrimelor(IdPrepedimento);
        }

        public IList<SATPedimentoSeleccion> GetPedimentoSeleccionesBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoSeleccionesBrimelor(IdPrepedimento);
        }

        /// <summary>
        /// Three partida queries share this key and return type but call different DAL queries:
        /// plain, with observations, and the audit variant below. Callers must pick the one whose
        /// DAL query matches their need.
        /// </summary>
        public IList<SATPartida> GetPedimentoPartidasBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoPartidasBrimelor(IdPrepedimento);
        }

        public IList<SATPartida> GetPedimentoPartidasObservacionesBrimelor(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoPartidasObservacionesBrimelor(IdPrepedimento);
        }

        public IList<SATPartida> GetPedimentoPartidasBrimelorAudit(int IdPrepedimento)
        {
            return new SATPedimentoDAL().SelectPedimentoPartidasBrimelorAudit(IdPrepedimento);
        }

        /// <summary>
        /// The partida-level counterparts take an IdPartida, which is a different key from the
        /// IdPrepedimento used by the pedimento-level getters above.
        /// </summary>
        public IList<SATPartidaVehiculo> GetPartidaVehiculosBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaVehiculosBrimelor(IdPartida);
        }

        public IList<SATPartidaPermiso> GetPartidaPermisosBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaPermisosBrimelor(IdPartida);
        }

        public IList<SATPartidaIdentificador> GetPartidaIdentificadoresBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaIdentificadoresBrimelor(IdPartida);
        }

        public IList<SATPartidaCuentaAduanera> GetPartidaCuentasAduanerasBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaCuentasAduanerasBrimelor(IdPartida);
        }

        public IList<SATPartidaTasa> GetPartidaTasasBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaTasasBrimelor(IdPartida);
        }

        public IList<SATPartidaContribucion> GetPartidaContribucionesBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaContribucionesBrimelor(IdPartida);
        }

        public IList<SATPartidaIncidencia> GetPartidaIncidenciasBrimelor(int IdPartida)
        {
            return new SATPedimentoDAL().SelectPartidaIncidenciasBrimelor(IdPartida);
        }

        

        /// <summary>
        /// Audits every SAT pedimento matched by the finder against its counterpart. Each kept item
        /// becomes a pair whose status is Yellow when both sides exist and every section comparison
        /// passes, Red when both exist and some section fails, and Black when no counterpart was
        /// found. Items that do not belong to the current company are left out of the list.
        /// </summary>
        public AuditedPairList<SATPedimento, SATPedimento> GetPedimentos_SAT_ML(SATPedimentoFinder finder)
        {
            // Company context comes from LoginInfo.CurrentLoginInfo. The whole audit is therefore
            // scoped to the logged-in company's IdCompany.
            EntidadBLL entidadBLL = new EntidadBLL(LoginInfo.CurrentLoginInfo);
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            AuditedPairList<SATPedimento, SATPedimento> friendlyPairList = new AuditedPairList<SATPedimento, SATPedimento>();
            // Alternative addresses are loaded once, before the loop. Only the unmatched,
            // alternative-address branch reads them.
            IList<AlternativeAddress> alternativeAdddresses = entidadBLL.SelectCompanyAlternativeAddresses();

            // The result count is checked before any per-item query runs. For example, with a
            // maximum of 500 and a search returning 501 rows, the method throws and audits
            // nothing.
            IList<SATPedimento> satPedimentos = this.SearchPedimentos(finder);
            if (satPedimentos.Count > ApplicationSettings.MaximumCountAuditSATML)
            {
                throw new Exception(Resources.SupplyTrack.MsjMaximumCountAuditSATML);
            }

            foreach (SATPedimento item in satPedimentos)
            {
                // The counterpart is located by patente, customs section, pedimento number and the
                // current company. SAT's AduanaDespacho feeds the finder's Seccion field.
                PedimentoFinder finderPedimento = new PedimentoFinder();
                finderPedimento.Patente = item.PatenteAduanal;
                finderPedimento.Seccion = item.AduanaDespacho;
                finderPedimento.NumeroPedimento = item.NumeroPedimento;
                finderPedimento.IdEntidadOperacion = LoginInfo.CurrentLoginInfo.IdCompany;
                Pedimento MLpedimento = pedimentoDAL.SelectByGLOSA501(finderPedimento);

                // A non-null result means a counterpart exists, and the pair is built with both
                // sides. Otherwise the item can only become a Black, SAT-only pair.
                if (MLpedimento != null)
                {
                    // The full comparison-side pedimento is read by the matched record's
                    // IdPrepedimento, not by any SAT id.
                    SATPedimento ATSsatPedimento = this.GetPedimentoBrimelor(MLpedimento.IdPrepedimento);

                    // The ownership test depends on the SATAuditUseAlternativeAddress setting.
                    // When it is false, ownership is judged by the SAT record's RFC and company;
                    // when it is true, by the matched record's operating entity.
                    if (!new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("SATAuditUseAlternativeAddress").BoolResult)
                    {
                        Entidad entity = new EntidadBLL(LoginInfo.CurrentLoginInfo).Select(LoginInfo.CurrentLoginInfo.IdCompany);
                        // Kept when the RFC matches the company's RFC (via HumanEquals) and the
                        // SAT record has no company yet, or when the SAT record's company already
                        // equals the current entity. For example, an item whose IdCompany is
                        // another company is dropped even if its RFC matches.
                        if ((StringHelper.HumanEquals(item.RfcContribuyente, entity.RFC) && item.IdCompany == null) || item.IdCompany == entity.IdEntidad)
                        {
                            // Yellow is only a starting status here. The second loop may downgrade
                            // it to Red after the section comparisons.
                            friendlyPairList.Add(item, ATSsatPedimento, Enums.SemaphoreStatus.Yellow);
                        }
                    }
                    else
                    {
                        // In alternative-address mode, the matched record's IdEntidadOperacion
                        // alone decides whether the pair is kept.
                        if (MLpedimento.IdEntidadOperacion == LoginInfo.CurrentLoginInfo.IdCompany)
                            friendlyPairList.Add(item, ATSsatPedimento, Enums.SemaphoreStatus.Yellow);
                    }
                }
                else
                {
                    // Without a counterpart, contributor data is gathered for address-based entity
                    // selection. In the code here, these finder fields are read only by the
                    // ChooseEntityID call below.
                    GLOSAFinder newfinder = new GLOSAFinder();
                    newfinder.Pedimento = item.NumeroPedimento;
                    newfinder.Patente = item.PatenteAduanal;
                    newfinder.CustomSection = item.AduanaDespacho;
                    newfinder.RFC = item.RfcContribuyente;
                    // If the SAT header is absent, name, postal code and street stay unset on the
                    // finder. The RFC, patente, section and number are still filled in.
                    SATPedimentoEncabezado SATpedimentoEncabezado = GetPedimentoEncabezado(item.IdSATPedimento);
                    if (SATpedimentoEncabezado != null)
                    {
                        newfinder.ContributorName = SATpedimentoEncabezado.NombreContribuyente;
                        newfinder.ContributorCP = SATpedimentoEncabezado.CodigoPostalContribuyente;
                        newfinder.ContributorStreet = SATpedimentoEncabezado.CalleContribuyente;
                    }
                    if (!new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("SATAuditUseAlternativeAddress").BoolResult)
                    {
                        Entidad entity = new EntidadBLL(LoginInfo.CurrentLoginInfo).Select(LoginInfo.CurrentLoginInfo.IdCompany);
                        // Same ownership rule as the matched branch. Here the RFC equality is made
                        // case-insensitive by upper-casing both sides.
                        if ((item.RfcContribuyente.ToUpper() == entity.RFC.ToUpper() && item.IdCompany == null) || item.IdCompany == entity.IdEntidad)
                        {
                            // Black marks a SAT record with no counterpart. Its right side is
                            // null, so the grading loop below leaves its status unchanged.
                            friendlyPairList.Add(item, null, Enums.SemaphoreStatus.Black);
                        }
                    }
                    else
                    {
                        // ChooseEntityID picks an entity from the RFC, name, postal code, street
                        // and current company id. The item is kept only when the chosen id equals
                        // the current company; a null result drops it.
                        int? entityID = AlternativeAddress.ChooseEntityID(alternativeAdddresses, newfinder.RFC, newfinder.ContributorName, newfinder.ContributorCP, newfinder.ContributorStreet, LoginInfo.CurrentLoginInfo.IdCompany);
                        if (entityID != null && entityID == LoginInfo.CurrentLoginInfo.IdCompany)
                            friendlyPairList.Add(item, null, Enums.SemaphoreStatus.Black);
                    }
                }
            }

            // Second pass: grades each kept pair after the ownership filtering is complete, so
            // comparisons run only for items that will be returned.
            foreach (AuditedPair<SATPedimento, SATPedimento> friendlyPair in friendlyPairList)
            {
                SATPedimento satPedimento = friendlyPair.LeftValue;
                SATPedimento MLpedimento = friendlyPair.RightValue;
                // Only pairs with both sides are graded. Black pairs keep their status.
                if (satPedimento != null && MLpedimento != null)
                {
                    // The second id is taken from the comparison-side object returned by
                    // GetPedimentoBrimelor and is passed as the second argument of every section
                    // comparison.
                    int satId = satPedimento.IdSATPedimento;
                    int mlId = MLpedimento.IdSATPedimento;

                    // The else-if chain stops at the first section whose status is not Yellow and
                    // marks the pair Red. Later sections are then not compared, so putting cheap
                    // or commonly failing sections earlier saves queries. A pair stays Yellow only
                    // if all sections return Yellow, including Black or White results from a
                    // section.
                    if (this.GetPedimentoEncabezado_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoRectificacion_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoTransportes_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimento_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoContenedores_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoContribuciones_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoCuentaAduanera_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoDescargos_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoDestinatario_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoDiferenciasContribuciones_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoFactura_SAT_ML(satId, mlId, null).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoFechas_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoGuias_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoIdentificadores_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoSeleccion_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoTasa_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidas_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaContribuciones_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaCuentasAduaneras_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaIdentificadores_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaIncidencia_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaPermiso_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaTasa_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                    else if (this.GetPedimentoPartidaVehiculos_SAT_ML(satId, mlId).Status != Enums.SemaphoreStatus.Yellow)
                        friendlyPair.Status = Enums.SemaphoreStatus.Red;
                }
            }

            // The list holds only pairs kept by the ownership tests, with statuses already set to
            // Yellow, Red or Black.
            return friendlyPairList;
        }

        /// <summary>
        /// Compares the pedimento-level fields of the two sides and returns both values with a
        /// colour. Yellow means all checks passed, Red means at least one IsValidValue check
        /// failed, Black means only one side exists, and White means neither does.
        /// </summary>
        public AuditedPair<SATPedimento, SATPedimento> GetPedimento_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // A null id skips the query for that side and leaves it null, which later selects
            // Black or White instead of the field comparison.
            SATPedimento satPedimento = IdSATPedimento != null ? this.GetPedimento(IdSATPedimento.Value) : null;
            SATPedimento mlPedimento = IdPrepedimento != null ? this.GetPedimentoBrimelor(IdPrepedimento.Value) : null;

            // Starts as Yellow and is only ever set to Red inside the block. All twelve checks run
            // even after one fails, so the outcome is the same in any check order.
            Enums.SemaphoreStatus mismStatus = Enums.SemaphoreStatus.Yellow;
            if (satPedimento != null && mlPedimento != null)
            {
                if (!IsValidValue(satPedimento.AduanaDespacho, mlPedimento.AduanaDespacho))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.ClaveDocumento, mlPedimento.ClaveDocumento))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.ClaveTipoOperacion, mlPedimento.ClaveTipoOperacion))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.DataSource, mlPedimento.DataSource))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.FechaPago, mlPedimento.FechaPago))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.IdCompany, mlPedimento.IdCompany))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.IdGLOSAFilesLoaded, mlPedimento.IdGLOSAFilesLoaded))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.ModifiedDate, mlPedimento.ModifiedDate))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.NumeroPedimento, mlPedimento.NumeroPedimento))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.NumeroPedimentoCompleto, mlPedimento.NumeroPedimentoCompleto))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.PatenteAduanal, mlPedimento.PatenteAduanal))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
                if (!IsValidValue(satPedimento.RfcContribuyente, mlPedimento.RfcContribuyente))
                {
                    mismStatus = Enums.SemaphoreStatus.Red;
                }
            }
            else if (satPedimento != null || mlPedimento != null)
            {
                // Exactly one side was found, for example a SAT record with no counterpart, so no
                // field comparison is possible.
                mismStatus = Enums.SemaphoreStatus.Black;
            }
            else
            {
                // Neither id produced a record, so there is nothing to compare.
                mismStatus = Enums.SemaphoreStatus.White;
            }
            // Both values are returned with the colour, so callers can show the field differences
            // as well as the status.
            return new AuditedPair<SATPedimento, SATPedimento>(satPedimento, mlPedimento, mismStatus);
        }
    }
}
