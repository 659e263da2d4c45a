/*
 * Calculates the customs contributions (taxes and fees) of a prepedimento and stores their rates,
 * amounts and forms of payment. CalcularContribuciones first finds the original pedimento by
 * following rectification links. It then writes the item-level IGI rows through
 * CalcularContribucionesPartidas. Next it walks every contribution configured for the pedimento
 * key and company and computes each one by its quota key, with DTA the most involved. It saves the
 * header rows through InsertarContribucionesYTasasNivelEncabezado. Last, it recalculates
 * item-level IVA and DTA, logs the run and, for R1 keys, records differences against the previous
 * pedimento.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Resources;
using MELTEMEX.SupplyTrack.Clases;

#endregion

namespace SupplyTrack.BLL
{   

    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
       /// <summary>
       /// The order of steps matters. Item-level IGI rows are written first, then the header
       /// contributions in the order the configured list returns them, then the item-level
       /// recalculation, the log entry and the R1 differences. REC reads ImporteDTA, which only an
       /// earlier DTA iteration fills, so the list order affects REC. Two ids are in play: the
       /// original pedimento supplies key, regime and default payment data, while p_IdPrepedimento
       /// owns the items, containers and every row written.
       /// </summary>
       public void CalcularContribuciones(int p_IdPrepedimento)
        {
            // Resolves the root of the rectification chain. When p_IdPrepedimento is not a
            // rectification, it comes back unchanged and both ids are the same.
            int i_IdPedimentoOriginal = BuscaIdPedimentoOriginal(p_IdPrepedimento);
            
            ContribucionesXClavePedimentoBLL ContribucionesXClave = new ContribucionesXClavePedimentoBLL(li);
            IList<ContribucionesXClavePedimento> LST = new List<ContribucionesXClavePedimento>();
            PedimentoDAL PedimentoDAL = new PedimentoDAL();
            CuotasDAL CuotasDAL = new CuotasDAL();
            IList<TasaXPedimento> lstTasasXPedimento = new List<TasaXPedimento>();
            IList<ContribucionXPedimento> lstContribucionesXPedimento = new List<ContribucionXPedimento>();
            Pedimento Pedimento = new Pedimento();
            // Header data of the prepedimento itself. TipoOperacion, Consolidated, ClavePedimento
            // and the payment and presentation dates all come from here, not from the original
            // pedimento.
            Pedimento = PedimentoDAL.Select(p_IdPrepedimento);
            PartialShipmentBLL PartialShipmentBLL = new PartialShipmentBLL(li);
            /*
             * Metodo que realiza el calculo de los impuestos en pedimentos
            */

            //Se obtiene las contribuciones que se van a grabar
            LST = ContribucionesXClave.GetContribucionsByIdClaveAndIdCompany(new ContribucionesXClavePedimento()
                {
                    IdCompany = li.IdCompany,
                    IdClavePedimento = PedimentoDAL.SelecIdClavePedimentoByIdPedimento(i_IdPedimentoOriginal)
                });

            // Item-level IGI rows are computed and inserted before any header contribution is
            // handled.
            CalcularContribucionesPartidas(p_IdPrepedimento, i_IdPedimentoOriginal);

            //metodo para obtener factor de actualización
            SqlParameter[] sqlParam = new SqlParameter[1];
            sqlParam[0] = new SqlParameter("@idPrepedimento", p_IdPrepedimento);
            // The update factor is fetched once and used twice: per item for A3, F4 and F5 in the
            // AlMillar DTA path, and in the late-payment update of DTA. A negative value stands
            // for a missing factor, and the update step throws on it.
            decimal FactorActualizacion = decimal.Parse(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString,
                                          CommandType.StoredProcedure, "GT_ConsultarFactorActualizacion", sqlParam).ToString());

            // Kept outside the loop so that the DTA amount worked out in one iteration stays
            // available to the REC iteration that follows it. It stays 0 if no AlMillar DTA amount
            // was set first.
            int ImporteDTA = 0;

            // Each iteration starts from zeroed rate, amount and an empty form of payment. A quota
            // key that reaches no assignment is therefore stored with amount 0 and rate 0.
            foreach(ContribucionesXClavePedimento LXV in LST)
            {   //Declaracion de variables
                TasaXPedimento TasaXPedimento = null;
                ContribucionXPedimento ContribucionXPedimento = null;
                int i_Tasa = 0;
                decimal d_Tasa =0;
                string s_FormaDePago = string.Empty;
                int Importe = 0;

                //Se consulta el detalle de la contribucion
                CuotasDAL LobjCDAL = new CuotasDAL();
                // The quota's Clave chooses the branch below. Only DTA and REC need queries; most
                // other keys copy fixed values from the settings.
                Cuotas LobjCuotas = LobjCDAL.SelectCuotaById(LXV.IdContribucion);

                
                //Se aplican pruebas para calcular la contribucion
                switch (LobjCuotas.Clave)
                {
                    case "DTA":
                        // The value returned by GetCuotaDTACorrespondiente acts as the fixed DTA
                        // amount. Depending on the branch, it is also stored as the rate or used
                        // as the floor for the percentage-based DTA.
                        int i_IDPedimentoOriginal = GetCuotaDTACorrespondiente(i_IdPedimentoOriginal);
                        // Per-unit DTA rate, already divided by 1000 in GetTasaDTACorrespondiente,
                        // so it can multiply customs values directly.
                        decimal d_TasaDTACorrespondiente = GetTasaDTACorrespondiente(i_IdPedimentoOriginal);
                        int i_Count = PedimentoDAL.SelectCountContainerByIdPedimento(p_IdPrepedimento);
                        // Number of partial shipments. Consolidated and export cases multiply the
                        // fixed DTA by it when it is above zero.
                        int i_CountPartial = PartialShipmentBLL.SelectCountPartialShipmentByIdPedimento(p_IdPrepedimento);
                        

                      
                            IdentificadoresXPedimentoBLL _IdentificadoresXPedimentoBLL = new IdentificadoresXPedimentoBLL(li);
                            // Key of the original pedimento. It decides the A3/F4/F5 item
                            // summation, the A1 and AF special cases and whether the late-payment
                            // factor is applied again.
                            string sClavePedimentoOriginal = PedimentoDAL.SelectClavePedimentoByIdPedimento(i_IdPedimentoOriginal);
                            //Importación
                            if (Pedimento.TipoOperacion == 1)
                            {
                                string regimenPedimento;
                            // The regime comes from SelectRegimenPedimento, then from
                            // SelectRegimenRealPedimento, then falls back to an empty string. An
                            // empty or unknown regime matches no case of the switch below, which
                            // leaves amount and rate at 0.
                            if ((regimenPedimento = PedimentoDAL.SelectRegimenPedimentoByIdPedimento(i_IdPedimentoOriginal)) == null)
                            {
                                if ((regimenPedimento = PedimentoDAL.SelectRegimenRealPedimentoByIdPedimento(i_IdPedimentoOriginal)) == null)
                                {
                                    regimenPedimento = "";
                                }
                            }
                            string claveRegimen = PedimentoDAL.SelectClaveRegimenByIdPedimento(p_IdPrepedimento);
                            // The overrides run in sequence, so the last match wins. An ITE regime
                            // with IGI/IGE gives AlMillar, but a TL identifier on any item, or a
                            // consolidated IN pedimento, turns that back into CuotaFija.
                            if (claveRegimen == "ITE" && this.TieneIGI_IGE(p_IdPrepedimento))
                            {
                                regimenPedimento = "AlMillar";
                            }

                            bool cuotaFija = false;
                            if (_IdentificadoresXPedimentoBLL.ConsultarIdentificadorTLXPedimentoXPartida(p_IdPrepedimento))
                            {
                                cuotaFija = true;
                                regimenPedimento = "CuotaFija";
                            }
                            if (Pedimento.Consolidated && Pedimento.ClavePedimento == "IN")
                            {
                                regimenPedimento = "CuotaFija";
                            }
                            string s;
                            switch (s = regimenPedimento)
                            {
                                case "CuotaFija":
                                    // A fixed fee forced by a consolidated IN pedimento or by an
                                    // item TL identifier is charged once, with no multiplication
                                    // by partial shipments.
                                    if (Pedimento.Consolidated && Pedimento.ClavePedimento == "IN" || cuotaFija)
                                    {
                                        Importe = i_IDPedimentoOriginal;
                                        d_Tasa = i_IDPedimentoOriginal;
                                        i_Tasa = ApplicationSettings.TipoTasaDTAMayor;
                                    }
                                    else
                                    {
                                        // For other fixed-fee cases, V1 keeps a single fee. Only
                                        // an ITE regime on a consolidated pedimento with partial
                                        // shipments multiplies it; for example, a fee of 300 with
                                        // 4 partial shipments gives 1200.
                                        if (PedimentoDAL.SelectClavePedimentoByIdPedimento(p_IdPrepedimento) == "V1")
                                        {
                                            Importe = i_IDPedimentoOriginal;
                                        }
                                        else {
                                                claveRegimen = PedimentoDAL.SelectClaveRegimenByIdPedimento(p_IdPrepedimento);
                                                switch (claveRegimen)
                                                {
                                                    case "ITE":
                                                        if (Pedimento.Consolidated && i_CountPartial > 0)
                                                        {
                                                            Importe = i_IDPedimentoOriginal * i_CountPartial;
                                                        }
                                                        else
                                                        {
                                                            Importe = i_IDPedimentoOriginal;
                                                        }
                                                        break;
                                                    default:
                                                        Importe = i_IDPedimentoOriginal;
                                                        break;
                                                }
                                        }
                                        d_Tasa = i_IDPedimentoOriginal;
                                        i_Tasa = ApplicationSettings.TipoTasaDTAMayor;
                                    }
                                    break;
                                case "AlMillar":
                                    IdentificadoresXPedimentoBLL _IdentificadoresXPedimentoBLLPartida =
                                        new IdentificadoresXPedimentoBLL(li);
                                    PartidaXPedimentoBLL _PartidaXPedimentoBLL = new PartidaXPedimentoBLL(li);

                                    CuotasBLL Cuotas = new CuotasBLL(li);
                                    // The percentage-based DTA is summed over the prepedimento's
                                    // items. Items that carry a TL identifier are left out of the
                                    // sum.
                                    IList<PartidaXPedimento> Partidas =
                                        _PartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(p_IdPrepedimento);
                                    IdentificadoresPedimento _IdentificadoresPedimento =
                                        new IdentificadoresPedimento();

                                    int i_NuevoImporte = 0;
                                    decimal d_Total = 0;
                                    string s_IdentificadorFirstItem = "";

                                    // For A3, F4 and F5, each customs value is first scaled by the
                                    // update factor and the rate is applied to the total. For
                                    // example, values 100000 and 50000 with factor 1.02 and rate
                                    // 0.008 give 153000 × 0.008 = 1224. Because the factor is
                                    // already applied here, the late-payment step later skips
                                    // these keys.
                                    if (sClavePedimentoOriginal == "A3" || sClavePedimentoOriginal == "F4" || sClavePedimentoOriginal == "F5")
                                    {
                                        foreach (PartidaXPedimento CurrentPartida in Partidas)
                                        {
                                            if (!_IdentificadoresXPedimentoBLLPartida.ConsultarIdentificadorTLXPartida(CurrentPartida.IdPartida))
                                            {
                                                d_Total = d_Total + (CurrentPartida.ValorAduana * FactorActualizacion);
                                            }
                                        }

                                        d_Total = d_Total * d_TasaDTACorrespondiente;
                                    }
                                    else
                                    {
                                        foreach (PartidaXPedimento CurrentPartida in Partidas)
                                        {
                                            if (!_IdentificadoresXPedimentoBLLPartida.ConsultarIdentificadorTLXPartida(CurrentPartida.IdPartida))
                                            {
                                                // Other keys apply the rate to each value with no
                                                // factor. The same items give 100000 × 0.008 + 50000
                                                // × 0.008 = 1200.
                                                d_Total = d_Total + (CurrentPartida.ValorAduana * d_TasaDTACorrespondiente);
                                            }
                                        }
                                    }

                                    // Math.Round on a decimal uses banker's rounding, so 1200.5
                                    // becomes 1200 and 1201.5 becomes 1202.
                                    i_NuevoImporte = (int)Math.Round(d_Total);

                                    bool validarIDAF = true;
                                    i_Tasa = ApplicationSettings.TipoTasaDTAMenor;
                                    // The stored rate goes back to per-thousand form, so a rate of
                                    // 0.008 is recorded as 8 with the lower DTA rate type.
                                    d_Tasa = d_TasaDTACorrespondiente * 1000;
                                    // The fixed fee is a floor. With a fixed fee of 300, a
                                    // computed 250 is raised to 300 and a computed 1200 is kept.
                                    // For A1, a raised amount is also recorded with the fixed rate
                                    // and the higher rate type.
                                    if (i_NuevoImporte < i_IDPedimentoOriginal)
                                    {
                                        Importe = i_IDPedimentoOriginal;
                                        if (sClavePedimentoOriginal == "A1")
                                        {
                                            d_Tasa = i_IDPedimentoOriginal;
                                            i_Tasa = ApplicationSettings.TipoTasaDTAMayor;
                                        }
                                    }
                                    else
                                    {
                                        Importe = i_NuevoImporte;
                                    }

                                    // The AF path applies the partial-shipment multiplier when the
                                    // floor is used on a consolidated pedimento. It can then
                                    // replace the amount with a trade-agreement fee, depending on
                                    // the items' TL complement.
                                    if ((sClavePedimentoOriginal != null && sClavePedimentoOriginal == "AF") ||
                                        ((_IdentificadoresPedimento != null) &&
                                         _IdentificadoresPedimento.Identificador == "AF"))
                                    {
                                        if (i_NuevoImporte < i_IDPedimentoOriginal)
                                        {
                                            if (Pedimento.Consolidated)
                                                Importe = (i_CountPartial > 0
                                                               ? i_IDPedimentoOriginal*i_CountPartial
                                                               :
                                            i_IDPedimentoOriginal);
                                            else Importe = i_IDPedimentoOriginal;
                                        }
                                        
                                        // validarIDAF stays true only if every item has a non-null
                                        // TL complement equal to the one before it, and each later
                                        // step queries both the previous and the current item.
                                        // With no items the loop does not run, the complement
                                        // stays empty, and no country case below matches.
                                        for (int i = 0; i < Partidas.Count; i++)
                                        {
                                            if (i == 0)
                                            {
                                                s_IdentificadorFirstItem =
                                                    _IdentificadoresXPedimentoBLL.
                                                        SelectComplementoXIdentificadorTLByIdPedimentoByPartida(
                                                            p_IdPrepedimento, Partidas[i].IdPartida);
                                                if (s_IdentificadorFirstItem == null)
                                                {
                                                    validarIDAF = false;
                                                }
                                            }
                                            else
                                            {
                                                if (validarIDAF)
                                                {
                                                    string s_IdentificadorOtherItem =
                                                        _IdentificadoresXPedimentoBLL
                                                            .SelectComplementoXIdentificadorTLByIdPedimentoByPartida(
                                                                p_IdPrepedimento, Partidas[i - 1].IdPartida);
                                                    s_IdentificadorFirstItem =
                                                        _IdentificadoresXPedimentoBLL
                                                            .SelectComplementoXIdentificadorTLByIdPedimentoByPartida(
                                                                p_IdPrepedimento, Partidas[i].IdPartida);

                                                    if (s_IdentificadorFirstItem == null ||
                                                      s_IdentificadorOtherItem == null ||
                                                        s_IdentificadorFirstItem != s_IdentificadorOtherItem)
                                                    {
                                                        validarIDAF = false;
                                                    }
                                                }

                                            }
                                        }

                                        if (validarIDAF)
                                        {
                                            // The country code shared by all items picks the
                                            // matching DTA amount from the settings. Any other
                                            // code keeps the amount computed above.
                                            switch (s_IdentificadorFirstItem)
                                            {
                                                case "USA":
                                                case "CAN":
                                                    Importe = ApplicationSettings.DTA_TLCAN;
                                                    break;
                                                case "CHL":
                                                    Importe = ApplicationSettings.DTA_TLCCH;
                                                    break;
                                                case "COL":
                                                    Importe = ApplicationSettings.DTA_TLCC;
                                                    break;
                                                case "BOL":
                                                    Importe = ApplicationSettings.DTA_ACE66;
                                                    break;
                                                case "CRI":
                                                case "SLV":
                                                case "GTM":
                                                case "HND":
                                                case "NIC":
                                                    Importe = ApplicationSettings.DTA_TLCCA;
                                                    break;
                                                case "ISR":
                                                    Importe = ApplicationSettings.DTA_TLCI;
                                                    break;
                                                case "ISL":
                                                case "NOR":
                                                case "CHE":
                                                case "LIE":
                                                    Importe = ApplicationSettings.DTA_TLCAELC;
                                                    break;
                                            }
                                        }
                                    }

                                    // Only this AlMillar path fills ImporteDTA, which the REC
                                    // contribution later uses as its base.
                                    ImporteDTA = Importe;
                                    break;
                            }

                            // A TL identifier at pedimento level cancels the import DTA amount,
                            // while the rate and rate type already chosen are kept.
                            if (_IdentificadoresXPedimentoBLL.ConsultarIdentificadorTLXPedimento(p_IdPrepedimento))
                                Importe = 0;
                        }
                        else if (Pedimento.TipoOperacion == 2)
                        {
                            string s_ClavePedimentoOriginal = PedimentoDAL.SelectClavePedimentoByIdPedimento(i_IdPedimentoOriginal);
                            // For exports, RT charges the special-case amount once per partial
                            // shipment, so no partial shipments means 0. V1 charges the fixed fee
                            // once, and other keys multiply the fixed fee by the partial shipments
                            // when there are any.
                            switch (s_ClavePedimentoOriginal)
                            {
                                case "RT":
                                    Importe = ApplicationSettings.DTA_ExpoCasosEsp * i_CountPartial;
                                    d_Tasa = ApplicationSettings.DTA_ExpoCasosEsp;
                                    break;
                                case "V1":
                                    Importe = i_IDPedimentoOriginal;
                                    d_Tasa = i_IDPedimentoOriginal;
                                    break;
                                default:
                                    Importe = (i_CountPartial > 0) ? i_IDPedimentoOriginal * i_CountPartial : i_IDPedimentoOriginal;
                                    d_Tasa = i_IDPedimentoOriginal;
                                    break;
                            }
                            i_Tasa = ApplicationSettings.TipoTasaDTAMayor;
                        }
                        // DateTime.MinValue marks a missing original date, so the F4/F5 test
                        // against the original date only runs when one exists.
                        DateTime fechaOriginal = DateTime.MinValue;
                        if (Pedimento.FechaOriginal.HasValue)
                        {
                            fechaOriginal = Pedimento.FechaOriginal.Value;
                        }
                        // DTA is updated when payment came more than 30 days after presentation,
                        // or, for F4/F5 with an original date, more than 30 days after that date.
                        // For example, an amount of 400 paid 44 days after presentation with
                        // factor 1.05 becomes 420.
                        string clave = PedimentoDAL.SelectClavePedimentoByIdPedimento(i_IdPedimentoOriginal);

                        //Este bloque es el metodo para actualizar el monto de la DTA
                        if ((Pedimento.FechaPago - Pedimento.FechaPresentacion).Days > 30 ||
                            ((clave == "F4" || clave == "F5") && !fechaOriginal.Equals(DateTime.MinValue) && (Pedimento.FechaPago - fechaOriginal).Days > 30))
                        {
                            if (FactorActualizacion < 0)
                            {
                                throw new SupplyTrackValidationException(Errors.NoFactorActualizacion);
                            }
                            else if (sClavePedimentoOriginal != "A3" && sClavePedimentoOriginal != "F4" && sClavePedimentoOriginal != "F5")
                            {
                                // Convert.ToInt32 on the decimal product rounds to the nearest
                                // integer, with halves going to the even number.
                                Importe = Convert.ToInt32(FactorActualizacion * Importe);
                            }
                        }

                        DefaultPaymentType objPaymentType = new DefaultPaymentType();
                        DefaultPaymentTypeBLL objPResponse = new DefaultPaymentTypeBLL(li);
                        // The DTA form of payment comes from the original pedimento's default
                        // payment type when it has a DTA value, otherwise from the FormaPagoDTA
                        // setting.
                        objPaymentType = objPResponse.SelectDefaultPaymentTypeByIdPedimento(i_IdPedimentoOriginal);

                        if (objPaymentType != null)
                        {
                            s_FormaDePago = objPaymentType.DTA != null ? objPaymentType.DTA.ToString() : ApplicationSettings.FormaPagoDTA;
                        }
                        else
                        {
                            s_FormaDePago = ApplicationSettings.FormaPagoDTA;
                        }
                        break;
                    // PRV, CNT, MULT, OTROS, DTI, DFC and ECI all copy their rate type, rate, form
                    // of payment and amount straight from the settings; their amounts depend on no
                    // data of the pedimento.
                    case "PRV":
                        i_Tasa = ApplicationSettings.TipoTasaPRV;
                        d_Tasa = ApplicationSettings.TasaPRV;
                        s_FormaDePago = ApplicationSettings.FormaPagoPRV;
                        Importe = ApplicationSettings.ImportePRV;
                        break;
                    case "CNT":
                        i_Tasa = ApplicationSettings.TipoTasaCNT;
                        d_Tasa = ApplicationSettings.TasaCNT;
                        s_FormaDePago = ApplicationSettings.FormaPagoCNT;
                        Importe = ApplicationSettings.ImporteCNT;
                        break;
                    case "MULT":
                        i_Tasa = ApplicationSettings.TipoTasaMULT;
                        d_Tasa = ApplicationSettings.TasaMULT;
                        s_FormaDePago = ApplicationSettings.FormaPagoMULT;
                        Importe = ApplicationSettings.ImporteMULT;
                        break;
                    case "OTROS":
                        i_Tasa = ApplicationSettings.TipoTasaOTROS;
                        d_Tasa = ApplicationSettings.TasaOTROS;
                        s_FormaDePago = ApplicationSettings.FormaPagoOTROS;
                        Importe = ApplicationSettings.ImporteOTROS;
                        break;
                    case "DTI":
                        i_Tasa = ApplicationSettings.TipoTasaDTI;
                        d_Tasa = ApplicationSettings.TasaDTI;
                        s_FormaDePago = ApplicationSettings.FormaPagoDTI;
                        Importe = ApplicationSettings.ImporteDTI;
                        break;
                    case "DFC":
                        i_Tasa = ApplicationSettings.TipoTasaDFC;
                        d_Tasa = ApplicationSettings.TasaDFC;
                        s_FormaDePago = ApplicationSettings.FormaPagoDFC;
                        Importe = ApplicationSettings.ImporteDFC;
                        break;
                    case "ECI":
                        i_Tasa = ApplicationSettings.TipoTasaECI;
                        d_Tasa = ApplicationSettings.TasaECI;
                        s_FormaDePago = ApplicationSettings.FormaPagoECI;
                        Importe = ApplicationSettings.ImporteECI;
                        break;
                    // Surcharges are computed only when the original key is A3. For every other
                    // key REC keeps rate 0, amount 0 and an empty form of payment. The amount is
                    // the rate percentage of ImporteDTA.
                    case "REC":
                        string claveRect = PedimentoDAL.SelectClavePedimentoByIdPedimento(i_IdPedimentoOriginal);
                        if (claveRect == "A3")
                        {
                            i_Tasa = ApplicationSettings.TipoTasaREC;
                            s_FormaDePago = ApplicationSettings.FormaPagoREC;
                            TasaRecargos objTasaRecargo = new TasaRecargos();
                            TasaRecargosBLL objTasaRecargoBLL = new TasaRecargosBLL();
                            objTasaRecargo = objTasaRecargoBLL.SelectTasaForIdPrepedimento(p_IdPrepedimento);
                            d_Tasa = objTasaRecargo.Tasa;
                            Importe = (int)Math.Round((decimal)((objTasaRecargo.Tasa / 100) * ImporteDTA));
                        }
                        break;
                    default:
                        // establecer la forma de Pago de IGI, IVAPRV Y DAPTA
                        if (LobjCuotas.Clave == ApplicationSettings.IVAPRVCode)
                        {
                            // Keys not listed above use the IVAPRV settings when they equal the
                            // configured IVAPRV code, and the OTROS settings otherwise.
                            i_Tasa = ApplicationSettings.TipoTasaIVAPRV;
                            d_Tasa = (decimal)ApplicationSettings.TasaIVAPRV;
                            s_FormaDePago = ApplicationSettings.FormaPagoIVAPRV;
                            Importe = ApplicationSettings.ImporteIVAPRV;
                        }
                        else
                        {
                            i_Tasa = ApplicationSettings.TipoTasaOTROS;
                            d_Tasa = ApplicationSettings.TasaOTROS;
                            s_FormaDePago = ApplicationSettings.FormaPagoOTROS;
                            Importe = ApplicationSettings.ImporteOTROS;
                        }
                        break;
                }

                PedimentoContributionBLL _PedimentoContributionBLL = new PedimentoContributionBLL(li);
                PedimentoContribution _PedimentoContribution = new PedimentoContribution();
                _PedimentoContribution.IdPedimento = p_IdPrepedimento;
                _PedimentoContribution.IdQuota = LobjCuotas.IdCuota;

                // A form of payment already stored for this quota at header level overrides the
                // one computed above.
                s_FormaDePago = _PedimentoContributionBLL.SelectFPFromContribuionesXPedimentoEncabezado(_PedimentoContribution) != null ? _PedimentoContributionBLL.SelectFPFromContribuionesXPedimentoEncabezado(_PedimentoContribution) : s_FormaDePago;
                //Adicion de codigo para consultar la forma de pago de la contribucion

                PedimentoDAL _PedimentoDAL = new PedimentoDAL();

                ContribucionesXPedimentoSAAIM3 _ContribucionesXPedimentoSAAIM3 = new ContribucionesXPedimentoSAAIM3();
                _ContribucionesXPedimentoSAAIM3.IdPrepedimento = p_IdPrepedimento;
                _ContribucionesXPedimentoSAAIM3.IdCuota = LobjCuotas.IdCuota;
                _ContribucionesXPedimentoSAAIM3.IdPartida = null;
                // Looks for an existing header-level row, with a null item, for this quota.
                _ContribucionesXPedimentoSAAIM3 = _PedimentoDAL.GetIdFormaPagoFromContribucionesXPedimento(_ContribucionesXPedimentoSAAIM3);

                // New rates and contributions are inserted only when none exist yet. Quotas that
                // already have a header row keep their stored values, and the amount computed in
                // this iteration is dropped.
                if (_ContribucionesXPedimentoSAAIM3 == null)
                {
                    ContribucionXPedimento = new ContribucionXPedimento(LobjCuotas.IdCuota, p_IdPrepedimento, null, s_FormaDePago, Importe);
                    TasaXPedimento = new TasaXPedimento(LobjCuotas.IdCuota, p_IdPrepedimento, null, i_Tasa, d_Tasa);
                    InsertarContribucionesYTasasNivelEncabezado(ContribucionXPedimento, TasaXPedimento);

                } // fin de codigo para consultar la forma de pago de la contribucion
                
            }
            //******************************************************
            //* GENERACION DE CONTRIBUCIONES A NIVEL PARTIDA
            //* RECALCULO DE IDENTIFICADORES ASIGNADOS A NIVEL ENCABEZADO EN NIVEL PARTIDA
            //****************************************************** 
            RecalcularIVAyDTAPartida(p_IdPrepedimento);
            
            try{
            SqlParameter[] objSqlParams = new SqlParameter[2];
            objSqlParams[0] = new SqlParameter("@idPrepedimento", p_IdPrepedimento);
            objSqlParams[1] = new SqlParameter("@idLogin", li.Login);

            // Records the calculation run with the user login, after all rows are written. An
            // exception from the stored procedure propagates to the caller.
            int Resultado = DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString,
                CommandType.StoredProcedure, "GT_InsertarBitacoraCalculoContribuciones", objSqlParams);

            }catch(Exception){
                throw;
            }

            // For an R1 key the differences are computed against the pedimento one rectification
            // step back, not against the root of the chain.
            string claveTipoPedimento = PedimentoDAL.SelectClavePedimentoByIdPedimento(p_IdPrepedimento);
            if (claveTipoPedimento == "R1"){
                CatalogoBLL CatalogoBLL = new CatalogoBLL(li);
                clsPrepedimento.InsertaDiferenciasContribucionXPedimentoSAAIM3(ApplicationSettings.ConnectionString, p_IdPrepedimento, BuscaIdPedimentoAnterior(p_IdPrepedimento));
            }
        }

        /// <summary>
        /// Follows rectification links recursively until the lookup returns zero or less. For
        /// example, if 30 rectifies 20 and 20 rectifies 10, then 30 gives 10. Each step costs one
        /// database query.
        /// </summary>
        public int BuscaIdPedimentoOriginal(int idPedimento)
        {
            PedimentoDAL pedimentoClass = new PedimentoDAL();
            int idTemp2 = pedimentoClass.SelectIdPedimentoByIdPedimentoRectificacion(idPedimento);
            if (idTemp2 > 0)
            {
                return BuscaIdPedimentoOriginal(idTemp2);
            }
            else
            {
                return idPedimento;
            }
        }

        /// <summary>
        /// Goes back one link only. The result is the lookup's own value, zero or less when
        /// idPedimento rectifies nothing.
        /// </summary>
        public int BuscaIdPedimentoAnterior(int idPedimento)
        {
            PedimentoDAL pedimentoClass = new PedimentoDAL();
            int idTemp2 = pedimentoClass.SelectIdPedimentoByIdPedimentoRectificacion(idPedimento);

            return idTemp2;
        }

        /// <summary>
        /// Writes one IGI rate and contribution row per item of the prepedimento. Each amount is
        /// the item's customs value times its percentage rate. The item form of payment is then
        /// resolved and an item-level TL identifier can set the amount to zero.
        /// </summary>
        private void CalcularContribucionesPartidas(int p_IdPrepedimento, int IdPrepedimentoOriginal)
        {
            TasaXPedimento TasaXPedimento = null;
            ContribucionXPedimento ContribucionXPedimento = null;
            PartidaXPedimentoBLL _PartidaXPedimentoBLL = new PartidaXPedimentoBLL(li);
            // With no items the loop does nothing and no IGI rows are written.
            IList<PartidaXPedimento> Partidas = _PartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(p_IdPrepedimento);
            FraccionBLL FraccionBLL = new FraccionBLL(li);
            PedimentoBLL PedimentoBLL = new PedimentoBLL(li);
            CuotasBLL _CuotasBLL = new CuotasBLL(li);
            Cuotas objCuota = new Cuotas();

            Pedimento objPedimento = new Pedimento();
             DetallePedimentoBLL DetallesDAL = new DetallePedimentoBLL(li);
            IdentificadoresXPedimentoBLL _IdentificadoresXPedimentoBLL = new IdentificadoresXPedimentoBLL(li);
            int i_ValorCalculado = 0;
            int i_Tasa = -1;
            decimal d_TasaPartida = 0;
            bool validarIDAF = false;

            // Header data read through a new PedimentoBLL. Only the payment, presentation and
            // original dates are used below.
            objPedimento = PedimentoBLL.Select(p_IdPrepedimento);

            foreach (PartidaXPedimento LPartida in Partidas)
            {
                //Se busca la contribucion igi
                objCuota = _CuotasBLL.SelectXCodigoAduana("6");

                Fraccion LFraccion = FraccionBLL.Select(LPartida.IdFraccion);
                // IGI amount = customs value × item rate / 100, rounded by Convert.ToInt32. For
                // example, 25000 at 15 gives 3750. The rate is also stored as is for the rate row.
                i_ValorCalculado = Convert.ToInt32(LPartida.ValorAduana * Convert.ToDecimal(LPartida.Tasa) / 100);
                d_TasaPartida = Convert.ToDecimal(LPartida.Tasa);

                //'%' es la constante de comparacion
                if (objCuota.TipoAplicacion == '%')
                {
                    // If TipoAplicacion is neither '%' nor '$', i_Tasa keeps the value from the
                    // previous item, which is -1 for the first item.
                    i_Tasa = ApplicationSettings.TipoTasaIGIEPorcentual;
                }
                else
                {
                    if (objCuota.TipoAplicacion == '$')
                    {
                        i_Tasa = ApplicationSettings.TipoTasaIGIEValor;
                    }
                }

                DateTime fechaOriginal = DateTime.MinValue;
                if (objPedimento.FechaOriginal != null)
                {  
                    fechaOriginal = (DateTime)objPedimento.FechaOriginal;
                }


                SqlParameter[] sqlParam = new SqlParameter[1];
                sqlParam[0] = new SqlParameter("@idPrepedimento", p_IdPrepedimento);
                // The factor is fetched again for every item and must be numeric, or decimal.Parse
                // throws.
                decimal FactorActualizacion = decimal.Parse(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString,
                                              CommandType.StoredProcedure, "GT_ConsultarFactorActualizacion", sqlParam).ToString());

                PedimentoDAL _PedimentoDAL = new PedimentoDAL();

                string clavePedimentoOriginal = _PedimentoDAL.SelectClavePedimentoByIdPedimento(IdPrepedimentoOriginal);

                 if (validarIDAF &&
                     ((clavePedimentoOriginal != "F4" && clavePedimentoOriginal != "F5" &&
                       (objPedimento.FechaPago - objPedimento.FechaPresentacion).Days > 30)
                      || ((clavePedimentoOriginal == "F4" || clavePedimentoOriginal == "F5") &&
                        !fechaOriginal.Equals(DateTime.MinValue) &&
                        (objPedimento.FechaPago - fechaOriginal).Days > 30)))
                {

                    if (FactorActualizacion < 0)
                    {
                        throw new SupplyTrackValidationException(Errors.NoFactorActualizacion);
                    }
                    i_ValorCalculado = Convert.ToInt32(FactorActualizacion * i_ValorCalculado);

                }

                DefaultPaymentType objPaymentType = new DefaultPaymentType();
                DefaultPaymentTypeBLL objPResponse = new DefaultPaymentTypeBLL(li); 
                // Here the default payment type is read for the prepedimento itself, while the DTA
                // header path reads it for the original pedimento.
                objPaymentType = objPResponse.SelectDefaultPaymentTypeByIdPedimento(p_IdPrepedimento);

                //****************************************************************CODIGO PARA EXTRAER FORMA DE PAGO
                //CATALOGOS
                CatalogoBLL Catalogo2BLL = new CatalogoBLL(li);
                Catalogo objCatalogoSearch = new Catalogo();
                Catalogo Catalogo = new Catalogo();

                // The form of payment falls through these sources in order: the default type's
                // IGIIGE value, the catalog text of the item's own form of payment, the catalog
                // text of the form already stored for this item and quota, and finally the
                // FormaPagoIGIE setting. Catalog texts that are null or blank are skipped.
                string s_FormaPago = ApplicationSettings.FormaPagoIGIE;

                if (objPaymentType != null && objPaymentType.IGIIGE != null)
                {
                    s_FormaPago = objPaymentType.IGIIGE.Value.ToString();
                }
                else
                {
                    objCatalogoSearch.IdCatalogo = LPartida.IdFormaPago;
                    Catalogo = Catalogo2BLL.selectObjCatalogo(objCatalogoSearch);

                    if (Catalogo != null && Catalogo.StringVar1 != null && Catalogo.StringVar1.Trim() != "")
                    {
                        s_FormaPago = Catalogo.StringVar1;
                    }
                    else
                    {
                        ContribucionesXPedimentoSAAIM3 obj = new ContribucionesXPedimentoSAAIM3();
                        ContribucionesXPedimentoSAAIM3 result = new ContribucionesXPedimentoSAAIM3();

                        obj.IdPartida = LPartida.IdPartida;
                        obj.IdCuota = objCuota.IdCuota;
                        obj.IdPrepedimento = p_IdPrepedimento;
                        result = _PedimentoDAL.GetIdFormaPagoFromContribucionesXPedimento(obj);

                        if (result != null && result.IdFormaPago != null)
                        {
                            objCatalogoSearch.IdCatalogo = result.IdFormaPago;
                            Catalogo = Catalogo2BLL.selectObjCatalogo(objCatalogoSearch);

                            if (Catalogo != null && Catalogo.StringVar1 != null && Catalogo.StringVar1.Trim() != "")
                            {
                                s_FormaPago = Catalogo.StringVar1;
                            }
                        }
                    }
                }

                // Items with a TL identifier still get rows, but with amount 0.
                if (_IdentificadoresXPedimentoBLL.ConsultarIdentificadorTLXPartida(LPartida.IdPartida))
                {
                    i_ValorCalculado = 0;
                }

                PedimentoContributionBLL _PedimentoContributionBLL = new PedimentoContributionBLL(li);
                PedimentoContribution _PedimentoContribution = new PedimentoContribution();
                _PedimentoContribution.IdPedimento = p_IdPrepedimento;
                _PedimentoContribution.IdPartida = LPartida.IdPartida;
                _PedimentoContribution.IdQuota = objCuota.IdCuota;

                // A form of payment already stored for this item and quota overrides everything
                // resolved above.
                s_FormaPago = _PedimentoContributionBLL.SelectFPFromContribuionesXPedimento(_PedimentoContribution) != null ? _PedimentoContributionBLL.SelectFPFromContribuionesXPedimento(_PedimentoContribution) : s_FormaPago;
                //Adicion de codigo para consultar la forma de pago de la contribucion
                TasaXPedimento = new TasaXPedimento(objCuota.IdCuota, p_IdPrepedimento, LPartida.IdPartida, i_Tasa, d_TasaPartida);
                ContribucionXPedimento = new ContribucionXPedimento(objCuota.IdCuota, p_IdPrepedimento, LPartida.IdPartida, s_FormaPago, i_ValorCalculado);
                // Unlike the header path, rows here are inserted without first checking for an
                // existing item row.
                InsertarContribucionesYTasasNivelPartida(ContribucionXPedimento, TasaXPedimento);

            }

        }

        /// <summary>
        /// Saves one header-level rate row and one contribution row for a quota. int.MinValue fills
        /// the item argument and -1 a later integer argument, in both calls.
        /// </summary>
        private void InsertarContribucionesYTasasNivelEncabezado(ContribucionXPedimento objContribucionXPedimento, TasaXPedimento objTasaXPedimento)
        {
            int IdMetodoCalculoCT2 = 193;
            CuotasBLL objCBLL = new CuotasBLL(li);
            Cuotas objCuotas = new Cuotas();

            objCuotas = objCBLL.SelectCuotaById(objTasaXPedimento.IdCuota);

            // The rate row is skipped only for the IVAPRV quota when CalcularTasaIVAPRV is off;
            // the contribution row is always written.
            if (objCuotas.Clave != ApplicationSettings.IVAPRVCode || (objCuotas.Clave == ApplicationSettings.IVAPRVCode && ApplicationSettings.CalcularTasaIVAPRV))
            {
                // Convert.ToSingle narrows the decimal rate to float before storage.
                clsPrepedimento.InsertarTasaXPedimentoSAAIM3(ApplicationSettings.ConnectionString,
                    objTasaXPedimento.IdPrepedimento,
                    int.MinValue,
                    objTasaXPedimento.IdCuota,
                    objTasaXPedimento.TipoTasa.ToString(),
                    Convert.ToSingle(objTasaXPedimento.Tasa),
                    IdMetodoCalculoCT2,
                    null,
                    true,
                    -1,
                    objContribucionXPedimento.FormaDePago.ToString());
            }
            // The contribution row also carries the rate type and rate, so it is complete even
            // when the separate rate row was skipped.
            clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(ApplicationSettings.ConnectionString,
                objContribucionXPedimento.IdPrepedimento,
                int.MinValue,
                objContribucionXPedimento.IdCuota,
                objContribucionXPedimento.FormaDePago.ToString(),
                objContribucionXPedimento.Importe,
                IdMetodoCalculoCT2,
                objTasaXPedimento.TipoTasa.ToString(),
                Convert.ToSingle(objTasaXPedimento.Tasa),
                -1);
        }





        /// <summary>
        /// Picks the DTA rate for a pedimento: the AF rate when its key is AF or it carries an AF
        /// identifier, and the general rate otherwise.
        /// </summary>
        public decimal GetTasaDTACorrespondiente(int p_IdPrepedimento)
        {
            PedimentoDAL _PedimentoDAL = new PedimentoDAL();
            string sClavePedimentoOriginal = _PedimentoDAL.SelectClavePedimentoByIdPedimento(p_IdPrepedimento);

            IdentificadoresXPedimentoBLL _IdentificadoresXPedimento = new IdentificadoresXPedimentoBLL(li);
            IdentificadoresPedimento _IdentificadoresPedimento = new IdentificadoresPedimento();

            // The identifier lookup may return null, and the condition below checks for null
            // before reading Identificador.
            _IdentificadoresPedimento = _IdentificadoresXPedimento.SelectIdentificadoresXPedimentoByIdPedimentoByIdentificadorAF(p_IdPrepedimento);
            if ((sClavePedimentoOriginal != null && sClavePedimentoOriginal == "AF") ||
                ((_IdentificadoresPedimento != null) && _IdentificadoresPedimento.Identificador == "AF") )
            {
                // The settings hold rates per thousand, which are divided by 1000 here so callers
                // can multiply customs values directly.
                return ApplicationSettings.TasaDTA_AF / 1000;
            }
            else
            {
                return ApplicationSettings.TasaDTA_MP / 1000;
            }
        }
    }
}
