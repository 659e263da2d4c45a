/*
 * Compares customs declaration records from two sources, SAT data loaded by IdSATPedimento and
 * Brimelor data loaded by IdPrepedimento, and returns lists of audited pairs. Each audit method
 * hands two loaded lists to the shared audit helper, along with a matcher that pairs elements by a
 * key field and a comparer that checks the paired fields one by one. Header-level lists are
 * audited directly: tasas, transportes and partidas. Per-partida child lists are audited by first
 * auditing the partidas and then loading each pair's children by IdSATPartida. Two small wrappers
 * pass calls straight through to SATPedimentoDAL.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {
        #region Funciones Auditoria

        /// <summary>
        /// Audita los impuestos de pedimento.
        /// </summary>
        public AuditedPairList<SATPedimentoTasa, SATPedimentoTasa> GetPedimentoTasa_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // Each nullable id decides whether its side is loaded. A null IdSATPedimento passes
            // null as the SAT list, and a null IdPrepedimento passes null as the Brimelor list, so
            // the audit still runs with one side missing. Tax rows are paired when
            // ClaveContribucion is equal under ==.
            return audit(
                IdSATPedimento.HasValue ? GetPedimentoTasas(IdSATPedimento.Value) : null,
                IdPrepedimento.HasValue ? GetPedimentoTasasBrimelor(IdPrepedimento.Value) : null,
                new Matcher<SATPedimentoTasa, SATPedimentoTasa>((objSAT, objML) =>
                    objSAT.ClaveContribucion == objML.ClaveContribucion),
                new Comparer<SATPedimentoTasa, SATPedimentoTasa>((objSAT, objML) =>
                {
                    // The comparer returns false at the first field that fails IsValidValue. A
                    // pair counts as equal only when every listed field passes. Reordering the
                    // checks changes only how early a mismatch stops the evaluation.
                    if (!IsValidValue(objSAT.ClaveContribucion, objML.ClaveContribucion))
                        return false;
                    if (!IsValidValue(objSAT.ClaveTipoTasa, objML.ClaveTipoTasa))
                        return false;
                    return true;
                })
            );
        }

        /// <summary>
        /// Audita los transportes de pedimento.
        /// </summary>
        public AuditedPairList<SATPedimentoTransporte, SATPedimentoTransporte> GetPedimentoTransportes_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // Transports are paired on IdentificadorTransporte using ==. The comparer then runs
            // six fields through IsValidValue: country, CURP, address, identifier, name and RFC.
            return audit(
                IdSATPedimento.HasValue ? GetPedimentoTransportes(IdSATPedimento.Value) : null,
                IdPrepedimento.HasValue ? GetPedimentoTransportesBrimelor(IdPrepedimento.Value) : null,
                new Matcher<SATPedimentoTransporte, SATPedimentoTransporte>((objSAT, objML) =>
                    objSAT.IdentificadorTransporte == objML.IdentificadorTransporte),
                new Comparer<SATPedimentoTransporte, SATPedimentoTransporte>((objSAT, objML) =>
                {
                    if (!IsValidValue(objSAT.ClavePaisTransporte, objML.ClavePaisTransporte))
                        return false;
                    if (!IsValidValue(objSAT.CurpTransportista, objML.CurpTransportista))
                        return false;
                    if (!IsValidValue(objSAT.DomicilioTransportista, objML.DomicilioTransportista))
                        return false;
                    // The identifier is checked again here even though it is the pairing key, so a
                    // pair formed by == must also pass IsValidValue on it.
                    if (!IsValidValue(objSAT.IdentificadorTransporte, objML.IdentificadorTransporte))
                        return false;
                    if (!IsValidValue(objSAT.NombreTransportista, objML.NombreTransportista))
                        return false;
                    if (!IsValidValue(objSAT.RfcTransportista, objML.RfcTransportista))
                        return false;
                    return true;
                })
            );
        }

        /// <summary>
        /// Audita las partidas de pedimento.
        /// </summary>
        public AuditedPairList<SATPartida, SATPartida> GetPedimentoPartidas_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // Partidas are paired by NumeroPartida. This method is also the base of every
            // per-partida child audit below, so changing its matcher changes which child lists get
            // compared with each other.
            return audit(
                IdSATPedimento.HasValue ? GetPedimentoPartidas(IdSATPedimento.Value) : null,
                IdPrepedimento.HasValue ? GetPedimentoPartidasBrimelor(IdPrepedimento.Value) : null,
                new Matcher<SATPartida, SATPartida>((objSAT, objML) =>
                    objSAT.NumeroPartida == objML.NumeroPartida),
                new Comparer<SATPartida, SATPartida>((objSAT, objML) =>
                {
                    // The explicit casts to object make overload resolution pick an IsValidValue
                    // that takes object parameters. The same pattern is used below for the other
                    // quantity, number and date fields.
                    if (!IsValidValue((object)objSAT.CantidadUMC, (object)objML.CantidadUMC))
                        return false;
                    if (!IsValidValue((object)objSAT.CantidadUMT, (object)objML.CantidadUMT))
                        return false;
                    if (!IsValidValue(objSAT.ClaveEntidadFederativaComprador, objML.ClaveEntidadFederativaComprador))
                        return false;
                    if (!IsValidValue(objSAT.ClaveEntidadFederativaDestino, objML.ClaveEntidadFederativaDestino))
                        return false;
                    if (!IsValidValue(objSAT.ClaveEntidadFederativaOrigen, objML.ClaveEntidadFederativaOrigen))
                        return false;
                    if (!IsValidValue(objSAT.ClaveEntidadFederativaVendedor, objML.ClaveEntidadFederativaVendedor))
                        return false;
                    if (!IsValidValue(objSAT.ClaveMetodoValoracion, objML.ClaveMetodoValoracion) || !IsValidValue(getAliasMetodoValorizacion(objSAT.ClaveMetodoValoracion), objML.ClaveVinculacion))
                        return false;
                    if (!IsValidValue(objSAT.ClavePaisOrigenDestino, objML.ClavePaisOrigenDestino))
                        return false;
                    if (!IsValidValue(objSAT.ClavePaisVendedorComprador, objML.ClavePaisVendedorComprador))
                        return false;
                    if (!IsValidValue(objSAT.ClaveUMC, objML.ClaveUMC))
                        return false;
                    if (!IsValidValue(objSAT.ClaveUMT, objML.ClaveUMT))
                        return false;
                    if (!IsValidValue(objSAT.ClaveVinculacion, objML.ClaveVinculacion) || !IsValidValue(getAliasClaveVinculacion(objSAT.ClaveVinculacion), objML.ClaveVinculacion))
                        return false;
                    if (!IsValidValue(objSAT.CodigoMercancia, objML.CodigoMercancia))
                        return false;
                    if (!IsValidValue(objSAT.DescriptionMercancia, objML.DescriptionMercancia))
                        return false;
                    if (!IsValidValue(objSAT.FraccionArancelaria, objML.FraccionArancelaria))
                        return false;
                    if (!IsValidValue(objSAT.MarcaMercancia, objML.MarcaMercancia))
                        return false;
                    if (!IsValidValue(objSAT.ModeloMercancia, objML.ModeloMercancia))
                        return false;
                    // NumeroPartida is rechecked through IsValidValue even though the matcher
                    // already paired the rows on it with ==.
                    if (!IsValidValue((object)objSAT.NumeroPartida, (object)objML.NumeroPartida))
                        return false;
                    if (!IsValidValue(objSAT.Observaciones, objML.Observaciones))
                        return false;
                    // Money fields go through IsValidCurrency instead of IsValidValue, so
                    // PrecioUnitario, ValorAduana, ValorAgregado, ValorComercial and ValorDolares
                    // are compared by that helper's rules.
                    if (!IsValidCurrency(objSAT.PrecioUnitario, objML.PrecioUnitario))
                        return false;
                    // A Brimelor SubdivisionFraccion of "0" is turned into null before the
                    // comparison, so it is treated as an absent subdivision. For example, a SAT
                    // null against a Brimelor "0" becomes null against null. Any other Brimelor
                    // value, such as "00", is passed through unchanged.
                    if (!IsValidValue(objSAT.SubdivisionFraccion, objML.SubdivisionFraccion != "0" ? objML.SubdivisionFraccion : null))
                        return false;
                    if (!IsValidCurrency(objSAT.ValorAduana, objML.ValorAduana))
                        return false;
                    if (!IsValidCurrency(objSAT.ValorAgregado, objML.ValorAgregado))
                        return false;
                    if (!IsValidCurrency(objSAT.ValorComercial, objML.ValorComercial))
                        return false;
                    if (!IsValidCurrency(objSAT.ValorDolares, objML.ValorDolares))
                        return false;
                    return true;
                })
            );
        }

        /// <summary>
        /// Audita las observaciones de las partidas de pedimento.
        /// </summary>
        public AuditedPairList<SATPartida, SATPartida> GetPedimentoPartidaObservaciones_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // The SAT side reuses the full partida list, while the Brimelor side comes from the
            // separate observations loader. Matcher and comparer apply the same IsValidValue test
            // to Observaciones, so rows are paired by their text rather than by NumeroPartida. Any
            // pair the matcher forms also passes the comparer.
            return audit(
                IdSATPedimento.HasValue ? GetPedimentoPartidas(IdSATPedimento.Value) : null,
                IdPrepedimento.HasValue ? GetPedimentoPartidasObservacionesBrimelor(IdPrepedimento.Value) : null,
                new Matcher<SATPartida, SATPartida>((objSAT, objML) =>
                    IsValidValue(objSAT.Observaciones, objML.Observaciones)),
                new Comparer<SATPartida, SATPartida>((objSAT, objML) =>
                    IsValidValue(objSAT.Observaciones, objML.Observaciones))
            );
        }

        /// <summary>
        /// Audita las contribuciones por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaContribucion, SATPartidaContribucion> GetPedimentoPartidaContribuciones_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            // The results of every per-partida audit are appended into this single list, in the
            // order the partida pairs come back.
            AuditedPairList<SATPartidaContribucion, SATPartidaContribucion> list = new AuditedPairList<SATPartidaContribucion, SATPartidaContribucion>();

            // The partida audit runs again on every call to this method. Each resulting pair
            // decides which contribution lists are loaded and compared against each other.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                // Either side of a pair may be null, as the checks below expect. For a partida
                // present only in SAT data, right is null, and its contributions are compared
                // against a null Brimelor list.
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                // Each side loads its children by its own IdSATPartida value. Contributions within
                // one partida pair are matched on ClaveContribucion.
                list.AddRange(audit(
                    left != null ? GetPartidaContribuciones(left.IdSATPartida) : null,
                    right != null ? GetPartidaContribucionesBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaContribucion, SATPartidaContribucion>((objSAT, objML) =>
                        objSAT.ClaveContribucion == objML.ClaveContribucion),
                    new Comparer<SATPartidaContribucion, SATPartidaContribucion>((objSAT, objML) =>
                    {
                        // A contribution pair passes only when the key, the payment form and the
                        // amount all pass. Importe is checked with IsValidCurrency.
                        if (!IsValidValue(objSAT.ClaveContribucion, objML.ClaveContribucion))
                            return false;
                        if (!IsValidValue(objSAT.ClaveFormaPago, objML.ClaveFormaPago))
                            return false;
                        if (!IsValidCurrency(objSAT.Importe, objML.Importe))
                            return false;
                        return true;
                    })
                ));
            }

            // If the partida audit yields no pairs, the loop never runs and the empty list created
            // above is returned.
            return list;
        }

        /// <summary>
        /// Audita las cuentas aduaneras por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera> GetPedimentoPartidaCuentasAduaneras_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            AuditedPairList<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera> list = new AuditedPairList<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera>();

            // This uses the same partida-driven pattern as the contributions audit. Within each
            // partida pair, customs accounts are paired by NumeroCuenta.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                list.AddRange(audit(
                    left != null ? GetPartidaCuentasAduaneras(left.IdSATPartida) : null,
                    right != null ? GetPartidaCuentasAduanerasBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera>((objSAT, objML) =>
                        objSAT.NumeroCuenta == objML.NumeroCuenta),
                    new Comparer<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera>((objSAT, objML) =>
                    {
                        // CantidadUMC, FechaConstancia and TitulosAsignados are cast to object
                        // like the partida fields above. TotalGarantia and ValorUnitarioTitulo go
                        // through IsValidCurrency.
                        if (!IsValidValue((object)objSAT.CantidadUMC, (object)objML.CantidadUMC))
                            return false;
                        if (!IsValidValue(objSAT.ClaveGarantia, objML.ClaveGarantia))
                            return false;
                        if (!IsValidValue(objSAT.ClaveInstitucionEmisora, objML.ClaveInstitucionEmisora))
                            return false;
                        if (!IsValidValue(objSAT.ClaveTipoCuenta, objML.ClaveTipoCuenta))
                            return false;
                        if (!IsValidValue((object)objSAT.FechaConstancia, (object)objML.FechaConstancia))
                            return false;
                        if (!IsValidValue(objSAT.FolioConstancia, objML.FolioConstancia))
                            return false;
                        if (!IsValidValue(objSAT.NumeroCuenta, objML.NumeroCuenta))
                            return false;
                        if (!IsValidValue((object)objSAT.TitulosAsignados, (object)objML.TitulosAsignados))
                            return false;
                        if (!IsValidCurrency(objSAT.TotalGarantia, objML.TotalGarantia))
                            return false;
                        if (!IsValidCurrency(objSAT.ValorUnitarioTitulo, objML.ValorUnitarioTitulo))
                            return false;
                        return true;
                    })
                ));
            }

            // This returns an empty list when no partida pairs were produced.
            return list;
        }

        /// <summary>
        /// Audita los identificadores por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaIdentificador, SATPartidaIdentificador> GetPedimentoPartidaIdentificadores_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            AuditedPairList<SATPartidaIdentificador, SATPartidaIdentificador> list = new AuditedPairList<SATPartidaIdentificador, SATPartidaIdentificador>();

            // Identifiers within each partida pair are matched by ClaveIdentificador. All three
            // complement fields must also pass for the pair to count as equal.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                list.AddRange(audit(
                    left != null ? GetPartidaIdentificadores(left.IdSATPartida) : null,
                    right != null ? GetPartidaIdentificadoresBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaIdentificador, SATPartidaIdentificador>((objSAT, objML) =>
                        objSAT.ClaveIdentificador == objML.ClaveIdentificador),
                    new Comparer<SATPartidaIdentificador, SATPartidaIdentificador>((objSAT, objML) =>
                    {
                        if (!IsValidValue(objSAT.ClaveIdentificador, objML.ClaveIdentificador))
                            return false;
                        if (!IsValidValue(objSAT.Complemento1, objML.Complemento1))
                            return false;
                        if (!IsValidValue(objSAT.Complemento2, objML.Complemento2))
                            return false;
                        if (!IsValidValue(objSAT.Complemento3, objML.Complemento3))
                            return false;
                        return true;
                    })
                ));
            }

            return list;
        }
         
        /// <summary>
        /// Audita las incidencias por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaIncidencia, SATPartidaIncidencia> GetPedimentoPartidaIncidencia_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            AuditedPairList<SATPartidaIncidencia, SATPartidaIncidencia> list = new AuditedPairList<SATPartidaIncidencia, SATPartidaIncidencia>();

            // Incidencias are audited per partida pair and matched by ConsecutivoRemesa.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                list.AddRange(audit(
                    left != null ? GetPartidaIncidencias(left.IdSATPartida) : null,
                    right != null ? GetPartidaIncidenciasBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaIncidencia, SATPartidaIncidencia>((objSAT, objML) =>
                        objSAT.ConsecutivoRemesa == objML.ConsecutivoRemesa),
                    new Comparer<SATPartidaIncidencia, SATPartidaIncidencia>((objSAT, objML) =>
                    {
                        // The remittance number is rechecked, followed by the selection number,
                        // the three date-time fields and GradoIncidencia.
                        if (!IsValidValue((object)objSAT.ConsecutivoRemesa, (object)objML.ConsecutivoRemesa))
                            return false;
                        if (!IsValidValue(objSAT.NumeroSeleccionAutomatizada, objML.NumeroSeleccionAutomatizada))
                            return false;
                        if (!IsValidValue((object)objSAT.FechaHoraInicioReconocimiento, (object)objML.FechaHoraInicioReconocimiento))
                            return false;
                        if (!IsValidValue((object)objSAT.FechaHoraFinReconocimiento, (object)objML.FechaHoraFinReconocimiento))
                            return false;
                        if (!IsValidValue((object)objSAT.FechaSeleccionAutomatizada, (object)objML.FechaSeleccionAutomatizada))
                            return false;
                        if (!IsValidValue(objSAT.GradoIncidencia, objML.GradoIncidencia))
                            return false;
                        return true;
                    })
                ));
            }

            return list;
        }
        /// <summary>
        /// Audita los permisos por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaPermiso, SATPartidaPermiso> GetPedimentoPartidaPermiso_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            AuditedPairList<SATPartidaPermiso, SATPartidaPermiso> list = new AuditedPairList<SATPartidaPermiso, SATPartidaPermiso>();

            // Permits are audited per partida pair and matched by NumeroPermiso.
            // ValorComercialDolares is compared through IsValidCurrency.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                list.AddRange(audit(
                    left != null ? GetPartidaPermisos(left.IdSATPartida) : null,
                    right != null ? GetPartidaPermisosBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaPermiso, SATPartidaPermiso>((objSAT, objML) =>
                        objSAT.NumeroPermiso == objML.NumeroPermiso),
                    new Comparer<SATPartidaPermiso, SATPartidaPermiso>((objSAT, objML) =>
                    {
                        if (!IsValidValue(objSAT.ClavePermiso, objML.ClavePermiso))
                            return false;
                        if (!IsValidValue(objSAT.NumeroPermiso, objML.NumeroPermiso))
                            return false;
                        if (!IsValidCurrency(objSAT.ValorComercialDolares, objML.ValorComercialDolares))
                            return false;
                        return true;
                    })
                ));
            }

            return list;
        }

        /// <summary>
        /// Audita las tasas por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaTasa, SATPartidaTasa> GetPedimentoPartidaTasa_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            AuditedPairList<SATPartidaTasa, SATPartidaTasa> list = new AuditedPairList<SATPartidaTasa, SATPartidaTasa>();

            // Partida tasas are paired on ClaveTipoTasa, while the header-level tasas above are
            // paired on ClaveContribucion.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                list.AddRange(audit(
                    left != null ? GetPartidaTasas(left.IdSATPartida) : null,
                    right != null ? GetPartidaTasasBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaTasa, SATPartidaTasa>((objSAT, objML) =>
                        objSAT.ClaveTipoTasa == objML.ClaveTipoTasa),
                    new Comparer<SATPartidaTasa, SATPartidaTasa>((objSAT, objML) =>
                    {
                        if (!IsValidValue(objSAT.ClaveContribucion, objML.ClaveContribucion))
                            return false;
                        if (!IsValidValue(objSAT.ClaveTipoTasa, objML.ClaveTipoTasa))
                            return false;
                        // A SAT TasaAplicable of 0 is replaced by null before the currency check,
                        // so a zero SAT rate is treated as a missing rate. For example, 0 against
                        // a Brimelor null becomes null against null, and 0 against a Brimelor 0
                        // becomes null against 0. The Brimelor value is never changed.
                        if (!IsValidCurrency(objSAT.TasaAplicable != 0 ? objSAT.TasaAplicable : null, objML.TasaAplicable))
                            return false;
                        return true;
                    })
                ));
            }

            return list;
        }

        /// <summary>
        /// Audita los vehículos por partida del pedimento.
        /// </summary>
        public AuditedPairList<SATPartidaVehiculo, SATPartidaVehiculo> GetPedimentoPartidaVehiculos_SAT_ML(int? IdSATPedimento, int? IdPrepedimento)
        {
            AuditedPairList<SATPartidaVehiculo, SATPartidaVehiculo> list = new AuditedPairList<SATPartidaVehiculo, SATPartidaVehiculo>();

            // Vehicles are audited per partida pair and matched by VIN. The comparer then checks
            // Kilometraje, cast to object, and rechecks VIN.
            foreach (AuditedPair<SATPartida, SATPartida> partidas in GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento))
            {
                SATPartida left = partidas.LeftValue;
                SATPartida right = partidas.RightValue;

                list.AddRange(audit(
                    left != null ? GetPartidaVehiculos(left.IdSATPartida) : null,
                    right != null ? GetPartidaVehiculosBrimelor(right.IdSATPartida) : null,
                    new Matcher<SATPartidaVehiculo, SATPartidaVehiculo>((objSAT, objML) =>
                        objSAT.VIN == objML.VIN),
                    new Comparer<SATPartidaVehiculo, SATPartidaVehiculo>((objSAT, objML) =>
                    {
                        if (!IsValidValue((object)objSAT.Kilometraje, (object)objML.Kilometraje))
                            return false;
                        if (!IsValidValue(objSAT.VIN, objML.VIN))
                            return false;
                        return true;
                    })
                ));
            }

            return list;
        }

        #endregion
        #region Funciones Varias

        /// <summary>
        /// Selecciona los DataSources para el `DropDownList`.
        /// </summary>
        public ListItem[] SelectDataSourcesDropDownList()
        {
            // This creates a new SATPedimentoDAL for the call and materializes its sequence into a
            // new array with ToArray.
            return new SATPedimentoDAL().SelectDataSourcesDropDownList().ToArray();
        }

        #endregion

        #region Procedimientos Almacenados
        // ============================================================================================================================== //
        // ==== PROCEDIMIENTOS ALMACENADOS ============================================================================================== //
        // ============================================================================================================================== //

        public SATPedimentoProperties ST_SelectPedimentoFromSAT(SATPedimento param)
        {
            // The filter object is passed unchanged to a new SATPedimentoDAL instance. No checks
            // happen here, so null handling is left to that DAL method.
            return new SATPedimentoDAL().ST_SelectPedimentoFromSAT(param);
        }

        #endregion
    }
}
