/*
 * Converts customs declarations (pedimentos) between the XML prepedimento model and the stored
 * Pedimento entity, in both directions. PreviusPedimento takes an incoming XML pedimento, reuses a
 * stored record that has the same number and dispatching entity, or otherwise turns its catalog
 * codes into IDs and inserts a new record. GetXML does the reverse: it loads a stored record,
 * fills the header through PedimentoData, appends entities, items, identifiers, incrementables,
 * invoices, contributions, payment data, tracking numbers, the previous pedimento and notes, and
 * then returns the result as an XmlDocument. PedimentoData is shared by both the main header and
 * the nested previous-pedimento header, so any change to it affects both.
 */
#region Usings
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using XmlV2Class.Prepedimento;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Linq;
using System.Data;
using System.Web.UI.WebControls;
using System.Web;
using Resources;
using System.Data.SqlClient;
using XmlV2Class.Comcoms;
#endregion

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<SupplyTrack.Objects.Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        /// <summary>
        /// Returns the IdPrepedimento of a matching stored record, or the ID that the DAL insert
        /// returns for a new record, or -1 when the customs code cannot be resolved and nothing is
        /// inserted.
        /// </summary>
        protected int PreviusPedimento(XmlV2Class.Prepedimento.Pedimento pedimento, int idEntidadDespacho, int idEntidadOperacion)
        {
            // Stays -1 only on the path where the customs (aduana) lookup fails, so callers can
            // tell that case apart from a successful lookup or insert.
            int newID = -1;
            SupplyTrack.Objects.Pedimento objPedimento = new SupplyTrack.Objects.Pedimento();
            SupplyTrack.Objects.Pedimento auxPedimento;
            PedimentoFinder entityPedimentoFinder = new PedimentoFinder();
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            IList<SupplyTrack.Objects.Pedimento> list = new List<SupplyTrack.Objects.Pedimento>();
            // Only the aduana lookup sets this flag. Every other failed catalog lookup below just
            // leaves its field at the default and the insert still goes ahead.
            bool errorOnTranslate = false;
            Catalogo objCatalogo = new Catalogo();
            CatalogoDAL objCatalogoDAL = new CatalogoDAL();

            //Estableciendo los parámetros para instanciar a la entidad PedimentoFinder
            entityPedimentoFinder.NumeroPedimento = pedimento.Number.Value;
            entityPedimentoFinder.IdEntidadDespacho = idEntidadDespacho;

            //Realizando la consulta de la información de la entidad Pedimento
            list = objPedimentoDAL.Select(entityPedimentoFinder);

            // When several rows match, only the first one's IdPrepedimento is used. The existing
            // record is returned as it is and is not updated from the XML.
            if (list.Count > 0)
            {
                newID = list[0].IdPrepedimento;
            }
            else
            {
                //Instanciando la clase Pedimento
                objPedimento.NumeroPedimento = pedimento.Number.Value;
                objPedimento.IdEntidadDespacho = idEntidadDespacho;
                objPedimento.IdEntidadOperacion = idEntidadOperacion;

                //Establecer valor de Aduana
                objCatalogo = new Catalogo();
                // The customs code string from the XML is matched against the catalog through
                // StringVar1.
                objCatalogo.StringVar1 = pedimento.CustomsCode.Value;
                objCatalogo = objCatalogoDAL.SelectAduanaID(objCatalogo);
                // Aduana is the one mandatory translation. The same catalog ID fills both IdAduana
                // and IdAduanaDespacho.
                if (objCatalogo != null)
                {
                    objPedimento.IdAduana = objCatalogo.IdCatalogo;
                    objPedimento.IdAduanaDespacho = objCatalogo.IdCatalogo;
                }
                else {
                    errorOnTranslate = true;
                }

                //Continuar y realizar insercion solo si los datos de aduana se encontraron        
                if (!errorOnTranslate)
                {
                    //Establecer valor de TipoOperacion
                    objPedimento.TipoOperacion = Decimal.ToInt32(pedimento.OperationType2.Value);

                    //Establecer valor de Referencia
                    if (pedimento.Reference.Exists())
                        objPedimento.Referencia = pedimento.Reference.Value;

                    //Establecer valor de Rectificacion
                    objPedimento.Rectificacion = pedimento.Rectification.Value;
                    // A newly inserted record is always marked as not rectified, whatever the
                    // incoming Rectification flag says.
                    objPedimento.Rectificado = false;

                    //Establecer valor de Consolidado
                    objPedimento.Consolidated = pedimento.Consolidated.Value;

                    //Establecer valor de ClavePedimento
                    auxPedimento = new SupplyTrack.Objects.Pedimento();
                    auxPedimento.ClavePedimento = pedimento.Code.Value;
                    // The ClavePedimento ID from the DAL is copied unchanged into
                    // IdClavePedimentoReal, so both fields start out equal.
                    objPedimento.IdClavePedimento = objPedimentoDAL.SelectClavePedimentoID(auxPedimento);
                    objPedimento.IdClavePedimentoReal = objPedimento.IdClavePedimento;

                    //Establecer valor de DestinoOrigen
                    if (pedimento.GoodsDestination2.Exists())
                    {
                        // Destination is optional. When it is absent, or the catalog returns null,
                        // IdDestinoOrigen keeps its default.
                        objCatalogo = new Catalogo();
                        objCatalogo.StringVar1 = pedimento.GoodsDestination2.Value;
                        objCatalogo = objCatalogoDAL.SelectGoodsDestinationPedimentoID(objCatalogo);
                        if (objCatalogo != null)
                            objPedimento.IdDestinoOrigen = objCatalogo.IdCatalogo;
                    }

                    //Establecer valor del TransporteEntrada
                    objCatalogo = new Catalogo();
                    String aux = String.Empty;
                    // The decimal transport code is turned into a string with ToString, which
                    // keeps the decimal's scale: 7 gives "7", while 7.0 gives "7.0". That string
                    // is the catalog lookup key.
                    aux = pedimento.CodeTransport_In.Value.ToString();
                    objCatalogo = objCatalogoDAL.SelectTransportTypePedimentoID(aux);
                    if (objCatalogo != null)
                    {
                        // Only the entry transport fills a second, Real field. Exit and arrival
                        // transports each set a single ID.
                        objPedimento.IdTransporteEntrada = objCatalogo.IdCatalogo;
                        objPedimento.IdTransporteEntradaReal = objCatalogo.IdCatalogo;
                    }

                    //Establecer el valor del TransporteSalida
                    objCatalogo = new Catalogo();
                    aux = pedimento.CodeTransport_Out.Value.ToString();
                    objCatalogo = objCatalogoDAL.SelectTransportTypePedimentoID(aux);
                    if (objCatalogo != null)
                        objPedimento.IdTransporteSalida = objCatalogo.IdCatalogo;

                    //Establecer el valor del TransporteArribo
                    objCatalogo = new Catalogo();
                    aux = pedimento.CodeTransport_Arrival.Value.ToString();
                    objCatalogo = objCatalogoDAL.SelectTransportTypePedimentoID(aux);
                    if (objCatalogo != null)
                        objPedimento.IdTransporteArribo = objCatalogo.IdCatalogo;

                    //Establecer el valor del Valor USD
                    objPedimento.ValorUSD = pedimento.TotalValueForeign.Value;

                    //Establecer de ValorComercialME
                    objPedimento.ValorComercial = pedimento.ComercialTotalValueForeign.Value;

                    //Establecer de TipoCambio
                    objPedimento.TipoCambio = pedimento.CurrencyFactor.Value;

                    //Establecer el valor de la fecha de pago
                    objPedimento.FechaPago = pedimento.PaymentDate.Value.Value;

                    //Establecer el valor de la fecha de presentación
                    objPedimento.FechaPresentacion = pedimento.EntryDate.Value.Value;

                    //Establecer el valor del PesoBruto
                    objPedimento.PesoBruto = Decimal.ToDouble(pedimento.GrossWeight.Value);

                    //Establecer el valor del ValorAduana
                    objPedimento.ValorAduana = pedimento.CustomsTotalValue.Value;

                    //Establecer el valor del objPedimento.Seguros
                    if (pedimento.Insurance.Exists())
                        objPedimento.Seguros = Decimal.ToInt32(pedimento.Insurance.Value);

                    //Establecer el valor de Fletes
                    if (pedimento.Freight.Exists())
                        objPedimento.Fletes = Decimal.ToInt32(pedimento.Freight.Value);

                    //Establecer el valor de Embalajes
                    if (pedimento.Packaging.Exists())
                        objPedimento.Embalajes = Decimal.ToInt32(pedimento.Packaging.Value);

                    //Establecer el valor de OtrosIncrementables
                    if (pedimento.OtherIncremental.Exists())
                        objPedimento.OtrosIncrementables = Decimal.ToInt32(pedimento.OtherIncremental.Value);

                    //Establecer el valor de Incrementables
                    if(pedimento.Incremental2.Exists())
                        objPedimento.Incrementables = pedimento.Incremental2.Value;

                    //Establecer el valor de Regimén y RegimenReal
                    objCatalogo = new Catalogo();
                    // The regimen code is matched through StringVar1. A null result leaves both
                    // IdRegimen and IdRegimenReal unset.
                    objCatalogo.StringVar1 = pedimento.Regimen.Value;
                    objCatalogo = objCatalogoDAL.SelectRegimenPedimentoID(objCatalogo);
                    if (objCatalogo != null)
                    {
                        objPedimento.IdRegimen = objCatalogo.IdCatalogo;
                        objPedimento.IdRegimenReal = objCatalogo.IdCatalogo;
                    }

                    //Establecer el valor del Observaciones
                    if (pedimento.Notes.Exists)
                    {
                        // Only the first Notes element is read. Each Note is appended with a
                        // trailing space, so with Observaciones starting as null, notes "A" and
                        // "B" give "A B ".
                        XmlV2Class.Prepedimento.NotesType notes = pedimento.Notes.First;
                        foreach(NoteType objNote in notes.Note)
                            objPedimento.Observaciones = objPedimento.Observaciones + objNote.Value + " ";
                    }

                    //Establecer el campo de ExpirationDate
                    if (pedimento.ExpiryDate.Exists())
                        objPedimento.ExpirationDate = pedimento.ExpiryDate.Value.Value;

                    //Establecer el valor de ExtractionDate
                    if (pedimento.ExtractionDate.Exists())
                        objPedimento.ExtractionDate = pedimento.ExtractionDate.Value.Value;

                    //Establecer el valor del Electronico
                    if (pedimento.ElectronicAcknowledge.Exists())
                        objPedimento.Electronico = pedimento.ElectronicAcknowledge.Value;

                    //Establecer el campo MotivoRectificacion
                    if (pedimento.ReasonRectification.Exists())
                        objPedimento.MotivoRectificacion = pedimento.ReasonRectification.Value;

                    //Establecer el campo de Patente
                    {
                        PatentXEntityFinder entityPatentXEntityFinder = new PatentXEntityFinder();
                        PatentXEntity auxPatentXEntity = new PatentXEntity();
                        PatentXEntityBLL objPatentXEntityBLL = new PatentXEntityBLL(li);
                        IList<PatentXEntity> list2 = new List<PatentXEntity>();
                        int newIDPatentXEntity = -1;

                        // A patent is looked up by its number together with the dispatching entity
                        // already set on the pedimento.
                        entityPatentXEntityFinder.Number = pedimento.Patent.Value;
                        entityPatentXEntityFinder.IdEntity = objPedimento.IdEntidadDespacho;

                        //Realizando la consulta de la información de la entidad PatentXEntity
                        list2 = objPatentXEntityBLL.Select(entityPatentXEntityFinder);

                        // When a patent link exists, the first match's IdPatent is reused and
                        // nothing is inserted.
                        if (list2.Count > 0)
                        {
                            objPedimento.IdPatente = list2[0].IdPatent;
                        }
                        else
                        {
                            Entidad objEntidad = new Entidad();
                            EntidadBLL objEntidadBLL = new EntidadBLL(li);

                            //Realizar consulta del Identificador de la Entidad (Despachante)
                            objEntidad = objEntidadBLL.Select(objPedimento.IdEntidadDespacho);
                            // When the dispatching entity is not found, IdPatente stays unset and
                            // the pedimento is still inserted without it.
                            if (objEntidad != null)
                            {                           
                                auxPatentXEntity.Number = pedimento.Patent.Value;
                                auxPatentXEntity.IdEntity = objEntidad.IdEntidad;
                                // A new patent link uses its number as its name, has type '1' and
                                // is active. It copies country, RFC and CURP from the dispatching
                                // entity.
                                auxPatentXEntity.Name = auxPatentXEntity.Number;
                                auxPatentXEntity.Type = '1';
                                auxPatentXEntity.IdCountry = objEntidad.IdPais;
                                auxPatentXEntity.Active = true;
                                auxPatentXEntity.RFC = objEntidad.RFC;
                                auxPatentXEntity.CURP = objEntidad.Curp;
                                
                                //Realizando la insercion de la información de la entidad PatentXEntity
                                newIDPatentXEntity = objPatentXEntityBLL.Insert(auxPatentXEntity);

                                objPedimento.IdPatente = newIDPatentXEntity;
                            }
                        }
                    }

                    //Realizando la insercion de la información de la entidad Pedimento
                    newID = objPedimentoDAL.Insert(objPedimento);
                }
            }
            return newID;
        }

        /// <summary>
        /// Builds the full XML for one stored pedimento. Only XMLDoc is set on the returned
        /// ResultObjects.
        /// </summary>
        public ResultObjects GetXML(int idPedimento)
        {
            System.Xml.XmlDocument auxDoc = new System.Xml.XmlDocument();
            ResultObjects result = new ResultObjects();
            // The document gets one Pedimentos root and a single Pedimento child. Every section
            // below is appended under that child.
            Prepedimento2 doc = Prepedimento2.CreateDocument();
            PedimentosType root = doc.Pedimentos.Append();
            XmlV2Class.Prepedimento.Pedimento pedimento = root.Pedimento2.Append();
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            SupplyTrack.Objects.Pedimento objPedimento = new SupplyTrack.Objects.Pedimento();
            // The record from SelectPedimentoWSV2 supplies every header and payment field read
            // further down.
            objPedimento = objPedimentoDAL.SelectPedimentoWSV2(idPedimento);
            // The header is filled first, and the remaining sections are appended after it in the
            // order below.
            PedimentoData(objPedimento, pedimento);

            //Establecer el Valor de la Entidad del tipo Importador/Exportador
            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            XmlV2Class.Prepedimento.Entity company = pedimento.ImpoExpoCompany.Append();
            // Importer/exporter data comes from IdEntidadOperacion and customs broker data from
            // IdEntidadDespacho, both written by EntidadPedimento.
            objEntidadBLL.EntidadPedimento(objPedimento.IdEntidadOperacion, company);

            //Establecer el valor de la Entidad del tipo Despachante
            XmlV2Class.Prepedimento.Entity customs = pedimento.CustomBrokerCompany.Append();
            objEntidadBLL.EntidadPedimento(objPedimento.IdEntidadDespacho, customs);

            //Llamar al procedimiento para agregar la informacion de la entidad PedimentoItem
            PedimentoItemBLL objPedimentoItemBLL = new PedimentoItemBLL(li);
            // Item data is appended by PedimentoItemBLL under the same pedimento element.
            objPedimentoItemBLL.GetPedimentoItem(idPedimento, pedimento);

            //Establecer los valores de los identificadores del pedimento
            PedimentoIdentifierDAL objPedimentoIdentifierDAL = new PedimentoIdentifierDAL();
            IList<PedimentoIdentifier> pedimentoIdentifierList = new List<PedimentoIdentifier>();
            pedimentoIdentifierList = objPedimentoIdentifierDAL.SelectPedimentoIdentifier(idPedimento);
            // The Identifiers container is appended only when there is at least one identifier, so
            // no empty element is produced.
            if (pedimentoIdentifierList.Count > 0)
            {
                IdentifiersType idenfitiersType = pedimento.Identifiers.Append();
                foreach (PedimentoIdentifier pedimentoIdentifier in pedimentoIdentifierList)
                {
                    Identifier identifier = idenfitiersType.Identifier2.Append();
                    identifier.Identifier2.Value = pedimentoIdentifier.Identifier;
                    identifier.Commplement1.Value = pedimentoIdentifier.Complement1;
                    identifier.Commplement2.Value = pedimentoIdentifier.Complement2;
                }
            }

            //Establecer los valores de los incrementables
            Incrementable paramsIncrementable = new Incrementable();
            paramsIncrementable.IdPrepedimento = idPedimento;
            IList<Incrementable> incrementableList = new IncrementableBLL(li).Select(paramsIncrementable);
            // The Incrementals container is appended only when incrementables exist. Each row
            // becomes one IncrementalType.
            if (incrementableList.Count > 0)
            {
                Incremental incrementals = pedimento.Incrementals.Append();
                foreach (Incrementable incrementable in incrementableList)                   
                {
                    IncrementalType incremental = incrementals.Incremental2.Append();
                    // The incrementable type is written as the text from its ToString.
                    incremental.IncrementalType2.Value = incrementable.IncrementableType.ToString();
                    incremental.InvoiceNumber.Value = incrementable.Factura;
                    // Fecha is wrapped in Altova.Types.DateTime to match the XML date type.
                    incremental.Date.Value = new Altova.Types.DateTime(incrementable.Fecha);
                    if(!String.IsNullOrEmpty(incrementable.Descripcion))                    
                        incremental.Description2.Value = incrementable.Descripcion;
                    incremental.Amount.Value = incrementable.Importe;
                    incremental.ExchangeRate.Value = (Decimal)incrementable.FactorMoneda;                   
                    
                    //Establecer datos de la moneda
                    Catalogo objMoneda = new CatalogoBLL(li).Select(incrementable.IdMoneda);
                    if (objMoneda != null)
                    {
                        XmlV2Class.Prepedimento.Currency currency = incremental.Currency2.Append();
                        currency.ISOCode.Value = objMoneda.StringVar2;
                        currency.Active.Value = objMoneda.Activo;
                        if (!String.IsNullOrEmpty(objMoneda.StringVar3))
                        {
                            currency.ISOCodeCountry.Value = objMoneda.StringVar3;                            
                        }
                        
                        XmlV2Class.Prepedimento.Description descripcion = currency.Description2.Append();
                        descripcion.Culture.Value = li.Culture;

                        // A culture containing "us" or "en" in any case picks Name and
                        // Description, and any other culture picks Nombre and Descripcion. So
                        // "en-US" and "es-US" both get the English fields, while "es-MX" gets the
                        // Spanish ones.
                        if (li.Culture.ToLower().Contains("us") || li.Culture.ToLower().Contains("en"))
                        {
                            currency.Name.Value = objMoneda.Name;
                            descripcion.DisplayDescription.Value = objMoneda.Description;
                        }
                        else
                        {
                            currency.Name.Value = objMoneda.Nombre;
                            descripcion.DisplayDescription.Value = objMoneda.Descripcion;
                        }

                        // The custom code is looked up by the currency's catalog ID and written
                        // only when it is not empty.
                        String customCode = new CustomCodeBLL(li).selectCustomCodeMX(new CustomCode() { IdCatalogo = objMoneda.IdCatalogo });
                        if (!String.IsNullOrEmpty(customCode))
                        {
                            currency.CustomCode.Value = customCode;
                        }
                    }
                    
                    //Establecer datos del servicio
                    if (incrementable.IdService > 0)
                    {
                        SupplyTrack.Objects.Service objService = new ServiceBLL(li).Select(incrementable.IdService);
                        if (objService != null)
                        {
                            XmlV2Class.Prepedimento.Service servicio = incremental.Service2.Append();
                            XmlV2Class.Prepedimento.xs.stringType serviceNumber = servicio.Number.Append();
                            serviceNumber.Value = objService.NumeroServicio;
                            XmlV2Class.Prepedimento.xs.stringType serviceName = servicio.Name.Append();
                            serviceName.Value = objService.Nombre;
                            IList<SupplyTrack.Objects.Service> result3 = new ServiceDAL().getDescriptionServiceLng(objService.IdServicio);
                            XmlV2Class.Prepedimento.Description serviceDesciption = servicio.Description2.Append();
                            serviceDesciption.Culture.Value= li.Culture;

                            // Here only "en" is checked, not "us", so "es-US" takes the "es"
                            // branch, unlike the currency above. The first description whose
                            // culture matches wins. When none matches, the Description element
                            // stays appended but has no DisplayDescription.
                            if (li.Culture.ToLower().Contains("en"))
                            {
                                foreach (SupplyTrack.Objects.Service obj in result3)
                                {
                                    SupplyTrack.Objects.Service s = obj;
                                    if (s.Culture.ToLower().Contains("en"))
                                    {
                                        serviceDesciption.DisplayDescription.Value = s.Description;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                foreach (SupplyTrack.Objects.Service obj in result3)
                                {
                                    SupplyTrack.Objects.Service s = obj;
                                    if (s.Culture.ToLower().Contains("es"))
                                    {
                                        serviceDesciption.DisplayDescription.Value = s.Description;
                                        break;
                                    }
                                }
                            }


                            // The service type element gets TipoAnexo from the annex lookup for
                            // the same service ID.
                            SupplyTrack.Objects.Service objAnexo = new ServiceDAL().getTipoAnexo(objService.IdServicio);
                            XmlV2Class.Prepedimento.ServiceTypeType serviceType = servicio.Type2.Append();
                            serviceType.Value = objAnexo.TipoAnexo;
                            XmlV2Class.Prepedimento.ServiceClassificationType serviceClassification = servicio.Classification.Append();

                            String strClasificacion = string.Empty;
                            // The classification code becomes a localized resource text: 0 is
                            // Other, 1 is Fees, 2 is Taxes, and any other value is Classification
                            // followed by a space and Unknown.
                            switch (objService.Clasificacion)
                            {
                                case 0:
                                    strClasificacion = Resources.SupplyTrack.Other;
                                    break;
                                case 1:
                                    strClasificacion = Resources.SupplyTrack.Fees;
                                    break;
                                case 2:
                                    strClasificacion = Resources.SupplyTrack.Taxes;
                                    break;
                                default:
                                    strClasificacion = Resources.SupplyTrack.Classification + " " + Resources.SupplyTrack.Unknown;
                                    break;
                            }
                            serviceClassification.Value = strClasificacion;

                            XmlV2Class.Prepedimento.xs.booleanType active = servicio.Active.Append();
                            active.Value = objService.Activo;
                        }
                    }
                  }
            }

            //Establecer los valores de las facturas
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            // Invoice data is appended by FacturaBLL under the same pedimento element.
            objFacturaBLL.GetPedimentoInvoice(idPedimento, pedimento);

            //Establecer los datos de las cuotas
            PedimentoContribution paramsPedimentoContribution = new PedimentoContribution();
            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(li);
            IList<PedimentoContribution> pedimentoContributionList = new List<PedimentoContribution>();
            paramsPedimentoContribution.IdPedimento = idPedimento;
            // The Contributions container is added only when this query returns rows. Each row
            // writes its quota ID, payment form ID and amount.
            pedimentoContributionList = pedimentoContributionBLL.SelectPedimentoItemContributionsWithoutPartida(paramsPedimentoContribution);

            if (pedimentoContributionList.Count > 0)
            {
                ContributionsType contributions = pedimento.Contributions.Append();

                foreach (PedimentoContribution pedimentoContribution in pedimentoContributionList)
                {
                    Contribution contribution = contributions.Contribution2.Append();
                    contribution.Fee2.Value = pedimentoContribution.IdQuota;
                    contribution.PaymentMethod.Value = pedimentoContribution.IdPaymentForm;
                    contribution.Amount.Value = pedimentoContribution.Amount;
                }
            }

            //Establecer los datos de la informacion de pago
            if (!String.IsNullOrEmpty(objPedimento.Electronico) && objPedimento.IdBanco > 0)
            {
                BankPayment objBankPayment = pedimento.BankPayment2.Append();
                objBankPayment.AccountNumber.Value = objPedimento.Cuenta.Trim();
                objBankPayment.TransactionNumber.Value = objPedimento.Operacion;
                objBankPayment.ElectronicTransactionNumber.Value = objPedimento.Electronico;
                objBankPayment.CashBank.Value = objPedimento.Caja.ToString();
                objBankPayment.Amount.Value = (Decimal)objPedimento.PagoTotal;
                objBankPayment.CashAmount.Value = (Decimal)objPedimento.PagoEfectivo;
                // Format "s" gives the sortable yyyy-MM-ddTHH:mm:ss pattern, which
                // Altova.Types.DateTime.Parse then reads.
                objBankPayment.PaymentDate.Value =  Altova.Types.DateTime.Parse(objPedimento.FechaPagoBanco.Value.ToString("s"));
                objBankPayment.Shift.Value = objPedimento.Turno.ToString();

                Catalogo objCatalogo = new Catalogo();
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                // The bank's catalog Name fills both Name and ShortName, and StringVar1 becomes
                // the key identifier.
                objCatalogo = objCatalogoBLL.Select(objPedimento.IdBanco);

                BankType objBanco = objBankPayment.Bank.Append();
                objBanco.Name.Value = objCatalogo.Name;
                objBanco.ShortName.Value = objCatalogo.Name;
                objBanco.KeyIdentifier.Value = objCatalogo.StringVar1;
            }

            //Establecer los datos del pago electronico
            if (objPedimento.Electronico != null && objPedimento.Electronico != String.Empty)
            {
                Entidad objentidad = objEntidadBLL.Select(objPedimento.IdEntidadOperacion);

                ElectronicPaymentResponse objPaymentResponse = pedimento.ElectronicPayment.Append();
                // RegisterType is always the fixed value "30".
                objPaymentResponse.RegisterType.Value = "30";
                // Customs takes the first two characters of Aduanas as a decimal, so "470" becomes
                // 47, and Aduanas needs at least two characters. Patente and NumeroPedimento are
                // also parsed as decimals, so leading zeros drop ("0012" becomes 12), and
                // non-numeric text throws FormatException.
                objPaymentResponse.Customs.Value = Decimal.Parse(objPedimento.Aduanas.Substring(0, 2));
                objPaymentResponse.Patente.Value = Decimal.Parse(objPedimento.Patente);
                objPaymentResponse.DocumentNumber.Value = Decimal.Parse(objPedimento.NumeroPedimento);
                objPaymentResponse.TAXID.Value = objentidad.RFC;
                objPaymentResponse.Origin.Value = (Decimal)objPedimento.Caja;
                objPaymentResponse.BankTransaction.Value = objPedimento.Operacion;
                objPaymentResponse.ElectronicSign.Value = objPedimento.Electronico;

                int year = objPedimento.FechaPagoBanco.Value.Year;
                int month = objPedimento.FechaPagoBanco.Value.Month;
                int day = objPedimento.FechaPagoBanco.Value.Day;

                // Rebuilding the date from year, month and day sets the time to midnight. The
                // clock time goes separately into PaymentHour, so 14:05:09 yields PaymentHour
                // "14:05:09" and a PaymentDate ending in T00:00:00.
                DateTime auxFecha = new DateTime(year, month, day);

                objPaymentResponse.PaymentDate.Value = Altova.Types.DateTime.Parse(auxFecha.ToString("s"));
                String horas = objPedimento.FechaPagoBanco.Value.ToString("HH");
                String minutos = objPedimento.FechaPagoBanco.Value.ToString("mm");
                String segundos = objPedimento.FechaPagoBanco.Value.ToString("ss");
                objPaymentResponse.PaymentHour.Value = horas + ":" + minutos + ":" + segundos;
                objPaymentResponse.Shift.Value = objPedimento.Turno.ToString();
            }

            //Establecer los datos del número de seguimiento
            if (!String.IsNullOrEmpty(objPedimento.TrackingNumber))
            {
                TrackingNumbersType trackingNumbers = pedimento.TrackingNumbers.Append();
                // Tracking numbers are stored comma-separated. Empty pieces are skipped, and in
                // each remaining piece the last character becomes the identifier and the rest the
                // number: "ABC123,XYZ9" gives ("ABC12","3") and ("XYZ","9"), and a single "7"
                // gives an empty number with identifier "7".
                String[] codigos = objPedimento.TrackingNumber.Split(',');
                int ct = codigos.Length;
                for (int a = 0; a < ct; a++)
                {
                    if (!String.IsNullOrEmpty(codigos[a]))
                    {
                        TrackingNumber trackingNumber = trackingNumbers.TrackingNumber2.Append();
                        String entrada = codigos[a].Substring(0, codigos[a].Length - 1);
                        String salida = codigos[a].Substring(codigos[a].Length - 1, 1);
                        trackingNumber.Number.Value = entrada;
                        trackingNumber.Identifier2.Value = salida;
                    }
                }
            }

            //Establecer los datos del pedimento previo
            if (objPedimento.IdPedimentoRectificacion > 0)
            {
                XmlV2Class.Prepedimento.Pedimento previousPedimento = pedimento.PreviousPedimento.Append();
                SupplyTrack.Objects.Pedimento objPedimentoPrevio = new SupplyTrack.Objects.Pedimento();
                objPedimentoPrevio = objPedimentoDAL.SelectPedimentoWSV2(objPedimento.IdPedimentoRectificacion);
                PedimentoData(objPedimentoPrevio, previousPedimento);
            }

            //Establecer los datos de la observacion
            if (!String.IsNullOrEmpty(objPedimento.Observaciones))
            {
                // Each string returned by GetStringsSeparatedBy120Caracteres becomes one Note. The
                // Notes element is appended only when that list has at least one entry.
                List<String> listCadenas = GetStringsSeparatedBy120Caracteres(objPedimento.Observaciones);
                if (listCadenas.Count > 0)
                {
                    NotesType notes = pedimento.Notes.Append();
                    foreach (String cadena in listCadenas)
                    {
                        notes.Note.Append().Value = cadena;
                    }
                }
            }

            // The Altova document is saved to a string and loaded into an XmlDocument, so any
            // XmlException from LoadXml reaches the caller.
            String x = doc.SaveToString(true);
            auxDoc.LoadXml(x);
            result.XMLDoc = auxDoc;
            return result;
        }

        /// <summary>
        /// Copies header fields from the entity onto the given XML pedimento and returns that same
        /// instance. GetXML calls it for both the main and the previous pedimento.
        /// </summary>
        protected XmlV2Class.Prepedimento.Pedimento PedimentoData(SupplyTrack.Objects.Pedimento objPedimento, XmlV2Class.Prepedimento.Pedimento pedimento)
        {
            pedimento.Number.Value = objPedimento.NumeroPedimento;
            pedimento.Patent.Value = objPedimento.Patente;
            pedimento.CustomsCode.Value = objPedimento.Aduanas;
            //Establecer el segmento de Sección
            pedimento.Section.Value = String.Empty;
            pedimento.OperationType2.Value = objPedimento.TipoOperacion;
            // Only an exactly empty Referencia is skipped. A null Referencia passes this test and
            // is assigned.
            if (objPedimento.Referencia != String.Empty)
                pedimento.Reference.Value = objPedimento.Referencia;
            pedimento.Rectification.Value = objPedimento.Rectificacion;
            pedimento.Consolidated.Value = objPedimento.Consolidated;
            pedimento.Code.Value = objPedimento.ClavePedimento;
            //Establecer el valor del objPedimento.DestinoOrigen
            if (objPedimento.DestinoOrigen != null && objPedimento.DestinoOrigen != String.Empty)
                pedimento.GoodsDestination2.Value = objPedimento.DestinoOrigen;
            //Establecer el valor del TransporteEntrada
            if (objPedimento.TransporteEntrada != String.Empty && objPedimento.TransporteEntrada != null)
                pedimento.CodeTransport_In.Value = Decimal.Parse(objPedimento.TransporteEntrada);
            //Establecer el valor del TransporteSalida
            if (objPedimento.TransporteSalida != String.Empty && objPedimento.TransporteSalida != null)
                pedimento.CodeTransport_Out.Value = Decimal.Parse(objPedimento.TransporteSalida);
            //Establecer el valor del TransporteArribo
            if (objPedimento.TransporteArribo != String.Empty && objPedimento.TransporteArribo != null)
                pedimento.CodeTransport_Arrival.Value = Decimal.Parse(objPedimento.TransporteArribo);
            //Establecer el valor del ValorUSD
            pedimento.TotalValueForeign.Value = objPedimento.ValorUSD;
            // A positive stored commercial value fills both ComercialTotalValueForeign and
            // TotalValue. Otherwise both get the sum of the partidas' ValorComercial: partidas of
            // 100.50 and 200 give 300.50, and no partidas give 0.
            if (objPedimento.ValorComercial > 0)
            {
                pedimento.ComercialTotalValueForeign.Value = objPedimento.ValorComercial;
                pedimento.TotalValue.Value = objPedimento.ValorComercial;
            }
            else
            {
                decimal aux = 0;

                //Realizar consulta de las Partidas X Pedimento
                PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(li);
                IList<PartidaXPedimento> list = objPartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(objPedimento.IdPrepedimento);
                foreach (PartidaXPedimento item in list)
                {
                    aux += item.ValorComercial;
                }

                pedimento.TotalValue.Value = pedimento.ComercialTotalValueForeign.Value = aux;
            }
            //Establecer el valor del CurrencyExchange
            pedimento.ExchangeRate.Value = objPedimento.TipoCambio;
            //Establecer el valor del CurrencyFactor
            pedimento.CurrencyFactor.Value = objPedimento.TipoCambio;
            //Establecer el valor de la fecha de pago
            if (!objPedimento.FechaPago.Equals(DateTime.MinValue))
                pedimento.PaymentDate.Value = Altova.Types.DateTime.Parse(objPedimento.FechaPago.ToString("s"));
            //Establecer el valor de la fecha de presentación
            if (!objPedimento.FechaPresentacion.Equals(DateTime.MinValue))
                pedimento.EntryDate.Value = Altova.Types.DateTime.Parse(objPedimento.FechaPresentacion.ToString("s"));
            //Establecer el valor del PesoBruto
            pedimento.GrossWeight.Value = (Decimal)objPedimento.PesoBruto;
            //Establecer el valor del ValorAduana
            pedimento.CustomsTotalValue.Value = objPedimento.ValorAduana;
            //Establecer el valor del objPedimento.Seguros
            if (objPedimento.Seguros > 0)
                pedimento.Insurance.Value = (Decimal)objPedimento.Seguros;
            //Establecer el valor de Fletes
            if (objPedimento.Fletes > 0)
                pedimento.Freight.Value = (Decimal)objPedimento.Fletes;
            //Establecer el valor de objPedimento.OtrosIncrementables
            if (objPedimento.OtrosIncrementables > 0)
                pedimento.OtherIncremental.Value = (Decimal)objPedimento.OtrosIncrementables;
            //Establecer el valor de Incrementables
            if (objPedimento.Incrementables > 0)
                pedimento.Incremental2.Value = objPedimento.Incrementables;
            //Establecer el valor de Regimen
            pedimento.Regimen.Value = objPedimento.Regimen;
            //Establecer el valor de ActorSign
            pedimento.ActorSign.Value = 2;
            //Establecer el valor de ExpirationDate
            if (objPedimento.FechaVencimiento != DateTime.MinValue)
                pedimento.ExpiryDate.Value = Altova.Types.DateTime.Parse(objPedimento.FechaVencimiento.ToString("s"));
            //Establecer el valor de ExtractionDate
            if (objPedimento.ExtractionDate.HasValue)
                pedimento.ExtractionDate.Value = Altova.Types.DateTime.Parse(objPedimento.ExtractionDate.Value.ToString("s"));
            //Establecer el valor de ElectronicAcknowledge
            if (objPedimento.ElectronicAcknowledge != String.Empty)
                pedimento.ElectronicAcknowledge.Value = objPedimento.ElectronicAcknowledge;
            //Establecer el valor de ReasonRectification
            if (objPedimento.MotivoRectificacion != String.Empty)
                pedimento.ReasonRectification.Value = objPedimento.MotivoRectificacion;
            //Establecer el valor de PackagesQty
            pedimento.PackagesQty.Value = objPedimento.Bulks;

            return pedimento;
        }
    }
}
