/*
 * Turns one stored AVC record and its related rows into request objects of the AVCAPI types. There
 * are four of them: a full post payload, a payload that adds pedimentos, one that removes
 * pedimentos, and one that deletes the AVC by its number. Each loader first reads the header with
 * SelectAVCbyIdAVC. It then pulls detail rows, carta porte rows, containers and seals through this
 * class or sibling BLL classes constructed with li, and copies optional text only when it is
 * non-empty. The type id returned by SelectTipoPedimentoAVCById decides which list a detail row
 * joins, and ids 4 and 5 add no entry. The two pedimento loaders also filter rows by their Action
 * character: 'N' for posting and 'E' for deleting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<Objects.AVC, DAL.AVCDAL, int, Objects.AVC>
    {
        #region Function used for pass the information to the bussines layer to create AVD for a carrier
        /// <summary>
        /// Builds the complete post payload for one AVC from its header, carta porte folios,
        /// consolidation patents, US pedimentos and, when detail rows exist, its customs documents
        /// together with deduplicated containers and seals. Any optional property whose source is
        /// null or empty keeps its default instead of being set to an empty value.
        /// </summary>
        public Objects.AVCAPI.PostAVC LoadObjectPostAVC(int idAVC)
        {
            Objects.AVC objAVC = new Objects.AVC();
            // The header supplies every id used below, and IdAduana, IdModalidadCruce,
            // IdTipoDocumento and IdPatente are passed to lookup calls rather than copied into the
            // payload as stored.
            objAVC = SelectAVCbyIdAVC(idAVC);

            Objects.AVCAPI.PostAVC objPostAVC = new Objects.AVCAPI.PostAVC();
            BLL.CatalogoBLL objCatalogoBLL = new BLL.CatalogoBLL(li);
            objPostAVC.aduana = objCatalogoBLL.SelectNumeroAduanaById(objAVC.IdAduana);
            // TipoOperacion is held as text, and int.Parse throws when it is null or not a plain
            // integer, so such a header stops the whole build at this point.
            objPostAVC.tipo_operacion_id = int.Parse(objAVC.TipoOperacion);
            objPostAVC.modalidad_cruce_id = SelectModalidadCruceByID(objAVC.IdModalidadCruce);
            // TAG, badge number and FAST id are each copied only when non-empty, so an empty value
            // leaves the matching payload property at its default.
            if (!string.IsNullOrEmpty(objAVC.TAG))
            {
                objPostAVC.tag = objAVC.TAG;
            }
            if (!string.IsNullOrEmpty(objAVC.NumeroGafete))
            {
                objPostAVC.numero_gafete = objAVC.NumeroGafete;
            }
            objPostAVC.tipo_documento_id = SelectTipoDocumentoAVCByID(objAVC.IdTipoDocumento);
            if (!string.IsNullOrEmpty(objAVC.FastID))
            {
                objPostAVC.fast_id = objAVC.FastID;
            }
            BLL.PatentXEntityBLL objPatenteXEntityBLL = new BLL.PatentXEntityBLL(li);
            // The same PatentXEntityBLL instance is reused below for the second and third patents
            // of a consolidated load.
            string numeroPatente = objPatenteXEntityBLL.SelectNumeroPatenteByID(objAVC.IdPatente);
            // The patent number becomes autorizacion only when the lookup returned a non-empty
            // string.
            if (!string.IsNullOrEmpty(numeroPatente))
            {
                objPostAVC.autorizacion = numeroPatente;
            }
            if (!string.IsNullOrEmpty(objAVC.DatosAdicionales))
            {
                objPostAVC.datos_adicionales = objAVC.DatosAdicionales;
            }
            IList<Objects.CartaPorteByAVC> lstCartaPorteByAVC = new List<Objects.CartaPorteByAVC>();
            BLL.CartaPorteByAVCBLL objCartaPorteByAVCBLL = new BLL.CartaPorteByAVCBLL(li);
            lstCartaPorteByAVC = objCartaPorteByAVCBLL.SelectCartaPorteByAVC(objAVC.IdAVC);
            // Each carta porte row contributes its Folio as one entry, in the order returned; with
            // no rows cartas_porte is left unassigned.
            if (lstCartaPorteByAVC.Count > 0)
            {
                List<Objects.AVCAPI.CartasPorte> lstCartasPorte = new List<Objects.AVCAPI.CartasPorte>();
                foreach (Objects.CartaPorteByAVC objCartaPorteByAVC in lstCartaPorteByAVC)
                {
                    Objects.AVCAPI.CartasPorte objCartasPorte = new Objects.AVCAPI.CartasPorte();
                    objCartasPorte.carta_porte = objCartaPorteByAVC.Folio;
                    lstCartasPorte.Add(objCartasPorte);
                }

                objPostAVC.cartas_porte = lstCartasPorte;
            }
            // Only consolidated AVCs get a consolidacion_carga block, and the same flag decides
            // below whether each pedimento entry carries its own patent.
            if (objAVC.Consolidated == true)
            {
                Objects.AVCAPI.ConsolidacionCarga objConsolidacionCarga = new Objects.AVCAPI.ConsolidacionCarga();

                if (objAVC.IdPatente2 != null)
                {
                    // The null check above guarantees the cast of the nullable id to int succeeds.
                    string numeroPatente2 = objPatenteXEntityBLL.SelectNumeroPatenteByID((int)objAVC.IdPatente2);
                    if (!string.IsNullOrEmpty(numeroPatente2))
                    {
                        objConsolidacionCarga.autorizacion_1 = numeroPatente2;
                    }
                }
                if (objAVC.IdPatente3 != null)
                {
                    string numeroPatente3 = objPatenteXEntityBLL.SelectNumeroPatenteByID((int)objAVC.IdPatente3);
                    if (!string.IsNullOrEmpty(numeroPatente3))
                    {
                        objConsolidacionCarga.autorizacion_2 = numeroPatente3;
                    }
                }
                // The block is attached even when both optional patents are missing or resolve to
                // empty, so a consolidated AVC always sends consolidacion_carga, possibly with
                // both authorizations unset.
                objPostAVC.consolidacion_carga = objConsolidacionCarga;
            }
            IList<Objects.PedimentosUSAByAVC> lstPedimentosUSAByAVC = new List<Objects.PedimentosUSAByAVC>();
            // Each US pedimento row maps its PedimentoUSA to one numero entry; with no rows
            // pedimentos_americanos stays unassigned.
            lstPedimentosUSAByAVC = SelectPedimentUSAbyAVC(idAVC);
            if (lstPedimentosUSAByAVC.Count > 0)
            {
                List<Objects.AVCAPI.PedimentosAmericano> lstPedimentosAmericanos = new List<Objects.AVCAPI.PedimentosAmericano>();
                foreach (Objects.PedimentosUSAByAVC objPedimentosUSAByAVC in lstPedimentosUSAByAVC)
                {
                    Objects.AVCAPI.PedimentosAmericano objPedimentosAmericanos = new Objects.AVCAPI.PedimentosAmericano();
                    objPedimentosAmericanos.numero = objPedimentosUSAByAVC.PedimentoUSA;
                    lstPedimentosAmericanos.Add(objPedimentosAmericanos);
                }
                objPostAVC.pedimentos_americanos = lstPedimentosAmericanos;
            }
            IList<Objects.AVCDetalle> lstAVCDetalle = new List<Objects.AVCDetalle>();
            lstAVCDetalle = SelectAVCDetailbyAVC(idAVC);
            // Without detail rows, documentos_aduanales, contenedores_caja and candados are all
            // left unassigned.
            if (lstAVCDetalle.Count > 0)
            {
                Objects.AVCAPI.DocumentosAduanales objDocAduanal = new Objects.AVCAPI.DocumentosAduanales();
                Objects.AVCAPI.Pedimentos objPedimentos = new Objects.AVCAPI.Pedimentos();
                List<Objects.AVCAPI.Normal> lstNormal = new List<Objects.AVCAPI.Normal>();
                List<Objects.AVCAPI.RemesaPrevioConsolidado> lstRemesaPrevioConsolidado = new List<Objects.AVCAPI.RemesaPrevioConsolidado>();
                List<Objects.AVCAPI.Parte2> lstParte2 = new List<Objects.AVCAPI.Parte2>();
                List<Objects.AVCAPI.ContenedoresCaja> lstContenedorCaja = new List<Objects.AVCAPI.ContenedoresCaja>();
                List<Objects.AVCAPI.Candado> lstCandado = new List<Objects.AVCAPI.Candado>();
                // One ContainerBLL instance serves every detail row in the loop that follows.
                BLL.ContainerBLL objContainerBLL = new BLL.ContainerBLL(li);

                foreach (Objects.AVCDetalle objAVCDetail in lstAVCDetalle)
                {
                    // The resolved type picks the target list: 1 goes to normal, 2 to parte_2 and
                    // 3 to remesa_previo_consolidado. Types 4, 5 and any other id add no pedimento
                    // entry but still reach the container step after the switch.
                    int typePedimento = SelectTipoPedimentoAVCById(objAVCDetail.IdTypePedimentoAVC);
                    switch (typePedimento)
                    {
                        case 1:
                            Objects.AVCAPI.Normal objNormal = new Objects.AVCAPI.Normal();
                            // The per-entry patent is sent only for consolidated AVCs, so on a
                            // single-patent AVC autorizacion stays unset on every normal, parte_2
                            // and remesa entry.
                            if (objAVC.Consolidated == true)
                            {
                                objNormal.autorizacion = objAVCDetail.Patente;
                            }
                            objNormal.numero_pedimento = objAVCDetail.NumPedimento;
                            objNormal.rfc = objAVCDetail.RFC;
                            lstNormal.Add(objNormal);
                            break;
                        case 2:
                            Objects.AVCAPI.Parte2 objParte2 = new Objects.AVCAPI.Parte2();
                            if (objAVC.Consolidated == true)
                            {
                                objParte2.autorizacion = objAVCDetail.Patente;
                            }
                            objParte2.numero_pedimento = objAVCDetail.NumPedimento;
                            objParte2.consecutivo = objAVCDetail.Consecutivo;
                            objParte2.rfc = objAVCDetail.RFC;
                            lstParte2.Add(objParte2);
                            break;
                        case 3:
                            Objects.AVCAPI.RemesaPrevioConsolidado objRemPrevCons = new Objects.AVCAPI.RemesaPrevioConsolidado();
                            if (objAVC.Consolidated == true)
                            {
                                objRemPrevCons.autorizacion = objAVCDetail.Patente;
                            }
                            objRemPrevCons.numero_pedimento = objAVCDetail.NumPedimento;
                            objRemPrevCons.consecutivo = objAVCDetail.Consecutivo;
                            // Only type 3 carries the term id and the EDocument value, the latter
                            // sent as factura.
                            objRemPrevCons.plazo_id = objAVCDetail.Plazo;
                            objRemPrevCons.factura = objAVCDetail.EDocument;
                            objRemPrevCons.rfc = objAVCDetail.RFC;
                            lstRemesaPrevioConsolidado.Add(objRemPrevCons);
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                    }
                    IList<Objects.Container> lstContainer = new List<Objects.Container>();
                    // Containers are collected for every detail row, whatever its type id,
                    // including rows that produced no pedimento entry.
                    lstContainer = objContainerBLL.SelectContainerByIdAVCDetail(objAVCDetail.IdAVCDetail);
                    foreach (Objects.Container objContainer in lstContainer)
                    {
                        Objects.AVCAPI.ContenedoresCaja objContenedoresCaja = new Objects.AVCAPI.ContenedoresCaja();
                        objContenedoresCaja.contenedor_caja = objContainer.container;
                        // Container numbers are deduplicated by text across all detail rows. For
                        // example, if two rows each list container X, only the first X is added,
                        // so the payload holds each number once in first-seen order.
                        var selConCaja = lstContenedorCaja.Where(t => t.contenedor_caja == objContenedoresCaja.contenedor_caja).FirstOrDefault();
                        if (selConCaja == null)
                        {
                            if (!lstContenedorCaja.Contains(objContenedoresCaja))
                            {
                                lstContenedorCaja.Add(objContenedoresCaja);
                            }
                        }
                        IList<Objects.SealXContainer> lstSealXContainer = new List<Objects.SealXContainer>();
                        // Seals are read for every container occurrence, including containers
                        // already skipped as duplicates, and merged into one flat list.
                        lstSealXContainer = objContainerBLL.SelectSealsByIdContainer(objContainer.IdContainer);
                        foreach (Objects.SealXContainer objSealXContainer in lstSealXContainer)
                        {
                            Objects.AVCAPI.Candado objCandado = new Objects.AVCAPI.Candado();
                            objCandado.candado = objSealXContainer.Seal;
                            // Seals are deduplicated by value across all containers, so a seal
                            // found on two containers appears once, and the payload does not
                            // record which container a seal belongs to.
                            var selectCandado = lstCandado.Where(t => t.candado == objSealXContainer.Seal).FirstOrDefault();
                            if (selectCandado == null)
                            {
                                if (!lstCandado.Contains(objCandado))
                                {
                                    lstCandado.Add(objCandado);
                                }
                            }
                        }
                    }
                }

                // Empty lists are left unassigned so those properties stay unset.
                if (lstNormal.Count > 0)
                {
                    objPedimentos.normal = lstNormal;
                }
                if (lstRemesaPrevioConsolidado.Count > 0)
                {
                    objPedimentos.remesa_previo_consolidado = lstRemesaPrevioConsolidado;
                }
                if (lstParte2.Count > 0)
                {
                    objPedimentos.parte_2 = lstParte2;
                }
                if (lstContenedorCaja.Count > 0)
                {
                    objPostAVC.contenedores_caja = lstContenedorCaja;
                }
                if (lstCandado.Count > 0)
                {
                    objPostAVC.candados = lstCandado;
                }
                // pedimentos and documentos_aduanales are attached whenever any detail row exists,
                // even if every row had type 4 or 5 and all three lists stayed empty.
                objDocAduanal.pedimentos = objPedimentos;
                objPostAVC.documentos_aduanales = objDocAduanal;
            }

            return objPostAVC;
        }

        //Nuevo metodo para levantar la informacion para el Servicio AVD que envia datos de los pedimentos (PostPedimentos)<NUEVO METODO>
        public Objects.AVCAPI.PostPedimentos.PostPedimentos LoadObjectPostPedimentos(int idAVC, IList<int> lstIdAVCDetalle)
        {
            // Builds the payload that adds pedimentos to an existing AVC, identified to the
            // service by NumeroAVC. A non-empty id list limits the build to those detail rows,
            // while an empty list means every detail row of the AVC. The list itself must not be
            // null, because its Count is read first.
            Objects.AVCAPI.PostPedimentos.PostPedimentos objPostPedimentos = new Objects.AVCAPI.PostPedimentos.PostPedimentos();
            Objects.AVC objAVC = new Objects.AVC();
            objAVC = SelectAVCbyIdAVC(idAVC);

            IList<Objects.AVCDetalle> lstAVCDetalle = new List<Objects.AVCDetalle>();

            if (lstIdAVCDetalle.Count > 0)
            {
                foreach (int idAvcDetail in lstIdAVCDetalle)
                {
                    Objects.AVCDetalle objAvcDetail = new Objects.AVCDetalle();
                    // Each id is loaded on its own, so the row order follows the ids passed in,
                    // and a repeated id yields a repeated entry.
                    objAvcDetail = SelectAVCDetailbyIdDetail(idAvcDetail);
                    lstAVCDetalle.Add(objAvcDetail);
                }
            }
            else
            {
                // With no ids given, all detail rows of the AVC are taken, and the Action filter
                // below still decides which of them are sent.
                lstAVCDetalle = SelectAVCDetailbyAVC(idAVC);
            }
            
            // With no rows at all, the result is an empty PostPedimentos whose numero_avc is also
            // unset.
            if (lstAVCDetalle.Count > 0)
            {
                objPostPedimentos.numero_avc = objAVC.NumeroAVC;
                Objects.AVCAPI.PostPedimentos.Pedimentos objPedimenros = new Objects.AVCAPI.PostPedimentos.Pedimentos();
                List<Objects.AVCAPI.PostPedimentos.Normal> lstNormal = new List<Objects.AVCAPI.PostPedimentos.Normal>();
                List<Objects.AVCAPI.PostPedimentos.RemesaPrevioConsolidado> lstRemesaPrevioConsolidado = new List<Objects.AVCAPI.PostPedimentos.RemesaPrevioConsolidado>();
                List<Objects.AVCAPI.PostPedimentos.Parte2> lstParte2 = new List<Objects.AVCAPI.PostPedimentos.Parte2>();

                foreach (Objects.AVCDetalle objAVCDetail in lstAVCDetalle)
                {
                    // Only rows marked 'N' are mapped, and rows with any other Action are skipped
                    // silently.
                    if (objAVCDetail.Action == 'N')
                    {
                        int typePedimento = SelectTipoPedimentoAVCById(objAVCDetail.IdTypePedimentoAVC);
                        switch (typePedimento)
                        {
                            case 1:
                                Objects.AVCAPI.PostPedimentos.Normal objNormal = new Objects.AVCAPI.PostPedimentos.Normal();
                                // Unlike the full post, autorizacion is always set here, whether
                                // or not the AVC is consolidated.
                                objNormal.autorizacion = objAVCDetail.Patente;
                                objNormal.numero_pedimento = objAVCDetail.NumPedimento;
                                objNormal.rfc = objAVCDetail.RFC;
                                lstNormal.Add(objNormal);
                                break;
                            case 2:
                                Objects.AVCAPI.PostPedimentos.Parte2 objParte2 = new Objects.AVCAPI.PostPedimentos.Parte2();
                                objParte2.autorizacion = objAVCDetail.Patente;
                                objParte2.numero_pedimento = objAVCDetail.NumPedimento;
                                objParte2.consecutivo = objAVCDetail.Consecutivo;
                                objParte2.rfc = objAVCDetail.RFC;
                                lstParte2.Add(objParte2);
                                break;
                            case 3:
                                Objects.AVCAPI.PostPedimentos.RemesaPrevioConsolidado objRemPrevCons = new Objects.AVCAPI.PostPedimentos.RemesaPrevioConsolidado();
                                objRemPrevCons.autorizacion = objAVCDetail.Patente;
                                objRemPrevCons.numero_pedimento = objAVCDetail.NumPedimento;
                                objRemPrevCons.consecutivo = objAVCDetail.Consecutivo;
                                objRemPrevCons.plazo_id = objAVCDetail.Plazo;
                                objRemPrevCons.factura = objAVCDetail.EDocument;
                                objRemPrevCons.rfc = objAVCDetail.RFC;
                                lstRemesaPrevioConsolidado.Add(objRemPrevCons);
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                        }
                    }
                }

                if (lstNormal.Count > 0)
                {
                    objPedimenros.normal = lstNormal;
                }
                if (lstRemesaPrevioConsolidado.Count > 0)
                {
                    objPedimenros.remesa_previo_consolidado = lstRemesaPrevioConsolidado;
                }
                if (lstParte2.Count > 0)
                {
                    objPedimenros.parte_2 = lstParte2;
                }
                // pedimentos is attached even when no row had Action 'N', in which case all three
                // of its lists are unset.
                objPostPedimentos.pedimentos = objPedimenros;
            }
            return objPostPedimentos;
        }

        //Nuevo metodo para levantar la informacion para el Servicio AVD que elimina datos de los pedimentos (DeletePedimentos)<NUEVO METODO>
        public Objects.AVCAPI.DeletePed.DeletePedimentos LoadObjectDeletePedimentos(int idAVC, IList<int> lstIdAVCDetalle)
        {
            // Mirrors the add-pedimentos loader for removals. Rows are chosen the same way, from
            // the given ids or from all rows of the AVC, but only rows marked 'E' are used. Each
            // entry carries only its Llave value, placed under the list that matches the row's
            // type.
            Objects.AVCAPI.DeletePed.DeletePedimentos objDeletPedimentos = new Objects.AVCAPI.DeletePed.DeletePedimentos();
            Objects.AVC objAVC = new Objects.AVC();
            objAVC = SelectAVCbyIdAVC(idAVC);

            IList<Objects.AVCDetalle> lstAVCDetalle = new List<Objects.AVCDetalle>();

            if (lstIdAVCDetalle.Count > 0)
            {
                foreach (int idAvcDetail in lstIdAVCDetalle)
                {
                    Objects.AVCDetalle objAvcDetail = new Objects.AVCDetalle();
                    objAvcDetail = SelectAVCDetailbyIdDetail(idAvcDetail);
                    lstAVCDetalle.Add(objAvcDetail);
                }
            }
            else
            {
                // An empty id list again means every detail row of the AVC, filtered below by
                // Action.
                lstAVCDetalle = SelectAVCDetailbyAVC(idAVC);
            }

            if (lstAVCDetalle.Count > 0)
            {
                objDeletPedimentos.numero_avc = objAVC.NumeroAVC;
                Objects.AVCAPI.DeletePed.Pedimentos objPedimenros = new Objects.AVCAPI.DeletePed.Pedimentos();
                List<Objects.AVCAPI.DeletePed.Normal> lstNormal = new List<Objects.AVCAPI.DeletePed.Normal>();
                List<Objects.AVCAPI.DeletePed.RemesaPrevioConsolidado> lstRemesaPrevioConsolidado = new List<Objects.AVCAPI.DeletePed.RemesaPrevioConsolidado>();
                List<Objects.AVCAPI.DeletePed.Parte2> lstParte2 = new List<Objects.AVCAPI.DeletePed.Parte2>();

                foreach (Objects.AVCDetalle objAVCDetail in lstAVCDetalle)
                {
                    // Rows with any Action other than 'E' are ignored, so passing ids of 'N' rows
                    // yields no entries.
                    if (objAVCDetail.Action == 'E')
                    {
                        int typePedimento = SelectTipoPedimentoAVCById(objAVCDetail.IdTypePedimentoAVC);
                        switch (typePedimento)
                        {
                            case 1:
                                Objects.AVCAPI.DeletePed.Normal objNormal = new Objects.AVCAPI.DeletePed.Normal();
                                // Llave is the only value copied for every type; number, patent
                                // and RFC are not included in the delete payload.
                                objNormal.llave = objAVCDetail.Llave;
                                lstNormal.Add(objNormal);
                                break;
                            case 2:
                                Objects.AVCAPI.DeletePed.Parte2 objParte2 = new Objects.AVCAPI.DeletePed.Parte2();
                                objParte2.llave = objAVCDetail.Llave;
                                lstParte2.Add(objParte2);
                                break;
                            case 3:
                                Objects.AVCAPI.DeletePed.RemesaPrevioConsolidado objRemPrevCons = new Objects.AVCAPI.DeletePed.RemesaPrevioConsolidado();
                                objRemPrevCons.llave = objAVCDetail.Llave;
                                lstRemesaPrevioConsolidado.Add(objRemPrevCons);
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                        }
                    }
                }

                if (lstNormal.Count > 0)
                {
                    objPedimenros.normal = lstNormal;
                }
                if (lstRemesaPrevioConsolidado.Count > 0)
                {
                    objPedimenros.remesa_previo_consolidado = lstRemesaPrevioConsolidado;
                }
                if (lstParte2.Count > 0)
                {
                    objPedimenros.parte_2 = lstParte2;
                }
                // As with posting, pedimentos is attached whenever rows exist, even if none
                // matched 'E'.
                objDeletPedimentos.pedimentos = objPedimenros;
            }
            return objDeletPedimentos;
        }

        //Nuevo metodo para levantar informacion para eliminar AVC
        public Objects.AVCAPI.DeleteAVC LoadObjectDeleteAVC(int idAVC)
        {
            // The delete request carries only the header's NumeroAVC and reads no detail rows.
            Objects.AVCAPI.DeleteAVC objDelet = new Objects.AVCAPI.DeleteAVC();
            Objects.AVC objAVC = new Objects.AVC();
            objAVC = SelectAVCbyIdAVC(idAVC);
            objDelet.numero_avc = objAVC.NumeroAVC;
            return objDelet;
        } 
        #endregion

        public bool ExistsAVDDetailsSent(int idAVC)
        {
            // Unlike the loaders, this creates its own AVCDAL through the parameterless
            // constructor instead of using li, and returns the DAL's answer unchanged.
            DAL.AVCDAL objDAL = new DAL.AVCDAL();
            return objDAL.ExistsAVDDetailsSent(idAVC);
        }
    }
}
