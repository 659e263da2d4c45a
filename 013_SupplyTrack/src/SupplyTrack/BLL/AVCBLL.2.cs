/*
 * Asks an external service for the status of one AVC record and turns the HTTP reply into an
 * ObjectResponseAPI. It loads the AVC, fetches the external API configuration registered under
 * "GETAVC", attaches a document reference for the AVC to that configuration, and makes the call. A
 * 200 reply with a JSON body stores a status row and a message row, then points the AVC at both
 * new ids. Any other status only pulls an error text out of the JSON body. Exceptions raised
 * during the call or its handling go to the error log and come back as an invalid response.
 */
using System;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Ionic.Zip;
using RestSharp;
using System.Globalization;
using AVCAPI = SupplyTrack.Objects.AVCAPI;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
        /// <summary>
        /// Valid becomes true only on a 200 reply whose body is non-empty and whose ContentType is
        /// exactly "application/json". A null response, or a non-JSON reply with any status,
        /// returns the object as it was constructed, with Valid and Message not set here.
        /// </summary>
        public ObjectResponseAPI GetAVCAPI(int idAVC)
        {
            ObjectResponseAPI objectResponseAPI = new ObjectResponseAPI();
            AVC aVCbyIdAVC = new AVC();
            // The loaded AVC is read only for its NumeroAVC, which is copied into the status and
            // message rows. This line and the setup through the document reference run before the
            // try, so their exceptions reach the caller instead of ErrorLog. For example, if
            // GetAPIId returns null, aPIId.Value throws InvalidOperationException.
            aVCbyIdAVC = SelectAVCbyIdAVC(idAVC);
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(li);
            int? aPIId = externalAPIBLL.GetAPIId("GETAVC");
            ExternalAPI externalAPIByIdExternalAPI = externalAPIBLL.Select(aPIId.Value);
            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
            DocumentIdentifier documentIdentifier = new DocumentIdentifier();
            documentIdentifier.IdAVC = idAVC;
            // The reference id is set on the configuration object before CallAPI, so the outgoing
            // call carries it together with the rest of the endpoint settings.
            DocumentReference objDocR = documentReferenceBLL.EnsureReference(documentIdentifier);
            externalAPIByIdExternalAPI.IdDocumentReference = objDocR.IdDocumentReference;
            IRestResponse iRestResponse;
            try
            {
                // Only the call and the handling of its reply are inside the try, so a failed
                // request or a bad body is logged and returned rather than thrown.
                iRestResponse = externalAPIBLL.CallAPI(externalAPIByIdExternalAPI);
                // A null response skips the switch entirely and falls through to the final return
                // with the untouched response object.
                if (iRestResponse != null)
                {
                    // Casting to int lets the cases use plain numeric codes. Any code without a
                    // case, such as 500, 403 or even 201, goes to default and is reported as
                    // invalid.
                    switch ((int)iRestResponse.StatusCode)
                    {
                        case 200:
                            // The ContentType test is an exact string match. A header like
                            // "application/json; charset=utf-8" fails it, so the case breaks out
                            // without setting Valid or Message and nothing is stored.
                            if (string.IsNullOrEmpty(iRestResponse.Content) || iRestResponse.ContentType != "application/json")
                            {
                                break;
                            }
                            // Of the typed body, the code reads only estatus_aviso_cruce,
                            // url_detail, fecha_emision and fecha_vigencia.
                            AVCAPI.ResponseGetAVC.ResponseGetAVC temp1 = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.ResponseGetAVC.ResponseGetAVC>(iRestResponse.Content);
                            // Valid is set before anything is saved. If a later step throws, the
                            // catch overwrites it with false, but any rows already inserted stay
                            // in place.
                            objectResponseAPI.Valid = true;
                            string strEstatusAviso = string.Empty;
                            // A null or empty crossing status becomes an empty string, so Message
                            // and the stored Status are never null.
                            if (!string.IsNullOrEmpty(temp1.estatus_aviso_cruce))
                            {
                                strEstatusAviso = temp1.estatus_aviso_cruce;
                            }
                            objectResponseAPI.Message = strEstatusAviso.ToString();

                            AVCStatusANAM aVCStatusANAM = new AVCStatusANAM();
                            StatusANAMAVCBLL statusANAMAVCBLL = new StatusANAMAVCBLL(li);
                            // The status row stores the numeric code as text, "200", while the
                            // message row below stores the enum name.
                            int code = (int)iRestResponse.StatusCode;
                            aVCStatusANAM.IdAVC = idAVC;
                            aVCStatusANAM.Active = true;
                            aVCStatusANAM.NumeroAVC = aVCbyIdAVC.NumeroAVC;
                            aVCStatusANAM.Code = code.ToString();
                            aVCStatusANAM.Status = strEstatusAviso;
                            aVCStatusANAM.UrlDetail = temp1.url_detail;
                            aVCStatusANAM.JsonGetAVC = iRestResponse.Content;
                            aVCStatusANAM.CreationDate = DateTime.Now;
                            aVCStatusANAM.ModifiedDate = DateTime.Now;
                            // The id returned here becomes IdLastStatusANAMAVC on the AVC below,
                            // so this insert must happen before the update.
                            int idAVCStatusANAMAVC = statusANAMAVCBLL.InsertStatusANAMAVC(aVCStatusANAM);

                            MessageAVCBLL messageAVCBLL = new MessageAVCBLL(li);
                            AVCMessage aVCMessage = new AVCMessage();
                            aVCMessage.Active = true;
                            aVCMessage.IdAVC = idAVC;
                            aVCMessage.NumeroAVC = aVCbyIdAVC.NumeroAVC;
                            aVCMessage.IdExternalAPI = externalAPIByIdExternalAPI.IdExternalAPI;
                            // Both dates are parsed with the es-MX culture, which puts the day
                            // before the month in numeric dates. A missing or unparseable date
                            // throws here, after the status row is already saved, and the catch
                            // then reports the failure.
                            aVCMessage.FechaEmision = DateTime.Parse(temp1.fecha_emision, CultureInfo.CreateSpecificCulture("es-MX"));
                            aVCMessage.FechaVigencia = DateTime.Parse(temp1.fecha_vigencia, CultureInfo.CreateSpecificCulture("es-MX"));
                            aVCMessage.ValidacionAgencia = string.Empty;
                            aVCMessage.PeticionJson = string.Empty;
                            // StatusCode.ToString() gives the enum name, "OK" for 200, unlike the
                            // "200" stored in the status row.
                            aVCMessage.Code = iRestResponse.StatusCode.ToString();
                            aVCMessage.Message = strEstatusAviso.ToString();
                            aVCMessage.Error = false;
                            aVCMessage.CreationDate = DateTime.Now;
                            aVCMessage.ModifiedDate = DateTime.Now;
                            // The returned id is recorded as IdLastMessage, so the AVC update has
                            // to wait for both inserts.
                            int idAVCMessage = messageAVCBLL.InsertMessageAVC(aVCMessage);

                            // A fresh AVC carrying only the key, the two new ids and timestamps is
                            // passed to UpdateStatusAPIAVC instead of the AVC loaded earlier.
                            AVC aVC = new AVC();
                            aVC.IdLastStatusANAMAVC = idAVCStatusANAMAVC;
                            aVC.ModifiedStatusANAM = DateTime.Now;
                            aVC.IdAVC = idAVC;
                            aVC.ModifiedDate = DateTime.Now;
                            aVC.IdLastMessage = idAVCMessage;
                            UpdateStatusAPIAVC(aVC);

                            break;
                        // Unlike case 200, this only checks the content type. An empty body still
                        // reaches the dynamic parse, and any failure there goes to the catch.
                        case 422:
                            if (iRestResponse.ContentType != "application/json")
                            {
                                break;
                            }
                            // With dynamic as the target type, Json.NET returns a JToken graph, so
                            // indexers and HasValues below work on raw JSON without a fixed
                            // schema.
                            var temp = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(iRestResponse.Content);
                            // The checks run in a fixed order, and the first match wins. A detail
                            // holding an array or object gives the fixed text "Error de validacion
                            // JSON". Otherwise a mensaje field is taken next, then a scalar
                            // detail, then error, and finally the whole body. For example,
                            // {"detail":"No existe"} yields "No existe". An empty array,
                            // "detail":[], has no values, so it falls to the scalar branch and
                            // yields "[]".
                            if (temp["detail"] != null && temp["detail"].HasValues)
                            {
                                AVCAPI.Log valJSON = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Log>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = "Error de validacion JSON";
                            }
                            else if (temp["mensaje"] != null)
                            {
                                // When mensaje is present, the text shown is the detail property
                                // of AVCAPI.Mensaje, not mensaje itself. A body holding only
                                // mensaje therefore leaves Message as whatever detail deserializes
                                // to.
                                AVCAPI.Mensaje valApi = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Mensaje>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = valApi.detail;
                            }
                            else if (temp["detail"] != null && !temp["detail"].HasValues)
                            {
                                // ToString on a scalar JValue gives its bare text without quotes,
                                // so the message reads as plain words.
                                string details = temp["detail"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = details;
                            }
                            else if (temp["error"] != null)
                            {
                                // If error is an object rather than a string, ToString returns its
                                // JSON text, which then becomes the message.
                                string error = temp["error"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = error;
                            }
                            else
                            {
                                // Falling back to the full body keeps some text in Message for
                                // shapes the earlier branches do not recognise.
                                string content = temp.ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = content;
                            }
                            break;
                        // This is the same classification as the 422 case, field for field. A
                        // change to one branch needs the same change in the 404, 400 and default
                        // cases too.
                        case 401:
                            if (iRestResponse.ContentType != "application/json")
                            {
                                break;
                            }
                            var temp2 = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(iRestResponse.Content);
                            if (temp2["detail"] != null && temp2["detail"].HasValues)
                            {
                                AVCAPI.Log valJSON = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Log>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = "Error de validacion JSON";
                            }
                            else if (temp2["mensaje"] != null)
                            {
                                AVCAPI.Mensaje valApi = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Mensaje>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = valApi.detail;
                            }
                            else if (temp2["detail"] != null && !temp2["detail"].HasValues)
                            {
                                string details = temp2["detail"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = details;
                            }
                            else if (temp2["error"] != null)
                            {
                                string error = temp2["error"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = error;
                            }
                            else
                            {
                                string content = temp2.ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = content;
                            }
                            break;
                        // This uses the same branch order as 422. A not-found reply is still
                        // reported only through Message and Valid, and nothing is stored.
                        case 404:
                            if (iRestResponse.ContentType != "application/json")
                            {
                                break;
                            }
                            var temp3 = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(iRestResponse.Content);
                            if (temp3["detail"] != null && temp3["detail"].HasValues)
                            {
                                AVCAPI.Log valJSON = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Log>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = "Error de validacion JSON";
                            }
                            else if (temp3["mensaje"] != null)
                            {
                                AVCAPI.Mensaje valApi = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Mensaje>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = valApi.detail;
                            }
                            else if (temp3["detail"] != null && !temp3["detail"].HasValues)
                            {
                                string details = temp3["detail"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = details;
                            }
                            else if (temp3["error"] != null)
                            {
                                string error = temp3["error"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = error;
                            }
                            else
                            {
                                string content = temp3.ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = content;
                            }
                            break;
                        // A 400 reply is handled exactly like 422. Only the JSON shape decides the
                        // message text.
                        case 400:
                            if (iRestResponse.ContentType != "application/json")
                            {
                                break;
                            }
                            var temp4 = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(iRestResponse.Content);
                            if (temp4["detail"] != null && temp4["detail"].HasValues)
                            {
                                AVCAPI.Log valJSON = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Log>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = "Error de validacion JSON";
                            }
                            else if (temp4["mensaje"] != null)
                            {
                                AVCAPI.Mensaje valApi = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Mensaje>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = valApi.detail;
                            }
                            else if (temp4["detail"] != null && !temp4["detail"].HasValues)
                            {
                                string details = temp4["detail"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = details;
                            }
                            else if (temp4["error"] != null)
                            {
                                string error = temp4["error"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = error;
                            }
                            else
                            {
                                string content = temp4.ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = content;
                            }
                            break;
                        // Every status without its own case lands here, including other 2xx codes.
                        // They get the same JSON-based message with Valid false, and the AVC is
                        // not updated.
                        default:
                            if (iRestResponse.ContentType != "application/json")
                            {
                                break;
                            }
                            var temp5 = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(iRestResponse.Content);
                            if (temp5["detail"] != null && temp5["detail"].HasValues)
                            {
                                AVCAPI.Log valJSON = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Log>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = "Error de validacion JSON";
                            }
                            else if (temp5["mensaje"] != null)
                            {
                                AVCAPI.Mensaje valApi = Newtonsoft.Json.JsonConvert.DeserializeObject<AVCAPI.Mensaje>(iRestResponse.Content);
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = valApi.detail;
                            }
                            else if (temp5["detail"] != null && !temp5["detail"].HasValues)
                            {
                                string details = temp5["detail"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = details;
                            }
                            else if (temp5["error"] != null)
                            {
                                string error = temp5["error"].ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = error;
                            }
                            else
                            {
                                string content = temp5.ToString();
                                objectResponseAPI.Valid = false;
                                objectResponseAPI.Message = content;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // ErrorLog.Insert returns an id, which is put in front of the message. Id 57 with
                // a null reference error gives "57 Object reference not set to an instance of an
                // object.", so the log entry can be found from the text shown to the user.
                int errorLog = ErrorLog.Insert(ex);
                objectResponseAPI.Valid = false;
                objectResponseAPI.Message = errorLog.ToString() + " " + ex.Message;
                return objectResponseAPI;
            }
            // Every branch that does not throw ends here, including breaks for non-JSON replies.
            // The response carries whatever the case set, or nothing if it broke out early.
            return objectResponseAPI;
        }
    }
}
