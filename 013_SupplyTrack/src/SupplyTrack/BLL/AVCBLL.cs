/*
 * Sends a request to an external API to delete pedimentos from an AVC, then records the outcome
 * locally. The request is built from the AVC and the chosen detail ids and serialized into the
 * ExternalAPI record found under the code "DELPEDAVC". That record is linked to the AVC's document
 * reference and sent through ExternalAPIBLL.CallAPI. On a 200 JSON reply the method inserts a
 * status row and a message row, and marks the affected details with action 'B'. It then queries
 * the AVC again through GetAVCAPI to decide between resetting the AVC to the "NEWNS" status and
 * clearing its number, or only updating its agency validation. Error replies are mapped to a
 * message on the returned ObjectResponseAPI, and exceptions raised inside the try are written to
 * ErrorLog.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Transactions;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using System.Net;


using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.Security;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Description;
using SupplyTrack.Objects.WebAPIs;
using Ionic.Zip;
using Brimelor.Mailing;

using Newtonsoft.Json;
using RestSharp;
using System.Net.NetworkInformation;
using System.Windows;
using HtmlAgilityPack;
using UnidecodeSharpFork;
using System.ServiceModel.Channels;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Exchange;
using TalmeRo.eHub.Adapter;
using System.Xml;
using System.Xml.Serialization;
using SupplyTrack.Utilities.Resources;

namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
        #region Send Detele Pedimentos API

        /// <summary>
        /// Returns an ObjectResponseAPI whose Valid is set to true only on a 200 reply whose
        /// content is non-empty and whose content type is exactly "application/json". Every error
        /// path that parses a body sets Valid to false. An empty lstIdAVCDetalle means every detail
        /// of the AVC is marked, not none of them. Work done before the try block is outside the
        /// catch, so failures there reach the caller instead of being logged.
        /// </summary>
        public ObjectResponseAPI SendDetelePedimentosAVCAPI(int idAVC, IList<int> lstIdAVCDetalle)
        {
            //Request
            Objects.AVCAPI.DeletePed.DeletePedimentos dataRequestObject = new Objects.AVCAPI.DeletePed.DeletePedimentos();
            //apiResponse
            ObjectResponseAPI apiResponse = new ObjectResponseAPI();

            // LoadObjectDeletePedimentos supplies the request body. Its numero_avc is reused
            // further down for the status and message rows, so the request object must stay in
            // scope for the whole method.
            dataRequestObject = LoadObjectDeletePedimentos(idAVC, lstIdAVCDetalle);
            LoginInfo li = LoginInfo.CurrentLoginInfo;

            //Buscar info de api para eliminar pedimentos
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(li);
            // The API endpoint is configured data looked up by the fixed code "DELPEDAVC" rather
            // than hard-coded, and the lookup yields a nullable id.
            int? externalAPI = externalAPIBLL.GetAPIId("DELPEDAVC");
            if (!externalAPI.HasValue)
            {
            }
            ExternalAPI externalApi = externalAPIBLL.Select(externalAPI.Value);
            if (externalApi == null)
            {
            }
            else
            {
                // NullValueHandling.Ignore leaves null properties out of the payload entirely
                // instead of sending them as JSON nulls. The serialized text is stored in Data on
                // the API record that CallAPI receives.
                externalApi.Data = JsonConvert.SerializeObject(dataRequestObject, Newtonsoft.Json.Formatting.Indented,
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }

            //Insert DocumentReference

            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
            // The identifier carries only IdAVC, so EnsureReference resolves the document
            // reference from the AVC alone.
            Objects.DocumentIdentifier documentIdentifier = new Objects.DocumentIdentifier();
            documentIdentifier.IdAVC = idAVC;
            Objects.DocumentReference documentReference = documentReferenceBLL.EnsureReference(documentIdentifier);

            // Linking the API record to the document reference ties this call to the AVC.
            externalApi.IdDocumentReference = documentReference.IdDocumentReference;

            //LLamar a la API            
            try
            {
                // When CallAPI returns null, the switch is skipped and apiResponse goes back
                // exactly as constructed, with no Valid or Message assigned here.
                var response = externalAPIBLL.CallAPI(externalApi);
                if (response != null)
                {
                    switch (response.StatusCode)
                    {
                        case HttpStatusCode.OK:
                            // A 200 reply with empty content or another content type sets nothing
                            // and falls through to the return. The comparison is exact, so a
                            // header such as "application/json; charset=utf-8" does not match.
                            if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                            {
                                var responseJSObject = JsonConvert.DeserializeObject<Objects.AVCAPI.ResponseDeletePedimentos>(response.Content);
                                apiResponse.Valid = true;
                                apiResponse.Message = responseJSObject.mensaje;

                                AVCStatusANAM avcStatus = new AVCStatusANAM();
                                StatusANAMAVCBLL statusANAMAVCBLL = new StatusANAMAVCBLL(li);

                                // The numeric form of the status is stored in the status row. For
                                // example, OK becomes "200", while the message row below stores
                                // the enum name "OK".
                                int code = (int)response.StatusCode;

                                avcStatus.IdAVC = idAVC;
                                avcStatus.Active = true;
                                avcStatus.NumeroAVC = dataRequestObject.numero_avc;
                                avcStatus.Code = code.ToString();
                                avcStatus.Status = responseJSObject.mensaje;
                                avcStatus.UrlDetail = string.Empty;
                                avcStatus.CreationDate = DateTime.Now;
                                avcStatus.ModifiedDate = DateTime.Now;

                                //Insert Status ANAM
                                var idAVCStatusANAM = statusANAMAVCBLL.InsertStatusANAMAVC(avcStatus);

                                // The message row records which ExternalAPI produced it, plus the
                                // agency validation and request JSON that came back under
                                // folio_validacion.
                                MessageAVCBLL messageAVCBLL = new MessageAVCBLL(li);

                                AVCMessage avcMessage = new AVCMessage();
                                avcMessage.Active = true;
                                avcMessage.IdAVC = idAVC;
                                avcMessage.NumeroAVC = dataRequestObject.numero_avc;
                                avcMessage.IdExternalAPI = externalApi.IdExternalAPI;
                                // A delete reply carries no issue or expiry date, so both are
                                // stored as null on the message.
                                avcMessage.FechaEmision = null;
                                avcMessage.FechaVigencia = null;

                                avcMessage.ValidacionAgencia = responseJSObject.folio_validacion.validacion_agencia;
                                avcMessage.PeticionJson = responseJSObject.folio_validacion.peticion_json;

                                avcMessage.Code = response.StatusCode.ToString();
                                avcMessage.Message = responseJSObject.mensaje;
                                avcMessage.Error = false;
                                avcMessage.CreationDate = DateTime.Now;
                                avcMessage.ModifiedDate = DateTime.Now;

                                //Insert Mensaje
                                var idAVCMessage = messageAVCBLL.InsertMessageAVC(avcMessage);


                                //Obtener AVCDetalle
                                IList<AVCDetalle> lstAVCDetail = new List<AVCDetalle>();

                                // Explicit ids are loaded one at a time with
                                // SelectAVCDetailbyIdDetail. An empty list switches to loading
                                // every detail of the AVC with SelectAVCDetailbyAVC.
                                if (lstIdAVCDetalle.Count > 0)
                                {
                                    foreach (var idAVCDetalle in lstIdAVCDetalle)
                                    {
                                        AVCDetalle avcDetail = new AVCDetalle();
                                        avcDetail = SelectAVCDetailbyIdDetail(idAVCDetalle);
                                        lstAVCDetail.Add(avcDetail);
                                    }
                                }
                                else
                                {
                                    lstAVCDetail = SelectAVCDetailbyAVC(idAVC);
                                }

                                //Update detail action
                                if (lstAVCDetail.Count > 0)
                                {
                                    foreach (var avcDetail in lstAVCDetail)
                                    {
                                        // "B"[0] is the char 'B'. Each detail is saved on its own
                                        // through UpdateAVCDetailAction, with a fresh modification
                                        // time.
                                        avcDetail.Action = "B"[0];
                                        avcDetail.ModifiedDate = DateTime.Now;
                                        UpdateAVCDetailAction(avcDetail);
                                    }

                                }

                                //Eliminar el AVC si no se encuentra el numero 

                                ObjectResponseAPI objectResponseAPI = new ObjectResponseAPI();
                                // After the delete, the AVC is queried again through GetAVCAPI to
                                // see whether the remote side still knows its number.
                                objectResponseAPI = GetAVCAPI(idAVC);

                                // Only a non-null, invalid result whose message contains this
                                // exact not-found text counts as a full deletion. Any other
                                // outcome, including a valid result, takes the else branch.
                                if (objectResponseAPI != null && !objectResponseAPI.Valid && objectResponseAPI.Message.Contains("No se encontró ningún aviso de cruce con el numero"))
                                {
                                    StatusAVCMLBLL statusAVCMLBLL = new StatusAVCMLBLL(li);
                                    string code1 = "NEWNS";
                                    // The id of the "NEWNS" status is looked up by code so the AVC
                                    // can be moved back to that status.
                                    int? idStatusAVML1 = statusAVCMLBLL.SelectStatusAVCMLByCode(code1).IdStatusAVCML;

                                    DateTime dateAML;
                                    dateAML = System.DateTime.Now;


                                    // Only the id, status id and date are set on this AVC
                                    // instance, which is all UpdateStatusML receives.
                                    AVC avc = new AVC();
                                    avc.IdAVC = idAVC;
                                    avc.IdLastStatusAVCML = idStatusAVML1;
                                    avc.ModifiedStatusML = dateAML;
                                    UpdateStatusML(avc);

                                    avcStatus = new AVCStatusANAM();
                                    avcStatus.IdAVC = idAVC;
                                    avcStatus.Active = true;
                                    avcStatus.NumeroAVC = dataRequestObject.numero_avc;
                                    // The code "404" is fixed here, independent of the HTTP
                                    // status, to mark in the status history that the whole AVC was
                                    // removed. The text includes the AVC number.
                                    avcStatus.Code = "404";
                                    avcStatus.Status = "Se ha eliminado el aviso de cruce: " + dataRequestObject.numero_avc;
                                    avcStatus.UrlDetail = string.Empty;
                                    avcStatus.CreationDate = DateTime.Now;
                                    avcStatus.ModifiedDate = DateTime.Now;

                                    int idAVCStatusANAM_2 = statusANAMAVCBLL.InsertStatusANAMAVC(avcStatus);

                                    // The AVC's number, issue date and expiry date are cleared.
                                    // Its last ANAM status points to the "404" row just inserted,
                                    // not the 200 row, and its last message points to the message
                                    // inserted above.
                                    AVC avcDelete = new AVC();
                                    avcDelete.NumeroAVC = null;
                                    avcDelete.FechaEmision = null;
                                    avcDelete.FechaVigencia = null;
                                    avcDelete.ValidacionAgencia = responseJSObject.folio_validacion.validacion_agencia;
                                    avcDelete.IdLastStatusANAMAVC = idAVCStatusANAM_2;
                                    avcDelete.ModifiedStatusANAM = DateTime.Now;
                                    avcDelete.IdAVC = idAVC;
                                    avcDelete.ModifiedDate = DateTime.Now;
                                    avcDelete.IdLastMessage = idAVCMessage;
                                    UpdateAVCResponse(avcDelete);
                                }
                                else
                                {
                                    // When the AVC still exists remotely, its last ANAM status
                                    // points to the 200 row and only the agency validation,
                                    // timestamps and last message are updated.
                                    AVC avcUpdateSuccess = new AVC();
                                    avcUpdateSuccess.IdLastStatusANAMAVC = idAVCStatusANAM;
                                    avcUpdateSuccess.ModifiedStatusANAM = DateTime.Now;
                                    avcUpdateSuccess.IdAVC = idAVC;
                                    avcUpdateSuccess.ModifiedDate = DateTime.Now;
                                    avcUpdateSuccess.IdLastMessage = idAVCMessage;

                                    avcUpdateSuccess.ValidacionAgencia = responseJSObject.folio_validacion.validacion_agencia;

                                    UpdateValidacionAgencia(avcUpdateSuccess);

                                }
                            }
                            break;
                        // The 422 code is written as a cast because the check is on the raw status
                        // value. Only JSON bodies are parsed, and any other content leaves
                        // apiResponse unchanged.
                        case (HttpStatusCode)422:
                            if (response.ContentType == "application/json")
                            {
                                // The body is read as a dynamic JSON object. Missing keys come
                                // back as null, which drives the branch order below.
                                dynamic dynObj = JsonConvert.DeserializeObject(response.Content);
                                var msg = dynObj["mensaje"];
                                var detailA = dynObj["detail"];
                                var errMsg = dynObj["error"];
                                // Branches are tried in this order: a "detail" that has child
                                // tokens (an array or object) gives the fixed text "Error de
                                // validacion JSON". Otherwise a "mensaje" key gives the detail of
                                // the parsed Mensaje. Otherwise a scalar or empty "detail" gives
                                // its text, then "error" gives its text, and as a last resort the
                                // whole body is used. For example, {"detail":"x"} has no children
                                // and no "mensaje", so Message becomes "x", while
                                // {"detail":[{"a":1}]} becomes the fixed text.
                                if (detailA != null && detailA.HasValues)
                                {
                                    Objects.AVCAPI.Log log = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = "Error de validacion JSON";
                                }
                                else if (msg != null)
                                {
                                    Objects.AVCAPI.Mensaje mensaje = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = mensaje.detail;
                                }
                                else if (detailA != null && !detailA.HasValues)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = detailA.ToString();
                                }
                                else if (errMsg != null)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = errMsg.ToString();
                                }
                                else
                                {
                                    // Neither "detail", "mensaje" nor "error" is present, so the
                                    // raw JSON text is returned as the message.
                                    apiResponse.Valid = false;
                                    apiResponse.Message = dynObj.ToString();
                                }

                            }
                            break;
                        // A 401 reply uses the same body-to-message mapping and branch order as
                        // the 422 case.
                        case HttpStatusCode.Unauthorized:
                            if (response.ContentType == "application/json")
                            {
                                dynamic dynObj = JsonConvert.DeserializeObject(response.Content);
                                var msg = dynObj["mensaje"];
                                var detailA = dynObj["detail"];
                                var errMsg = dynObj["error"];
                                // As in the 422 case, a structured "detail" takes precedence over
                                // "mensaje".
                                if (detailA != null && detailA.HasValues)
                                {
                                    Objects.AVCAPI.Log log = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = "Error de validacion JSON";
                                }
                                else if (msg != null)
                                {
                                    Objects.AVCAPI.Mensaje mensaje = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = mensaje.detail;
                                }
                                else if (detailA != null && !detailA.HasValues)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = detailA.ToString();
                                }
                                else if (errMsg != null)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = errMsg.ToString();
                                }
                                else
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = dynObj.ToString();
                                }

                            }
                            break;
                        // A 404 from the delete call itself uses the same mapping. This is
                        // separate from the not-found check on the later GetAVCAPI result.
                        case HttpStatusCode.NotFound:
                            if (response.ContentType == "application/json")
                            {
                                dynamic dynObj = JsonConvert.DeserializeObject(response.Content);
                                var msg = dynObj["mensaje"]; var detailA = dynObj["detail"];
                                var errMsg = dynObj["error"];
                                // Same branch order as in the cases above.
                                if (detailA != null && detailA.HasValues)
                                {
                                    Objects.AVCAPI.Log log = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = "Error de validacion JSON";
                                }
                                else if (msg != null)
                                {
                                    Objects.AVCAPI.Mensaje mensaje = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = mensaje.detail;
                                }
                                else if (detailA != null && !detailA.HasValues)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = detailA.ToString();
                                }
                                else if (errMsg != null)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = errMsg.ToString();
                                }
                                else
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = dynObj.ToString();
                                }

                            }
                            break;
                        // A 400 reply is mapped the same way. A non-JSON body leaves apiResponse
                        // unchanged.
                        case HttpStatusCode.BadRequest:
                            if (response.ContentType == "application/json")
                            {
                                dynamic dynObj = JsonConvert.DeserializeObject(response.Content);
                                var msg = dynObj["mensaje"]; var detailA = dynObj["detail"];
                                var errMsg = dynObj["error"];
                                // Same branch order as in the cases above.
                                if (detailA != null && detailA.HasValues)
                                {
                                    Objects.AVCAPI.Log log = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = "Error de validacion JSON";
                                }
                                else if (msg != null)
                                {
                                    Objects.AVCAPI.Mensaje mensaje = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = mensaje.detail;
                                }
                                else if (detailA != null && !detailA.HasValues)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = detailA.ToString();
                                }
                                else if (errMsg != null)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = errMsg.ToString();
                                }
                                else
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = dynObj.ToString();
                                }

                            }
                            break;
                        // Any other status uses the same JSON mapping, so a new status needs its
                        // own case only when it must be handled differently.
                        default:
                            if (response.ContentType == "application/json")
                            {
                                dynamic dynObj = JsonConvert.DeserializeObject(response.Content);
                                var msg = dynObj["mensaje"]; var detailA = dynObj["detail"];
                                var errMsg = dynObj["error"];
                                // Same branch order as in the cases above.
                                if (detailA != null && detailA.HasValues)
                                {
                                    Objects.AVCAPI.Log log = JsonConvert.DeserializeObject<Objects.AVCAPI.Log>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = "Error de validacion JSON";
                                }
                                else if (msg != null)
                                {
                                    Objects.AVCAPI.Mensaje mensaje = JsonConvert.DeserializeObject<Objects.AVCAPI.Mensaje>(response.Content);
                                    apiResponse.Valid = false;
                                    apiResponse.Message = mensaje.detail;
                                }
                                else if (detailA != null && !detailA.HasValues)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = detailA.ToString();
                                }
                                else if (errMsg != null)
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = errMsg.ToString();
                                }
                                else
                                {
                                    apiResponse.Valid = false;
                                    apiResponse.Message = dynObj.ToString();
                                }

                            }
                            break;
                    }
                }
                // Every path through the switch, including the null-response path, returns the
                // same apiResponse instance.
                return apiResponse;
            }
            catch (Exception ex)
            {
                //apiResponse
                int idErrorLog;
                // ErrorLog.Insert returns the id of the log entry. The message puts that id first,
                // so id 57 with "Timeout" gives "57 Timeout", which lets a user quote the id.
                idErrorLog = ErrorLog.Insert(ex);
                apiResponse.Valid = false;
                apiResponse.Message = idErrorLog.ToString() + " " + ex.Message;
                return apiResponse;
            }
        }

        #endregion

    }
}
