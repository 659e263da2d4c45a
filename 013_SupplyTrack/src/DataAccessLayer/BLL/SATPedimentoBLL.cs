/*
 * Compares each section of a pedimento as loaded on the SAT side against the same section loaded
 * on the ML side, and grades the comparison with a SemaphoreStatus. Header, observation and
 * rectification sections each load one record per side and compare the fields inline, ending in
 * Valid, NotValid, Missing or NotFound. Multi-row sections pass both lists, a key delegate and a
 * field delegate to the audit helper, whose result is returned as an AuditedPairList. A side whose
 * id is null is never loaded and stays null. The invoice section hands its field checks to a
 * separate comparator object that gets a reference to this class.
 */
using BrimelorD.Logic;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using SupplyTrack.DAO;
using SupplyTrack.Shared.Extensions;
// using SupplyTrack.Shared.DundasChart; // namespace declared nowhere

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SupplyTrack.DAL.SATPedimentoDAL, int, SATPedimentoFinder>
    {
        #region SAT vs ML

        #region Encabezado

        /// <summary>
        /// Returns both header records with a status. The status is Valid when both exist and every
        /// listed field agrees, NotValid when at least one comparison fails, Missing when only one
        /// side has a header, and NotFound when neither does.
        /// </summary>
        public AuditedPair<SATPedimentoEncabezado, SATPedimentoEncabezado> GetPedimentoEncabezado_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // A null IdSATPedimento leaves the SAT header null without any lookup, which later
            // steers the status to Missing or NotFound.
            SATPedimentoEncabezado pedEncSAT = IdSATPedimento.HasValue ? GetPedimentoEncabezado(IdSATPedimento.Value) : null;
            // Works the same way for the ML side. Example: IdSATPedimento 5 whose header is found,
            // with IdPrepedimento null, ends as Missing even if an ML header would exist.
            SATPedimentoEncabezado pedEncML = IdPrepedimento.HasValue ? GetPedimentoEncabezadoBrimelor(IdPrepedimento.Value) : null;

            // Starts at Valid. The field checks below can only lower it to NotValid, and the
            // branches for absent records overwrite it outright.
            SemaphoreStatus status = SemaphoreStatus.Valid;

            // Field checks run only when both headers are present, because every comparison reads
            // a property from each side.
            if (pedEncSAT != null && pedEncML != null)
            {
                // Each check runs even after an earlier one fails, since each only reassigns
                // NotValid. The final status is the same as stopping at the first failure.
                if (!IsValidValue(pedEncSAT.CalleContribuyente, pedEncML.CalleContribuyente)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.CiudadMunicipioContribuyente, pedEncML.CiudadMunicipioContribuyente)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.ClaveDestinoMercancia, pedEncML.ClaveDestinoMercancia)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.ClaveEntidadFederativaContribuyente, pedEncML.ClaveEntidadFederativaContribuyente)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.ClavePaisContribuyente, pedEncML.ClavePaisContribuyente)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.ClaveTransporteArribo, pedEncML.ClaveTransporteArribo)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.ClaveTransporteEntrada, pedEncML.ClaveTransporteEntrada)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.ClaveTransporteSalida, pedEncML.ClaveTransporteSalida)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.CurpAgenteAduanal, pedEncML.CurpAgenteAduanal)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.CurpContribuyente, pedEncML.CurpContribuyente)) { status = SemaphoreStatus.NotValid; }
                // Dates, weight and exchange rate go through the same IsValidValue helper as the
                // text fields. Only the monetary totals below use IsValidCurrency.
                if (!IsValidValue(pedEncSAT.FechaPresentacion, pedEncML.FechaPresentacion)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.NombreContribuyente, pedEncML.NombreContribuyente)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.PesoBrutoMercancia, pedEncML.PesoBrutoMercancia)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.RfcContribuyente, pedEncML.RfcContribuyente)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedEncSAT.TipoCambio, pedEncML.TipoCambio)) { status = SemaphoreStatus.NotValid; }
                // The five totals use IsValidCurrency instead of IsValidValue, so any change to
                // how amounts are compared belongs in that helper, not in these lines.
                if (!IsValidCurrency(pedEncSAT.TotalEmbalajes, pedEncML.TotalEmbalajes)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidCurrency(pedEncSAT.TotalFletes, pedEncML.TotalFletes)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidCurrency(pedEncSAT.TotalOtrosDeducibles, pedEncML.TotalOtrosDeducibles)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidCurrency(pedEncSAT.TotalOtrosIncrementables, pedEncML.TotalOtrosIncrementables)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidCurrency(pedEncSAT.TotalSeguros, pedEncML.TotalSeguros)) { status = SemaphoreStatus.NotValid; }
            }
            else if (pedEncSAT != null || pedEncML != null)
            {
                // Exactly one header exists at this point, because the case where both are present
                // was handled above.
                status = SemaphoreStatus.Missing;
            }
            else
            {
                // Neither header exists. Either both ids were null or both lookups returned
                // nothing.
                status = SemaphoreStatus.NotFound;
            }

            // The pair holds the SAT record first and the ML record second. Either may be null, so
            // consumers must check before reading fields.
            return new AuditedPair<SATPedimentoEncabezado, SATPedimentoEncabezado>(pedEncSAT, pedEncML, status);
        }

        #endregion

        #region Observaciones

        /// <summary>
        /// Reuses the header loaders but grades only the Observaciones text. A header that exists
        /// with null Observaciones therefore counts as absent for this section.
        /// </summary>
        public AuditedPair<SATPedimentoEncabezado, SATPedimentoEncabezado> GetPedimentObservaciones_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // Loaded exactly as in the header comparison, so each call reads both headers again.
            SATPedimentoEncabezado pedEncSAT = IdSATPedimento.HasValue ? GetPedimentoEncabezado(IdSATPedimento.Value) : null;
            SATPedimentoEncabezado pedEncML = IdPrepedimento.HasValue ? GetPedimentoEncabezadoBrimelor(IdPrepedimento.Value) : null;

            SemaphoreStatus status = SemaphoreStatus.Valid;

            // Both headers must exist and both must carry Observaciones. A present header whose
            // Observaciones is null falls through to the next branches.
            if (pedEncSAT != null && pedEncSAT.Observaciones != null && pedEncML != null && pedEncML.Observaciones != null)
            {
                // This single comparison decides the whole section.
                if (!IsValidValue(pedEncSAT.Observaciones, pedEncML.Observaciones)) { status = SemaphoreStatus.NotValid; }

            }
            else if ((pedEncSAT != null && pedEncSAT.Observaciones != null) || (pedEncML != null && pedEncML.Observaciones != null))
            {
                // Example: the SAT header has Observaciones set and the ML header exists with
                // Observaciones null. That case lands here as Missing.
                status = SemaphoreStatus.Missing;
            }
            else
            {
                // Also reached when both headers exist but neither has Observaciones, so NotFound
                // here does not mean the headers themselves were absent.
                status = SemaphoreStatus.NotFound;
            }

            // Returns the full header objects, not only the text, so callers read Observaciones
            // from them.
            return new AuditedPair<SATPedimentoEncabezado, SATPedimentoEncabezado>(pedEncSAT, pedEncML, status);
        }

        #endregion

        #region Rectificaciones

        /// <summary>
        /// Applies the same four-way status as the header section to the fields that describe the
        /// original document being rectified.
        /// </summary>
        public AuditedPair<SATPedimentoRectificacion, SATPedimentoRectificacion> GetPedimentoRectificacion_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // Each side is loaded only when its id is given; otherwise it stays null.
            SATPedimentoRectificacion pedRecSAT = IdSATPedimento.HasValue ? GetPedimentoRectificacion(IdSATPedimento.Value) : null;
            SATPedimentoRectificacion pedRecML = IdPrepedimento.HasValue ? GetPedimentoRectificacionBrimelor(IdPrepedimento.Value) : null;

            SemaphoreStatus status = SemaphoreStatus.Valid;

            // All five fields are compared when both records exist, and any failure sets NotValid.
            if (pedRecSAT != null && pedRecML != null)
            {
                // None of the rectification fields use the currency helper. Dates and numbers
                // alike go through IsValidValue.
                if (!IsValidValue(pedRecSAT.ClaveDocumentoOriginal, pedRecML.ClaveDocumentoOriginal)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedRecSAT.FechaPagoOriginal, pedRecML.FechaPagoOriginal)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedRecSAT.NumeroPedimentoOriginal, pedRecML.NumeroPedimentoOriginal)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedRecSAT.PatenteAduanalOriginal, pedRecML.PatenteAduanalOriginal)) { status = SemaphoreStatus.NotValid; }
                if (!IsValidValue(pedRecSAT.SeccionAduaneraDespachoOriginal, pedRecML.SeccionAduaneraDespachoOriginal)) { status = SemaphoreStatus.NotValid; }
            }
            else if (pedRecSAT != null || pedRecML != null)
            {
                // Only one side has a rectification.
                status = SemaphoreStatus.Missing;
            }
            else
            {
                // Neither side has a rectification, so callers receive a pair of nulls with
                // NotFound.
                status = SemaphoreStatus.NotFound;
            }

            return new AuditedPair<SATPedimentoRectificacion, SATPedimentoRectificacion>(pedRecSAT, pedRecML, status);
        }

        #endregion

        #region Contenedores

        /// <summary>
        /// Containers are keyed by NumeroContenedor alone. Their type and number are then compared
        /// field by field.
        /// </summary>
        public AuditedPairList<SATPedimentoContenedor, SATPedimentoContenedor> GetPedimentoContenedores_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // Passes audit the SAT list, the ML list (each null when its id is absent), a key
            // delegate and a field delegate. Audit builds the returned list.
            return audit<SATPedimentoContenedor, SATPedimentoContenedor>(
                                IdSATPedimento.HasValue ? GetPedimentoContenedores(IdSATPedimento.Value) : null,
                                IdPrepedimento.HasValue ? GetPedimentoContenedoresBrimelor(IdPrepedimento.Value) : null,
                                delegate(SATPedimentoContenedor objSAT, SATPedimentoContenedor objML){
                                    // Key delegate: reports two rows as corresponding when their
                                    // container numbers are equal by ==.
                                    return objSAT.NumeroContenedor == objML.NumeroContenedor;
                                },
                                delegate(SATPedimentoContenedor objSAT, SATPedimentoContenedor objML){
                                    // Field delegate: returns false at the first field that fails,
                                    // so later fields are not examined once one mismatches.
                                    if (!IsValidValue(objSAT.ClaveTipoContenedor, objML.ClaveTipoContenedor))
                                        return false;
                                    else if (!IsValidValue(objSAT.NumeroContenedor, objML.NumeroContenedor))
                                        return false;

                                    // Both the type and the number agree.
                                    return true;
                                }
                            );
        }

        #endregion

        #region Contribuciones

        /// <summary>
        /// Contributions are keyed by ClaveContribucion, and their amount is compared as currency.
        /// </summary>
        public AuditedPairList<SATPedimentoContribucion, SATPedimentoContribucion> GetPedimentoContribuciones_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoContribucion, SATPedimentoContribucion>(
                                        IdSATPedimento.HasValue ? GetPedimentoContribuciones(IdSATPedimento.Value) : null,
                                        IdPrepedimento.HasValue ? GetPedimentoContribucionesBrimelor(IdPrepedimento.Value) : null,
                                        delegate(SATPedimentoContribucion objSAT, SATPedimentoContribucion objML){
                                            // Key delegate: rows with equal ClaveContribucion
                                            // correspond.
                                            return objSAT.ClaveContribucion == objML.ClaveContribucion;
                                        },
                                        delegate(SATPedimentoContribucion objSAT, SATPedimentoContribucion objML){
                                            // These checks are separate ifs rather than an else-if
                                            // chain. Each one returns at once, so they still stop
                                            // at the first failure, as the other sections do.
                                            if (!IsValidValue(objSAT.ClaveContribucion, objML.ClaveContribucion))
                                                return false;
                                            if (!IsValidValue(objSAT.ClaveFormaPago, objML.ClaveFormaPago))
                                                return false;
                                            // Importe goes through IsValidCurrency, the same
                                            // helper used for the header totals.
                                            if (!IsValidCurrency(objSAT.Importe, objML.Importe))
                                                return false;
                                            // The code, the payment form and the amount all agree.
                                            return true;
                                        }
                                    );
        }

        #endregion

        #region Cuentas Aduaneras

        /// <summary>
        /// Customs accounts are keyed by NumeroCuenta and compared on ten fields. TotalGarantia and
        /// ValorUnitarioTitulo are compared as currency.
        /// </summary>
        public AuditedPairList<SATPedimentoCuentaAduanera, SATPedimentoCuentaAduanera> GetPedimentoCuentaAduanera_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoCuentaAduanera, SATPedimentoCuentaAduanera>(
                            IdSATPedimento.HasValue ? GetPedimentoCuentasAduaneras(IdSATPedimento.Value) : null,
                            IdPrepedimento.HasValue ? GetPedimentoCuentasAduanerasBrimelor(IdPrepedimento.Value) : null,
                            delegate(SATPedimentoCuentaAduanera objSAT, SATPedimentoCuentaAduanera objML){
                                // Key delegate: rows with equal account numbers correspond.
                                return objSAT.NumeroCuenta == objML.NumeroCuenta;
                            },
                            delegate(SATPedimentoCuentaAduanera objSAT, SATPedimentoCuentaAduanera objML){
                                // The order of checks only decides which failing field ends the
                                // evaluation. Any mismatch gives false.
                                if (!IsValidValue(objSAT.CantidadUMC, objML.CantidadUMC))
                                    return false;
                                else  if (!IsValidValue(objSAT.ClaveGarantia, objML.ClaveGarantia))
                                    return false;
                                else if (!IsValidValue(objSAT.ClaveInstitucionEmisora, objML.ClaveInstitucionEmisora))
                                    return false;
                                else if (!IsValidValue(objSAT.ClaveTipoCuenta, objML.ClaveTipoCuenta))
                                    return false;
                                else if (!IsValidValue(objSAT.FechaConstancia, objML.FechaConstancia))
                                    return false;
                                else if (!IsValidValue(objSAT.FolioConstancia, objML.FolioConstancia))
                                    return false;
                                else if (!IsValidValue(objSAT.NumeroCuenta, objML.NumeroCuenta))
                                    return false;
                                else if (!IsValidValue(objSAT.TitulosAsignados, objML.TitulosAsignados))
                                    return false;
                                else if (!IsValidCurrency(objSAT.TotalGarantia, objML.TotalGarantia))
                                    return false;
                                else if (!IsValidCurrency(objSAT.ValorUnitarioTitulo, objML.ValorUnitarioTitulo))
                                    return false;
                                
                                // All ten fields agree.
                                return true;
                            }
                        );
        }

        #endregion

        #region Descargos

        /// <summary>
        /// Discharges use a composite key of four original-document fields, then compare eight
        /// fields.
        /// </summary>
        public AuditedPairList<SATPedimentoDescargo, SATPedimentoDescargo> GetPedimentoDescargos_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoDescargo, SATPedimentoDescargo>(
                                IdSATPedimento.HasValue ? GetPedimentoDescargos(IdSATPedimento.Value) : null,
                                IdPrepedimento.HasValue ? GetPedimentoDescargosBrimelor(IdPrepedimento.Value) : null,
                                delegate(SATPedimentoDescargo objSAT, SATPedimentoDescargo objML){
                                    // Composite key: PatenteAduanalOriginal,
                                    // NumeroPedimentoOriginal, AduanaOriginal and FraccionOriginal
                                    // must all be equal by ==. A difference in any one returns
                                    // false.
                                    return objSAT.PatenteAduanalOriginal == objML.PatenteAduanalOriginal &&
                                            objSAT.NumeroPedimentoOriginal == objML.NumeroPedimentoOriginal &&
                                            objSAT.AduanaOriginal == objML.AduanaOriginal &&
                                            objSAT.FraccionOriginal == objML.FraccionOriginal;
                                },
                                delegate(SATPedimentoDescargo objSAT, SATPedimentoDescargo objML){
                                    // Compares the eight fields in turn, starting with
                                    // AduanaOriginal, and returns false at the first mismatch.
                                    if (!IsValidValue(objSAT.AduanaOriginal, objML.AduanaOriginal))
                                        return false;
                                    else if (!IsValidValue(objSAT.CantidadDescargada, objML.CantidadDescargada))
                                        return false;
                                    else if (!IsValidValue(objSAT.ClaveDocumentoOriginal, objML.ClaveDocumentoOriginal))
                                        return false;
                                    else if (!IsValidValue(objSAT.ClaveUnidadMedidaOriginal, objML.ClaveUnidadMedidaOriginal))
                                        return false;
                                    else if (!IsValidValue(objSAT.FechaOperacionOriginal.Value, objML.FechaOperacionOriginal.Value))
                                        return false;
                                    else if (!IsValidValue(objSAT.FraccionOriginal, objML.FraccionOriginal))
                                        return false;
                                    else if (!IsValidValue(objSAT.NumeroPedimentoOriginal, objML.NumeroPedimentoOriginal))
                                        return false;
                                    else if (!IsValidValue(objSAT.PatenteAduanalOriginal, objML.PatenteAduanalOriginal))
                                        return false;
                                    
                                    // All eight fields agree.
                                    return true;
                                }
                                );
        }

        #endregion

        #region Destinatario

        /// <summary>
        /// Recipients are keyed by Nombre and IdentificadorFiscal together. Their address fields
        /// are then compared.
        /// </summary>
        public AuditedPairList<SATPedimentoDestinatario, SATPedimentoDestinatario> GetPedimentoDestinatario_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoDestinatario, SATPedimentoDestinatario>(
                                    IdSATPedimento.HasValue ? GetPedimentoDestinatarios(IdSATPedimento.Value) : null,
                                    IdPrepedimento.HasValue ? GetPedimentoDestinatariosBrimelor(IdPrepedimento.Value) : null,
                                    delegate(SATPedimentoDestinatario objSAT, SATPedimentoDestinatario objML){
                                        // Composite key: both the name and the fiscal identifier
                                        // must be equal by ==.
                                        return objSAT.Nombre == objML.Nombre && objSAT.IdentificadorFiscal == objML.IdentificadorFiscal;
                                    },
                                    delegate(SATPedimentoDestinatario objSAT, SATPedimentoDestinatario objML){
                                        // Address fields are checked first, then the two key
                                        // fields, and the first mismatch returns false.
                                        if (!IsValidValue(objSAT.Calle, objML.Calle))
                                            return false;
                                        else if (!IsValidValue(objSAT.CiudadMunicipio, objML.CiudadMunicipio))
                                            return false;
                                        else if (!IsValidValue(objSAT.ClaveEntidadFederativa, objML.ClaveEntidadFederativa))
                                            return false;
                                        else if (!IsValidValue(objSAT.ClavePais, objML.ClavePais))
                                            return false;
                                        else if (!IsValidValue(objSAT.CodigoPostal, objML.CodigoPostal))
                                            return false;
                                        else if (!IsValidValue(objSAT.IdentificadorFiscal, objML.IdentificadorFiscal))
                                            return false;
                                        else if (!IsValidValue(objSAT.Nombre, objML.Nombre))
                                            return false;
                                        else if (!IsValidValue(objSAT.NumeroExterior, objML.NumeroExterior))
                                            return false;
                                        else if (!IsValidValue(objSAT.NumeroInterior, objML.NumeroInterior))
                                            return false;
                                        
                                        // All nine fields agree.
                                        return true;
                                    }
                                    );
        }

        #endregion

        #region Diferencias en Contribuciones.

        /// <summary>
        /// Contribution differences are keyed by ClaveGravamen, with Importe compared as currency.
        /// </summary>
        public AuditedPairList<SATPedimentoDiferenciaContribucion, SATPedimentoDiferenciaContribucion> GetPedimentoDiferenciasContribuciones_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoDiferenciaContribucion, SATPedimentoDiferenciaContribucion>(
                                        IdSATPedimento.HasValue ? GetPedimentoDiferenciasContribuciones(IdSATPedimento.Value) : null,
                                        IdPrepedimento.HasValue ? GetPedimentoDiferenciasContribucionesBrimelor(IdPrepedimento.Value) : null,
                                        delegate(SATPedimentoDiferenciaContribucion objSAT, SATPedimentoDiferenciaContribucion objML){
                                            // Key delegate: rows with equal ClaveGravamen
                                            // correspond.
                                            return objSAT.ClaveGravamen == objML.ClaveGravamen;
                                        },
                                        delegate(SATPedimentoDiferenciaContribucion objSAT, SATPedimentoDiferenciaContribucion objML){
                                            // Checks the payment form, then the amount, then the
                                            // key field, and returns false at the first mismatch.
                                            if (!IsValidValue(objSAT.ClaveFormaPago, objML.ClaveFormaPago))
                                                return false;
                                            else if (!IsValidCurrency(objSAT.Importe, objML.Importe))
                                                return false;
                                            else if (!IsValidValue(objSAT.ClaveGravamen, objML.ClaveGravamen))
                                                return false;
                                            
                                            // All three fields agree.
                                            return true;
                                        }
                        );
        }

        #endregion

        #region Facturas

        /// <summary>
        /// Invoices are keyed by NumeroFactura. Their field comparison lives in
        /// SATPedimentoFacturaComparator, which is configured before its Execute method is handed
        /// to audit.
        /// </summary>
        public AuditedPairList<SATPedimentoFactura, SATPedimentoFactura> GetPedimentoFactura_SAT_ML(int? IdSATPedimento, int? IdPrepedimento, string DataSource)
        {
            // A new comparator is created on each call, so each call's DataSource stays on its own
            // comparator instance.
            SATPedimentoFacturaComparator cmp = new SATPedimentoFacturaComparator();
            // Both properties are assigned before Execute is handed to audit, so they are set
            // whenever audit invokes it.
            cmp.DataSource = DataSource;
            // Gives the comparator this BLL instance to work with.
            cmp.pedimentoBLL = this;

            // Execute is passed as a method group. It must take a SAT row and an ML row and return
            // bool, like the inline field delegates in the other sections.
            return audit<SATPedimentoFactura, SATPedimentoFactura>(
                                        IdSATPedimento.HasValue ? GetPedimentoFacturas(IdSATPedimento.Value) : null,
                                        IdPrepedimento.HasValue ? GetPedimentoFacturasBrimelor(IdPrepedimento.Value) : null,
                                        delegate(SATPedimentoFactura objSAT, SATPedimentoFactura objML){
                                            // Key delegate: rows with equal invoice numbers
                                            // correspond.
                                            return objSAT.NumeroFactura == objML.NumeroFactura;
                                        },
                                        cmp.Execute
                        );
        }

        #endregion

        #region Fechas

        /// <summary>
        /// Dates are keyed by ClaveTipoFecha, so each date type is matched with the same type on
        /// the other side.
        /// </summary>
        public AuditedPairList<SATPedimentoFecha, SATPedimentoFecha> GetPedimentoFechas_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoFecha, SATPedimentoFecha>(
                                        IdSATPedimento.HasValue ? GetPedimentoFechas(IdSATPedimento.Value) : null,
                                        IdPrepedimento.HasValue ? GetPedimentoFechasBrimelor(IdPrepedimento.Value) : null,
                                        delegate(SATPedimentoFecha objSAT, SATPedimentoFecha objML){
                                            // Key delegate: rows with equal date-type codes
                                            // correspond.
                                            return objSAT.ClaveTipoFecha == objML.ClaveTipoFecha;
                                        },
                                        delegate(SATPedimentoFecha objSAT, SATPedimentoFecha objML){
                                            // Checks the type code, then the date itself.
                                            if (!IsValidValue(objSAT.ClaveTipoFecha, objML.ClaveTipoFecha))
                                                return false;
                                            else if (!IsValidValue(objSAT.FechaOperacion, objML.FechaOperacion))
                                                return false;
                                            
                                            // Both fields agree.
                                            return true;
                                        }
                                        );
        }

        #endregion

        #region Guias

        /// <summary>
        /// Guides are keyed by NumeroGuiaManifiesto, then checked on type and number.
        /// </summary>
        public AuditedPairList<SATPedimentoGuia, SATPedimentoGuia> GetPedimentoGuias_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoGuia, SATPedimentoGuia>(
                                    IdSATPedimento.HasValue ? GetPedimentoGuias(IdSATPedimento.Value) : null,
                                    IdPrepedimento.HasValue ? GetPedimentoGuiasBrimelor(IdPrepedimento.Value) : null,
                                    delegate(SATPedimentoGuia objSAT, SATPedimentoGuia objML){
                                        // Key delegate: rows with equal NumeroGuiaManifiesto
                                        // correspond.
                                        return objSAT.NumeroGuiaManifiesto == objML.NumeroGuiaManifiesto;
                                    },
                                    delegate(SATPedimentoGuia objSAT, SATPedimentoGuia objML){
                                        // Checks the guide type first, then the number.
                                        if (!IsValidValue(objSAT.ClaveTipoGuia, objML.ClaveTipoGuia))
                                            return false;
                                        else if (!IsValidValue(objSAT.NumeroGuiaManifiesto, objML.NumeroGuiaManifiesto))
                                            return false;
                                        
                                        // Both fields agree.
                                        return true;
                                    }
                                    );
        }

        #endregion

        #region Identificadores

        /// <summary>
        /// Identifiers are keyed by ClaveIdentificador plus Complemento1, so the same code with a
        /// different first complement forms a separate key.
        /// </summary>
        public AuditedPairList<SATPedimentoIdentificador, SATPedimentoIdentificador> GetPedimentoIdentificadores_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoIdentificador, SATPedimentoIdentificador>(
                                        IdSATPedimento.HasValue ? GetPedimentoIdentificadores(IdSATPedimento.Value) : null,
                                        IdPrepedimento.HasValue ? GetPedimentoIdentificadoresBrimelor(IdPrepedimento.Value) : null,
                                        delegate(SATPedimentoIdentificador objSAT, SATPedimentoIdentificador objML){
                                            // Composite key by ==. Complemento2 and Complemento3
                                            // are left to the field delegate.
                                            return objSAT.ClaveIdentificador == objML.ClaveIdentificador && objSAT.Complemento1 == objML.Complemento1;
                                        },
                                        delegate(SATPedimentoIdentificador objSAT, SATPedimentoIdentificador objML){
                                            // Checks the code and first complement again, then the
                                            // second and third complements.
                                            if (!IsValidValue(objSAT.ClaveIdentificador, objML.ClaveIdentificador))
                                                return false;
                                            else if (!IsValidValue(objSAT.Complemento1, objML.Complemento1))
                                                return false;
                                            else if (!IsValidValue(objSAT.Complemento2, objML.Complemento2))
                                                return false;
                                            else if (!IsValidValue(objSAT.Complemento3, objML.Complemento3))
                                                return false;
                                            
                                            // All four fields agree.
                                            return true;
                                        }
                                        );
        }

        #endregion

        #region Selección

        /// <summary>
        /// Selections are keyed by ConsecutivoRemesa and compared on four fields.
        /// </summary>
        public AuditedPairList<SATPedimentoSeleccion, SATPedimentoSeleccion> GetPedimentoSeleccion_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            return audit<SATPedimentoSeleccion, SATPedimentoSeleccion>(
                                        IdSATPedimento.HasValue ? GetPedimentoSelecciones(IdSATPedimento.Value) : null,
                                        IdPrepedimento.HasValue ? GetPedimentoSeleccionesBrimelor(IdPrepedimento.Value) : null,
                                        delegate(SATPedimentoSeleccion objSAT, SATPedimentoSeleccion objML){
                                            // Key delegate: rows with equal ConsecutivoRemesa
                                            // correspond.
                                            return objSAT.ConsecutivoRemesa == objML.ConsecutivoRemesa;
                                        },
                                        delegate(SATPedimentoSeleccion objSAT, SATPedimentoSeleccion objML){
                                            // Checks the sequence, the selection number, the
                                            // date-time, then SemaforoFiscal, and returns false at
                                            // the first mismatch.
                                            if (!IsValidValue(objSAT.ConsecutivoRemesa, objML.ConsecutivoRemesa))
                                                return false;
                                            else if (!IsValidValue(objSAT.NumeroSeleccionAutomatizada, objML.NumeroSeleccionAutomatizada))
                                                return false;
                                            else if (!IsValidValue(objSAT.FechaHoraSeleccionAutomatizada, objML.FechaHoraSeleccionAutomatizada))
                                                return false;
                                            else if (!IsValidValue(objSAT.SemaforoFiscal, objML.SemaforoFiscal))
                                                return false;
                                            
                                            // All four fields agree.
                                            return true;
                                        }
                                        );
        }

        #endregion

        #endregion
    }
}
