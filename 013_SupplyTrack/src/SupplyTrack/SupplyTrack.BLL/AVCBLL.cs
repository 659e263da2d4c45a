/*
 * Sends an update of one AVC record to an external REST service and turns the reply into an
 * ObjectResponseAPI. It builds the request body with LoadObjectPostAVC, takes the endpoint
 * registered as "UPDATEAVC" from ExternalAPIBLL, links the call to a document reference for the
 * AVC, then dispatches on the HTTP status. On a 200 JSON reply it writes an ANAM status row and a
 * message row, marks the AVC as sent, copies the returned number, dates and validation into the
 * AVC, and updates the pedimento status. Every other status only fills the response with a message
 * taken from the JSON body.
 */
using System;
using System.Linq;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Transactions;

using SupplyTrack.Objects.AVCAPI;
using Newtonsoft.Json;
using RestSharp;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
        /// <summary>
        /// Returns Valid true only on a 200 JSON reply whose follow-up writes all succeed. Any
        /// exception thrown before the try block (loading, serializing, or ensuring the reference)
        /// reaches the caller instead of being logged.
        /// </summary>
        public ObjectResponseAPI SendUpdateAVCAPI(int idAVC)
        {
            ObjectResponseAPI objectResponse = new ObjectResponseAPI();
            Objects.AVCAPI.PostAVC postAVC = new Objects.AVCAPI.PostAVC();

            // The body comes from LoadObjectPostAVC in another part of this partial class, so the
            // empty instance created above is replaced.
            postAVC = LoadObjectPostAVC(idAVC);
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(li);
            // The endpoint is looked up by the fixed key "UPDATEAVC", and its id is then used to
            // load the full ExternalAPI row.
            int? IdAPI = externalAPIBLL.GetAPIId("UPDATEAVC");
            ExternalAPI objectAPI = null;

            objectAPI = externalAPIBLL.Select((int)IdAPI);
            if (objectAPI != null)
            {
                // Indented JSON with null properties left out, so fields that are not set on
                // PostAVC are not sent at all.
                objectAPI.Data = JsonConvert.SerializeObject(postAVC
                    , Formatting.Indented
                    , new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    });
            }

            //Asginar referencia
            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
            DocumentIdentifier documentIdentifier = new DocumentIdentifier();
            documentIdentifier.IdAVC = idAVC;

            // EnsureReference is given an identifier that carries only IdAVC, so the reference it
            // returns is tied to this AVC.
            DocumentReference documentReference = documentReferenceBLL.EnsureReference(documentIdentifier);

            // The reference id travels with objectAPI into CallAPI, which links the outgoing
            // request to this AVC's document reference.
            objectAPI.IdDocumentReference = documentReference.IdDocumentReference;

            // Only the REST call and the handling of its reply are inside this try, so failures in
            // the writes below are logged through ErrorLog and reported as an invalid response.
            try
            {
                //Enviar solicitud Rest
                IRestResponse apiResponse = externalAPIBLL.CallAPI(objectAPI);

                // With a null reply no branch runs, and objectResponse is returned exactly as it
                // was constructed.
                if (apiResponse != null)
                {
                    // The status enum is cast to its number, so HttpStatusCode.OK matches case 200
                    // and any status without its own case goes to default.
                    switch ((int)apiResponse.StatusCode)
                    {
                        case 200:
                            // ContentType must equal "application/json" exactly, and the body must
                            // not be empty. A header such as "application/json; charset=utf-8"
                            // does not match, so the 200 case then leaves objectResponse
                            // untouched.
                            if (!string.IsNullOrEmpty(apiResponse.Content) && apiResponse.ContentType == "application/json")
                            {
                                ResponseUpdateAVC responseUpdateAVC = JsonConvert.DeserializeObject<ResponseUpdateAVC>(apiResponse.Content);

                                #region se agregó
                                // Valid is set before the writes below. If any of them throws, the
                                // catch block replaces Valid and Message, so a partly applied
                                // update is reported as a failure.
                                objectResponse.Valid = true;
                                objectResponse.Message = "Se actualizó el AVC";
                                // insetar StatusAVCANAM
                                AVCStatusANAM objectAVCStatusANAM = new AVCStatusANAM();
                                StatusANAMAVCBLL statusANAMAVCBLL = new StatusANAMAVCBLL(li);
                                int statusCode = (int)apiResponse.StatusCode;

                                objectAVCStatusANAM.IdAVC = idAVC;
                                objectAVCStatusANAM.Active = true;
                                objectAVCStatusANAM.NumeroAVC = responseUpdateAVC.numero_avc;
                                // The int form is stored here, so the status row gets "200". The
                                // message row below uses the enum's ToString and gets "OK".
                                objectAVCStatusANAM.Code = statusCode.ToString();
                                objectAVCStatusANAM.Status = "Se actualizó el AVC";
                                objectAVCStatusANAM.UrlDetail = String.Empty;
                                objectAVCStatusANAM.CreationDate = DateTime.Now;
                                objectAVCStatusANAM.ModifiedDate = DateTime.Now;

                                // The id returned here becomes IdLastStatusANAMAVC on the AVC
                                // further down, so this insert must run before UpdateAVCResponse.
                                int idStatusANAMAVC = statusANAMAVCBLL.InsertStatusANAMAVC(objectAVCStatusANAM);

                                //Insertar MessageAVC
                                MessageAVCBLL messageAVCBLL = new MessageAVCBLL(li);
                                AVCMessage objectAVCMessage = new AVCMessage();
                                objectAVCMessage.Active = true;
                                objectAVCMessage.IdAVC = idAVC;
                                objectAVCMessage.NumeroAVC = responseUpdateAVC.numero_avc;
                                objectAVCMessage.IdExternalAPI = objectAPI.IdExternalAPI;

                                // Parsed with the es-MX culture, where the day comes before the
                                // month in numeric dates. A string that does not parse throws and
                                // ends in the catch block.
                                objectAVCMessage.FechaEmision = DateTime.Parse(responseUpdateAVC.fecha_emision,
                                                    System.Globalization.CultureInfo.CreateSpecificCulture("es-MX"));
                                objectAVCMessage.FechaVigencia = DateTime.Parse(responseUpdateAVC.fecha_vigencia,
                                                    System.Globalization.CultureInfo.CreateSpecificCulture("es-MX"));
                                // folio_validacion is dereferenced without a check, so a reply
                                // without it raises an exception, which the catch block turns into
                                // an invalid response.
                                objectAVCMessage.ValidacionAgencia = responseUpdateAVC.folio_validacion.validacion_agencia;
                                objectAVCMessage.PeticionJson = responseUpdateAVC.folio_validacion.peticion_json;

                                // HttpStatusCode.ToString gives the enum name, so this code reads
                                // "OK" rather than "200".
                                objectAVCMessage.Code = apiResponse.StatusCode.ToString();
                                objectAVCMessage.Message = "Se actualizó el AVC";
                                objectAVCMessage.Error = false;
                                objectAVCMessage.CreationDate = DateTime.Now;
                                objectAVCMessage.ModifiedDate = DateTime.Now;

                                // The new message id becomes IdLastMessage on the AVC, which ties
                                // the AVC to this reply.
                                int idMessageAVC = messageAVCBLL.InsertMessageAVC(objectAVCMessage);

                                //Update AVCML
                                StatusAVCMLBLL statusAVCMLBLL = new StatusAVCMLBLL(li);
                                string codeStatusAVCML = "SENTD";
                                // The internal status is looked up by the code "SENTD". If that
                                // lookup yields no row, reading IdStatusAVCML throws and control
                                // goes to the catch block.
                                int idStatusAVCML = statusAVCMLBLL.SelectStatusAVCMLByCode(codeStatusAVCML).IdStatusAVCML;
                                DateTime datetimeNow = DateTime.Now;

                                // Only IdAVC and the two status fields are set, so UpdateStatusML
                                // receives just the AVC key, the new status id and its timestamp.
                                AVC objectAVC = new AVC();
                                objectAVC.IdAVC = idAVC;
                                objectAVC.IdLastStatusAVCML = idStatusAVCML;
                                objectAVC.ModifiedStatusML = datetimeNow;
                                UpdateStatusML(objectAVC);

                                //Update AVC
                                AVC objectAVCUpdate = new AVC();
                                // The AVC takes the number, dates and agency validation from the
                                // service reply, overwriting what it held before.
                                objectAVCUpdate.NumeroAVC = responseUpdateAVC.numero_avc;//NumeroAVC

                                objectAVCUpdate.FechaEmision = DateTime.Parse(responseUpdateAVC.fecha_emision, 
                                                    System.Globalization.CultureInfo.CreateSpecificCulture("es-MX"));
                                objectAVCUpdate.FechaVigencia = DateTime.Parse(responseUpdateAVC.fecha_vigencia,
                                                    System.Globalization.CultureInfo.CreateSpecificCulture("es-MX"));
                                objectAVCUpdate.ValidacionAgencia = responseUpdateAVC.folio_validacion.validacion_agencia;

                                // These two ids come from the inserts above, so this update must
                                // follow both of them.
                                objectAVCUpdate.IdLastStatusANAMAVC = idStatusANAMAVC;
                                objectAVCUpdate.ModifiedStatusANAM = DateTime.Now;
                                objectAVCUpdate.IdAVC = idAVC;
                                objectAVCUpdate.ModifiedDate = DateTime.Now;
                                objectAVCUpdate.IdLastMessage = idMessageAVC;

                                UpdateAVCResponse(objectAVCUpdate);

                                //Actualizar estatus del pedimento a emitido
                                AVCDetalle objectAVCDetalle = new AVCDetalle();

                                objectAVCDetalle.IdAVC = idAVC;
                                // The action code 'E' is passed on to UpdateStatusPedimentoAVC
                                // together with the AVC id.
                                objectAVCDetalle.Action = 'E';
                                objectAVCDetalle.ModifiedDate = DateTime.Now;

                                UpdateStatusPedimentoAVC(objectAVCDetalle);

                                #endregion

                            }
                            break;
                        // The body is read as JSON only when ContentType is exactly
                        // "application/json". Any other content type leaves objectResponse
                        // untouched.
                        case 422:
                            if (apiResponse.ContentType == "application/json")
                            {
                                // Untyped parsing yields a JSON token. Indexing it with a key that
                                // is absent returns null, which is what the checks below test.
                                dynamic objtDynamic = JsonConvert.DeserializeObject(apiResponse.Content);
                                dynamic jsonMensaje = objtDynamic["mensaje"];
                                dynamic jsonDetail = objtDynamic["detail"];
                                dynamic jsonError = objtDynamic["error"];

                                // A detail holding child values, such as an array of field errors,
                                // gets the fixed message. Example: {"detail":[{"loc":"x"}]} gives
                                // "Error de validacion JSON".
                                if (jsonDetail != null && jsonDetail.HasValues)
                                {
                                    // The body is also deserialized as a Log, but only the fixed
                                    // text above reaches the caller.
                                    Objects.AVCAPI.Log objectLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = "Error de validacion JSON";
                                }
                                else if (jsonMensaje != null)
                                {
                                    Objects.AVCAPI.Mensaje objectJsonError = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objectJsonError.detail;
                                }
                                else if (jsonDetail != null && !jsonDetail.HasValues)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonDetail.ToString();
                                }
                                else if (jsonError != null)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonError.ToString();
                                }
                                else
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objtDynamic.ToString();
                                }
                            }
                            break;

                        // Same branch order as 422: detail with children, then mensaje, then plain
                        // detail, then error, then the whole body.
                        case 401:
                            // Non-JSON bodies are ignored here too, so objectResponse is returned
                            // unchanged.
                            if (apiResponse.ContentType == "application/json")
                            {
                                dynamic objtDynamic = JsonConvert.DeserializeObject(apiResponse.Content);
                                dynamic jsonMensaje = objtDynamic["mensaje"];
                                dynamic jsonDetail = objtDynamic["detail"];
                                dynamic jsonError = objtDynamic["error"];

                                if (jsonDetail != null && jsonDetail.HasValues)
                                {
                                    Objects.AVCAPI.Log objectLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = "Error de validacion JSON";
                                }
                                else if (jsonMensaje != null)
                                {
                                    Objects.AVCAPI.Mensaje objectJsonError = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objectJsonError.detail;
                                }
                                else if (jsonDetail != null && !jsonDetail.HasValues)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonDetail.ToString();
                                }
                                else if (jsonError != null)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonError.ToString();
                                }
                                else
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objtDynamic.ToString();
                                }
                            }
                            break;
                        // A 404 with a JSON body follows the same precedence, so a detail that is
                        // a plain string is reported as that string.
                        case 404:
                            if (apiResponse.ContentType == "application/json")
                            {
                                dynamic objtDynamic = JsonConvert.DeserializeObject(apiResponse.Content);
                                dynamic jsonMensaje = objtDynamic["mensaje"];
                                dynamic jsonDetail = objtDynamic["detail"];
                                dynamic jsonError = objtDynamic["error"];

                                if (jsonDetail != null && jsonDetail.HasValues)
                                {
                                    Objects.AVCAPI.Log objectLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = "Error de validacion JSON";
                                }
                                else if (jsonMensaje != null)
                                {
                                    Objects.AVCAPI.Mensaje objectJsonError = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objectJsonError.detail;
                                }
                                else if (jsonDetail != null && !jsonDetail.HasValues)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonDetail.ToString();
                                }
                                else if (jsonError != null)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonError.ToString();
                                }
                                else
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objtDynamic.ToString();
                                }
                            }
                            break;
                        // A 400 is handled the same way as 422, including the fixed message when
                        // detail holds a list of errors.
                        case 400:
                            if (apiResponse.ContentType == "application/json")
                            {
                                dynamic objtDynamic = JsonConvert.DeserializeObject(apiResponse.Content);
                                dynamic jsonMensaje = objtDynamic["mensaje"];
                                dynamic jsonDetail = objtDynamic["detail"];
                                dynamic jsonError = objtDynamic["error"];

                                if (jsonDetail != null && jsonDetail.HasValues)
                                {
                                    Objects.AVCAPI.Log objectLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = "Error de validacion JSON";
                                }
                                else if (jsonMensaje != null)
                                {
                                    Objects.AVCAPI.Mensaje objectJsonError = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objectJsonError.detail;
                                }
                                else if (jsonDetail != null && !jsonDetail.HasValues)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonDetail.ToString();
                                }
                                else if (jsonError != null)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonError.ToString();
                                }
                                else
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objtDynamic.ToString();
                                }
                            }
                            break;


                        // Every other status, for example 403 or 500, goes through the same JSON
                        // message lookup. A 200 never reaches this case, even when its body is not
                        // JSON.
                        default:
                            // As in the other cases, a body that is not JSON leaves objectResponse
                            // as constructed.
                            if (apiResponse.ContentType == "application/json")
                            {
                                dynamic objtDynamic = JsonConvert.DeserializeObject(apiResponse.Content);
                                dynamic jsonMensaje = objtDynamic["mensaje"];
                                dynamic jsonDetail = objtDynamic["detail"];
                                dynamic jsonError = objtDynamic["error"];

                                if (jsonDetail != null && jsonDetail.HasValues)
                                {
                                    Objects.AVCAPI.Log objectLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = "Error de validacion JSON";
                                }
                                else if (jsonMensaje != null)
                                {
                                    Objects.AVCAPI.Mensaje objectJsonError = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(apiResponse.Content);
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objectJsonError.detail;
                                }
                                else if (jsonDetail != null && !jsonDetail.HasValues)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonDetail.ToString();
                                }
                                else if (jsonError != null)
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = jsonError.ToString();
                                }
                                else
                                {
                                    objectResponse.Valid = false;
                                    objectResponse.Message = objtDynamic.ToString();
                                }
                            }
                            break;
                    }
                }
                // The same object is returned for every path through the switch, whether or not
                // any branch filled it.
                return objectResponse;
            }
            catch (Exception ex)
            {
                // ErrorLog.Insert returns the id of the stored error, which is put before the
                // exception text. Example: id 57 and message "x" give "57 x".
                int idErrorLog = ErrorLog.Insert(ex);
                objectResponse.Valid = false;
                objectResponse.Message = idErrorLog.ToString() + " " + ex.Message;
                return objectResponse;
            }


        }
    }
}
