/*
 * Sends one AVC record to an external service and records the outcome in several related tables.
 * SendAVCAPI builds the request body with LoadObjectPostAVC, loads the external API configuration
 * registered under the key "POSTAVC", serializes the body into that configuration, links it to the
 * AVC's document reference and sends it through ExternalAPIBLL. On a 200 reply with non-empty JSON
 * it inserts a status row and a message row, then updates the AVC's last ML status, its response
 * fields and its pedimento status, in that order. Any other status only fills the returned message
 * from the error body, and exceptions inside the call are logged and turned into an invalid
 * response carrying the log number.
 */
using System;
using System.Linq;
using System.Data;
using SupplyTrack.Objects.AVCAPI;
using Newtonsoft.Json;
using System.Globalization;
using SupplyTrack.Objects.ANAMLog;
using System.Security.Cryptography.X509Certificates;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<Objects.AVC, DAL.AVCDAL, int, Objects.AVC>
    {
        #region PostAVC

        /// <summary>
        /// Valid is set to true only in the 200 JSON branch and to false in every error branch;
        /// when the result is null, or a 200 arrives with empty content or a non-JSON type, the
        /// response is returned exactly as constructed and nothing is written.
        /// </summary>
        public Objects.ObjectResponseAPI SendAVCAPI(int idAVC)
        {
            Objects.ObjectResponseAPI response = new Objects.ObjectResponseAPI();

            Objects.AVCAPI.PostAVC jsonAVC = new Objects.AVCAPI.PostAVC();
            // LoadObjectPostAVC builds the request payload for this AVC, and its result replaces
            // the instance created just above.
            jsonAVC = LoadObjectPostAVC(idAVC);

            ExternalAPIBLL bll = new ExternalAPIBLL(li);
            // The configuration is found in two steps: first its id is resolved from the key
            // "POSTAVC", then the full ExternalAPI record is selected by that id.
            int? dataCall = bll.GetAPIId("POSTAVC");

            Objects.ExternalAPI data = bll.Select(dataCall.Value);

            if (data != null)
            {
                // Null properties are left out of the JSON, so payload fields that
                // LoadObjectPostAVC leaves unset are not sent at all; the indented format only
                // changes whitespace.
                data.Data = JsonConvert.SerializeObject(
                            jsonAVC,
                            Formatting.Indented,
                            new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }
                            );
            }

            DocumentReferenceBLL documentbll = new DocumentReferenceBLL(li);
            Objects.DocumentIdentifier dto = new Objects.DocumentIdentifier();
            dto.IdAVC = idAVC;
            // The identifier passed to EnsureReference carries only IdAVC, so the document
            // reference returned is the one for this AVC.
            Objects.DocumentReference documentTree = documentbll.EnsureReference(dto);

            // Attaching the reference id to the call data ties the outgoing request to this AVC's
            // document.
            data.IdDocumentReference = documentTree.IdDocumentReference;

            // Only the call and the handling of its reply sit inside this try; errors from
            // building the payload, loading the configuration or resolving the document reference
            // propagate to the caller instead of being logged here.
            try
            {
                var result = bll.CallAPI(data);
                if (result != null)
                {
                    // The status code is converted to an int so it can match the numeric cases,
                    // e.g. a 422 reply lands in case 422, and any code without its own case,
                    // including other 2xx codes, goes to default.
                    switch (Convert.ToInt32(result.StatusCode))
                    {
                        case 200:
                            // A 200 with an empty body leaves the response untouched and writes no
                            // records.
                            if (!String.IsNullOrEmpty(result.Content))
                            {
                                // The content type is compared by exact string equality, so a
                                // value with extra parameters such as "application/json;
                                // charset=utf-8" does not match and skips every write below.
                                if (result.ContentType == "application/json")
                                {
                                    // Later steps read numero_avc, fecha_emision, fecha_vigencia
                                    // and folio_validacion from this reply.
                                    Objects.AVCAPI.ResponsePostAVC jsonResponse = JsonConvert.DeserializeObject<Objects.AVCAPI.ResponsePostAVC>(result.Content);
                                    response.Valid = true;
                                    response.Message = "Se generó el AVC con el número " + jsonResponse.numero_avc;

                                    //Guarda en StatusANAMAVC
                                    Objects.AVCStatusANAM objStatusAVC = new Objects.AVCStatusANAM();
                                    // The status row stores the numeric code as text, e.g. "200",
                                    // together with the same message returned to the caller.
                                    StatusANAMAVCBLL bllStatusAVC = new StatusANAMAVCBLL(li);
                                    int code = Convert.ToInt32(result.StatusCode);
                                    objStatusAVC.IdAVC = idAVC;
                                    objStatusAVC.Active = true;
                                    objStatusAVC.NumeroAVC = jsonResponse.numero_avc;
                                    objStatusAVC.Code = code.ToString();
                                    objStatusAVC.Status = "Se generó el AVC con el número " + jsonResponse.numero_avc;
                                    objStatusAVC.UrlDetail = string.Empty;
                                    objStatusAVC.CreationDate = DateTime.Now;
                                    objStatusAVC.ModifiedDate = DateTime.Now;
                                    // The id of the new status row is kept so the AVC can point to
                                    // it as its last ANAM status.
                                    int idStatusAVC = bllStatusAVC.InsertStatusANAMAVC(objStatusAVC);

                                    //Guarda en MessageAVC
                                    MessageAVCBLL bllMessageAVC = new MessageAVCBLL(li);
                                    SupplyTrack.Objects.AVCMessage objMessage = new Objects.AVCMessage();
                                    objMessage.Active = true;
                                    objMessage.IdAVC = idAVC;
                                    objMessage.NumeroAVC = jsonResponse.numero_avc;
                                    objMessage.IdExternalAPI = data.IdExternalAPI;
                                    // Dates are parsed with the es-MX culture, so numeric dates
                                    // are read day before month; a string that does not parse
                                    // throws into the catch block after the status row has already
                                    // been inserted.
                                    objMessage.FechaEmision = DateTime.Parse(jsonResponse.fecha_emision,
                                                                            CultureInfo.CreateSpecificCulture("es-MX"));
                                    objMessage.FechaVigencia = DateTime.Parse(jsonResponse.fecha_vigencia,
                                                                            CultureInfo.CreateSpecificCulture("es-MX"));
                                    objMessage.ValidacionAgencia = jsonResponse.folio_validacion.validacion_agencia;
                                    objMessage.PeticionJson = jsonResponse.folio_validacion.peticion_json;
                                    // This code comes from StatusCode's own ToString, not from the
                                    // int conversion used for the status row.
                                    objMessage.Code = result.StatusCode.ToString();
                                    objMessage.Message = "Se generó el AVC con el número " + jsonResponse.numero_avc;
                                    objMessage.Error = false;
                                    objMessage.CreationDate = DateTime.Now;
                                    objMessage.ModifiedDate = DateTime.Now;
                                    // The id of the new message row is kept so the AVC can point
                                    // to it as its last message.
                                    int ididMessage = bllMessageAVC.InsertMessageAVC(objMessage);

                                    //Actualiza AVC.IdLastStatusAVCML por SENTD
                                    StatusAVCMLBLL bllStatusAVCML = new StatusAVCMLBLL(li);
                                    string SENTD = "SENTD";
                                    // The ML status row is looked up by the code "SENTD", and its
                                    // id becomes the AVC's last ML status.
                                    int idLastStatusAVCML = bllStatusAVCML.SelectStatusAVCMLByCode(SENTD).IdStatusAVCML;
                                    DateTime fecha = DateTime.Now;
                                    Objects.AVC objModified = new Objects.AVC();
                                    objModified.IdAVC = idAVC;
                                    objModified.IdLastStatusAVCML =  idLastStatusAVCML;
                                    objModified.ModifiedStatusML = fecha;
                                    // UpdateStatusML receives an AVC with only IdAVC,
                                    // IdLastStatusAVCML and ModifiedStatusML set.
                                    UpdateStatusML(objModified);

                                    //Actualiza AVC Post IdLastStatusANAMAVC y IdLastMessage
                                    Objects.AVC objUPDATE = new Objects.AVC();
                                    objUPDATE.NumeroAVC = jsonResponse.numero_avc;
                                    objUPDATE.FechaEmision = DateTime.Parse(jsonResponse.fecha_emision,
                                                                            CultureInfo.CreateSpecificCulture("es-MX"));
                                    objUPDATE.FechaVigencia = DateTime.Parse(jsonResponse.fecha_vigencia,
                                                        CultureInfo.CreateSpecificCulture("es-MX"));
                                    objUPDATE.ValidacionAgencia = jsonResponse.folio_validacion.validacion_agencia;
                                    objUPDATE.IdLastStatusANAMAVC = idStatusAVC;
                                    objUPDATE.ModifiedStatusANAM = DateTime.Now;
                                    objUPDATE.IdAVC = idAVC;
                                    objUPDATE.ModifiedDate = DateTime.Now;
                                    objUPDATE.IdLastMessage = ididMessage;
                                    // The dates are parsed again from the reply with the same
                                    // culture as for the message row, so both records hold the
                                    // same values.
                                    UpdateAVCResponse(objUPDATE);

                                    //Actualiza el status de los pedimentos 'E'
                                    Objects.AVCDetalle objStatusPedimento = new Objects.AVCDetalle();
                                    objStatusPedimento.IdAVC = idAVC;
                                    // Only IdAVC, Action and ModifiedDate are set on the detail
                                    // object, so the update is keyed by the AVC, with 'E' as the
                                    // action.
                                    objStatusPedimento.Action = 'E';
                                    objStatusPedimento.ModifiedDate = DateTime.Now;
                                    UpdateStatusPedimentoAVC(objStatusPedimento);
                                }

                            } 
                            break;


                        // For a JSON body the keys mensaje, detail and error are tested in a fixed
                        // order and the first match picks the message: a detail with children
                        // gives a fixed validation text, otherwise a present mensaje gives the
                        // Mensaje object's detail, then a childless detail gives its own text,
                        // then error gives its text, and otherwise the whole body is returned. For
                        // example, a body with only a text detail of "Token expired" returns
                        // "Token expired". A non-JSON body leaves the message unset.
                        case 422:
                            if (result.ContentType == "application/json")
                            {
                                // Indexing the parsed object with a missing key yields null, which
                                // is what each null test below relies on.
                                dynamic mensaje = JsonConvert.DeserializeObject<dynamic>(result.Content);
                                dynamic texto = mensaje["mensaje"];
                                dynamic detail = mensaje["detail"];
                                dynamic error = mensaje["error"];

                                // HasValues is true only for an object or array that has content,
                                // so an empty array detail skips this branch and is returned as
                                // its text "[]".
                                if (detail != null && detail.HasValues)
                                {
                                    Objects.AVCAPI.Log jsonLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(result.Content);
                                    response.Valid = false;
                                    response.Message = "Error de validacion JSON";
                                }
                                else if (texto != null)
                                {
                                    Objects.AVCAPI.Mensaje jsonMessage = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(result.Content);
                                    response.Valid = false;
                                    response.Message = jsonMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    // Here detail is a plain value such as a string or number, so
                                    // its text is the message.
                                    string detailMsg = detail.ToString();
                                    response.Valid = false;
                                    response.Message = detailMsg;
                                }
                                else if (error != null)
                                {
                                    string errorMsg = error.ToString();
                                    response.Valid = false;
                                    response.Message = errorMsg;
                                }
                                else
                                {
                                    // With none of the three keys present, the serialized body
                                    // itself becomes the message.
                                    string msgError = mensaje.ToString();
                                    response.Valid = false;
                                    response.Message = msgError;
                                }
                            }
                            break;

                        // A 401 reply goes through the same key order as 422, with the same fixed
                        // validation text when detail has children.
                        case 401:
                            if (result.ContentType == "application/json")
                            {
                                dynamic mensaje = JsonConvert.DeserializeObject<dynamic>(result.Content);
                                dynamic texto = mensaje["mensaje"];
                                dynamic detail = mensaje["detail"];
                                dynamic error = mensaje["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    Objects.AVCAPI.Log jsonLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(result.Content);
                                    response.Valid = false;
                                    response.Message = "Error de validacion JSON";
                                }
                                else if (texto != null)
                                {
                                    Objects.AVCAPI.Mensaje jsonMessage = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(result.Content);
                                    response.Valid = false;
                                    response.Message = jsonMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string detailMsg = detail.ToString();
                                    response.Valid = false;
                                    response.Message = detailMsg;
                                }
                                else if (error != null)
                                {
                                    string errorMsg = error.ToString();
                                    response.Valid = false;
                                    response.Message = errorMsg;
                                }
                                else
                                {
                                    string msgError = mensaje.ToString();
                                    response.Valid = false;
                                    response.Message = msgError;
                                }
                            }                            
                            break;
                        // A 404 reply uses the same selection, so the caller cannot tell it from
                        // 401 or 422 by the message format alone.
                        case 404:
                            if (result.ContentType == "application/json")
                            {
                                dynamic mensaje = JsonConvert.DeserializeObject<dynamic>(result.Content);
                                dynamic texto = mensaje["mensaje"];
                                dynamic detail = mensaje["detail"];
                                dynamic error = mensaje["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    Objects.AVCAPI.Log jsonLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(result.Content);
                                    response.Valid = false;
                                    response.Message = "Error de validacion JSON";
                                }
                                else if (texto != null)
                                {
                                    Objects.AVCAPI.Mensaje jsonMessage = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(result.Content);
                                    response.Valid = false;
                                    response.Message = jsonMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string detailMsg = detail.ToString();
                                    response.Valid = false;
                                    response.Message = detailMsg;
                                }
                                else if (error != null)
                                {
                                    string errorMsg = error.ToString();
                                    response.Valid = false;
                                    response.Message = errorMsg;
                                }
                                else
                                {
                                    string msgError = mensaje.ToString();
                                    response.Valid = false;
                                    response.Message = msgError;
                                }
                            }                            
                            break;
                        // A 400 reply uses the same selection as the other error cases.
                        case 400:
                            if (result.ContentType == "application/json")
                            {
                                dynamic mensaje = JsonConvert.DeserializeObject<dynamic>(result.Content);
                                dynamic texto = mensaje["mensaje"];
                                dynamic detail = mensaje["detail"];
                                dynamic error = mensaje["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    Objects.AVCAPI.Log jsonLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(result.Content);
                                    response.Valid = false;
                                    response.Message = "Error de validacion JSON";
                                }
                                else if (texto != null)
                                {
                                    Objects.AVCAPI.Mensaje jsonMessage = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(result.Content);
                                    response.Valid = false;
                                    response.Message = jsonMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string detailMsg = detail.ToString();
                                    response.Valid = false;
                                    response.Message = detailMsg;
                                }
                                else if (error != null)
                                {
                                    string errorMsg = error.ToString();
                                    response.Valid = false;
                                    response.Message = errorMsg;
                                }
                                else
                                {
                                    string msgError = mensaje.ToString();
                                    response.Valid = false;
                                    response.Message = msgError;
                                }
                            }
                            break;
                        // Every other status, such as 500 or 201, is treated as a failure and uses
                        // the same selection when the body is JSON.
                        default:
                            if (result.ContentType == "application/json")
                            {
                                dynamic mensaje = JsonConvert.DeserializeObject<dynamic>(result.Content);
                                dynamic texto = mensaje["mensaje"];
                                dynamic detail = mensaje["detail"];
                                dynamic error = mensaje["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    Objects.AVCAPI.Log jsonLog = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(result.Content);
                                    response.Valid = false;
                                    response.Message = "Error de validacion JSON";
                                }
                                else if (texto != null)
                                {
                                    Objects.AVCAPI.Mensaje jsonMessage = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(result.Content);
                                    response.Valid = false;
                                    response.Message = jsonMessage.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string detailMsg = detail.ToString();
                                    response.Valid = false;
                                    response.Message = detailMsg;
                                }
                                else if (error != null)
                                {
                                    string errorMsg = error.ToString();
                                    response.Valid = false;
                                    response.Message = errorMsg;
                                }
                                else
                                {
                                    string msgError = mensaje.ToString();
                                    response.Valid = false;
                                    response.Message = msgError;
                                }
                            }
                            break;
                    }
                }
                // The response is returned whatever the status, including a null result from
                // CallAPI.
                return response;
            }
            catch (Exception ex)
            {
                // The number from ErrorLog.Insert is put before the exception text, e.g. log 57
                // and message "Timeout" give "57 Timeout", so the caller can match the reply to
                // the stored log entry.
                int logNo = Objects.ErrorLog.Insert(ex);
                response.Valid = false;
                response.Message = logNo.ToString() + " " + ex.Message;
                return response;
            }
        }
        #endregion
    }
}
