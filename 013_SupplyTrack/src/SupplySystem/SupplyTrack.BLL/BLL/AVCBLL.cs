/*
 * Sends the pedimento entries of one AVC record to the external API registered under the code
 * "POSTPEDAVC" and records the outcome locally. SendPedimentosAVCAPI builds the payload with
 * LoadObjectPostPedimentos and serializes it into the ExternalAPI row. It ties that row to the
 * AVC's document reference and makes the call through ExternalAPIBLL. On a 200 JSON reply it
 * inserts a status row and a message row, marks the chosen detail rows with action 'E', and sets
 * the ML status to "SENTD" once no detail of the AVC is left at 'N'; it then stores the returned
 * number, dates and new ids on the AVC. Other replies only fill the returned ObjectResponseAPI
 * with an error text, and exceptions inside the call block are logged and reported the same way.
 */
namespace SupplyTrack.BLL
{
    using BrimelorD.Logic.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using SupplyTrack.Objects.AVCAPI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RestSharp;
    using System.Security.Cryptography.X509Certificates;
    using System.Net.Security;
    using SupplyTrack.Objects.AVCAPI.PostPedimentos;
    using SupplyTrack.Objects.AVCAPI.PostPedRetificacion;
    using SupplyTrack.Objects.AVCAPI.PostCFDI;
    using SupplyTrack.Objects.AVCAPI.PutCFDI;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Globalization;
    using SupplyTrack.Objects.AVCAPI.GetPedimento;
    using SupplyTrack.Objects.AVCAPI.GetNotificaciones;

    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, System.Int32, AVC>
    {
        /// <summary>
        /// Sends the pedimentos of AVC idAVC and returns an ObjectResponseAPI. An empty
        /// lstIdAVCDetalle means every detail of the AVC, both for the payload and for the rows
        /// later marked as sent. Valid is set to true only in the 200 JSON branch. When CallAPI
        /// returns null, or an error reply is not JSON, the result is returned exactly as it was
        /// constructed.
        /// </summary>
        public ObjectResponseAPI SendPedimentosAVCAPI(int idAVC, IList<int> lstIdAVCDetalle)
        {
            PostPedimentos pedimentosAVC = new PostPedimentos();

            // The payload comes from both arguments, so it replaces the empty instance created
            // just above.
            pedimentosAVC = this.LoadObjectPostPedimentos(idAVC, lstIdAVCDetalle);

            ObjectResponseAPI result = new ObjectResponseAPI();
            LoginInfo l = LoginInfo.CurrentLoginInfo;

            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(l);

            // GetAPIId returns a nullable id. If no API is registered under this code, the int
            // cast below throws before the try block is entered, so the exception reaches the
            // caller instead of ErrorLog.
            int? apiPedimentos = externalAPIBLL.GetAPIId("POSTPEDAVC");

            ExternalAPI api = externalAPIBLL.Select((int)apiPedimentos);

            if (api != null)
            {
                // The serialized body is indented and leaves out every property whose value is
                // null, so unset optional fields are absent from the request rather than sent as
                // null.
                api.Data = JsonConvert.SerializeObject(pedimentosAVC, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }

            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(l);

            DocumentIdentifier documentIdentifier = new DocumentIdentifier();
            documentIdentifier.IdAVC = idAVC;
            // The reference is looked up or created from an identifier that carries only IdAVC.
            // Its id is copied onto the API row so the outgoing call is linked to this AVC.
            DocumentReference documentReference = documentReferenceBLL.EnsureReference(documentIdentifier);

            api.IdDocumentReference = documentReference.IdDocumentReference;

            try
            {
                // CallAPI sends the serialized api.Data. The switch below reads only the
                // response's StatusCode, Content and ContentType.
                var response = externalAPIBLL.CallAPI(api);

                if (response != null)
                {
                    switch ((int)response.StatusCode)
                    {
                        case 200:
                            // ContentType is compared as an exact string, so a 200 whose type is
                            // "application/json; charset=utf-8" skips this block. In that case
                            // nothing is stored and the result stays unset.
                            if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                            {
                                var json = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.ResponsePostPedimentos>(response.Content);
                                result.Valid = true;
                                result.Message = "Se han agregado los pedimentos";

                                AVCStatusANAM statusAVCanam = new AVCStatusANAM();
                                StatusANAMAVCBLL statusAVCanamBLL = new StatusANAMAVCBLL(l);
                                // This is the numeric code, so the status row stores "200". The
                                // message row below uses response.StatusCode.ToString(), which
                                // yields the enum name "OK" for the same reply.
                                int codestatus = (int)response.StatusCode;

                                statusAVCanam.IdAVC = idAVC;
                                statusAVCanam.Active = true;
                                statusAVCanam.NumeroAVC = pedimentosAVC.numero_avc;
                                statusAVCanam.Code = codestatus.ToString();
                                statusAVCanam.Status = "Se han agregado los pedimentos";
                                statusAVCanam.UrlDetail = string.Empty;
                                statusAVCanam.CreationDate = DateTime.Now;
                                statusAVCanam.ModifiedDate = DateTime.Now;

                                // The id of the new status row is kept and written to the AVC as
                                // IdLastStatusANAMAVC at the end of this branch.
                                int newIdStatusANAM = statusAVCanamBLL.InsertStatusANAMAVC(statusAVCanam);

                                MessageAVCBLL messageAVCBLL = new MessageAVCBLL(l);

                                AVCMessage avcMessage = new AVCMessage();
                                avcMessage.Active = true;
                                avcMessage.IdAVC = idAVC;
                                avcMessage.NumeroAVC = pedimentosAVC.numero_avc;
                                avcMessage.IdExternalAPI = api.IdExternalAPI;
                                avcMessage.FechaEmision = null;
                                avcMessage.FechaVigencia = null;
                                // validacion_agencia and peticion_json are read from the reply's
                                // folio_validacion object. The same validacion_agencia value is
                                // later copied onto the AVC.
                                avcMessage.ValidacionAgencia = json.folio_validacion.validacion_agencia;
                                avcMessage.PeticionJson = json.folio_validacion.peticion_json;
                                avcMessage.Code = response.StatusCode.ToString();
                                avcMessage.Message = "Se han agregado los pedimentos";
                                avcMessage.Error = false;
                                avcMessage.CreationDate = DateTime.Now;
                                avcMessage.ModifiedDate = DateTime.Now;

                                // The id of the new message row becomes the AVC's IdLastMessage in
                                // the final update.
                                int idAVCMessage = messageAVCBLL.InsertMessageAVC(avcMessage);

                                IList<AVCDetalle> lstAVCDetalle = new List<AVCDetalle>();
                                // This uses the same rule as the payload: listed detail ids are
                                // loaded one by one, and an empty list falls back to every detail
                                // of the AVC.
                                if (lstIdAVCDetalle.Count > 0)
                                {
                                    foreach (var idDetail in lstIdAVCDetalle)
                                    {
                                        AVCDetalle avcDetail = new AVCDetalle();
                                        avcDetail = this.SelectAVCDetailbyIdDetail(idDetail);
                                        lstAVCDetalle.Add(avcDetail);
                                    }
                                }
                                else
                                {
                                    lstAVCDetalle = this.SelectAVCDetailbyAVC(idAVC);
                                }

                                if (lstAVCDetalle.Count > 0)
                                {
                                    foreach (var item in lstAVCDetalle)
                                    {
                                        AVCDetalle avcD = item;
                                        // 'E' marks a detail as sent. Each row is written
                                        // separately, so an exception partway through leaves the
                                        // earlier rows already marked.
                                        avcD.Action = 'E';
                                        avcD.ModifiedDate = DateTime.Now;
                                        this.UpdateAVCDetailAction(avcD);
                                    }
                                }

                                bool allSent = true;

                                lstAVCDetalle = new List<AVCDetalle>();

                                // All details of the AVC are reloaded after the updates, so rows
                                // left out of lstIdAVCDetalle still count. For example, if details
                                // 1, 2 and 3 exist and only {1, 2} were sent, detail 3 keeps 'N',
                                // allSent becomes false and the ML status is not changed. An AVC
                                // with no details leaves allSent true.
                                lstAVCDetalle = this.SelectAVCDetailbyAVC(idAVC);

                                if (lstAVCDetalle.Count > 0)
                                {
                                    foreach (var item in lstAVCDetalle)
                                    {
                                        AVCDetalle avcD = item;
                                        if (avcD.Action == 'N')
                                        {
                                            allSent = false;
                                        }
                                    }
                                }

                                if (allSent)
                                {
                                    StatusAVCMLBLL statusAVCmlBLL = new StatusAVCMLBLL(l);

                                    string codestatusANAM = "SENTD";
                                    // The "SENTD" code has to exist in the ML status catalog
                                    // because its IdStatusAVCML is read directly from the lookup
                                    // result.
                                    int idStatusAVCX = statusAVCmlBLL.SelectStatusAVCMLByCode(codestatusANAM).IdStatusAVCML;
                                    DateTime modifiedDateANAMCtrl = DateTime.Now;

                                    // This is a fresh AVC object that carries only the id, the new
                                    // ML status and its timestamp for UpdateStatusML.
                                    AVC objectANAMctrlUpdate = new AVC();
                                    objectANAMctrlUpdate.IdAVC = idAVC;
                                    objectANAMctrlUpdate.IdLastStatusAVCML = idStatusAVCX;
                                    objectANAMctrlUpdate.ModifiedStatusML = modifiedDateANAMCtrl;

                                    this.UpdateStatusML(objectANAMctrlUpdate);
                                }

                                AVC objectAVCUpdate = new AVC();
                                objectAVCUpdate.NumeroAVC = json.numero_avc;
                                // Both dates are parsed with the es-MX culture, which reads day
                                // before month. A string that cannot be parsed throws
                                // FormatException into the catch below, after the status row, the
                                // message row and the detail actions have already been written.
                                objectAVCUpdate.FechaEmision = DateTime.Parse(json.fecha_emision, CultureInfo.CreateSpecificCulture("es-MX"));
                                objectAVCUpdate.FechaVigencia = DateTime.Parse(json.fecha_vigencia, CultureInfo.CreateSpecificCulture("es-MX"));
                                objectAVCUpdate.ValidacionAgencia = json.folio_validacion.validacion_agencia;
                                objectAVCUpdate.IdLastStatusANAMAVC = newIdStatusANAM;
                                objectAVCUpdate.ModifiedStatusANAM = DateTime.Now;
                                objectAVCUpdate.IdAVC = idAVC;
                                objectAVCUpdate.ModifiedDate = DateTime.Now;
                                objectAVCUpdate.IdLastMessage = idAVCMessage;

                                // Runs last, so the AVC points to the status and message rows
                                // inserted above and holds the number and dates returned by the
                                // API.
                                this.UpdateAVCResponse(objectAVCUpdate);
                            }
                            break;
                        // Each error status sends a JSON body through the same ordered checks.
                        // Indexing the parsed object gives null for a missing key. A "detail" with
                        // children, such as an array of validation errors, produces the fixed text
                        // "Error de validacion JSON". Otherwise "mensaje" produces the detail of
                        // the deserialized Mensaje, a scalar "detail" such as {"detail":"Not
                        // found"} produces "Not found", then "error" is used, and the last resort
                        // is the whole body as text.
                        case 422:
                            if (response.ContentType == "application/json")
                            {
                                dynamic jsonErrorObject = JsonConvert.DeserializeObject<object>(response.Content);

                                var mensaje = jsonErrorObject["mensaje"];

                                var detail = jsonErrorObject["detail"];

                                var error = jsonErrorObject["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    // The Log object built here is not read. The message in this
                                    // branch stays the fixed text no matter what the validation
                                    // details contain.
                                    var response2 = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Log>(response.Content);
                                    result.Valid = false;
                                    result.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    var dataMessage = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Mensaje>(response.Content);
                                    result.Valid = false;
                                    result.Message = dataMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string det = detail.ToString();
                                    result.Valid = false;
                                    result.Message = det;
                                }
                                else if (error != null)
                                {
                                    string er = error.ToString();
                                    result.Valid = false;
                                    result.Message = er;
                                }
                                else
                                {
                                    string mes = jsonErrorObject.ToString();
                                    result.Valid = false;
                                    result.Message = mes;
                                }
                            }
                            break;
                        // A 401 reply goes through the same check order as 422, so a change to
                        // that logic has to be repeated in all five branches to keep them
                        // consistent.
                        case 401:
                            if (response.ContentType == "application/json")
                            {
                                dynamic jsonErrorObject = JsonConvert.DeserializeObject<object>(response.Content);

                                var mensaje = jsonErrorObject["mensaje"];

                                var detail = jsonErrorObject["detail"];

                                var error = jsonErrorObject["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    var response2 = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Log>(response.Content);
                                    result.Valid = false;
                                    result.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    var dataMessage = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Mensaje>(response.Content);
                                    result.Valid = false;
                                    result.Message = dataMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string det = detail.ToString();
                                    result.Valid = false;
                                    result.Message = det;
                                }
                                else if (error != null)
                                {
                                    string er = error.ToString();
                                    result.Valid = false;
                                    result.Message = er;
                                }
                                else
                                {
                                    string mes = jsonErrorObject.ToString();
                                    result.Valid = false;
                                    result.Message = mes;
                                }
                            }
                            break;
                        // A 404 reply reuses the 422 check order: structured detail, mensaje,
                        // scalar detail, error, then the whole body.
                        case 404:
                            if (response.ContentType == "application/json")
                            {
                                dynamic jsonErrorObject = JsonConvert.DeserializeObject<object>(response.Content);

                                var mensaje = jsonErrorObject["mensaje"];

                                var detail = jsonErrorObject["detail"];

                                var error = jsonErrorObject["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    var response2 = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Log>(response.Content);
                                    result.Valid = false;
                                    result.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    var dataMessage = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Mensaje>(response.Content);
                                    result.Valid = false;
                                    result.Message = dataMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string det = detail.ToString();
                                    result.Valid = false;
                                    result.Message = det;
                                }
                                else if (error != null)
                                {
                                    string er = error.ToString();
                                    result.Valid = false;
                                    result.Message = er;
                                }
                                else
                                {
                                    string mes = jsonErrorObject.ToString();
                                    result.Valid = false;
                                    result.Message = mes;
                                }
                            }
                            break;
                        // A 400 reply reuses the same check order as the other error statuses.
                        // Only Valid and Message change, and nothing is written to the database.
                        case 400:
                            if (response.ContentType == "application/json")
                            {
                                dynamic jsonErrorObject = JsonConvert.DeserializeObject<object>(response.Content);

                                var mensaje = jsonErrorObject["mensaje"];

                                var detail = jsonErrorObject["detail"];

                                var error = jsonErrorObject["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    var response2 = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Log>(response.Content);
                                    result.Valid = false;
                                    result.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    var dataMessage = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Mensaje>(response.Content);
                                    result.Valid = false;
                                    result.Message = dataMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string det = detail.ToString();
                                    result.Valid = false;
                                    result.Message = det;
                                }
                                else if (error != null)
                                {
                                    string er = error.ToString();
                                    result.Valid = false;
                                    result.Message = er;
                                }
                                else
                                {
                                    string mes = jsonErrorObject.ToString();
                                    result.Valid = false;
                                    result.Message = mes;
                                }
                            }
                            break;
                        // Every status not listed lands here, including 500 and also success codes
                        // other than 200 such as 201, which are reported as failures. A non-JSON
                        // body leaves the result unset.
                        default:
                            if (response.ContentType == "application/json")
                            {
                                dynamic jsonErrorObject = JsonConvert.DeserializeObject<object>(response.Content);

                                var mensaje = jsonErrorObject["mensaje"];

                                var detail = jsonErrorObject["detail"];

                                var error = jsonErrorObject["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    var response2 = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Log>(response.Content);
                                    result.Valid = false;
                                    result.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    var dataMessage = JsonConvert.DeserializeObject<SupplyTrack.Objects.AVCAPI.Mensaje>(response.Content);
                                    result.Valid = false;
                                    result.Message = dataMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string det = detail.ToString();
                                    result.Valid = false;
                                    result.Message = det;
                                }
                                else if (error != null)
                                {
                                    string er = error.ToString();
                                    result.Valid = false;
                                    result.Message = er;
                                }
                                else
                                {
                                    string mes = jsonErrorObject.ToString();
                                    result.Valid = false;
                                    result.Message = mes;
                                }
                            }
                            break;
                    }

                }

                // This point is reached for every handled reply, and for a null response. Valid
                // and Message hold whatever the matching branch set.
                return result;
            }
            catch (Exception ex)
            {
                // The catch covers the API call, the JSON and date parsing, and the database
                // writes of the success branch, but not the steps before the try. The value
                // returned by ErrorLog.Insert is put at the start of the message, followed by the
                // exception text.
                var red = ErrorLog.Insert(ex);
                result.Valid = false;
                result.Message = red.ToString() + " " + ex.Message;
                return result;
            }
        }
    }
}
