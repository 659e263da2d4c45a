/*
 * Builds, signs and sends DODA requests for register, modify, delete, status and general query,
 * and writes back what the responses return. Each send method resolves a configured external
 * service by name and gets a serialized request from a builder. It then applies the service's
 * XSLT, signs the result with the FIEL private key, validates it against the service's XSD and
 * calls the service. ApplicationSettings flags choose between WSV2 objects, which carry CIEC
 * credentials, and DPService objects, which carry an RFC. Lookups go through per-instance
 * dictionaries that are filled lazily and never invalidated.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Xml;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using System.Security.Cryptography.Xml;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Utilities.Encoders;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using System.Collections;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Asn1.Pkcs;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;
using System.Linq;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for DODA records. The LoginInfo passed to the constructor goes to the base
    /// class, and the li used throughout is handed to every other BLL created here. Select and
    /// Update come from GenericBLL. Because of the lookup dictionaries below, a long-lived instance
    /// keeps returning the rows as they were first read.
    /// </summary>
    public class DODABLL : GenericBLL<DODA, DAL.DODADAL, int, DODA>
    {
        /// <summary>
        /// Utilizado para el reporte de listado del DODA
        /// </summary>
        private Dictionary<int, FacturaDetalle> dicFacturaDetalle;
        /// <summary>
        /// Remesa rows keyed by IdRemesa, filled by GetRemesaCache. Whatever RemesaBLL.Select
        /// returns is stored, null included, so an id is queried at most once per instance.
        /// </summary>
        private IDictionary<int, Remesa> dirRemesaCache;
        /// <summary>
        /// PartialShipment rows keyed by IdPartialShipment, filled by GetShipmentCache on first
        /// request, with a null result stored like any other.
        /// </summary>
        private IDictionary<int, PartialShipment> dirShipmentCache;
        /// <summary>
        /// RemesaDetail lists keyed by IdRemesa. GetListRemesaDetail stores an empty list when the
        /// remesa itself is not found, so callers can iterate without a null check.
        /// </summary>
        private IDictionary<int, IList<RemesaDetail>> dirListRemesaDetail;
        /// <summary>
        /// PartialShipmentDetail lists keyed by IdPartialShipment, with an empty list stored when
        /// the shipment is missing.
        /// </summary>
        private IDictionary<int, IList<PartialShipmentDetail>> dirListPartialShipmentDetail;
        /// <summary>
        /// Factura rows keyed by IdFactura, filled by GetFacturaCache and read by the dollar, UMC
        /// and COVE helpers.
        /// </summary>
        private IDictionary<int, Factura> dirFacturaCache;
        /// <summary>
        /// FacturaDetalle lists keyed by IdFactura, used when a remesa has no line-level invoice
        /// details and whole invoices must be summed.
        /// </summary>
        private IDictionary<int, IList<FacturaDetalle>> dirFacturaDetalleCache;
        /// <summary>
        /// DetallePedimento lists keyed by IdPrepedimento, filled by GetListDetallePedimento.
        /// </summary>
        private IDictionary<int, IList<DetallePedimento>> dirDetallePedimento;
        /// <summary>
        /// Pedimento keyed by IdPrepedimento, holding the first match of the finder query or null
        /// when there is none.
        /// </summary>
        private IDictionary<int, Pedimento> dirPedimentoCache;
        /// <summary>
        /// PartidaXPedimento lists keyed by IdPrepedimento, whose CantidadUMC values
        /// TotalCantidadUMCPedimento adds up.
        /// </summary>
        private IDictionary<int, IList<PartidaXPedimento>> dirPartidasXPedimento;
        /// <summary>
        /// DODA rows keyed by id, stored after GetDODACache has normalized TransporteID and CAAT
        /// for the active web service mode. Every builder and the cadena original read these
        /// normalized copies.
        /// </summary>
        private IDictionary<int, DODA> dirDODACache;
        /// <summary>
        /// Catalogo rows keyed by IdCatalogo, used for customs office and section codes. The value
        /// is null when the finder returns nothing.
        /// </summary>
        private IDictionary<int, Catalogo> dirCatalogo;
        /// <summary>
        /// PatentXEntity keyed only by IdPatent, although the lookup receives the whole DODA. The
        /// first DODA that asks for a given IdPatent decides what every later DODA with that id
        /// gets.
        /// </summary>
        private IDictionary<int, PatentXEntity> dirPatentes;
        /// <summary>
        /// FIEL records keyed by id, holding CIEC credentials, RFC, key file, password and
        /// certificate. The value is null when the id has no record.
        /// </summary>
        private IDictionary<int, FIEL> dirFielCache;
        /// <summary>
        /// Active DODADetail lists keyed by DODA id. The register builders and GetCadenaOriginalAA
        /// read these lists, while the modify builders query their own.
        /// </summary>
        private IDictionary<int, IList<DODADetail>> dirListDodaDetail;

        public DODABLL(LoginInfo li)
            : base(li)
        {

        }

        /// <summary>
        /// Esta funcion de la clase obtiene los datos para la consulta del estatus del DODA
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        /// <returns>Regresa los datos a enviar en el Servicio Web</returns>
        public ResultObjects GetDODAStatusData(int IdDoda)
        {

            // GetDODACache and GetFIELCache both return null when nothing is found. Either null
            // makes this method return null, and ConsultStatusDODASAT passes that null on to its
            // own caller.
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            FIEL objFiel = GetFIELCache(objDoda.IdRFCFirma);

            if (objFiel == null)
            {
                return null;
            }

            // The WSV2 status query holds the FIEL's CIEC user and password and one doda entry.
            // That entry's only payload is the ticket, which SetTransactionNumber stored in
            // TransactionNumber after the last accepted send.
            SupplyTrack.Objects.WSV2.consultaEstatus objConsultaEstatus = new SupplyTrack.Objects.WSV2.consultaEstatus();
            objConsultaEstatus.dodas = new SupplyTrack.Objects.WSV2.dodasConsultaEstatus();
            objConsultaEstatus.dodas.credenciales = new SupplyTrack.Objects.WSV2.credenciales();
            objConsultaEstatus.dodas.credenciales.ciec = new SupplyTrack.Objects.WSV2.ciec();
            objConsultaEstatus.dodas.credenciales.ciec.Usuario = objFiel.CIECUser;
            objConsultaEstatus.dodas.credenciales.ciec.Contrasena = objFiel.CIECPassword;
            objConsultaEstatus.dodas.doda = new SupplyTrack.Objects.WSV2.datosDodaConsultaEstatus[1];
            objConsultaEstatus.dodas.doda[0] = new SupplyTrack.Objects.WSV2.datosDodaConsultaEstatus();
            objConsultaEstatus.dodas.doda[0].datosGenerales = new SupplyTrack.Objects.WSV2.datosDodaConsultaEstatusDatosGenerales();
            objConsultaEstatus.dodas.doda[0].datosGenerales.ticket = objDoda.TransactionNumber;

            ResultObjects ro = new ResultObjects();
            // XMLObject.XML serializes the object graph to an XmlDocument. ConsultStatusDODASAT
            // then runs it through the service XSLT and the signature before sending it.
            ro.XMLDoc = XMLObject.XML(objConsultaEstatus);
            return ro;
        }

        /// <summary>
        /// Esta funcion obtiene los datos que seran eviados al Servicio Web para eliminar el DODA
        /// </summary>
        /// <param name="IdDoda">Id del DODA</param>
        /// <returns></returns>
        public ResultObjects GetDODADeleteData(int IdDoda)
        {
            // The DODA comes from the instance cache, so its TransporteID and CAAT are already
            // normalized for the current mode.
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            // The FIEL is queried directly here rather than through GetFIELCache, and the first
            // match is used. An empty result makes the method return null.
            FielBLL fielBll = new FielBLL(li);
            IList<FIEL> listaFiel = fielBll.Select(new FIELFinder { IdFIEL = objDoda.IdRFCFirma });

            if (listaFiel.Count == 0)
            {
                return null;
            }

            SupplyTrack.Objects.WSV2.eliminarDoda ed = new SupplyTrack.Objects.WSV2.eliminarDoda();
            ed.dodas = new SupplyTrack.Objects.WSV2.dodasEliminar();
            ed.dodas.credenciales = new SupplyTrack.Objects.WSV2.credenciales();
            ed.dodas.credenciales.ciec = new SupplyTrack.Objects.WSV2.ciec();
            ed.dodas.credenciales.ciec.Usuario = listaFiel[0].CIECUser;
            ed.dodas.credenciales.ciec.Contrasena = listaFiel[0].CIECPassword;
            ed.dodas.doda = new SupplyTrack.Objects.WSV2.datosDodaEliminar[1];
            ed.dodas.doda[0] = new SupplyTrack.Objects.WSV2.datosDodaEliminar();
            ed.dodas.doda[0].datosGenerales = new SupplyTrack.Objects.WSV2.datosDodaEliminarDatosGenerales();
            // Deletion identifies the DODA by the integration number that SetIntegrationNumber
            // stored from a status response. SetTransactionNumber clears that number on every new
            // send, so it is only present after a later successful status query.
            ed.dodas.doda[0].datosGenerales.numeroIntegracion = objDoda.IntegrationNumber;

            // The sealing block repeats the values that UpdateCadenaOriginal_Firmado_NoSerie
            // stores on the row. These are the pipe-separated cadena original, the certificate
            // serial read from the FIEL certificate, and the signature over that cadena.
            ed.dodas.doda[0].sellado = new SupplyTrack.Objects.WSV2.sellado();
            ed.dodas.doda[0].sellado.cadenaOriginalAA = GetCadenaOriginalAA(IdDoda);
            ed.dodas.doda[0].sellado.serie = GetCertificateNumber(IdDoda);
            // The cadena original is built a second time as the signing input. Both builds read
            // the same cached DODA, patent and catalog rows, so they match unless containers or
            // remesa e-documents change between the two calls, since those are queried fresh each
            // time.
            ed.dodas.doda[0].sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(IdDoda), IdDoda);
            // The customs clearance value is sent only when IsDODA is false. The WSI delete
            // builder instead sends it whenever it is non-empty.
            if (!objDoda.IsDODA)
            {
                ed.dodas.doda[0].datosGenerales.despachoAduanero = objDoda.DespachoAduanero;
            }
            ResultObjects ro = new ResultObjects();
            ro.XMLDoc = XMLObject.XML(ed);

            return ro;
        }
        /// <summary>
        /// Gathers everything a register or modify request needs into a RecipienteDODA and hands it
        /// to one of four builders, chosen by EnviarDODAPITAWSIntegrado and Sent. It returns null
        /// when the DODA, its active details or its FIEL is missing, or, for a first send, its
        /// customs office or section. SentDODASAT treats that null as nothing to send.
        /// </summary>
        public ResultObjects GetDODAData(int IdDoda)
        {
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            // A DODA not yet sent is registered (alta); one already sent is modified.
            // SetTransactionNumber sets Sent to true after the first accepted ticket.
            bool _isAlta = (!objDoda.Sent);

            IList<DODADetail> lstDodaDetail = GetListDodaDetailCache(IdDoda);
            // At least one active detail is required even for a modification, although
            // GenerateModificarDodaXML and its WSI counterpart query the details again and also
            // add inactive ones.
            if (lstDodaDetail.Count == 0)
            {
                return null;
            }
            FIEL objFiel = GetFIELCache(objDoda.IdRFCFirma);

            if (objFiel == null)
            {
                return null;
            }

            // Customs office and section are only read by the register builders. On a modification
            // both stay null and are never dereferenced.
            Catalogo objAduana = null;
            if (_isAlta)
            {
                CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                // The customs code in the request comes from SelectCatalogoAduanaSede, while
                // GetCadenaOriginalAA reads IdCustoms through GetCatalogoCache. The request and
                // the cadena original therefore take the customs value from two different lookups.
                objAduana = catalogoBLL.SelectCatalogoAduanaSede(objDoda.IdCustoms);
                if (objAduana == null)
                {
                    return null;
                }
            }
            Catalogo objSeccion = null;
            if (_isAlta)
            {
                objSeccion = GetCatalogoCache(objDoda.IdSection);

                if (objSeccion == null)
                {
                    return null;
                }
            }

            PedimentoUSABLL pedimentoUSABLL = new PedimentoUSABLL(li);
            // Only the first active US pedimento is sent, and its type is looked up only when one
            // exists. With none, both stay null and the builders omit the pedimentoAmericano
            // element.
            IList<PedimentoUSA> ListPedimentoUSA = pedimentoUSABLL.Select(new PedimentoUSA { IdDODA = IdDoda, Active = true });
            PedimentoUSA objPedimentoUSA = null;
            PedimentoType objPedimentoType = null;
            if (ListPedimentoUSA.Count > 0)
            {
                objPedimentoUSA = ListPedimentoUSA[0];
                PedimentoTypeBLL pedimentoTypeBLL = new PedimentoTypeBLL(li);
                objPedimentoType = pedimentoTypeBLL.Select(objPedimentoUSA.IdPedimentoType);
            }

            ContainerBLL containerBLL = new ContainerBLL(li);
            // Containers are read here with SelectContainerByIdDODA. GetCadenaOriginalAA lists
            // containers through a separate Select call.
            IList<Container> lstContainer = containerBLL.SelectContainerByIdDODA(IdDoda);

            // Carta de porte CFDI
            CartaPorteByDODABLL cartaPorteByDODABLL = new CartaPorteByDODABLL(li);
            // The carta porte folios are only read by the WSI builders, and only once
            // DodaPitaCCPStartdate has passed.
            IList<CartaPorteByDODA> lstCartaPorteByDODA = cartaPorteByDODABLL.SelectCartaPorteByDODA(IdDoda);

            RecipienteDODA recipiente = new RecipienteDODA
            {
                Doda = objDoda,
                Fiel = objFiel,
                Aduana = objAduana,
                Seccion = objSeccion,
                lstContainer = lstContainer,
                PedimentoUSA = objPedimentoUSA,
                lstDODADetail = lstDodaDetail,
                PedimentoType = objPedimentoType,
                // Carta de porte CFDI
                lstCartaPorteByDoda = lstCartaPorteByDODA
            };

            XmlDocument xmlDoc = null;

            // Four outcomes: WSV2 register, WSV2 modify, WSI register or WSI modify. The same flag
            // chooses the service name in SentDODASAT and the signing variant, so the three must
            // agree.
            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                if (!objDoda.Sent)
                {
                    xmlDoc = GenerateAltaDodaXML(recipiente);
                }
                else
                {
                    xmlDoc = GenerateModificarDodaXML(recipiente);
                }
            }
            else
            {
                if (!objDoda.Sent)
                {
                    xmlDoc = GenerateAltaDodaXMLWSI(recipiente);
                }
                else
                {
                    xmlDoc = GenerateModificarDodaXMLWSI(recipiente);
                }
            }

            ResultObjects ro = new ResultObjects();
            ro.XMLDoc = xmlDoc;

            return ro;
        }
        /// <summary>
        /// Builds the WSV2 modificarDoda request. It holds credentials and general data keyed by
        /// the integration number, the sealing block, containers with seals, transport data and the
        /// US pedimento. After that comes one pedimentoModifica per detail that still has to be
        /// reported, including inactive ones marked for removal.
        /// </summary>
        private XmlDocument GenerateModificarDodaXML(RecipienteDODA recipiente)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            SupplyTrack.Objects.WSV2.modificarDoda md = new SupplyTrack.Objects.WSV2.modificarDoda();

            // The WSV2 modify request wraps its data in one-element dodas and doda arrays. The
            // register request uses a single dodas object instead.
            md.dodas = new SupplyTrack.Objects.WSV2.dodasModificar[1];
            md.dodas[0] = new SupplyTrack.Objects.WSV2.dodasModificar();
            md.dodas[0].credenciales = new SupplyTrack.Objects.WSV2.credenciales();
            md.dodas[0].credenciales.ciec = new SupplyTrack.Objects.WSV2.ciec();
            md.dodas[0].credenciales.ciec.Usuario = recipiente.Fiel.CIECUser;
            md.dodas[0].credenciales.ciec.Contrasena = recipiente.Fiel.CIECPassword;
            md.dodas[0].doda = new SupplyTrack.Objects.WSV2.datosDodaModifica[1];
            md.dodas[0].doda[0] = new SupplyTrack.Objects.WSV2.datosDodaModifica();
            md.dodas[0].doda[0].datosGenerales = new SupplyTrack.Objects.WSV2.datosGeneralesModifica();
            md.dodas[0].doda[0].datosGenerales.numeroIntegracion = recipiente.Doda.IntegrationNumber;
            md.dodas[0].doda[0].datosGenerales.caat = recipiente.Doda.CAAT;
            // Gafete and customs clearance are copied only when IsDODA is false, and here without
            // the empty check that the register builder applies.
            if (!recipiente.Doda.IsDODA)
            {
                md.dodas[0].doda[0].datosGenerales.numeroGafeteUnico = recipiente.Doda.NumeroGafeteUnico;
                md.dodas[0].doda[0].datosGenerales.despachoAduanero = recipiente.Doda.DespachoAduanero;
            }
            // Same sealing values as in the register and delete requests. The cadena original is
            // rebuilt from cached data at each call.
            md.dodas[0].doda[0].sellado = new SupplyTrack.Objects.WSV2.sellado();
            md.dodas[0].doda[0].sellado.cadenaOriginalAA = GetCadenaOriginalAA(recipiente.Doda.IdDoda);
            md.dodas[0].doda[0].sellado.serie = GetCertificateNumber(recipiente.Doda.IdDoda);
            md.dodas[0].doda[0].sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(recipiente.Doda.IdDoda), recipiente.Doda.IdDoda);

            // Containers with no rows leave the contenedores element unset. Otherwise each
            // container gets its seal list from SelectSealXContainer, limited to active seals.
            if (recipiente.lstContainer.Count > 0)
            {
                md.dodas[0].doda[0].datosGenerales.contenedores = new SupplyTrack.Objects.WSV2.contenedor[recipiente.lstContainer.Count];
                ContainerBLL c = new ContainerBLL(li);

                for (int i = 0; i < recipiente.lstContainer.Count; i++)
                {
                    md.dodas[0].doda[0].datosGenerales.contenedores[i] = new SupplyTrack.Objects.WSV2.contenedor();

                    System.Collections.Generic.IList<SupplyTrack.Objects.SealXContainer> lstSealxContainer = c.SelectSealXContainer
                    (
                        new Objects.SealXContainer()
                        {
                            IdContainer = recipiente.lstContainer[i].IdContainer,
                            Active = true
                        }
                    );

                    // The candado array length follows the number of active seals, while the loop
                    // below fills at most the first four entries. With six seals, slots 0 to 3 are
                    // filled.
                    md.dodas[0].doda[0].datosGenerales.contenedores[i].candados = new SupplyTrack.Objects.WSV2.candado[lstSealxContainer.Count];
                    int maxValorCandado = 4;
                    for (int j = 0; j < lstSealxContainer.Count && j < maxValorCandado; j++)
                    {
                        SealXContainer objSealxContainer = lstSealxContainer[j];
                        md.dodas[0].doda[0].datosGenerales.contenedores[i].candados[j] = new SupplyTrack.Objects.WSV2.candado();
                        md.dodas[0].doda[0].datosGenerales.contenedores[i].candados[j].valorCandado = objSealxContainer.Seal;
                    }

                    // The container value is set after the seals regardless of how many seals were
                    // found, so a container without seals still goes out with an empty candado
                    // array.
                    md.dodas[0].doda[0].datosGenerales.contenedores[i].valorContenedor = recipiente.lstContainer[i].container;
                }
            }

            md.dodas[0].doda[0].datosGenerales.idTransporte = recipiente.Doda.TransporteID;
            md.dodas[0].doda[0].datosGenerales.fastId = recipiente.Doda.FastID;
            // OperationType is sent as its ToString text. FillDODAHistory later parses that same
            // text as a single char.
            md.dodas[0].doda[0].datosGenerales.tipoOperacion = recipiente.Doda.OperationType.ToString();
            if (recipiente.PedimentoUSA != null)
            {
                md.dodas[0].doda[0].datosGenerales.pedimentoAmericano = new SupplyTrack.Objects.WSV2.pedimentoAmericano[1];
                md.dodas[0].doda[0].datosGenerales.pedimentoAmericano[0] = new SupplyTrack.Objects.WSV2.pedimentoAmericano();
                md.dodas[0].doda[0].datosGenerales.pedimentoAmericano[0].valorPedimentoAmericano = recipiente.PedimentoUSA.Value;
                if (recipiente.PedimentoType != null)
                {
                    md.dodas[0].doda[0].datosGenerales.pedimentoAmericano[0].tipoPedimentoAmericano = recipiente.PedimentoType.Code;
                }
            }

            // Details are queried fresh here, not from GetListDodaDetailCache, because the
            // inactive ones are needed too.
            DODADetailBLL ddBLL = new DODADetailBLL(li);
            IList<DODADetail> lstDodaDetail = ddBLL.Select(new SupplyTrack.Objects.DODADetail() { IdDODA = recipiente.Doda.IdDoda, Active = true });
            IList<DODADetail> lstDodaDetailDelete = ddBLL.Select(new SupplyTrack.Objects.DODADetail() { IdDODA = recipiente.Doda.IdDoda, Active = false });
            foreach (DODADetail objDetalleDelete in lstDodaDetailDelete)
            {
                // An inactive detail is kept unless its operation is 'B' and that last operation
                // already reached the SAT. A null operation compares unequal to 'B' and is kept.
                // For example, op 'B' with SentLastOperationToSAT false is kept, op 'B' with true
                // is dropped, and op 'A' is always kept.
                if (objDetalleDelete.OperacionARealizar != 'B' || objDetalleDelete.OperacionARealizar == null || objDetalleDelete.SentLastOperationToSAT == false)
                {
                    lstDodaDetail.Add(objDetalleDelete);
                }
            }
            if (lstDodaDetail.Count > 0)
            {
                // One pedimentoModifica per kept detail, active details first. An entry whose
                // pedimento is not found stays as an empty object in its slot.
                md.dodas[0].doda[0].pedimentos = new SupplyTrack.Objects.WSV2.pedimentoModifica[lstDodaDetail.Count];

                for (int i = 0; i < lstDodaDetail.Count; i++)
                {
                    DODADetail objDetalle = lstDodaDetail[i];
                    md.dodas[0].doda[0].pedimentos[i] = new SupplyTrack.Objects.WSV2.pedimentoModifica();

                    // The pedimento comes from the cache, while IsPedimentoParteII queries
                    // PedimentoBLL for every detail.
                    Pedimento objPedimento = GetPedimentoCache(objDetalle.IdPrepedimento);
                    bool isPedimentoParteII = pedimentoBLL.IsPedimentoParteII(objDetalle.IdPrepedimento);
                    if (objPedimento != null)
                    {
                        md.dodas[0].doda[0].pedimentos[i].patenteAutorizacion = objPedimento.Patente;

                        md.dodas[0].doda[0].pedimentos[i].documento = objPedimento.NumeroPedimento;

                        // A non-consolidated pedimento that is not Parte II is reported whole,
                        // with remesa number "0". All other pedimentos are reported per remesa or
                        // per partial shipment.
                        if ((!objPedimento.Consolidated) && (!isPedimentoParteII))
                        {
                            md.dodas[0].doda[0].pedimentos[i].numeroRemesa = "0";
                            // For a modification the dollar amount is the pedimento's own
                            // ValorUSD. The register builder takes it from DODA history instead.
                            md.dodas[0].doda[0].pedimentos[i].importeEfectivoDolares = objPedimento.ValorUSD.ToString();
                            // The UMC quantity is the sum of CantidadUMC over the pedimento's
                            // partidas.
                            md.dodas[0].doda[0].pedimentos[i].umc = TotalCantidadUMCPedimento(objPedimento.IdPrepedimento).ToString();
                            md.dodas[0].doda[0].pedimentos[i].articulo7 = "0";
                            if (objDetalle.OperacionARealizar != null)
                            {
                                // The operation code travels only when the detail has one. Each of
                                // the three branches checks this separately.
                                md.dodas[0].doda[0].pedimentos[i].operacionARealizar = objDetalle.OperacionARealizar.Value.ToString();
                            }
                        }
                        else
                        {
                            // A consolidated or Parte II detail points to either a remesa or a
                            // partial shipment, checked in that order. With neither, only patente
                            // and documento are filled.
                            if (objDetalle.IdRemesa != null)
                            {
                                int IdRemesa = objDetalle.IdRemesa.Value;
                                Remesa objRemesa = GetRemesaCache(IdRemesa);

                                if (objRemesa != null)
                                {
                                    md.dodas[0].doda[0].pedimentos[i].numeroRemesa = objRemesa.Number.ToString();
                                    md.dodas[0].doda[0].pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    // Dollars, UMC and COVE are derived from the remesa's details
                                    // and their invoice data by the helper methods below.
                                    md.dodas[0].doda[0].pedimentos[i].importeEfectivoDolares = TotalDolaresRemesa(IdRemesa).ToString();
                                    md.dodas[0].doda[0].pedimentos[i].umc = TotalCantidadUMCRemesa(IdRemesa).ToString();
                                    md.dodas[0].doda[0].pedimentos[i].articulo7 = "0";
                                    md.dodas[0].doda[0].pedimentos[i].cove = GetCOVERemesa(IdRemesa);
                                }

                                // The operation code is set even when the remesa itself is not
                                // found, unlike the amounts above.
                                if (objDetalle.OperacionARealizar != null)
                                {
                                    md.dodas[0].doda[0].pedimentos[i].operacionARealizar = objDetalle.OperacionARealizar.Value.ToString();
                                }
                            }
                            else if (objDetalle.IdPartialShipment != null)
                            {
                                int IdPartialShipment = objDetalle.IdPartialShipment.Value;
                                PartialShipment objPartialShipment = GetShipmentCache(IdPartialShipment);

                                if (objPartialShipment != null)
                                {
                                    md.dodas[0].doda[0].pedimentos[i].numeroRemesa = objPartialShipment.ShipmentNumber.ToString();
                                    md.dodas[0].doda[0].pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    // Partial shipments always report zero dollars in both amount
                                    // fields; only the UMC total is computed.
                                    md.dodas[0].doda[0].pedimentos[i].importeDifDolares = "0.0";
                                    md.dodas[0].doda[0].pedimentos[i].importeEfectivoDolares = "0.0";
                                    md.dodas[0].doda[0].pedimentos[i].umc = TotalCantidadUMCShipment(IdPartialShipment).ToString();
                                    md.dodas[0].doda[0].pedimentos[i].articulo7 = "0";
                                }

                                if (objDetalle.OperacionARealizar != null)
                                {
                                    md.dodas[0].doda[0].pedimentos[i].operacionARealizar = objDetalle.OperacionARealizar.Value.ToString();
                                }
                            }
                        }
                    }
                }
            }
            // The returned document still has to pass through the service XSLT and the signing
            // step in SentDODASAT.
            return XMLObject.XML(md);
        }

        /// <summary>
        /// Builds the WSV2 altaDoda request for a DODA not yet sent. It carries credentials, the
        /// optional gafete and clearance values, sealing, customs office and section codes, CAAT,
        /// containers, transport and US pedimento, plus one pedimento entry per cached active
        /// detail.
        /// </summary>
        private XmlDocument GenerateAltaDodaXML(RecipienteDODA recipiente)
        {
            SupplyTrack.Objects.WSV2.altaDoda ad = new SupplyTrack.Objects.WSV2.altaDoda();

            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);

            ad.dodas = new SupplyTrack.Objects.WSV2.dodasAlta();
            ad.dodas.credenciales = new SupplyTrack.Objects.WSV2.credenciales();
            ad.dodas.credenciales.ciec = new SupplyTrack.Objects.WSV2.ciec();
            ad.dodas.credenciales.ciec.Usuario = recipiente.Fiel.CIECUser;
            ad.dodas.credenciales.ciec.Contrasena = recipiente.Fiel.CIECPassword;
            ad.dodas.doda = new SupplyTrack.Objects.WSV2.datosDodaRegistra[1];
            ad.dodas.doda[0] = new SupplyTrack.Objects.WSV2.datosDodaRegistra();
            ad.dodas.doda[0].datosGenerales = new SupplyTrack.Objects.WSV2.datosGeneralesRegistra();
            // The gafete and customs clearance are added only when IsDODA is false and each value
            // is non-empty, so empty strings never appear as elements.
            if (!recipiente.Doda.IsDODA)
            {
                if (!string.IsNullOrEmpty(recipiente.Doda.NumeroGafeteUnico))
                {
                    ad.dodas.doda[0].datosGenerales.numeroGafeteUnico = recipiente.Doda.NumeroGafeteUnico;
                }
                if (!string.IsNullOrEmpty(recipiente.Doda.DespachoAduanero))
                {
                    ad.dodas.doda[0].datosGenerales.despachoAduanero = recipiente.Doda.DespachoAduanero;
                }
            }
            // The cadena original used for sealing already contains the customs code, patent,
            // pedimento list, integration number, transport, containers and creation date.
            ad.dodas.doda[0].sellado = new SupplyTrack.Objects.WSV2.sellado();
            ad.dodas.doda[0].sellado.cadenaOriginalAA = GetCadenaOriginalAA(recipiente.Doda.IdDoda);
            ad.dodas.doda[0].sellado.serie = GetCertificateNumber(recipiente.Doda.IdDoda);
            ad.dodas.doda[0].sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(recipiente.Doda.IdDoda), recipiente.Doda.IdDoda);

            // Customs office and section go out as their StringVar1 codes. GetDODAData has already
            // returned null if either was missing, so these checks only matter when the builder is
            // called some other way.
            if (recipiente.Aduana != null)
            {
                ad.dodas.doda[0].datosGenerales.aduana = recipiente.Aduana.StringVar1;
            }
            if (recipiente.Seccion != null)
            {
                ad.dodas.doda[0].datosGenerales.seccion = recipiente.Seccion.StringVar1;
            }
            // CAAT was replaced by "NULO" in the cache only in integrated mode, so in this WSV2
            // path an empty CAAT is sent as it is.
            ad.dodas.doda[0].datosGenerales.caat = recipiente.Doda.CAAT;


            if (recipiente.lstContainer.Count > 0)
            {
                ad.dodas.doda[0].datosGenerales.contenedores = new SupplyTrack.Objects.WSV2.contenedor[recipiente.lstContainer.Count];
                ContainerBLL c = new ContainerBLL(li);

                for (int i = 0; i < recipiente.lstContainer.Count; i++)
                {
                    ad.dodas.doda[0].datosGenerales.contenedores[i] = new SupplyTrack.Objects.WSV2.contenedor();

                    System.Collections.Generic.IList<SupplyTrack.Objects.SealXContainer> lstSealxContainer = c.SelectSealXContainer
                    (
                        new Objects.SealXContainer()
                        {
                            IdContainer = recipiente.lstContainer[i].IdContainer,
                            Active = true
                        }
                    );

                    // Seal handling matches the modify builder: the array is sized to the active
                    // seal count and only the first four are copied.
                    ad.dodas.doda[0].datosGenerales.contenedores[i].candados = new SupplyTrack.Objects.WSV2.candado[lstSealxContainer.Count];
                    int maxValorCandado = 4;
                    for (int j = 0; j < lstSealxContainer.Count && j < maxValorCandado; j++)
                    {
                        SealXContainer objSealxContainer = lstSealxContainer[j];
                        ad.dodas.doda[0].datosGenerales.contenedores[i].candados[j] = new SupplyTrack.Objects.WSV2.candado();
                        ad.dodas.doda[0].datosGenerales.contenedores[i].candados[j].valorCandado = objSealxContainer.Seal;
                    }

                    ad.dodas.doda[0].datosGenerales.contenedores[i].valorContenedor = recipiente.lstContainer[i].container;
                }
            }

            ad.dodas.doda[0].datosGenerales.idTransporte = recipiente.Doda.TransporteID;
            ad.dodas.doda[0].datosGenerales.fastId = recipiente.Doda.FastID;
            ad.dodas.doda[0].datosGenerales.tipoOperacion = recipiente.Doda.OperationType.ToString();
            if (recipiente.PedimentoUSA != null)
            {
                ad.dodas.doda[0].datosGenerales.pedimentoAmericano = new SupplyTrack.Objects.WSV2.pedimentoAmericano[1];
                ad.dodas.doda[0].datosGenerales.pedimentoAmericano[0] = new SupplyTrack.Objects.WSV2.pedimentoAmericano();
                ad.dodas.doda[0].datosGenerales.pedimentoAmericano[0].valorPedimentoAmericano = recipiente.PedimentoUSA.Value;
                if (recipiente.PedimentoType != null)
                {
                    ad.dodas.doda[0].datosGenerales.pedimentoAmericano[0].tipoPedimentoAmericano = recipiente.PedimentoType.Code;
                }
            }
            
            // Unlike the modify builder, only the active details cached in the recipient are used,
            // because nothing has been reported yet that would need removing.
            if (recipiente.lstDODADetail.Count > 0)
            {
                ad.dodas.doda[0].pedimentos = new SupplyTrack.Objects.WSV2.pedimento[recipiente.lstDODADetail.Count];

                for (int i = 0; i < recipiente.lstDODADetail.Count; i++)
                {
                    DODADetail objDetalle = recipiente.lstDODADetail[i];
                    ad.dodas.doda[0].pedimentos[i] = new SupplyTrack.Objects.WSV2.pedimento();

                    Pedimento objPedimento = GetPedimentoCache(objDetalle.IdPrepedimento);
                    bool isPedimentoParteII = pedimentoBLL.IsPedimentoParteII(objDetalle.IdPrepedimento);
                    if (objPedimento != null)
                    {

                        ad.dodas.doda[0].pedimentos[i].patenteAutorizacion = objPedimento.Patente;

                        ad.dodas.doda[0].pedimentos[i].documento = objPedimento.NumeroPedimento;


                        // Same split as in the modify request: whole pedimento versus per remesa
                        // or shipment.
                        if ((!objPedimento.Consolidated) && (!isPedimentoParteII))
                        {

                            ad.dodas.doda[0].pedimentos[i].numeroRemesa = "0";
                            // The dollar amounts come from DODA history for this DODA and
                            // pedimento number. See GetImporteDolares for what happens when no
                            // history row matches.
                            ad.dodas.doda[0].pedimentos[i].importeDifDolares = GetImporteDolares(recipiente.Doda.IdDoda, objPedimento.NumeroPedimento).ImporteDifDolares.ToString();
                            // The cash amount comes from the separate cash query, matched by the
                            // same pedimento number.
                            ad.dodas.doda[0].pedimentos[i].importeEfectivoDolares = GetImporteDolaresCash(recipiente.Doda.IdDoda, objPedimento.NumeroPedimento).ImporteEfectivoDolares.ToString();
                            ad.dodas.doda[0].pedimentos[i].umc = TotalCantidadUMCPedimento(objPedimento.IdPrepedimento).ToString();
                            ad.dodas.doda[0].pedimentos[i].articulo7 = "0";
                        }
                        else
                        {
	                        // For a remesa, the difference amount is fixed at "0.0" and the cash
	                        // amount is the remesa's computed dollar total.
	                        if (objDetalle.IdRemesa != null)
                            {
                                int IdRemesa = objDetalle.IdRemesa.Value;
                                Remesa objRemesa = GetRemesaCache(IdRemesa);

                                if (objRemesa != null)
                                {

                                    ad.dodas.doda[0].pedimentos[i].numeroRemesa = objRemesa.Number.ToString();
                                    ad.dodas.doda[0].pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    ad.dodas.doda[0].pedimentos[i].importeDifDolares = "0.0";
                                    ad.dodas.doda[0].pedimentos[i].importeEfectivoDolares = TotalDolaresRemesa(IdRemesa).ToString();
                                    ad.dodas.doda[0].pedimentos[i].umc = TotalCantidadUMCRemesa(IdRemesa).ToString();
                                    ad.dodas.doda[0].pedimentos[i].articulo7 = "0";
                                    ad.dodas.doda[0].pedimentos[i].cove = GetCOVERemesa(IdRemesa);
                               }
                            }
                            else if (objDetalle.IdPartialShipment != null)
                            {
                                int IdPartialShipment = objDetalle.IdPartialShipment.Value;
                                PartialShipment objPartialShipment = GetShipmentCache(IdPartialShipment);

                                if (objPartialShipment != null)
                                {

                                    ad.dodas.doda[0].pedimentos[i].numeroRemesa = objPartialShipment.ShipmentNumber.ToString();
                                    ad.dodas.doda[0].pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    ad.dodas.doda[0].pedimentos[i].importeDifDolares = "0.0";
                                    ad.dodas.doda[0].pedimentos[i].importeEfectivoDolares = "0.0";
                                    ad.dodas.doda[0].pedimentos[i].umc = TotalCantidadUMCShipment(IdPartialShipment).ToString();
                                    ad.dodas.doda[0].pedimentos[i].articulo7 = "0";
                                }
                            }
                        }
                    }
                }
            }

            return XMLObject.XML(ad);
        }

        /// <summary>
        /// Returns the history row for this DODA whose Documento equals the pedimento number. When
        /// the history list is empty it returns a new, unfilled DODAHistoryDetail.
        /// </summary>
        public DODAHistoryDetail GetImporteDolares(int idDoda, string numeroPedimento)
        {
            DODADetailBLL bllDodaDetail = new DODADetailBLL(li);
            DODAHistoryDetailBLL bllDodaHistoryDetail = new DODAHistoryDetailBLL(li);
            IList<DODAHistoryDetail> listDodaHistoryDetail = bllDodaHistoryDetail.GetImporteDolares(idDoda);
            DODAHistoryDetail DodaHistoaryDetailImporteDolares = new DODAHistoryDetail();

            // If the list has rows but none for this number, First throws
            // InvalidOperationException, which SentDODASAT lets reach the caller.
            if (listDodaHistoryDetail.Count > 0)
                DodaHistoaryDetailImporteDolares = listDodaHistoryDetail.Where(p => p.Documento == numeroPedimento).First();

            return DodaHistoaryDetailImporteDolares;
        }

        /// <summary>
        /// Same lookup as GetImporteDolares, but over the cash history query. An empty list yields
        /// a new DODAHistoryDetail, and a list without a matching Documento makes First throw.
        /// </summary>
        public DODAHistoryDetail GetImporteDolaresCash(int idDoda, string numeroPedimento)
        {
            DODADetailBLL bllDodaDetail = new DODADetailBLL(li);
            DODAHistoryDetailBLL bllDodaHistoryDetail = new DODAHistoryDetailBLL(li);
            IList<DODAHistoryDetail> listDodaHistoryDetail = bllDodaHistoryDetail.GetImporteDolaresCash(idDoda);
            DODAHistoryDetail DodaHistoaryDetailImporteDolares = new DODAHistoryDetail();

            if (listDodaHistoryDetail.Count > 0)
                DodaHistoaryDetailImporteDolares = listDodaHistoryDetail.Where(p => p.Documento == numeroPedimento).First();

            return DodaHistoaryDetailImporteDolares;
        }


        /// <summary>
        /// Funcion mejorada para calcular la cantidad en dolares de los embarques
        /// </summary>
        /// <param name="IdRemesa"></param>
        /// <returns></returns>
        private decimal TotalDolaresRemesa(int IdRemesa)
        {
            // Adds up the dollar value of a remesa while leaving out material flagged EB by the
            // DAL. It returns 0 when the remesa is not found or has no details.
            decimal retorno = 0;
            Remesa objRemesa = GetRemesaCache(IdRemesa);
            if (objRemesa != null)
            {
                // Remesa details come from the per-instance list cache.
                IList<RemesaDetail> lstRemesaDetail = GetListRemesaDetail(IdRemesa);

                // Details with IdInvoiceDetail > 0 point to individual invoice lines. If at least
                // one exists, only those lines are summed, and details with no line id are ignored
                // entirely.
                IEnumerable<RemesaDetail> _remesaDetailWithSerial = lstRemesaDetail.Where(x => x.IdInvoiceDetail > 0);

                // A new DODADAL per call is used for the EB checks and the non-EB invoice total.
                DAL.DODADAL dal = new DAL.DODADAL();

                if (_remesaDetailWithSerial.Count() > 0)
                {
                   foreach (RemesaDetail remesaDetail in _remesaDetailWithSerial)
                    {
                        RemesaDetail objRemesaDetail = remesaDetail;
                        FacturaDetalle objFacturaDetalle = GetFacturaDetalleCache(objRemesaDetail.IdInvoiceDetail);
                        if (objFacturaDetalle != null)
                        {
                            // For a subdivided invoice line, only the quantity taken into this
                            // remesa is valued, at the line's unit price. Otherwise the whole line
                            // total counts.
                            if (objFacturaDetalle.Subdivided)
                            {
                                // Se verifica si el material es un (MAQUILADORA) de tipo EB 
                                if (!dal.RelatedPartIsEB(objFacturaDetalle.IdDetalleFactura)) { 
                                    // Example: ReCantidaUMC 10 at PrecioUnitario 2.5 gives 25,
                                    // which ConversionDolares multiplies by the invoice
                                    // FactorMoneda.
                                    retorno += ConversionDolares(objFacturaDetalle.IdFactura, objRemesaDetail.ReCantidaUMC * objFacturaDetalle.PrecioUnitario);
                                } 
                            }
                            else
                            {
                                // Se verifica si el material es un (MAQUILADORA) de tipo EB 
                                if (!dal.RelatedPartIsEB(objFacturaDetalle.IdDetalleFactura)) { 
                                    // The line total is converted with the factor of its own
                                    // invoice, read from FacturaDAL on every call.
                                    retorno += ConversionDolares(objFacturaDetalle.IdFactura, objFacturaDetalle.Total);
                                } 
                            }
                        }
                    }
                }
                else
                {
                    // Without line-level details, each remesa detail contributes its whole
                    // invoice. An invoice listed by two details is added twice.
                    foreach (RemesaDetail remesaDetail in lstRemesaDetail)
                    {
                        RemesaDetail objRemesaDetail = remesaDetail;
                        Factura objFactura = GetFacturaCache(objRemesaDetail.IdInvoice);
                        // An invoice with no EB material adds its Total as stored. One with EB
                        // material adds only the non-EB detail total that the DAL computes.
                        // Invoices not found add nothing.
                        if (objFactura != null && !dal.InvoiceHasAtLeastOneMaterialEB(objFactura.IdFactura))
                        {                            
                            // Se verifica si el material es un (MAQUILADORA) de tipo EB 
                            retorno += objFactura.Total;
                        } 
                        else if (objFactura != null && dal.InvoiceHasAtLeastOneMaterialEB(objFactura.IdFactura))
                        {
                            // Se verifica si el material es un (MAQUILADORA) de tipo EB 
                            // Se obtiene el Total del detalle de la factura que no es tipo EB 
                            retorno += dal.GetTotalInvoiceDetailWithoutMaterialEB(objFactura.IdFactura);  
                        }
                    }
                }
            }

            // The decimal is sent as its ToString text, so the culture's decimal separator appears
            // in the request.
            return retorno;
        }

        /// <summary>
        /// Multiplies an amount by the invoice's FactorMoneda. For example, 100 with a factor of
        /// 0.05 gives 5.
        /// </summary>
        private decimal ConversionDolares(int IdFactura, decimal CantidadConvertirDolares)
        {
            decimal Conversiondolares = 0;
            DAL.FacturaDAL facturadal = new DAL.FacturaDAL();
            // The invoice is read through FacturaDAL on every call and not from dirFacturaCache. A
            // missing invoice makes the member access throw.
            Factura facturavalfactor = facturadal.SelectfacturaById(IdFactura);
            Conversiondolares = CantidadConvertirDolares * facturavalfactor.FactorMoneda;
            return Conversiondolares;
        }

        /// <summary>
        /// Invoice lines keyed by IdFacturaDetalle and loaded with
        /// SelectObjectFacturaDetalleCompraDODA. This dictionary is the one field with a summary
        /// comment.
        /// </summary>
        private FacturaDetalle GetFacturaDetalleCache(int IdFacturaDetalle)
        {
            if (dicFacturaDetalle == null)
            {
                dicFacturaDetalle = new Dictionary<int, FacturaDetalle>();
            }

            // ContainsKey guards the Add, so repeated ids never throw for duplicate keys, and a
            // null result is stored and returned again without another query.
            if (!dicFacturaDetalle.ContainsKey(IdFacturaDetalle))
            {
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
                FacturaDetalle objFacturaDetalle = facturaDetalleBLL.SelectObjectFacturaDetalleCompraDODA(IdFacturaDetalle);
                dicFacturaDetalle.Add(IdFacturaDetalle, objFacturaDetalle);
            }

            return dicFacturaDetalle[IdFacturaDetalle];
        }

        /// <summary>
        /// Funcion que funciona para el reporte PEDIMENTOS A IMPRIMIR
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        private decimal TotalCantidadUMCPedimento(int IdPrepedimento)
        {
            // Sums CantidadUMC over all partidas of the pre-pedimento. No partidas gives 0.
            decimal retorno = 0;

            IList<PartidaXPedimento> _listPartidaPedimento = GetListPartidasXPedimento(IdPrepedimento);

            foreach (PartidaXPedimento objPartidaPedimento in _listPartidaPedimento)
            {
                retorno += objPartidaPedimento.CantidadUMC;
            }

            return retorno;
        }

        private Remesa GetRemesaCache(int IdRemesa)
        {
            if (dirRemesaCache == null)
            {
                dirRemesaCache = new Dictionary<int, Remesa>();
            }

            // On a miss the remesa is loaded and stored, even as null. Later calls for the same id
            // never query again for the life of this instance.
            if (!dirRemesaCache.ContainsKey(IdRemesa))
            {
                RemesaBLL remesaBLL = new RemesaBLL(li);

                Remesa objRemesa = remesaBLL.Select(IdRemesa);
                dirRemesaCache.Add(new KeyValuePair<int, Remesa>
                (
                    IdRemesa,
                    objRemesa
                ));
            }

            return dirRemesaCache[IdRemesa];
        }

        /// <summary>
        /// Same pattern as GetRemesaCache, for partial shipments.
        /// </summary>
        private PartialShipment GetShipmentCache(int IdPartialShipment)
        {
            if (dirShipmentCache == null)
            {
                dirShipmentCache = new Dictionary<int, PartialShipment>();
            }

            if (!dirShipmentCache.ContainsKey(IdPartialShipment))
            {
                PartialShipmentBLL shipmentBLL = new PartialShipmentBLL(li);

                PartialShipment objPartialShipment = shipmentBLL.Select(IdPartialShipment);
                dirShipmentCache.Add(new KeyValuePair<int, PartialShipment>
                (
                    IdPartialShipment,
                    objPartialShipment
                ));
            }

            return dirShipmentCache[IdPartialShipment];
        }

        /// <summary>
        /// Detail lists go through the remesa cache first, so a missing remesa caches an empty list
        /// under its id.
        /// </summary>
        private IList<RemesaDetail> GetListRemesaDetail(int IdRemesa)
        {
            if (dirListRemesaDetail == null)
            {
                dirListRemesaDetail = new Dictionary<int, IList<RemesaDetail>>();
            }

            if (!dirListRemesaDetail.ContainsKey(IdRemesa))
            {
                Remesa objRemesa = GetRemesaCache(IdRemesa);
                RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(li);

                IList<RemesaDetail> lstRemesaDetail = new List<RemesaDetail>();
                // Details are filtered by the loaded remesa's own IdRemesa. For any remesa that is
                // found, this is the id that was requested.
                if (objRemesa != null)
                {
                    lstRemesaDetail = remesaDetailBLL.Select(new RemesaDetail
                    {
                        IdRemesa = objRemesa.IdRemesa
                    });
                }

                dirListRemesaDetail.Add(IdRemesa, lstRemesaDetail);
            }

            return dirListRemesaDetail[IdRemesa];
        }

        /// <summary>
        /// Same pattern as GetListRemesaDetail for partial shipments, returning an empty list when
        /// the shipment is missing.
        /// </summary>
        private IList<PartialShipmentDetail> GetListShipmentDetail(int IdPartialShipment)
        {
            if (dirListPartialShipmentDetail == null)
            {
                dirListPartialShipmentDetail = new Dictionary<int, IList<PartialShipmentDetail>>();
            }

            if (!dirListPartialShipmentDetail.ContainsKey(IdPartialShipment))
            {
                PartialShipment objPartialShipment = GetShipmentCache(IdPartialShipment);
                PartialShipmentDetailBLL shipmentDetailBLL = new PartialShipmentDetailBLL(li);

                IList<PartialShipmentDetail> lstShipmentDetail = new List<PartialShipmentDetail>();
                if (objPartialShipment != null)
                {
                    lstShipmentDetail = shipmentDetailBLL.Select(new PartialShipmentDetail
                    {
                        IdPartialShipment = objPartialShipment.IdPartialShipment
                    });
                }

                dirListPartialShipmentDetail.Add(IdPartialShipment, lstShipmentDetail);
            }

            return dirListPartialShipmentDetail[IdPartialShipment];
        }

        /// <summary>
        /// Invoices keyed by IdFactura. A null result from FacturaBLL.Select is cached as well.
        /// </summary>
        private Factura GetFacturaCache(int IdFactura)
        {
            if (dirFacturaCache == null)
            {
                dirFacturaCache = new Dictionary<int, Factura>();
            }

            if (!dirFacturaCache.ContainsKey(IdFactura))
            {
                FacturaBLL facturaBLL = new FacturaBLL(li);
                Factura objFactura = facturaBLL.Select(IdFactura);
                dirFacturaCache.Add(IdFactura, objFactura);
            }

            return dirFacturaCache[IdFactura];
        }

        /// <summary>
        /// All detail lines of one invoice, used by TotalCantidadUMCRemesa when a remesa references
        /// whole invoices.
        /// </summary>
        private IList<FacturaDetalle> GetListFacturaDetalle(int IdFactura)
        {
            if (dirFacturaDetalleCache == null)
            {
                dirFacturaDetalleCache = new Dictionary<int, IList<FacturaDetalle>>();
            }

            if (!dirFacturaDetalleCache.ContainsKey(IdFactura))
            {
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
                IList<FacturaDetalle> lstFacturaDetalle = facturaDetalleBLL.Select
                (
                    new FacturaDetalleFinder
                    {
                        IdFactura = IdFactura
                    }
                );

                dirFacturaDetalleCache.Add(IdFactura, lstFacturaDetalle);
            }

            return dirFacturaDetalleCache[IdFactura];
        }

        /// <summary>
        /// DetallePedimento rows of one pre-pedimento, filled on first request and kept for the
        /// instance's lifetime.
        /// </summary>
        private IList<DetallePedimento> GetListDetallePedimento(int IdPrepedimento)
        {
            if (dirDetallePedimento == null)
            {
                dirDetallePedimento = new Dictionary<int, IList<DetallePedimento>>();
            }

            if (!dirDetallePedimento.ContainsKey(IdPrepedimento))
            {
                DetallePedimentoBLL detallePedimentoBLL = new DetallePedimentoBLL(li);
                IList<DetallePedimento> lstDetallePedimento = detallePedimentoBLL.Select
                (
                    new DetallePedimento { IdPrepedimento = IdPrepedimento }
                );

                dirDetallePedimento.Add(IdPrepedimento, lstDetallePedimento);
            }

            return dirDetallePedimento[IdPrepedimento];
        }

        /// <summary>
        /// Pedimento by IdPrepedimento. It holds the first finder match, and null is cached when
        /// there is none, so the builders skip that detail's fields.
        /// </summary>
        public Pedimento GetPedimentoCache(int IdPrepedimento)
        {
            if (dirPedimentoCache == null)
            {
                dirPedimentoCache = new Dictionary<int, Pedimento>();
            }

            if (!dirPedimentoCache.ContainsKey(IdPrepedimento))
            {
                PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
                IList<Pedimento> lstPedimento = pedimentoBLL.Select
                (
                    new PedimentoFinder { IdPrepedimento = IdPrepedimento }
                );

                if (lstPedimento.Count > 0)
                {
                    dirPedimentoCache.Add(IdPrepedimento, lstPedimento[0]);
                }
                else
                {
                    dirPedimentoCache.Add(IdPrepedimento, null);
                }
            }

            return dirPedimentoCache[IdPrepedimento];
        }

        /// <summary>
        /// Partidas of one pre-pedimento, cached so that TotalCantidadUMCPedimento queries each id
        /// once.
        /// </summary>
        private IList<PartidaXPedimento> GetListPartidasXPedimento(int IdPrepedimento)
        {
            if (dirPartidasXPedimento == null)
            {
                dirPartidasXPedimento = new Dictionary<int, IList<PartidaXPedimento>>();
            }

            if (!dirPartidasXPedimento.ContainsKey(IdPrepedimento))
            {
                PartidaXPedimentoBLL partidaXPedimentoBLL = new PartidaXPedimentoBLL(li);
                IList<PartidaXPedimento> lstPartidaXPedimento = partidaXPedimentoBLL.Select
                (
                    new PartidaXPedimento { IdPrePedimento = IdPrepedimento }
                );

                dirPartidasXPedimento.Add(IdPrepedimento, lstPartidaXPedimento);
            }

            return dirPartidasXPedimento[IdPrepedimento];
        }

        /// <summary>
        /// Loads a DODA once per instance and normalizes it for the active web service mode. The
        /// builders and the cadena original all see the normalized copy, not the stored row.
        /// </summary>
        private DODA GetDODACache(int IdDODA)
        {
            if (dirDODACache == null)
            {
                dirDODACache = new Dictionary<int, DODA>();
            }

            if (!dirDODACache.ContainsKey(IdDODA))
            {
                // A separate DODABLL does the select; its own caches stay empty and are discarded.
                DODABLL dodaBLL = new DODABLL(li);
                DODA objDoda = dodaBLL.Select(IdDODA);
                if (objDoda != null)
                {
                    // In integrated mode an empty TransporteID becomes null and an empty CAAT
                    // becomes the literal "NULO". These are the values the WSI requests and the
                    // cadena original then contain.
                    if (ApplicationSettings.EnviarDODAPITAWSIntegrado)
                    {
                        if (string.IsNullOrEmpty(objDoda.TransporteID)) objDoda.TransporteID = null;
                        if (string.IsNullOrEmpty(objDoda.CAAT)) objDoda.CAAT = "NULO";
                    }
                    else
                    {
                        // In WSV2 mode the transport id is only trimmed. For example, " T1 "
                        // becomes "T1", and an empty value stays empty.
                        if (!string.IsNullOrEmpty(objDoda.TransporteID)) objDoda.TransporteID = objDoda.TransporteID.Trim();
                    }
                }

                // A DODA that was not found is cached as null too, so every caller's null check
                // applies for the rest of the instance's life.
                dirDODACache.Add(IdDODA, objDoda);
            }

            return dirDODACache[IdDODA];
        }

        /// <summary>
        /// Catalog row by id, used for customs office and section codes. It holds the first finder
        /// match, or null when there is none.
        /// </summary>
        public Catalogo GetCatalogoCache(int IdCatalogo)
        {
            if (dirCatalogo == null)
            {
                dirCatalogo = new Dictionary<int, Catalogo>();
            }

            if (!dirCatalogo.ContainsKey(IdCatalogo))
            {
                CatalogoBLL catBLL = new CatalogoBLL(li);
                IList<Catalogo> lstCatalogo = catBLL.Select
                (
                    new CatalogoFinder
                    {
                        IdCatalogo = IdCatalogo
                    }
                );

                if (lstCatalogo.Count > 0)
                {
                    dirCatalogo.Add(IdCatalogo, lstCatalogo[0]);
                }
                else
                {
                    dirCatalogo.Add(IdCatalogo, null);
                }
            }

            return dirCatalogo[IdCatalogo];
        }

        /// <summary>
        /// Adds up the UMC quantity of a remesa using the same split as TotalDolaresRemesa,
        /// line-level invoice details first. It returns 0 when the remesa is missing.
        /// </summary>
        private decimal TotalCantidadUMCRemesa(int IdRemesa)
        {
            decimal retorno = 0;
            Remesa objRemesa = GetRemesaCache(IdRemesa);

            if (objRemesa != null)
            {
                IList<RemesaDetail> lstRemesaDetail = GetListRemesaDetail(IdRemesa);

                IEnumerable<RemesaDetail> _remesaDetailWithSerial = lstRemesaDetail.Where(x => x.IdInvoiceDetail > 0);

                // Only details pointing at invoice lines are counted when any exist. Details
                // without a line id add nothing in that case.
                if (_remesaDetailWithSerial.Count() > 0)
                {
                    foreach (RemesaDetail objDetalleRemesa in _remesaDetailWithSerial)
                    {
                        RemesaDetail objRemesaDetail = objDetalleRemesa;
                        FacturaDetalle objFacturaDetalle = GetFacturaDetalleCache(objRemesaDetail.IdInvoiceDetail);
                        if (objFacturaDetalle != null)
                        {
                            // Subdivided lines count the quantity assigned to this remesa,
                            // ReCantidaUMC.
                            if (objFacturaDetalle.Subdivided)
                            {
                                retorno += objRemesaDetail.ReCantidaUMC;
                            }
                            else
                            {
                                // Otherwise the remesa detail's own CantidadUMC counts if
                                // positive, else the invoice line's quantity. For example, a
                                // remesa quantity of 0 against a line quantity of 40 adds 40.
                                retorno += objRemesaDetail.CantidadUMC > 0 ? objRemesaDetail.CantidadUMC : objFacturaDetalle.CantidadUMC;
                            }
                        }
                    }
                }
                else
                {
                    // Without line-level details, every line of each referenced invoice is added,
                    // in the same way as the dollar total.
                    foreach (RemesaDetail objDetalleRemesa in lstRemesaDetail)
                    {
                        RemesaDetail objRemesaDetail = objDetalleRemesa;
                        Factura objFactura = GetFacturaCache(objRemesaDetail.IdInvoice);

                        if (objFactura != null)
                        {
                            // Invoice detail lists come from dirFacturaDetalleCache, keyed by the
                            // invoice id.
                            IList<FacturaDetalle> lstFacturaDetalle = GetListFacturaDetalle(objFactura.IdFactura);

                            foreach (FacturaDetalle objFacturaDetalle in lstFacturaDetalle)
                            {
                                retorno += objFacturaDetalle.CantidadUMC;
                            }
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Adds up CantidadUMC over the partial shipment's details. The result is a double, unlike
        /// the decimal remesa totals, and it is 0 when the shipment is missing.
        /// </summary>
        private double TotalCantidadUMCShipment(int IdShipment)
        {
            double retorno = 0;
            PartialShipment objPartialShipment = GetShipmentCache(IdShipment);

            if (objPartialShipment != null)
            {
                IList<PartialShipmentDetail> lstShipmentDetail = GetListShipmentDetail(IdShipment);

                foreach (PartialShipmentDetail objDetalleShipment in lstShipmentDetail)
                {
                    retorno += objDetalleShipment.CantidadUMC;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Funcion que regresa el COVE de acuerdo con el Remesa
        /// </summary>
        /// <param name="IdRemesa"></param>
        /// <returns></returns>
        private string GetCOVERemesa(int IdRemesa)
        {
            // Returns the e-document (COVE) of a remesa, or null when the remesa or its details
            // are missing.
            Remesa objRemesa = GetRemesaCache(IdRemesa);
            if (objRemesa != null)
            {
                IList<RemesaDetail> lstRemesaDetail = GetListRemesaDetail(IdRemesa);

                // With line-level details, the first one's invoice line supplies eDocument. Only
                // the first line is consulted.
                IList<RemesaDetail> lstRemesaDetailWithSerial = lstRemesaDetail.Where(x => x.IdInvoiceDetail > 0).ToList();

                if (lstRemesaDetailWithSerial.Count > 0)
                {
                    FacturaDetalle objFacturaDetalle = GetFacturaDetalleCache(lstRemesaDetailWithSerial[0].IdInvoiceDetail);
                    if (objFacturaDetalle != null)
                    {
                        return objFacturaDetalle.eDocument;
                    }
                }
                else
                {
                    // Otherwise the first detail's invoice supplies EDocument. That invoice is not
                    // null-checked before its property is read.
                    if (lstRemesaDetail.Count > 0)
                    {
                        Factura objFactura = GetFacturaCache(lstRemesaDetail[0].IdInvoice);
                        return objFactura.EDocument;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Funcion que obtiene el COVE del Embarque
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        /// <returns></returns>
        private string GetCOVEShipment(int IdPartialShipment)
        {
            // Reads a partial shipment's e-document through PartialShipmentBLL. Null and empty
            // strings both come back as null.
            PartialShipmentBLL bllps = new PartialShipmentBLL(li);
            string cove = bllps.SelectEdocumentByIdPartialShipment(IdPartialShipment);

            if (!string.IsNullOrEmpty(cove))
            {
                return cove;
            }

            return null;
        }

        /// <summary>
        /// Resolves a web service id from a name. The same string must exist both as an AppSettings
        /// key and as a WebServiceExternal Name; otherwise the result is null.
        /// </summary>
        public int? GetWSId(string wsName)
        {
            AppSettingsBLL appBLL = new AppSettingsBLL(li);
            AppSettings appSetting = appBLL.SelectAppSettingsByKey(wsName);
            if (appSetting != null)
            {
                WebServiceExternalBLL webBLL = new WebServiceExternalBLL(li);
                // Only the first service with that name is used when several share it.
                IList<WebServiceExternal> wsList = webBLL.Select(new WebServiceExternal { Name = wsName });
                if (wsList.Count > 0)
                {
                    return wsList[0].IdWebServiceExternal;
                }
            }

            return null;
        }

        /// <summary>
        /// Funcion que permite enviar o mandar actualizar la DODA en el SAT
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        /// <returns>Regresa el resultado de las SAT</returns>
        public XmlDocument SentDODASAT(int IdDoda)
        {
            // The service name depends on the integrated flag. With it off, IsDODA chooses between
            // the separate DODA and PITA services; with it on, one combined service handles both.
            string nameWSXml = string.Empty;
            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                if (IsDODA(IdDoda))
                {
                    nameWSXml = ApplicationSettings.WSSENTDODA;
                }
                else {
                    nameWSXml = ApplicationSettings.WSSENTPITA;
                }
            }
            else
            {
                nameWSXml = ApplicationSettings.WSSENTDODAPITA;
            }

            // The DODA comes from the cache, so GetDODAData below reuses the same normalized
            // object.
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            // A DODA already sent switches to the matching update service, mirroring the
            // register/modify choice made in GetDODAData.
            if (objDoda.Sent)
            {
                if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
                {
                    if (IsDODA(IdDoda))
                    {
                        nameWSXml = ApplicationSettings.WSUPDATEDODA;
                    }
                    else
                    {
                        nameWSXml = ApplicationSettings.WSUPDATEPITA;
                    }
                }
                else
                {
                    nameWSXml = ApplicationSettings.WSUPDATEDODAPITA;
                }
            }
            // A missing setting or service returns null. SentDODA reports that as FatalError.
            int? WSId = GetWSId(nameWSXml);
            if (WSId == null)
            {
                return null;
            }

            WebServiceExternalBLL webServiceExternalBLL = new WebServiceExternalBLL(li);
            WebServiceExternal objWSExternal = webServiceExternalBLL.Select((int)WSId);

            if (objWSExternal == null)
            {
                return null;
            }

            ResultObjects ro = new ResultObjects();
            // The new ResultObjects created above is discarded; a null from GetDODAData ends the
            // send without a call.
            ro = GetDODAData(IdDoda);


            if (ro == null)
            {
                return null;
            }

            // The builder's XML is turned into the service's envelope by the XSLT at XsltPath,
            // resolved through HttpContext.Current.Server.MapPath. This requires a current HTTP
            // request.
            objWSExternal.XmlData = webServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(objWSExternal.XsltPath), ro.XMLDoc, null);

            // Signing runs before validation, so the XSD at XsdPath must accept the Signature
            // element that was inserted.
            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                objWSExternal.XmlData = SignDocument(objDoda.IdRFCFirma, objWSExternal.XmlData);
            }
            else
            {
                objWSExternal.XmlData = SignDocumentWSI(objDoda.IdRFCFirma, objWSExternal.XmlData);
            }

            List<string> listErrors = new List<string>();
            // Schema errors are joined into one message and thrown as
            // SupplyTrackValidationException before any call is made.
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(objWSExternal.XsdPath), objWSExternal.XmlData, out listErrors))
            {
                string validation = webServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                throw new SupplyTrackValidationException(validation);
            }
            try
            {
                // The response document is returned to SentDODA, which reads the ticket and
                // updates the row.
                XmlDocument doc = webServiceExternalBLL.CallWebService(objWSExternal);

                if (doc != null)
                {
                    // GetElementsByTagName matches the element's qualified name, so the ticket is
                    // found only when it carries no prefix.
                    XmlNodeList lstnNodeList = doc.GetElementsByTagName("ticket");

                    if (lstnNodeList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(lstnNodeList[0].InnerText))
                        {
                            DODAFilesBLL fileBLL = new DODAFilesBLL(li);
                            // The signed request is stored only when the response holds a
                            // non-empty ticket, meaning the service accepted it.
                            fileBLL.GenerateXMLRequest(IdDoda, objWSExternal.XmlData);
                        }
                    }
                }
                return doc;
            }
            catch (Exception ex)
            {
                // Any failure of the call, including network and SOAP errors, is rethrown as
                // SupplyTrackValidationException carrying only the original message.
                throw new SupplyTrackValidationException(ex.Message);
            }
        }

        /// <summary>
        /// Funcion que permite enviar o mandar actualizar la DODA en el SAT y si lo pudo total no lo envia a la capa de negocios
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        /// <returns>Devuelve un enumerador con los posibles valores</returns>
        public EnumErrorMessage SentDODA(int IdDoda)
        {
            // Sends or updates the DODA and then records the returned ticket. The result is None
            // only when a response came back and SetTransactionNumber succeeded; every other
            // outcome is FatalError.
            XmlDocument doc = SentDODASAT(IdDoda);

            if (doc != null)
            {
                if (SetTransactionNumber(doc, IdDoda))
                {
                    return EnumErrorMessage.None;
                }
            }
            return EnumErrorMessage.FatalError;
        }

        /// <summary>
        ///  Funcion que permite enviar o eliminar una integracion
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro</param>
        /// <returns>Regresa los datos de la integracion</returns>
        public XmlDocument DeleteDODASAT(int IdDoda)
        {
            // Same name selection as SentDODASAT, but for deletion. There is no separate update
            // branch, since deletion is the same for a DODA whether or not it was modified.
            int? WSId = null;
            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                if (IsDODA(IdDoda))
                {
                    WSId = GetWSId(ApplicationSettings.WSDELETEDODA);
                }
                else
                {
                WSId = GetWSId(ApplicationSettings.WSDELETEPITA);
                }                   
            }
            else
            {
                WSId = GetWSId(ApplicationSettings.WSDELETEDODAPITA);
            }
          
            if (WSId == null)
            {
                return null;
            }

            WebServiceExternalBLL webServiceExternalBLL = new WebServiceExternalBLL(li);
            WebServiceExternal objWSExternal = webServiceExternalBLL.Select((int)WSId);

            if (objWSExternal == null)
            {
                return null;
            }

            // The DODA lookup comes after the service lookup here, so a missing service returns
            // null before the DODA is read.
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }
            ResultObjects ro = null;
            // The delete builder follows the integrated flag, and the signing variant below
            // follows the same flag.
            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                ro = GetDODADeleteData(IdDoda);
            }
            else
            {
                ro = GetDODADeleteDataWSI(IdDoda);
            }
            if (ro == null)
            {
                return null;
            }


            // The same transform, sign and validate sequence as in SentDODASAT; validation
            // failures throw before the call.
            objWSExternal.XmlData = webServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(objWSExternal.XsltPath), ro.XMLDoc, null);

            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                objWSExternal.XmlData = SignDocument(objDoda.IdRFCFirma, objWSExternal.XmlData);
            }
            else
            {
                objWSExternal.XmlData = SignDocumentWSI(objDoda.IdRFCFirma, objWSExternal.XmlData);
            }

            List<string> listErrors = new List<string>();
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(objWSExternal.XsdPath), objWSExternal.XmlData, out listErrors))
            {
                string validation = webServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                throw new SupplyTrackValidationException(validation);
            }
            try
            {
                // The raw response is returned without storing anything. DeleteDODA interprets it.
                return webServiceExternalBLL.CallWebService(objWSExternal);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message);
            }
        }

        /// <summary>
        /// Funcion que permite enumerar los posibles estados que se pueden eliminar el registro de la DODA
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        /// <param name="messages">Mensajes con la salida de las eliminaciones</param>
        /// <returns></returns>
        public EnumErrorMessage DeleteDODA(int IdDoda, out string messages)
        {
            // Collects every mensaje text, or every mensajes text when there is none, each
            // followed by a newline. These are returned through messages whatever the outcome.
            messages = string.Empty;
            XmlDocument doc = DeleteDODASAT(IdDoda);
            if (doc != null)
            {
                // The fallback to mensajes runs only when no mensaje element exists at all.
                XmlNodeList lstMessages = doc.GetElementsByTagName("mensaje");
                if (lstMessages.Count == 0)
                {
                    lstMessages = doc.GetElementsByTagName("mensajes");
                }

                foreach (XmlNode messageData in lstMessages)
                {
                    messages += messageData.InnerText + "\n";
                }

                // Success requires exactly one resultadoValidacion element whose text is exactly
                // ELIMINADO. Anything else, including a null response, is FatalError.
                XmlNodeList resultValidations = doc.GetElementsByTagName("resultadoValidacion");
                if (resultValidations.Count == 1)
                {
                    if (resultValidations[0].InnerText == "ELIMINADO")
                    {
                        return EnumErrorMessage.None;
                    }
                }
            }
            return EnumErrorMessage.FatalError;
        }

        /// <summary>
        /// Funcion que obtiene el estatus de la DODA
        /// </summary>
        /// <param name="IdDoda">Identificador unico de la DODA</param>
        /// <returns></returns>
        public XmlDocument ConsultStatusDODASAT(int IdDoda)
        {
            // Chooses the status service: separate DODA and PITA services when the integrated flag
            // is off, and one combined service when it is on.
            int? WSId = null;

            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                if (IsDODA(IdDoda))
                {
                    WSId = GetWSId(ApplicationSettings.WSSTATUSDODA);
                }
                else
                {
                    WSId = GetWSId(ApplicationSettings.WSSTATUSPITA);
                }
            }
            else
            {
                WSId = GetWSId(ApplicationSettings.WSSTATUSDODAPITA);
            }

            if (WSId == null)
            {
                return null;
            }

            WebServiceExternalBLL webServiceExternalBLL = new WebServiceExternalBLL(li);
            WebServiceExternal objWSExternal = webServiceExternalBLL.Select(WSId.Value);

            if (objWSExternal == null)
            {
                return null;
            }

            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            // The WSV2 status request carries only CIEC credentials and the ticket. The WSI one
            // carries the RFC, the ticket and a sealing block.
            ResultObjects ro = null;
            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                ro = GetDODAStatusData(IdDoda);
            }
            else
            {
                ro = GetDODAStatusDataWSI(IdDoda);
            }

            if (ro == null)
            {
                return null;
            }

            objWSExternal.XmlData = webServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(objWSExternal.XsltPath), ro.XMLDoc, null);

            if (!ApplicationSettings.EnviarDODAPITAWSIntegrado)
            {
                objWSExternal.XmlData = SignDocument(objDoda.IdRFCFirma, objWSExternal.XmlData);
            }
            else
            {
                objWSExternal.XmlData = SignDocumentWSI(objDoda.IdRFCFirma, objWSExternal.XmlData);
            }

            List<string> listErrors = new List<string>();
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(objWSExternal.XsdPath), objWSExternal.XmlData, out listErrors))
            {
                string validation = webServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                throw new SupplyTrackValidationException(validation);
            }

            try
            {
                XmlDocument doc = webServiceExternalBLL.CallWebService(objWSExternal);

                if (doc != null)
                {
                    // A response whose numeroIntegracion is non-empty is stored through
                    // GenerateXMLResponse before it is returned.
                    XmlNodeList lstnNodeList = doc.GetElementsByTagName("numeroIntegracion");

                    if (lstnNodeList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(lstnNodeList[0].InnerText))
                        {
                            DODAFilesBLL fileBLL = new DODAFilesBLL(li);
                            // The whole response document is stored. SetIntegrationNumber later
                            // reads the SAT fields from the same document.
                            fileBLL.GenerateXMLResponse(IdDoda, doc);
                        }
                    }
                }

                return doc;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message);
            }
        }
        /// <summary>
        /// Funcion que verifica el estatus del anticipo
        /// </summary>
        /// <param name="IdDoda"></param>
        /// <returns></returns>
        public EnumErrorMessage ConsultStatusDODA(int IdDoda)
        {
            XmlDocument doc = ConsultStatusDODASAT(IdDoda);

            if (doc != null)
            {
                // Success means SetIntegrationNumber stored a non-null integration number. A "0"
                // number or a malformed response yields FatalError.
                if (SetIntegrationNumber(doc, IdDoda))
                {
                    return EnumErrorMessage.None;
                }
            }
            return EnumErrorMessage.FatalError;
        }

        /// <summary>
        /// Patent for a DODA, cached by IdPatent, with the lookup done by
        /// selectObjectPatentXEntityC on the whole DODA.
        /// </summary>
        private Objects.PatentXEntity GetPatenteCache(DODA objDoda)
        {
            if (dirPatentes == null)
            {
                dirPatentes = new Dictionary<int, PatentXEntity>();
            }

            // Two DODAs sharing an IdPatent receive whatever was loaded for the first of them.
            if (!dirPatentes.ContainsKey(objDoda.IdPatent))
            {
                PatentXEntityBLL aduanasBLL = new PatentXEntityBLL(li);
                Objects.PatentXEntity objPatente = aduanasBLL.selectObjectPatentXEntityC(objDoda);
                dirPatentes.Add(objDoda.IdPatent, objPatente);
            }

            return dirPatentes[objDoda.IdPatent];
        }

        /// <summary>
        /// FIEL by id from the first finder match, with null cached when there is none. Signing,
        /// sealing and credentials all depend on this record.
        /// </summary>
        private FIEL GetFIELCache(int IdFiel)
        {
            if (dirFielCache == null)
            {
                dirFielCache = new Dictionary<int, FIEL>();
            }

            if (!dirFielCache.ContainsKey(IdFiel))
            {
                FielBLL fielBLL = new FielBLL(li);
                IList<FIEL> lstFiel = fielBLL.Select(new FIELFinder { IdFIEL = IdFiel });

                if (lstFiel.Count > 0)
                {
                    dirFielCache.Add(IdFiel, lstFiel[0]);
                }
                else
                {
                    dirFielCache.Add(IdFiel, null);
                }
            }

            return dirFielCache[IdFiel];
        }

        /// <summary>
        /// Active details of a DODA, loaded once per instance. The register builders and the cadena
        /// original both read this list.
        /// </summary>
        private IList<DODADetail> GetListDodaDetailCache(int IdDoda)
        {
            if (dirListDodaDetail == null)
            {
                dirListDodaDetail = new Dictionary<int, IList<DODADetail>>();
            }

            if (!dirListDodaDetail.ContainsKey(IdDoda))
            {
                DODADetailBLL dodaDetailBLL = new DODADetailBLL(li);
                IList<DODADetail> lstDodaDetail = dodaDetailBLL.Select
                (
                    new SupplyTrack.Objects.DODADetail()
                    {
                        IdDODA = IdDoda,
                        Active = true
                    }
                );

                dirListDodaDetail.Add(IdDoda, lstDodaDetail);
            }

            return dirListDodaDetail[IdDoda];
        }

        /// <summary>
        /// Esta funcion de la clase obtiene la cadena original de la DODA
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        /// <returns>Cadena original de la DODA</returns>
        public string GetCadenaOriginalAA(int IdDoda)
        {
            // Builds the pipe-separated cadena original from cached data. The fields are: customs
            // code, patent number, number of pedimento entries, the entries joined by commas,
            // integration number, transport id, containers joined by commas and creation date. A
            // DODA that is not found gives an empty string.
            StringBuilder cadena = new StringBuilder();
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda != null)
            {
                // The string opens with two pipes and every field is followed by one pipe. For
                // example, customs A, patent P, pedimentos N1 and N2, integration I, transport T
                // and containers C1 and C2 give "||A|P|2|N1,N2|I|T|C1,C2|<date>|".
                cadena.Append("||");

                //aduana
                Catalogo objAduana = GetCatalogoCache(objDoda.IdCustoms);
                // A missing catalog row or patent leaves its field empty but keeps the separator,
                // so the field positions never shift.
                if (objAduana != null)
                {
                    cadena.Append(objAduana.StringVar1);
                }
                cadena.Append("|");

                //patente
                Objects.PatentXEntity objPatente = GetPatenteCache(objDoda);
                if (objPatente != null)
                {
                    cadena.Append(objPatente.Number);
                }
                cadena.Append("|");


                // Only active details count. The modify builders also send inactive details, but
                // those never appear in the cadena.
                IList<DODADetail> lstDodaDetail = GetListDodaDetailCache(IdDoda);
                PedimentoBLL pedimentoBLL = new PedimentoBLL(li);

                //numero de operaciones
                List<string> numPedAux = new List<string>();
                // countPedimentos goes up exactly when an entry is added to numPedAux, so the
                // count field always equals the number of listed entries.
                int countPedimentos = 0;

                for (int i = 0; i < lstDodaDetail.Count; i++)
                {
                    DODADetail objDODADetail = lstDodaDetail[i];
                    Pedimento objPedimento = GetPedimentoCache(objDODADetail.IdPrepedimento);

                    if (objPedimento != null)
                    {
                        // A consolidated pedimento is listed once per remesa e-document, as
                        // NumeroPedimento-EDocument. For example, pedimento N with e-documents E1
                        // and E2 gives N-E1 and N-E2 and adds 2 to the count.
                        if (objPedimento.Consolidated)
                        {
                            RemesaBLL bll = new RemesaBLL(li);
                            // RemesaBLL is queried on each pass, not through the caches, filtered
                            // by pre-pedimento and DODA.
                            IList<Remesa> rList = bll.SelectRemesaEDocument(objDODADetail.IdPrepedimento, objDODADetail.IdDODA);
                            // The more-than-one and exactly-one branches add entries in the same
                            // way. No remesa at all adds nothing for that consolidated pedimento.
                            if (rList.Count > 1)
                            {
                                foreach (Remesa rec in rList)
                                {
                                    if (!numPedAux.Contains(objPedimento.NumeroPedimento + "-" + rec.EDocument))
                                    {
                                        numPedAux.Add(objPedimento.NumeroPedimento + "-" + rec.EDocument);
                                        countPedimentos += 1;
                                    }
                                }
                            }
                            else if (rList.Count == 1)
                            {
                                if (!numPedAux.Contains(objPedimento.NumeroPedimento + "-" + rList[0].EDocument))
                                {
                                    numPedAux.Add(objPedimento.NumeroPedimento + "-" + rList[0].EDocument);
                                    countPedimentos += 1;
                                }
                            }

                        }
                        else if (!numPedAux.Contains(objPedimento.NumeroPedimento))
                        {
                            // A non-consolidated pedimento is listed once by number, however many
                            // details refer to it.
                            numPedAux.Add(objPedimento.NumeroPedimento);
                            countPedimentos += 1;
                        }
                    }
                }
                cadena.Append(countPedimentos);
                cadena.Append("|");

                // Entries appear in first-seen detail order with no trailing comma.
                for (int i = 0; i < numPedAux.Count; i++)
                {
                    cadena.Append(numPedAux[i]);
                    if (i + 1 < numPedAux.Count)
                    {
                        cadena.Append(",");
                    }
                }
                cadena.Append("|");

                //Numero de Integracion
                cadena.Append(objDoda.IntegrationNumber);
                // The integration number is the one on the cached DODA. It is appended without a
                // null check, so a DODA without one leaves this field empty.
                cadena.Append("|");

                //Transporte
                cadena.Append(objDoda.TransporteID);
                cadena.Append("|");

                //contenedores
                ContainerBLL containerBLL = new ContainerBLL(li);
                // Containers are selected by IdDODA on every call, not from the list used in
                // GetDODAData.
                IList<Container> lstContainers = containerBLL.Select(new Container { IdDODA = objDoda.IdDoda });
                for (int i = 0; i < lstContainers.Count; i++)
                {
                    cadena.Append(lstContainers[i].container);
                    if (i + 1 < lstContainers.Count)
                    {
                        cadena.Append(",");
                    }
                }
                cadena.Append("|");


                //cuando se registro la remesa
                string dateformat = objDoda.CreatedDateML.ToString("yyyy-MM-dd hh:mm:ss");
                // The creation date uses the pattern yyyy-MM-dd hh:mm:ss on CreatedDateML.
                cadena.Append(dateformat);
                cadena.Append("|");
            }

            return cadena.ToString();
        }

        /// <summary>
        /// Esta funcion obtiene el numero de certificado de Fiel Doda
        /// </summary>
        /// <param name="IdDoda">Id de Fiel doda</param>
        /// <returns></returns>
        public string GetCertificateNumber(int IdDoda)
        {
            // The certificate is read under the session's CurrentLoginInfo login, not under li.
            LoginInfo objlogin = LoginInfo.CurrentLoginInfo;// Esto nos ayudara para la ruta del certificado
            DODA objDoda = GetDODACache(IdDoda);

            string urlrutacertificado = ApplicationSettings.URLRutaTemporalCFDI;
            string rutatmp = string.Empty;
            string rutatmpfinal = string.Empty;
            // The temporary path setting must be at least three characters long, or Substring
            // throws ArgumentOutOfRangeException.
            int tamstr = urlrutacertificado.Length - 2;
            rutatmp = urlrutacertificado.Substring(0, 3);
            rutatmpfinal = urlrutacertificado.Substring(tamstr, 2);

            // Makes the path app-relative and slash-terminated. For example, "Temp" becomes
            // "~//Temp" and then "~//Temp//"; "~//Temp//" is left as it is.
            if (rutatmp != "~//") { urlrutacertificado = "~//" + urlrutacertificado; }
            if (rutatmpfinal != "//") { urlrutacertificado = urlrutacertificado + "//"; }

            if (objDoda != null)
            {
                FIEL objFiel = GetFIELCache(objDoda.IdRFCFirma);

                if (objFiel != null)
                {
                    // CertificateKey works with the FIEL certificate bytes under the mapped folder
                    // and exposes the certificate serial. Null is returned when the DODA or FIEL
                    // is missing.
                    CertificateKey cert = new CertificateKey(objFiel.CertificateFile, HttpContext.Current.Server.MapPath(urlrutacertificado), objlogin.Login);
                    return cert.Serie;
                }
            }

            return null;
        }

        /// <summary>
        /// Esta funcion calcula la digital signature del Documento
        /// </summary>
        /// <param name="cadenaOriginal">Cadena Original</param>
        /// <param name="IdDoda">Id doda</param>
        /// <returns></returns>
        public string GetDigitalSignature(string cadenaOriginal, int IdDoda)
        {
            // Signs the given cadena with the FIEL key file, file name, password and certificate,
            // through Key.GenerarDigitalSingnature. Null is returned when the DODA or FIEL is
            // missing, and the sealing field is then left unset.
            DODA objDODA = GetDODACache(IdDoda);
            if (objDODA != null)
            {
                FIEL objFiel = GetFIELCache(objDODA.IdRFCFirma);

                if (objFiel != null)
                {
                    Key key = new Key();
                    return key.GenerarDigitalSingnature(
                        cadenaOriginal,
                        objFiel.KeyFile,
                        objFiel.KeyFileName,
                        objFiel.Password,
                        objFiel.CertificateFile
                    );
                }
            }

            return null;
        }

        #region FirmarDocumento

        /// <summary>
        /// Funcion que firma el documento xml
        /// </summary>
        /// <param name="IdFiel"></param>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public XmlDocument SignDocument(int IdFiel, XmlDocument xmlDoc)
        {
            // Signs the transformed WSV2 envelope with the FIEL's RSA key. An unknown FIEL id
            // returns the document unsigned, and the XSD validation afterwards decides whether
            // that passes.
            FIEL objFiel = GetFIELCache(IdFiel);
            if (objFiel != null)
            {
                // The encrypted key file is decrypted with the FIEL password and turned into an
                // RSACryptoServiceProvider.
                RSACryptoServiceProvider serviceProvider =
                    DecodeEncryptedPrivateKey
                        (
                            objFiel.KeyFile,
                            objFiel.Password
                        );

                // This variant sets the digest to the xmlenc#sha256 URI and the signature method
                // to the xmldsig#rsa-sha1 URI, with the public key embedded as an RSAKeyValue.
                return AddSignature
                    (
                        xmlDoc,
                        serviceProvider,
                        new RSAKeyValue(serviceProvider),
                        "http://www.w3.org/2001/04/xmlenc#sha256",
                        "http://www.w3.org/2000/09/xmldsig#rsa-sha1"
                    );
            }

            // Reached only when the FIEL lookup returned null.
            return xmlDoc;
        }

        /// <summary>
        /// Computes an enveloped XML signature over the first dodas element and appends the
        /// Signature element inside that element in the original document. Before that, it makes
        /// sure a soapenv:Header exists.
        /// </summary>
        public XmlDocument AddSignature(XmlDocument xmlDoc, AsymmetricAlgorithm signingKey, KeyInfoClause keyInfoClause,
            string digestMethod, string signatureMethod)
        {
            //Inicia hack para poder poner la firmadentro del XML
            XmlNamespaceManager manager = new XmlNamespaceManager(xmlDoc.NameTable);
            // Prefixes for the SOAP envelope and XML-DSig namespaces, used only by the XPath
            // lookups below.
            manager.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            manager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

            // Without a SOAP header, one is created and inserted before soapenv:Body. If no Body
            // exists, InsertBefore with a null reference appends the header at the end.
            XmlNode root = xmlDoc.SelectSingleNode("//soapenv:Header", manager);
            if (root == null)
            {
                root = xmlDoc.CreateElement("soapenv", "Header", "http://schemas.xmlsoap.org/soap/envelope/");
                XmlElement bodyElement = (XmlElement)xmlDoc.SelectSingleNode("//soapenv:Body", manager);
                xmlDoc.DocumentElement.InsertBefore(root, bodyElement);
            }
            //Termina Hack

            Reference reference = new Reference(string.Empty);

            // The XPath transform selecting //dodas is attached to the reference, so verifiers
            // evaluate the same selection.
            XmlElement xpath = xmlDoc.CreateElement("XPath");
            xpath.InnerText = "//dodas";
            XmlDsigXPathTransform xpathTransform = new XmlDsigXPathTransform();
            xpathTransform.LoadInnerXml(xpath.SelectNodes("."));
            reference.AddTransform(xpathTransform);


            // The enveloped transform excludes the Signature element from the digest. Without it,
            // appending the signature into dodas would break verification.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());

            // The lookup has no namespace, so it matches only an unprefixed, namespace-free dodas
            // element; with none, the next line throws.
            XmlNode eleToSign = xmlDoc.SelectSingleNode("//dodas");
            XmlDocument xmlDoc2 = new XmlDocument();
            xmlDoc2.PreserveWhitespace = true;
            // The signature is computed over a standalone copy of dodas with whitespace preserved,
            // so the empty reference URI covers exactly that element.
            xmlDoc2.LoadXml(eleToSign.OuterXml);

            // The signature is computed on the copy and then imported into the original document.
            SignedXml signedXml = new SignedXml(xmlDoc2);
            signedXml.SigningKey = signingKey;

            // A null or empty digest method leaves the SignedXml default in place; the same
            // applies to the signature method below.
            if (!string.IsNullOrEmpty(digestMethod))
            {
                reference.DigestMethod = digestMethod;
            }
            signedXml.AddReference(reference);

            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(keyInfoClause);
            signedXml.KeyInfo = keyInfo;

            // This variant uses inclusive C14N with comments.
            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments";

            if (!string.IsNullOrEmpty(signatureMethod))
            {
                signedXml.SignedInfo.SignatureMethod = signatureMethod;
            }

            // ComputeSignature uses the key, reference and SignedInfo set above. Changing dodas
            // after this point would invalidate the digest.
            signedXml.ComputeSignature();

            //Agregamos la firma dentro del insumo
            XmlElement element = signedXml.GetXml();
            // ImportNode copies the signature into the original document as the last child of
            // dodas.
            eleToSign.AppendChild(xmlDoc.ImportNode(element, true));
            return xmlDoc;
        }

        /// <summary>
        /// Funcion que decodifica la llave privada
        /// </summary>
        /// <param name="keyFileData"></param>
        /// <param name="passPhrase"></param>
        /// <returns></returns>
        public RSACryptoServiceProvider DecodeEncryptedPrivateKey(byte[] keyFileData, string passPhrase)
        {
            // BouncyCastle decrypts the PKCS#8 key with the pass phrase. A wrong password or a
            // non-RSA key throws, and the exception reaches the caller of SignDocument.
            RsaPrivateCrtKeyParameters rsaParams = (RsaPrivateCrtKeyParameters)Org.BouncyCastle.Security.PrivateKeyFactory.DecryptKey(passPhrase.ToCharArray(), keyFileData);
            RSAParameters rp = Org.BouncyCastle.Security.DotNetUtilities.ToRSAParameters(rsaParams);
            // Resizes D to the modulus length and DQ, P, Q and InverseQ to half of it. These are
            // the array lengths RSACryptoServiceProvider.ImportParameters expects.
            Array.Resize(ref rp.D, rp.Modulus.Length);
            Array.Resize(ref rp.DQ, rp.Modulus.Length / 2);
            Array.Resize(ref rp.P, rp.Modulus.Length / 2);
            Array.Resize(ref rp.Q, rp.Modulus.Length / 2);
            Array.Resize(ref rp.InverseQ, rp.Modulus.Length / 2);

            // A new provider receives the imported key, and the caller uses it as the signing key.
            RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
            csp.ImportParameters(rp);

            return csp;
        }

        #endregion

        /// <summary>
        /// Funcion que obtiene el numero de transaccion
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="IdDoda"></param>
        /// <returns></returns>
        public bool SetTransactionNumber(XmlDocument xmlDoc, int IdDoda)
        {
            try
            {
                // Handles a send response. Exactly one ticket element is required; otherwise false
                // is returned and nothing is written.
                XmlNodeList lstnNodeList = xmlDoc.GetElementsByTagName("ticket");

                if (lstnNodeList.Count == 1)
                {
                    // The DODA is read fresh, not from the cache, so its Sent and number fields
                    // reflect the database before this send.
                    DODA objDoda = Select(IdDoda);
                    if (objDoda != null)
                    {
                        // All details are marked as sent before history is written.
                        // InsertDODAHistory copies only details whose SentToSAT is set.
                        UpdateDetailsDodaToSent(IdDoda);
                        //Si ya ha sido enviado y tiene informacion del numero de transaccion e integracion se inserta en la tabla DODAHistoryDetail
                        if (objDoda.Sent && !string.IsNullOrEmpty(objDoda.TransactionNumber) && !string.IsNullOrEmpty(objDoda.IntegrationNumber))
                        {
                            InsertDODAHistory(IdDoda);
                        }
                        // The history snapshot above records the previous transaction and
                        // integration numbers before they are replaced here.
                        objDoda.TransactionNumber = lstnNodeList[0].InnerText;

                        // The SAT reception date is taken from the first fecha element. An
                        // unparseable date clears it, and a missing element leaves the old value.
                        XmlNode fechaNode = xmlDoc.SelectSingleNode("//fecha");
                        if (fechaNode != null)
                        {
                            DateTime fehcaRecepcionSAT;
                            if (DateTime.TryParse(fechaNode.InnerText, out fehcaRecepcionSAT))
                            {
                                objDoda.ReceptionDateSAT = fehcaRecepcionSAT;
                            }
                            else
                            {
                                objDoda.ReceptionDateSAT = null;
                            }
                        }

                        // From now on GetDODAData builds modify requests and SentDODASAT uses the
                        // update service.
                        objDoda.Sent = true;
                        // The integration number is cleared; ConsultStatusDODA fills in the new
                        // one from a later status response.
                        objDoda.IntegrationNumber = null;

                        //Proceso para llenar la cadena original, sello y certificado
                        UpdateCadenaOriginal_Firmado_NoSerie(IdDoda);


                        // The transaction data is written last, after the cadena original,
                        // signature and serial have been stored.
                        UpdateTransactionNumber(objDoda);



                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any exception, from the database or from signing, is swallowed and reported as
                // false, which SentDODA turns into FatalError.
                return false;
            }
        }

        /// <summary>
        /// Funcion que obtiene el numero de integracion
        /// </summary>
        /// <param name="xmlDoc">Documento xml</param>
        /// <param name="IdDoda">Identificador unico del registro Doda</param>
        /// <returns></returns>
        public bool SetIntegrationNumber(XmlDocument xmlDoc, int IdDoda)
        {
            try
            {

                // The LoginInfo of the current session is used here instead of the instance's li.
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                XmlNodeList numeroIntNodeList = xmlDoc.GetElementsByTagName("numeroIntegracion");
                XmlNodeList resVal = xmlDoc.GetElementsByTagName("resultadoValidacion");
                XmlNodeList cadenaOriginalSAT = xmlDoc.GetElementsByTagName("cadenaOriginalSAT");
                XmlNodeList fechaEmisionSAT = xmlDoc.GetElementsByTagName("fechaHora");
                // Exactly one numeroIntegracion element is required. The other SAT elements are
                // read only in that case.
                if (numeroIntNodeList.Count == 1)
                {
                    XmlNodeList numeroSerieSAT = xmlDoc.GetElementsByTagName("numeroSerieSAT");
                    XmlNodeList selloSAT = xmlDoc.GetElementsByTagName("selladoSAT");

                    StatusDODABLL statusBLL = new StatusDODABLL(li);

                    DODA objDoda = new DODA();
                    objDoda.IdDoda = IdDoda;
                    // An integration number of "0" is stored as null, which the method later
                    // reports as failure.
                    objDoda.IntegrationNumber = numeroIntNodeList[0].InnerText != "0" ? numeroIntNodeList[0].InnerText : null;

                    // The status is CORRE only when resultadoValidacion matches
                    // CorrectMessageResponse; anything else is INCOR. With no such element the
                    // indexer yields null, and the catch returns false before anything is written.
                    if (resVal[0].InnerText == ApplicationSettings.CorrectMessageResponse)
                    {
                        objDoda.IdStatusSAT = statusBLL.SelectStatusByCode("CORRE").IdStatusDODA;
                    }
                    else if (resVal[0].InnerText == ApplicationSettings.IncorrectMessageResponse)
                    {
                        objDoda.IdStatusSAT = statusBLL.SelectStatusByCode("INCOR").IdStatusDODA;
                    }
                    else
                    {
                        objDoda.IdStatusSAT = statusBLL.SelectStatusByCode("INCOR").IdStatusDODA;
                    }

                    // Serial, seal and cadena original are taken only when exactly one element of
                    // each exists; otherwise they are cleared.
                    if (numeroSerieSAT.Count == 1)
                    {
                        objDoda.CertificateSAT = numeroSerieSAT[0].InnerText;
                    }
                    else
                    {
                        objDoda.CertificateSAT = null;
                    }

                    if (selloSAT.Count == 1)
                    {
                        objDoda.SealSAT = selloSAT[0].InnerText;
                    }
                    else
                    {
                        objDoda.SealSAT = null;
                    }

                    objDoda.CadenaOriginalSAT = cadenaOriginalSAT.Count == 1 ? cadenaOriginalSAT[0].InnerText : null;

                    // The emission date is parsed from the first fechaHora only when an
                    // integration number exists. A missing or unparseable date throws, and nothing
                    // is updated.
                    if (objDoda.IntegrationNumber != null)
                        objDoda.FechaEmision = DateTime.Parse(fechaEmisionSAT[0].InnerText);
                    else
                        objDoda.FechaEmision = null;

                    // A new DODA carrying only the id and the SAT fields is passed to the DAL.
                    // Which columns the DAL writes is decided there.
                    UpdateIntegrationNumber(objDoda);

                    // A rejected or zero-numbered response is still written with its INCOR status,
                    // yet reported as false.
                    if (objDoda.IntegrationNumber == null)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed and reported as false.
                return false;
            }
        }

        /// <summary>
        /// Actualiza el numero de transaccion.
        /// </summary>
        /// <param name="param">DODA</param>
        public void UpdateTransactionNumber(DODA param)
        {
            // Passes the DODA to DODADAL.UpdateTransactionNumber; the fields it writes are the
            // ones set in SetTransactionNumber.
            DAL.DODADAL dal = new DAL.DODADAL();
            dal.UpdateTransactionNumber(param);
        }

        /// <summary>
        /// Actualiza el numero de integracion
        /// </summary>
        /// <param name="param">DODA</param>
        public void UpdateIntegrationNumber(DODA param)
        {
            // Passes the DODA to DODADAL.UpdateIntegrationNumber, with the SAT status, seal,
            // serial, cadena and emission date set by SetIntegrationNumber.
            DAL.DODADAL dal = new DAL.DODADAL();
            dal.UpdateIntegrationNumber(param);
        }

        /// <summary>
        /// Esta funcion verifica el estado del Doda
        /// </summary>
        /// <param name="IdDoda">Id del Doda</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ConsultStatusDODAGetErrorMessages(int IdDoda, out string message)
        {

            // Queries the SAT status, stores the result and returns it together with every mensaje
            // text, each followed by a newline. Unlike DeleteDODA, there is no fallback to
            // mensajes here.
            XmlDocument doc = ConsultStatusDODASAT(IdDoda);
            message = string.Empty;
            if (doc != null)
            {
                bool resultado = SetIntegrationNumber(doc, IdDoda);

                XmlNodeList messages = doc.GetElementsByTagName("mensaje");

                foreach (XmlNode messageData in messages)
                {
                    message += messageData.InnerText + "\n";
                }

                return resultado;
            }
            else
                return false;
        }

        /// <summary>
        /// Runs a general query by integration number, date range, customs office and section,
        /// signed with the given FIEL. It uses its own CGDODAPITAWSIntegrado flag instead of the
        /// send flag.
        /// </summary>
        public XmlDocument ConsultaGeneralDODA(int NumeroIntegracion, DateTime fechaInicio, DateTime fechaFinal, int IdAduana, int IdSeccion, int IdFiel, string tipoDocumento)
        {
            int? WSId = null;

            if (!ApplicationSettings.CGDODAPITAWSIntegrado)
            {
                // With the flag off, only the exact text DODA selects the DODA service; any other
                // value selects the PITA service.
                if (tipoDocumento == "DODA")
                {
                    WSId = GetWSId(ApplicationSettings.WSGENERALDODA);
                }
                else
                {
                    WSId = GetWSId(ApplicationSettings.WSGENERALPITA);
                }
            }
            else
            {
                WSId = GetWSId(ApplicationSettings.WSGENERALDODAPITA);
            }

            if (WSId == null)
            {
                return null;
            }

            WebServiceExternalBLL webServiceExternalBLL = new WebServiceExternalBLL(li);
            WebServiceExternal objWSExternal = webServiceExternalBLL.Select((int)WSId);

            if (objWSExternal == null)
            {
                return null;
            }

            ResultObjects ro = null;
            if (!ApplicationSettings.CGDODAPITAWSIntegrado)
            {
                ro = GenerateConsultaGeneralDodaXML(NumeroIntegracion.ToString(), fechaInicio, fechaFinal, IdAduana, IdSeccion, IdFiel);
            }
            else
            {
                ro = GenerateConsultaGeneralDodaXMLWSI(NumeroIntegracion.ToString(), fechaInicio, fechaFinal, IdAduana, IdSeccion, IdFiel);
            }

            if (ro == null)
            {
                return null;
            }

            objWSExternal.XmlData = webServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(objWSExternal.XsltPath), ro.XMLDoc, null);

            if (!ApplicationSettings.CGDODAPITAWSIntegrado)
            {
                // The given FIEL signs directly, with no DODA involved. An unknown id leaves the
                // document unsigned.
                objWSExternal.XmlData = SignDocument(IdFiel, objWSExternal.XmlData);
            }
            else
            {
                objWSExternal.XmlData = SignDocumentWSI(IdFiel, objWSExternal.XmlData);
            }

            List<string> listErrors = new List<string>();
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(objWSExternal.XsdPath), objWSExternal.XmlData, out listErrors))
            {
                string validation = webServiceExternalBLL.GenerateMessageFromListErrors(listErrors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                throw new SupplyTrackValidationException(validation);
            }
            try
            {
                return webServiceExternalBLL.CallWebService(objWSExternal);
            }
            catch (System.Net.WebException ex)
            {
                // HTTP protocol errors get the VucemAnswer prefix; other web errors and all other
                // exceptions keep only their message.
                if (ex.Status == System.Net.WebExceptionStatus.ProtocolError)
                {
                    throw new SupplyTrackValidationException(Resources.LogMessages.VucemAnswer + " " + ex.Message);
                }
                else
                {
                    throw new SupplyTrackValidationException(ex.Message);
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message);
            }
        }

        /// <summary>
        /// Builds the WSV2 general query. A missing FIEL leaves the credentials empty instead of
        /// failing, unlike the WSI builder.
        /// </summary>
        public ResultObjects GenerateConsultaGeneralDodaXML(string NumeroIntegracion, DateTime fechaInicio, DateTime fechaFinal, int IdAduana, int IdSeccion, int IdFiel)
        {
            SupplyTrack.Objects.WSV2.consultaGeneralDoda cgd = new SupplyTrack.Objects.WSV2.consultaGeneralDoda();
            cgd.dodas = new SupplyTrack.Objects.WSV2.dodasConsultaGeneral();
            cgd.dodas.credenciales = new SupplyTrack.Objects.WSV2.credenciales();
            cgd.dodas.credenciales.ciec = new SupplyTrack.Objects.WSV2.ciec();

            FIEL objFiel = GetFIELCache(IdFiel);
            if (objFiel != null)
            {
                cgd.dodas.credenciales.ciec.Usuario = objFiel.CIECUser;
                cgd.dodas.credenciales.ciec.Contrasena = objFiel.CIECPassword;
            }
            // One doda entry holds the integration number and the date range.
            cgd.dodas.doda = new SupplyTrack.Objects.WSV2.datosDodaConsultaGen[1];
            cgd.dodas.doda[0] = new SupplyTrack.Objects.WSV2.datosDodaConsultaGen();
            cgd.dodas.doda[0].datosGenerales = new SupplyTrack.Objects.WSV2.datosDodaConsultaGenDatosGenerales();
            cgd.dodas.doda[0].datosGenerales.numeroIntegracion = NumeroIntegracion;
            cgd.dodas.doda[0].datosGenerales.rangoFechas = new SupplyTrack.Objects.WSV2.rangosFechasConsultaGeneral();
            cgd.dodas.doda[0].datosGenerales.rangoFechas.fechaFin = fechaFinal;
            cgd.dodas.doda[0].datosGenerales.rangoFechas.fechaInicio = fechaInicio;

            // Customs office and section are looked up by catalog id, and a missing row simply
            // omits its code.
            Catalogo objAduana = GetCatalogoCache(IdAduana);

            if (objAduana != null)
            {
                cgd.dodas.doda[0].datosGenerales.aduana = objAduana.StringVar1;
            }

            Catalogo objSeccion = GetCatalogoCache(IdSeccion);

            if (objSeccion != null)
            {
                cgd.dodas.doda[0].datosGenerales.seccion = objSeccion.StringVar1;
            }

            XmlDocument doc = SupplyTrack.Tools.XMLObject.XML(cgd);
            // After serialization, fechaInicio and fechaFin elements are appended to rangoFechas
            // as round-trip "o" strings. For example, midnight on 1 March 2021 becomes
            // 2021-03-01T00:00:00.0000000.
            XmlNode fechaNode = doc.SelectSingleNode("//rangoFechas");
            if (fechaNode != null)
            {
                XmlNode fechaInicioN = doc.CreateElement("fechaInicio");
                fechaInicioN.InnerText = fechaInicio.ToString("o");
                XmlNode fechaFinN = doc.CreateElement("fechaFin");
                fechaFinN.InnerText = fechaFinal.ToString("o");
                fechaNode.AppendChild(fechaInicioN);
                fechaNode.AppendChild(fechaFinN);
            }

            ResultObjects ro = new ResultObjects();
            ro.XMLDoc = doc;
            return ro;
        }

        public DODA SelectDODAbyIdDODADetail(int param)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            return dal.SelectDODAbyIdDODADetail(param);
        }

        /// <summary>
        /// Limpia el estatus y el numero de integracion de la dedevoluciones
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de la DODA</param>
        public void ClearSATStatus(int IdDoda)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            dal.ClearSATStatus(IdDoda);
        }
        /// <summary>
        /// Efecto colateral, modifica los detalles del doda a enviado SAT.
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        private void UpdateDetailsDodaToSent(int IdDoda)
        {
            // Sets SentLastOperationToSAT and SentToSAT on every detail returned for the DODA and
            // writes each one with its own update call.
            DODADetailBLL dodadetailsbll = new DODADetailBLL(li);

            IList<DODADetail> details = dodadetailsbll.SelectAllDodaDetailsByIdDODA(IdDoda);
            foreach (DODADetail detail in details)
            {
                detail.SentLastOperationToSAT = true;
                detail.SentToSAT = true;
                dodadetailsbll.UpdateDODADetailSentToSAT(detail);
            }
        }

        /// <summary>
        /// Inserta en DODAHistory y DODAHistoryDetail
        /// </summary>
        /// <param name="IdDoda"></param>
        public int InsertDODAHistory(int IdDoda)
        {
            // Copies the DODA and its sent details into history and returns the new history id. It
            // returns -1 when the DODA is not found.
            DODAHistoryBLL dodaHistorybll = new DODAHistoryBLL(li);
            DODAHistory objDODAHistory = FillDODAHistory(IdDoda);
            if (objDODAHistory != null)
            {
                // The history row is inserted first so that its id can be set on each detail row.
                int IdDODAHistory = dodaHistorybll.Insert(objDODAHistory);

                DODADetailBLL dodadetailsbll = new DODADetailBLL(li);
                DODAHistoryDetailBLL dodahistorydetailbll = new DODAHistoryDetailBLL(li);

                IList<DODADetail> details = dodadetailsbll.SelectAllDodaDetailsByIdDODA(IdDoda);

                foreach (DODADetail detail in details)
                {
                    // Only details with SentToSAT are copied, and a detail for which
                    // FillDODAHistoryDetail returns null is skipped.
                    if (detail.SentToSAT)
                    {
                        DODAHistoryDetail objHistoryDetail = dodahistorydetailbll.FillDODAHistoryDetail(detail.IdDODADetail);
                        if (objHistoryDetail != null)
                        {
                            // Both foreign keys are set explicitly on the filled detail before the
                            // insert.
                            objHistoryDetail.IdDODAHistory = IdDODAHistory;
                            objHistoryDetail.IdDODADetail = detail.IdDODADetail;
                            int IdDodaHistoryDetail = dodahistorydetailbll.Insert(objHistoryDetail);
                        }
                    }
                }

                return IdDODAHistory;
            }

            return -1;
        }

        /// <summary>
        /// LLena la clase DODAHistory
        /// </summary>
        /// <param name="IdDODA"></param>
        /// <returns></returns>
        public DODAHistory FillDODAHistory(int IdDODA)
        {
            // Builds the history header from the stored DODA. Empty transaction and integration
            // numbers are left unset instead of being copied as empty strings.
            DODA dBl = Select(IdDODA);
            if (dBl == null)
            {
                return null;
            }

            DODAHistory objDODAhistory = new DODAHistory();

            objDODAhistory.IdDoda = dBl.IdDoda;
            if (!string.IsNullOrEmpty(dBl.TransactionNumber))
            {
                objDODAhistory.TransactionNumber = dBl.TransactionNumber;
            }
            if (!string.IsNullOrEmpty(dBl.IntegrationNumber))
            {
                objDODAhistory.NumeroIntegracion = dBl.IntegrationNumber;
            }
            // The snapshot time is the server's local current time.
            objDODAhistory.Date = DateTime.Now;
            objDODAhistory.CAAT = dBl.CAAT;
            objDODAhistory.IdTransporte = dBl.TransporteID;
            objDODAhistory.FastID = dBl.FastID;
            char tipoOperacion;
            // TipoOperacion is set only when OperationType's text is exactly one character. For
            // example, "A" gives 'A', while a longer text leaves the default.
            if (char.TryParse(dBl.OperationType.ToString(), out tipoOperacion))
            {
                objDODAhistory.TipoOperacion = tipoOperacion;
            }

            return objDODAhistory;
        }

        /// <summary>
        /// Actualiza la DODA con los datos de la cadena original, la firma digital y el numero de serie.
        /// </summary>
        /// <param name="IdDoda"></param>
        public void UpdateCadenaOriginal_Firmado_NoSerie(int IdDoda)
        {

            // The stored row is read fresh, while the values computed below come from this
            // instance's caches. The cadena therefore holds the cached DODA's integration number
            // and transport id.
            DODABLL dodaBLL = new DODABLL(li);
            DODA objDoda = dodaBLL.Select(IdDoda);

            if (objDoda != null)
            {

                // Serial, cadena original and signature are computed just as for the request's
                // sealing block, then written with Update.
                string certificado = GetCertificateNumber(IdDoda);
                string cadenaOriginal = GetCadenaOriginalAA(IdDoda);
                string firmado = GetDigitalSignature(cadenaOriginal, IdDoda);

                objDoda.NoSerieML = certificado;
                objDoda.CadenaOriginalML = cadenaOriginal;
                objDoda.FirmadoML = firmado;
                Update(objDoda);
            }
        }

        /// <summary>
        /// Funcion que reinicia el estado del doda a los valores que tiene cuando apenas se da de alta
        /// </summary>
        /// <param name="IdDoda"></param>
        public void RestartDodaStatus(int IdDoda)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            dal.RestartDodaStatus(IdDoda);
        }

        public IList<int> getDODARelatedPedimentos(int IdDODA)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            return dal.getDODARelatedPedimentos(IdDODA);
        }

        public bool IsDODA(int IdDODA)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            return dal.IsDODA(IdDODA);
        }

        public bool IsDODAModulated(int IdDODA)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            return dal.IsDODAModulated(IdDODA);
        }

        /// <summary>
        /// Records the current login as LoginModulacion before the DAL releases the goods for the
        /// DODA.
        /// </summary>
        public void LiberarMercanciaDODA(DODA objDODA)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            objDODA.LoginModulacion = li.Login;
            dal.LiberarMercanciaDODA(objDODA);

            //Create Event
            using (Events.DODAModulated objModulated = new Events.DODAModulated())
            {
                // A DODAModulated object receives the DODA id and is disposed when the using block
                // ends.
                objModulated.IdDODA = objDODA.IdDoda;
            }
        }

        public void LiberarMercanciaPedimentos(DODA objDODA)
        {
            // Same pattern for the DODA's pedimentos: the login is stamped, then the DAL release
            // runs.
            DAL.DODADAL dal = new DAL.DODADAL();
            objDODA.LoginModulacion = li.Login;
            dal.LiberarMercanciaPedimentos(objDODA);
        }

        public void LiberarMercanciaFacturas(DODA objDODA)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            objDODA.LoginModulacion = li.Login;
            dal.LiberarMercanciaFacturas(objDODA);
        }

        public void LiberarMercanciaEmbarques(DODA objDODA)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            objDODA.LoginModulacion = li.Login;
            dal.LiberarMercanciaEmbarques(objDODA);
        }

        public IList<int> getDODAbyIdPrepedimento(int idPrepedimento)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            return dal.getDODAbyIdPrepedimento(idPrepedimento);
        }

        /// <summary>
        /// Funcion que obtiene los datos necesarios para generar el xml para modificar el DODA usando el webservice integrado
        /// </summary>
        /// <param name="recipiente"></param>
        /// <returns></returns>
        private XmlDocument GenerateModificarDodaXMLWSI(RecipienteDODA recipiente)
        {
            // Builds the DPService modify request. It uses the RFC instead of CIEC, a single doda
            // object, candado1 for each seal, the campo12Apendice17 field, and carta porte folios
            // once the start date has passed.
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            SupplyTrack.Objects.DPService.modificarDoda md = new SupplyTrack.Objects.DPService.modificarDoda();

            md.doda = new SupplyTrack.Objects.DPService.datosDodaModifica();
            md.doda.rfc = recipiente.Fiel.RFC;
            md.doda.numeroIntegracion = recipiente.Doda.IntegrationNumber;
            md.doda.caat = recipiente.Doda.CAAT;
            // Only the gafete depends on IsDODA here; the customs clearance is sent whenever it is
            // non-empty.
            if (!recipiente.Doda.IsDODA)
            {
                md.doda.numeroGafeteUnico = recipiente.Doda.NumeroGafeteUnico;
            }
            if (!string.IsNullOrEmpty(recipiente.Doda.DespachoAduanero))
            {
                md.doda.despachoAduanero = recipiente.Doda.DespachoAduanero;
            }
            md.doda.sellado = new SupplyTrack.Objects.DPService.sellado();
            md.doda.sellado.cadenaOriginalAA = GetCadenaOriginalAA(recipiente.Doda.IdDoda);
            md.doda.sellado.serie = GetCertificateNumber(recipiente.Doda.IdDoda);
            md.doda.sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(recipiente.Doda.IdDoda), recipiente.Doda.IdDoda);

            if (recipiente.lstContainer.Count > 0)
            {
                md.doda.contenedores = new SupplyTrack.Objects.DPService.contenedor[recipiente.lstContainer.Count];
                ContainerBLL c = new ContainerBLL(li);

                for (int i = 0; i < recipiente.lstContainer.Count; i++)
                {
                    md.doda.contenedores[i] = new SupplyTrack.Objects.DPService.contenedor();

                    System.Collections.Generic.IList<SupplyTrack.Objects.SealXContainer> lstSealxContainer = c.SelectSealXContainer
                    (
                        new Objects.SealXContainer()
                        {
                            IdContainer = recipiente.lstContainer[i].IdContainer,
                            Active = true
                        }
                    );
                    // Containers without active seals get no candado array at all, unlike the WSV2
                    // builders. With seals, at most the first four are copied.
                    if (lstSealxContainer.Count > 0)
                    {
                        md.doda.contenedores[i].candados = new SupplyTrack.Objects.DPService.candado[lstSealxContainer.Count];
                        int maxValorCandado = 4;
                        for (int j = 0; j < lstSealxContainer.Count && j < maxValorCandado; j++)
                        {
                            SealXContainer objSealxContainer = lstSealxContainer[j];
                            md.doda.contenedores[i].candados[j] = new SupplyTrack.Objects.DPService.candado();
                            md.doda.contenedores[i].candados[j].candado1 = objSealxContainer.Seal;
                        }
                    }
                    md.doda.contenedores[i].valorContenedor = recipiente.lstContainer[i].container;
                }
            }

            md.doda.idTransporte = recipiente.Doda.TransporteID;
            md.doda.fastId = recipiente.Doda.FastID;
            md.doda.tipoOperacion = recipiente.Doda.OperationType.ToString();
            if (recipiente.PedimentoUSA != null)
            {
                md.doda.pedimentosAmericanos = new SupplyTrack.Objects.DPService.pedimentoAmericano[1];
                md.doda.pedimentosAmericanos[0] = new SupplyTrack.Objects.DPService.pedimentoAmericano();
                md.doda.pedimentosAmericanos[0].valorPedimentoAmericano = recipiente.PedimentoUSA.Value;
                if (recipiente.PedimentoType != null)
                {
                    md.doda.pedimentosAmericanos[0].tipoPedimentoAmericano = recipiente.PedimentoType.Code;
                }
            }

            // Carta porte folios are added only from DodaPitaCCPStartdate on, compared with the
            // server's local time, and only when the DODA has any.
            if (DateTime.Now >= ApplicationSettings.DodaPitaCCPStartdate)
            {
                // Carta de porte CFDI
                if (recipiente.lstCartaPorteByDoda.Count>0)
                {
                    md.doda.cfdisCartaPorte = new string[recipiente.lstCartaPorteByDoda.Count];

                    for (int i = 0; i < recipiente.lstCartaPorteByDoda.Count; i++)
                    {
                        md.doda.cfdisCartaPorte[i] = recipiente.lstCartaPorteByDoda[i].Folio;
                    }
                }
            }

            // The detail selection and the inactive-detail filter match GenerateModificarDodaXML:
            // an inactive 'B' whose last operation was already sent is left out.
            DODADetailBLL ddBLL = new DODADetailBLL(li);
            IList<DODADetail> lstDodaDetail = ddBLL.Select(new SupplyTrack.Objects.DODADetail() { IdDODA = recipiente.Doda.IdDoda, Active = true });
            IList<DODADetail> lstDodaDetailDelete = ddBLL.Select(new SupplyTrack.Objects.DODADetail() { IdDODA = recipiente.Doda.IdDoda, Active = false });
            foreach (DODADetail objDetalleDelete in lstDodaDetailDelete)
            {
                if (objDetalleDelete.OperacionARealizar != 'B' || objDetalleDelete.OperacionARealizar == null || objDetalleDelete.SentLastOperationToSAT == false)
                {
                    lstDodaDetail.Add(objDetalleDelete);
                }
            }

            if (lstDodaDetail.Count > 0)
            {
                md.doda.pedimentos = new SupplyTrack.Objects.DPService.pedimentoModifica[lstDodaDetail.Count];

                for (int i = 0; i < lstDodaDetail.Count; i++)
                {
                    DODADetail objDetalle = lstDodaDetail[i];
                    md.doda.pedimentos[i] = new SupplyTrack.Objects.DPService.pedimentoModifica();

                    Pedimento objPedimento = GetPedimentoCache(objDetalle.IdPrepedimento);
                    bool isPedimentoParteII = pedimentoBLL.IsPedimentoParteII(objDetalle.IdPrepedimento);
                    if (objPedimento != null)
                    {
                        md.doda.pedimentos[i].patente = objPedimento.Patente;

                        md.doda.pedimentos[i].documento = objPedimento.NumeroPedimento;

                        if ((!objPedimento.Consolidated) && (!isPedimentoParteII))
                        {
                            md.doda.pedimentos[i].numeroRemesa = "0";
                            md.doda.pedimentos[i].importeEfectivoDolares = objPedimento.ValorUSD.ToString();
                            md.doda.pedimentos[i].umc = TotalCantidadUMCPedimento(objPedimento.IdPrepedimento).ToString();
                            md.doda.pedimentos[i].campo12Apendice17 = "0";
                            if (objDetalle.OperacionARealizar != null)
                            {
                                md.doda.pedimentos[i].operacionARealizar = objDetalle.OperacionARealizar.Value.ToString();
                            }

                        }
                        else
                        {
                            if (objDetalle.IdRemesa != null)
                            {
                                int IdRemesa = objDetalle.IdRemesa.Value;
                                Remesa objRemesa = GetRemesaCache(IdRemesa);

                                if (objRemesa != null)
                                {
                                    md.doda.pedimentos[i].numeroRemesa = objRemesa.Number.ToString();
                                    md.doda.pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    md.doda.pedimentos[i].importeEfectivoDolares = TotalDolaresRemesa(IdRemesa).ToString();
                                    md.doda.pedimentos[i].umc = TotalCantidadUMCRemesa(IdRemesa).ToString();
                                    md.doda.pedimentos[i].campo12Apendice17 = "0";
                                    md.doda.pedimentos[i].cove = GetCOVERemesa(IdRemesa);
                                }

                                if (objDetalle.OperacionARealizar != null)
                                {
                                    md.doda.pedimentos[i].operacionARealizar = objDetalle.OperacionARealizar.Value.ToString();
                                }
                            }
                            else if (objDetalle.IdPartialShipment != null)
                            {
                                int IdPartialShipment = objDetalle.IdPartialShipment.Value;
                                PartialShipment objPartialShipment = GetShipmentCache(IdPartialShipment);

                                if (objPartialShipment != null)
                                {
                                    md.doda.pedimentos[i].numeroRemesa = objPartialShipment.ShipmentNumber.ToString();
                                    md.doda.pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    md.doda.pedimentos[i].importeDifDolares = "0.0";
                                    md.doda.pedimentos[i].importeEfectivoDolares = "0.0";
                                    md.doda.pedimentos[i].umc = TotalCantidadUMCShipment(IdPartialShipment).ToString();
                                    md.doda.pedimentos[i].campo12Apendice17 = "0";
                                }

                                if (objDetalle.OperacionARealizar != null)
                                {
                                    md.doda.pedimentos[i].operacionARealizar = objDetalle.OperacionARealizar.Value.ToString();
                                }
                            }
                        }
                    }
                }
            }
            return SupplyTrack.Tools.XMLObject.XML(md);
        }

        /// <summary>
        /// Funcion que obtiene los datos necesarios para generar el xml para dar de alta el DODA usando el webservice integrado
        /// </summary>
        /// <param name="recipiente"></param>
        /// <returns></returns>
        private XmlDocument GenerateAltaDodaXMLWSI(RecipienteDODA recipiente)
        {
            // Builds the DPService register request from the recipient, with the same per-detail
            // logic as GenerateAltaDodaXML but DPService field names and optional carta porte
            // folios.
            SupplyTrack.Objects.DPService.altaDoda ad = new SupplyTrack.Objects.DPService.altaDoda();

            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);

            ad.doda = new SupplyTrack.Objects.DPService.datosDodaRegistra();
            ad.doda.rfc = recipiente.Fiel.RFC;

            // The gafete is added only when IsDODA is false and it is non-empty; the customs
            // clearance only when it is non-empty.
            if (!recipiente.Doda.IsDODA)
            {
                if (!string.IsNullOrEmpty(recipiente.Doda.NumeroGafeteUnico))
                {
                    ad.doda.numeroGafeteUnico = recipiente.Doda.NumeroGafeteUnico;
                }
            }
            if (!string.IsNullOrEmpty(recipiente.Doda.DespachoAduanero))
            {
                ad.doda.despachoAduanero = recipiente.Doda.DespachoAduanero;
            }
            ad.doda.sellado = new SupplyTrack.Objects.DPService.sellado();
            ad.doda.sellado.cadenaOriginalAA = GetCadenaOriginalAA(recipiente.Doda.IdDoda);
            ad.doda.sellado.serie = GetCertificateNumber(recipiente.Doda.IdDoda);
            ad.doda.sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(recipiente.Doda.IdDoda), recipiente.Doda.IdDoda);

            if (recipiente.Aduana != null)
            {
                ad.doda.aduana = recipiente.Aduana.StringVar1;
            }
            if (recipiente.Seccion != null)
            {
                ad.doda.seccion = recipiente.Seccion.StringVar1;
            }
            ad.doda.caat = recipiente.Doda.CAAT;


            if (recipiente.lstContainer.Count > 0)
            {
                ad.doda.contenedores = new SupplyTrack.Objects.DPService.contenedor[recipiente.lstContainer.Count];
                ContainerBLL c = new ContainerBLL(li);

                for (int i = 0; i < recipiente.lstContainer.Count; i++)
                {
                    ad.doda.contenedores[i] = new SupplyTrack.Objects.DPService.contenedor();

                    System.Collections.Generic.IList<SupplyTrack.Objects.SealXContainer> lstSealxContainer = c.SelectSealXContainer
                    (
                        new Objects.SealXContainer()
                        {
                            IdContainer = recipiente.lstContainer[i].IdContainer,
                            Active = true
                        }
                    );
                    // Seal handling matches the WSI modify builder: the array is left unset when
                    // there are no seals, and at most four seals are copied.
                    if (lstSealxContainer.Count > 0)
                    {
                        ad.doda.contenedores[i].candados = new SupplyTrack.Objects.DPService.candado[lstSealxContainer.Count];
                        int maxValorCandado = 4;
                        for (int j = 0; j < lstSealxContainer.Count && j < maxValorCandado; j++)
                        {
                            SealXContainer objSealxContainer = lstSealxContainer[j];
                            ad.doda.contenedores[i].candados[j] = new SupplyTrack.Objects.DPService.candado();
                            ad.doda.contenedores[i].candados[j].candado1 = objSealxContainer.Seal;
                        }
                    }
                    ad.doda.contenedores[i].valorContenedor = recipiente.lstContainer[i].container;
                }
            }

            ad.doda.idTransporte = recipiente.Doda.TransporteID;
            ad.doda.fastId = recipiente.Doda.FastID;
            ad.doda.tipoOperacion = recipiente.Doda.OperationType.ToString();
            if (recipiente.PedimentoUSA != null)
            {
                ad.doda.pedimentosAmericanos = new SupplyTrack.Objects.DPService.pedimentoAmericano[1];
                ad.doda.pedimentosAmericanos[0] = new SupplyTrack.Objects.DPService.pedimentoAmericano();
                ad.doda.pedimentosAmericanos[0].valorPedimentoAmericano = recipiente.PedimentoUSA.Value;
                if (recipiente.PedimentoType != null)
                {
                    ad.doda.pedimentosAmericanos[0].tipoPedimentoAmericano = recipiente.PedimentoType.Code;
                }
            }

            // The same carta porte date gate as in the WSI modify request.
            if (DateTime.Now >= ApplicationSettings.DodaPitaCCPStartdate)
            {
                // Carta de porte CFDI
                if (recipiente.lstCartaPorteByDoda.Count > 0)
                {
                    ad.doda.cfdisCartaPorte = new string[recipiente.lstCartaPorteByDoda.Count];

                    for (int i = 0; i < recipiente.lstCartaPorteByDoda.Count; i++)
                    {
                        ad.doda.cfdisCartaPorte[i] = recipiente.lstCartaPorteByDoda[i].Folio;
                    }
                }
            }

            if (recipiente.lstDODADetail.Count > 0)
            {
                ad.doda.pedimentos = new SupplyTrack.Objects.DPService.pedimento[recipiente.lstDODADetail.Count];

                for (int i = 0; i < recipiente.lstDODADetail.Count; i++)
                {
                    DODADetail objDetalle = recipiente.lstDODADetail[i];
                    ad.doda.pedimentos[i] = new SupplyTrack.Objects.DPService.pedimento();

                    Pedimento objPedimento = GetPedimentoCache(objDetalle.IdPrepedimento);
                    bool isPedimentoParteII = pedimentoBLL.IsPedimentoParteII(objDetalle.IdPrepedimento);
                    if (objPedimento != null)
                    {

                        ad.doda.pedimentos[i].patente = objPedimento.Patente;

                        ad.doda.pedimentos[i].documento = objPedimento.NumeroPedimento;


                        if ((!objPedimento.Consolidated) && (!isPedimentoParteII))
                        {

                            ad.doda.pedimentos[i].numeroRemesa = "0";
                            ad.doda.pedimentos[i].importeDifDolares = GetImporteDolares(recipiente.Doda.IdDoda, objPedimento.NumeroPedimento).ImporteDifDolares.ToString();
                            // Both amounts come from DODA history by pedimento number. First
                            // throws when a non-empty history list holds no row for this number.
                            ad.doda.pedimentos[i].importeEfectivoDolares = GetImporteDolaresCash(recipiente.Doda.IdDoda, objPedimento.NumeroPedimento).ImporteEfectivoDolares.ToString() ?? "";
                            ad.doda.pedimentos[i].umc = TotalCantidadUMCPedimento(objPedimento.IdPrepedimento).ToString();
                            ad.doda.pedimentos[i].campo12Apendice17 = "0";
                        }
                        else
                        {
                            if (objDetalle.IdRemesa != null)
                            {
                                int IdRemesa = objDetalle.IdRemesa.Value;
                                Remesa objRemesa = GetRemesaCache(IdRemesa);

                                if (objRemesa != null)
                                {

                                    ad.doda.pedimentos[i].numeroRemesa = objRemesa.Number.ToString();
                                    ad.doda.pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    ad.doda.pedimentos[i].importeDifDolares = "0.0";
                                    ad.doda.pedimentos[i].importeEfectivoDolares = TotalDolaresRemesa(IdRemesa).ToString();
                                    ad.doda.pedimentos[i].umc = TotalCantidadUMCRemesa(IdRemesa).ToString();
                                    ad.doda.pedimentos[i].campo12Apendice17 = "0";
                                    ad.doda.pedimentos[i].cove = GetCOVERemesa(IdRemesa);
                                }
                            }
                            else if (objDetalle.IdPartialShipment != null)
                            {
                                int IdPartialShipment = objDetalle.IdPartialShipment.Value;
                                PartialShipment objPartialShipment = GetShipmentCache(IdPartialShipment);

                                if (objPartialShipment != null)
                                {

                                    ad.doda.pedimentos[i].numeroRemesa = objPartialShipment.ShipmentNumber.ToString();
                                    ad.doda.pedimentos[i].dtaNiu = objDetalle.DTANIU;
                                    ad.doda.pedimentos[i].importeDifDolares = "0.0";
                                    ad.doda.pedimentos[i].importeEfectivoDolares = "0.0";
                                    ad.doda.pedimentos[i].umc = TotalCantidadUMCShipment(IdPartialShipment).ToString();
                                    ad.doda.pedimentos[i].campo12Apendice17 = "0";
                                }
                            }
                        }
                    }
                }
            }

            return SupplyTrack.Tools.XMLObject.XML(ad);
        }

        /// <summary>
        /// Builds the DPService general query. A missing FIEL returns null, which
        /// ConsultaGeneralDODA passes on as null.
        /// </summary>
        public ResultObjects GenerateConsultaGeneralDodaXMLWSI(string NumeroIntegracion, DateTime fechaInicio, DateTime fechaFinal, int IdAduana, int IdSeccion, int IdFiel)
        {
            SupplyTrack.Objects.DPService.consultaGeneralDoda cgd = new SupplyTrack.Objects.DPService.consultaGeneralDoda();
            cgd.doda = new SupplyTrack.Objects.DPService.datosDodaConsultaGen();

            FIEL objFiel = GetFIELCache(IdFiel);
            if (objFiel == null)
            {
                return null;
            }

            cgd.doda.rfc = objFiel.RFC;
            cgd.doda.numeroIntegracion = NumeroIntegracion;
            cgd.doda.rangoFechas = new SupplyTrack.Objects.DPService.rangosFechasConsultaGeneral();
            // Dates are sent as dd-MM-yyyy text. For example, 1 March 2021 becomes 01-03-2021.
            cgd.doda.rangoFechas.fechaFin = fechaFinal.ToString("dd-MM-yyyy");
            cgd.doda.rangoFechas.fechaInicio = fechaInicio.ToString("dd-MM-yyyy");

            Catalogo objAduana = GetCatalogoCache(IdAduana);

            if (objAduana != null)
            {
                cgd.doda.aduana = objAduana.StringVar1;
            }

            Catalogo objSeccion = GetCatalogoCache(IdSeccion);

            if (objSeccion != null)
            {
                cgd.doda.seccion = objSeccion.StringVar1;
            }

            cgd.doda.sellado = new SupplyTrack.Objects.DPService.sellado();
            cgd.doda.sellado.cadenaOriginalAA = "||070|3949|2|0000415-COVE2045MTNE4,0000417-COVE2045MTNR2|58309596|T1162|T1162|2020-12-01 01:32:28||";
            cgd.doda.sellado.serie = "00001088888800000031";
            cgd.doda.sellado.firmado = "ZJy+Ni9aoDCecIw3acUAsvOZFCnZUQGzUTmRDxqJyl2XN5pe2EjAqaKfwx0MVHgh0W/uXKXMBLGZYfjKF6Abo6AnesvAJ2tgaDxdPq0Q1dlT1JdJmUfRxW6/LktX2Kpux9dAesO95V9Zcayp6ex0EXgC/2i5ecKH+DWfmG4lFQc=";

            XmlDocument doc = SupplyTrack.Tools.XMLObject.XML(cgd);


            ResultObjects ro = new ResultObjects();
            ro.XMLDoc = doc;
            return ro;
        }

        /// <summary>
        /// Esta funcion de la clase obtiene los datos para la consulta del estatus del DODA usando el webservice integrado
        /// </summary>
        /// <param name="IdDoda">Identificador unico del registro de las DODA</param>
        /// <returns>Regresa los datos a enviar en el Servicio Web</returns>
        public ResultObjects GetDODAStatusDataWSI(int IdDoda)
        {

            // Builds the DPService status query with the RFC, the stored ticket and a sealing
            // block for the DODA.
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            FIEL objFiel = GetFIELCache(objDoda.IdRFCFirma);


            if (objFiel == null)
            {
                return null;
            }

            SupplyTrack.Objects.DPService.consultaEstatus objConsultaEstatus = new SupplyTrack.Objects.DPService.consultaEstatus();
            objConsultaEstatus.doda = new SupplyTrack.Objects.DPService.datosDodaConsultaEstatus();
            objConsultaEstatus.doda.rfc = objFiel.RFC;
            objConsultaEstatus.doda.ticket = objDoda.TransactionNumber;
            // Unlike the WSV2 status query, this one carries the cadena original, the certificate
            // serial and the signature.
            objConsultaEstatus.doda.sellado = new SupplyTrack.Objects.DPService.sellado();
            objConsultaEstatus.doda.sellado.cadenaOriginalAA = GetCadenaOriginalAA(IdDoda);
            objConsultaEstatus.doda.sellado.serie = GetCertificateNumber(IdDoda);
            objConsultaEstatus.doda.sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(IdDoda), IdDoda);

            ResultObjects ro = new ResultObjects();
            ro.XMLDoc = XMLObject.XML(objConsultaEstatus);
            return ro;
        }

        /// <summary>
        /// Funcion que obtiene los datos que seran eviados al Servicio Web para eliminar el DODA usando el webservice integrado
        /// </summary>
        /// <param name="IdDoda">Id del DODA</param>
        /// <returns></returns>
        public ResultObjects GetDODADeleteDataWSI(int IdDoda)
        {
            // Builds the DPService delete request from the first FIEL match, the integration
            // number and the sealing block.
            DODA objDoda = GetDODACache(IdDoda);

            if (objDoda == null)
            {
                return null;
            }

            // The FIEL is queried directly, as in GetDODADeleteData; no match returns null.
            FielBLL fielBll = new FielBLL(li);
            IList<FIEL> listaFiel = fielBll.Select(new FIELFinder { IdFIEL = objDoda.IdRFCFirma });

            if (listaFiel.Count == 0)
            {
                return null;
            }

            SupplyTrack.Objects.DPService.eliminarDoda ed = new SupplyTrack.Objects.DPService.eliminarDoda();
            ed.doda = new SupplyTrack.Objects.DPService.datosDodaEliminar();
            ed.doda.rfc = listaFiel[0].RFC;
            ed.doda.numeroIntegracion = objDoda.IntegrationNumber;

            // The customs clearance is sent whenever it is non-empty, regardless of IsDODA.
            if (!string.IsNullOrEmpty(objDoda.DespachoAduanero))
            {
                ed.doda.despachoAduanero = objDoda.DespachoAduanero;
            }

            ed.doda.sellado = new SupplyTrack.Objects.DPService.sellado();
            ed.doda.sellado.cadenaOriginalAA = GetCadenaOriginalAA(IdDoda);
            ed.doda.sellado.serie = GetCertificateNumber(IdDoda);
            ed.doda.sellado.firmado = GetDigitalSignature(GetCadenaOriginalAA(IdDoda), IdDoda);
            ResultObjects ro = new ResultObjects();
            ro.XMLDoc = XMLObject.XML(ed);

            return ro;
        }

        #region Firma V4
        /// <summary>
        /// Integrated-mode signing: the same key decoding, with the xmlenc#sha256 digest URI and
        /// the xmldsig-more#rsa-sha256 signature method. An unknown FIEL returns the document
        /// unsigned.
        /// </summary>
        public XmlDocument SignDocumentWSI(int IdFiel, XmlDocument xmlDoc)
        {
            FIEL objFiel = GetFIELCache(IdFiel);
            if (objFiel != null)
            {
                RSACryptoServiceProvider serviceProvider =
                    DecodeEncryptedPrivateKey
                        (
                            objFiel.KeyFile,
                            objFiel.Password
                        );

                return AddSignatureWSI
                    (
                        xmlDoc,
                        serviceProvider,
                        new RSAKeyValue(serviceProvider),
                        "http://www.w3.org/2001/04/xmlenc#sha256",
                        "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256"
                    );
            }

            return xmlDoc;
        }

        /// <summary>
        /// Same procedure as AddSignature, but the signed element is the first doda and
        /// canonicalization leaves comments out.
        /// </summary>
        public XmlDocument AddSignatureWSI(XmlDocument xmlDoc, AsymmetricAlgorithm signingKey, KeyInfoClause keyInfoClause,
    string digestMethod, string signatureMethod)
        {
            //Inicia hack para poder poner la firmadentro del XML
            XmlNamespaceManager manager = new XmlNamespaceManager(xmlDoc.NameTable);
            manager.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            manager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

            XmlNode root = xmlDoc.SelectSingleNode("//soapenv:Header", manager);
            if (root == null)
            {
                root = xmlDoc.CreateElement("soapenv", "Header", "http://schemas.xmlsoap.org/soap/envelope/");
                XmlElement bodyElement = (XmlElement)xmlDoc.SelectSingleNode("//soapenv:Body", manager);
                xmlDoc.DocumentElement.InsertBefore(root, bodyElement);
            }
            //Termina Hack

            Reference reference = new Reference(string.Empty);

            XmlElement xpath = xmlDoc.CreateElement("XPath");
            xpath.InnerText = "//doda";
            XmlDsigXPathTransform xpathTransform = new XmlDsigXPathTransform();
            xpathTransform.LoadInnerXml(xpath.SelectNodes("."));


            // Only the enveloped-signature transform is added to the reference in this variant.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());

            // The first unprefixed doda element is signed; a document without one throws on the
            // next line.
            XmlNode eleToSign = xmlDoc.SelectSingleNode("//doda");
            XmlDocument xmlDoc2 = new XmlDocument();
            xmlDoc2.PreserveWhitespace = true;
            xmlDoc2.LoadXml(eleToSign.OuterXml);

            SignedXml signedXml = new SignedXml(xmlDoc2);
            signedXml.SigningKey = signingKey;

            if (!string.IsNullOrEmpty(digestMethod))
            {
                reference.DigestMethod = digestMethod;
            }
            signedXml.AddReference(reference);

            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(keyInfoClause);
            signedXml.KeyInfo = keyInfo;

            // Inclusive C14N without comments, as opposed to the with-comments method in
            // AddSignature.
            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";

            if (!string.IsNullOrEmpty(signatureMethod))
            {
                signedXml.SignedInfo.SignatureMethod = signatureMethod;
            }

            signedXml.ComputeSignature();

            //Agregamos la firma dentro del insumo
            XmlElement element = signedXml.GetXml();
            eleToSign.AppendChild(xmlDoc.ImportNode(element, true));
            return xmlDoc;
        }
        #endregion

        /// <summary>
        /// Passes the filter DODA to DODADAL.SelectDODAByFilters and returns its list.
        /// </summary>
        public IList<DODA> SelectDODA(DODA param)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            return dal.SelectDODAByFilters(param);
        }

        public void DeleteIntegrationNumberByIdDoda(DODA objDoda)
        {
            DAL.DODADAL dal = new DAL.DODADAL();
            dal.DeleteIntegrationNumberByIdDoda(objDoda);
        }

        /// <summary>
        /// Carries what GetDODAData loaded to the register and modify builders. Aduana and Seccion
        /// are null on a modification, and PedimentoUSA and PedimentoType are null when there is no
        /// active US pedimento.
        /// </summary>
        public class RecipienteDODA
        {
            public DODA Doda;
            public FIEL Fiel;
            public Catalogo Aduana;
            public Catalogo Seccion;
            public PedimentoUSA PedimentoUSA;
            public PedimentoType PedimentoType;
            /// <summary>
            /// The lists start empty so the builders can read Count, although GetDODAData replaces
            /// each of them with its query result.
            /// </summary>
            public IList<Container> lstContainer = new List<Container>();
            public IList<DODADetail> lstDODADetail = new List<DODADetail>();
            // Carta de porte CFDI
            public IList<CartaPorteByDODA> lstCartaPorteByDoda = new List<CartaPorteByDODA>();
        }
    }
}
