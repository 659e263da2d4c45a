/*
 * Sends a delete request for one AVC to the external API registered under the key "DELETEAVC",
 * then records the result locally. The payload from LoadObjectDeleteAVC is serialized into the API
 * record's Data and linked to the AVC's document reference before ExternalAPIBLL makes the call.
 * On a 200 JSON reply it inserts a status row and a message row, marks every detail line with
 * action 'N', sets the ML status to the one coded "NEWNS", and clears the AVC's number, dates and
 * agency validation. Any other status only fills the returned ObjectResponseAPI with a message
 * taken from the error body. An exception from the call or from the success handling is written to
 * ErrorLog, and its id is put in front of the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using SupplyTrack.Services;
using System.ServiceModel;
using SupplyTrack.DataServices;
using SupplyTrack;
using SupplyTrack.Objects.OrderDetail;
using RestSharp;
using SupplyTrack.Objects.AVCAPI;
using Newtonsoft.Json;


namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL, int, AVC>
    {
        // eliminar AVC
        public ObjectResponseAPI SendDeteleAVCAPI(int idAVC)
        {
            // This instance is replaced by the result of LoadObjectDeleteAVC before it is used, so
            // it only gives the variable its type.
            DeleteAVC AVCAPI = new DeleteAVC();

            // The same ResponseAPI object is returned on every path, so the early returns below
            // hand back its constructed state with no Valid or Message assigned here.
            ObjectResponseAPI ResponseAPI = new ObjectResponseAPI();

            AVCAPI = LoadObjectDeleteAVC(idAVC);

            LoginInfo oLoginInfo = LoginInfo.CurrentLoginInfo;

            ExternalAPIBLL oExternalAPIBLL = new ExternalAPIBLL(oLoginInfo);

            // GetAPIId looks up the configured endpoint by its key, and null means none is
            // registered; the method then returns without calling anything or writing any rows.
            int? id = oExternalAPIBLL.GetAPIId("DELETEAVC");
            if (id == null)
            {
                return ResponseAPI;
            }

            // The id can exist while Select finds no record, which is a second reason to return
            // before any request is built.
            var api = oExternalAPIBLL.Select((int)id);
            if (api == null)
            {
                return ResponseAPI;
            }

            // NullValueHandling.Ignore leaves null properties of the DeleteAVC payload out of the
            // JSON instead of sending them as null. Indented only adds whitespace.
            api.Data = JsonConvert.SerializeObject(AVCAPI, Formatting.Indented,
                                     new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            //Creacion/Obtener referencias del documento
            DocumentReferenceBLL DocumentReferenceBLL = new DocumentReferenceBLL(oLoginInfo);
            // Only IdAVC is set on the identifier, so the document reference that EnsureReference
            // resolves is keyed by this AVC alone.
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = idAVC;

            DocumentReference DocumentReference = DocumentReferenceBLL.EnsureReference(di);
            // The reference id must be on the api record before CallAPI runs, so the call is tied
            // to this AVC's document. This step runs outside the try, so its exceptions reach the
            // caller instead of ErrorLog.
            api.IdDocumentReference = DocumentReference.IdDocumentReference;

            try
            {
                // If CallAPI returns null, the switch is skipped and ResponseAPI is returned
                // unchanged.
                IRestResponse response = oExternalAPIBLL.CallAPI(api);
                if (response != null)
                {
                    // The enum is cast to its numeric value so the integer cases match, for
                    // example HttpStatusCode.OK becomes 200.
                    switch ((int)response.StatusCode)
                    {
                        case 200:

                            // The content type is compared by exact string equality, so a 200
                            // labelled "application/json; charset=utf-8", or one with an empty
                            // body, skips all local updates and returns ResponseAPI as
                            // constructed.
                            if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                            {
                                // The reply's mensaje becomes the message shown to the caller and
                                // is also stored on both the status row and the message row.
                                ResponseDeleteAVC objResponse = JsonConvert.DeserializeObject<ResponseDeleteAVC>(response.Content);
                                ResponseAPI.Valid = true;
                                ResponseAPI.Message = objResponse.mensaje;

                                AVCStatusANAM StatusANAMAVC = new AVCStatusANAM();
                                StatusANAMAVCBLL StatusANAMAVCBLL = new StatusANAMAVCBLL(oLoginInfo);

                                // The status row stores the numeric code as text ("200"), while
                                // the message row below stores the enum name ("OK").
                                int Code = (int)response.StatusCode;

                                StatusANAMAVC.IdAVC = idAVC;
                                StatusANAMAVC.Active = true;
                                StatusANAMAVC.NumeroAVC = AVCAPI.numero_avc;
                                StatusANAMAVC.Code = Code.ToString();
                                StatusANAMAVC.Status = objResponse.mensaje;
                                StatusANAMAVC.UrlDetail = string.Empty; ;
                                StatusANAMAVC.CreationDate = System.DateTime.Now;
                                StatusANAMAVC.ModifiedDate = System.DateTime.Now;

                                // The returned id is later written to the AVC as
                                // IdLastStatusANAMAVC, so this insert must run before
                                // UpdateAVCResponse.
                                int IdStatusANAMAVC = StatusANAMAVCBLL.InsertStatusANAMAVC(StatusANAMAVC);

                                MessageAVCBLL MessageAVCBLL = new MessageAVCBLL(oLoginInfo);
                                AVCMessage MessageAVC = new AVCMessage();

                                MessageAVC.Active = true;
                                MessageAVC.IdAVC = idAVC;
                                MessageAVC.NumeroAVC = AVCAPI.numero_avc;
                                MessageAVC.IdExternalAPI = api.IdExternalAPI;
                                // The message row leaves both dates null, in line with the AVC
                                // fields cleared further down.
                                MessageAVC.FechaEmision = null;
                                MessageAVC.FechaVigencia = null;
                                // Both values come from the nested folio_validacion object. If the
                                // reply lacks it, the exception is caught below and returned as an
                                // invalid response, but the status row above is already inserted.
                                MessageAVC.ValidacionAgencia = objResponse.folio_validacion.validacion_agencia;
                                MessageAVC.PeticionJson = objResponse.folio_validacion.peticion_json;
                                MessageAVC.Code = response.StatusCode.ToString();
                                MessageAVC.Message = objResponse.mensaje;
                                MessageAVC.Error = false;
                                MessageAVC.CreationDate = System.DateTime.Now;
                                MessageAVC.ModifiedDate = System.DateTime.Now;
                                // This id becomes the AVC's IdLastMessage, so the insert must come
                                // before UpdateAVCResponse.
                                int IdMessageAVC = MessageAVCBLL.InsertMessageAVC(MessageAVC);

                                IList<AVCDetalle> lstDetalleAVC = new List<AVCDetalle>();
                                lstDetalleAVC = SelectAVCDetailbyAVC(idAVC);

                                // An AVC with no detail lines skips this loop, and the ML and ANAM
                                // updates still run.
                                if (lstDetalleAVC.Count > 0)
                                {
                                    foreach (AVCDetalle item in lstDetalleAVC)
                                    {
                                        // Each line is saved on its own through
                                        // UpdateAVCDetailAction with a fresh ModifiedDate, one
                                        // call per line.
                                        item.Action = 'N';
                                        item.ModifiedDate = System.DateTime.Now;
                                        UpdateAVCDetailAction(item);
                                    }

                                }

                                StatusAVCMLBLL StatusAVCMLBLL = new StatusAVCMLBLL(oLoginInfo);
                                string code = "NEWNS";
                                // The ML status is found by its code "NEWNS", and only its
                                // IdStatusAVCML is kept for the AVC update.
                                int IdLastStatusAVCML = StatusAVCMLBLL.SelectStatusAVCMLByCode(code).IdStatusAVCML;


                                //Actualizar los campos del estatus ML
                                DateTime dateStatusML = DateTime.Now;
                                // A fresh AVC carries only the id, the new ML status id and its
                                // timestamp into UpdateStatusML, not a loaded copy of the record.
                                AVC objAVCML = new AVC();
                                objAVCML.IdAVC = idAVC;
                                objAVCML.IdLastStatusAVCML = IdLastStatusAVCML;
                                objAVCML.ModifiedStatusML = dateStatusML;
                                UpdateStatusML(objAVCML); 

                                //Actualizar los campos del estatus de ANAM
                                AVC objAVC2 = new AVC();
                                // NumeroAVC, FechaEmision, FechaVigencia and ValidacionAgencia are
                                // set to null explicitly. The same object links the AVC to the
                                // status and message rows inserted above.
                                objAVC2.NumeroAVC = null;
                                objAVC2.FechaEmision = null;
                                objAVC2.FechaVigencia = null;
                                objAVC2.ValidacionAgencia = null;
                                objAVC2.IdLastStatusANAMAVC = IdStatusANAMAVC;
                                objAVC2.ModifiedStatusANAM = DateTime.Now;
                                objAVC2.IdAVC = idAVC;
                                objAVC2.ModifiedDate = DateTime.Now;
                                objAVC2.IdLastMessage = IdMessageAVC;
                                UpdateAVCResponse(objAVC2); 

                            }                        

                            // When the 200 body does not pass the JSON check, the case ends here
                            // without writing anything.
                            break;

                        // The branch order decides the message. A "detail" holding an array or
                        // object gives the fixed text "Error de validacion JSON". Otherwise a
                        // "mensaje" key gives the detail property of the Mensaje type. Otherwise a
                        // scalar "detail" gives its own text, for example {"detail":"Not found"}
                        // gives "Not found". Then comes "error", and last the whole body as text.
                        case 422:

                            // A 422 without a JSON content type leaves ResponseAPI unchanged.
                            if (response.ContentType == "application/json")
                            {
                                //Parametrizar la respuesta del error
                                var value = JsonConvert.DeserializeObject<dynamic>(response.Content);

                                if (value["detail"] != null && value["detail"].HasValues)
                                {
                                    // The body is parsed again into the Log type here. The caller
                                    // only receives the fixed message.
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = "Error de validacion JSON";

                                }
                                else if (value["mensaje"] != null)
                                {
                                    // When "mensaje" is present, the text still comes from the
                                    // Mensaje type's detail property, not from mensaje itself.
                                    Mensaje objResponse = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = objResponse.detail;


                                }
                                else if (value["detail"] != null && !value["detail"].HasValues)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["detail"].ToString();


                                }
                                else if (value["error"] != null)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["error"].ToString();


                                }
                                else
                                {
                                    ResponseAPI.Valid = false;
                                    // No known key matched, so the whole parsed body, converted to
                                    // text, becomes the message.
                                    ResponseAPI.Message = value.ToString();

                                }

                            }
                            break;

                        // A 401 body goes through the same branch order as the 422 case, and a
                        // non-JSON 401 returns ResponseAPI unchanged.
                        case 401:

                            if (response.ContentType == "application/json")
                            {
                                //Parametrizar la respuesta del error
                                var value = JsonConvert.DeserializeObject<dynamic>(response.Content);

                                if (value["detail"] != null && value["detail"].HasValues)
                                {
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = "Error de validacion JSON";

                                }
                                else if (value["mensaje"] != null)
                                {
                                    Mensaje objResponse = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = objResponse.detail;


                                }
                                else if (value["detail"] != null && !value["detail"].HasValues)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["detail"].ToString();


                                }
                                else if (value["error"] != null)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["error"].ToString();


                                }
                                else
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value.ToString();

                                }

                            }
                            break;

                        // A 404 uses the same parsing as 422 and 401, with the same fixed text for
                        // a structured "detail".
                        case 404:

                            if (response.ContentType == "application/json")
                            {
                                //Parametrizar la respuesta del error
                                var value = JsonConvert.DeserializeObject<dynamic>(response.Content);

                                if (value["detail"] != null && value["detail"].HasValues)
                                {
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = "Error de validacion JSON";

                                }
                                else if (value["mensaje"] != null)
                                {
                                    Mensaje objResponse = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = objResponse.detail;


                                }
                                else if (value["detail"] != null && !value["detail"].HasValues)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["detail"].ToString();


                                }
                                else if (value["error"] != null)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["error"].ToString();


                                }
                                else
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value.ToString();

                                }

                            }
                            break;
                        // A 400 is handled with the same branch order, so the caller cannot tell
                        // these statuses apart by the message alone.
                        case 400:

                            if (response.ContentType == "application/json")
                            {
                                //Parametrizar la respuesta del error
                                var value = JsonConvert.DeserializeObject<dynamic>(response.Content);

                                if (value["detail"] != null && value["detail"].HasValues)
                                {
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = "Error de validacion JSON";

                                }
                                else if (value["mensaje"] != null)
                                {
                                    Mensaje objResponse = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = objResponse.detail;


                                }
                                else if (value["detail"] != null && !value["detail"].HasValues)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["detail"].ToString();


                                }
                                else if (value["error"] != null)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["error"].ToString();


                                }
                                else
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value.ToString();

                                }

                            }
                            break;
                        // Any other status, including other 2xx codes and server errors, is parsed
                        // the same way. None of these paths writes status or message rows or
                        // changes the AVC.
                        default:

                            if (response.ContentType == "application/json")
                            {
                                //Parametrizar la respuesta del error
                                var value = JsonConvert.DeserializeObject<dynamic>(response.Content);

                                if (value["detail"] != null && value["detail"].HasValues)
                                {
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = "Error de validacion JSON";

                                }
                                else if (value["mensaje"] != null)
                                {
                                    Mensaje objResponse = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = objResponse.detail;


                                }
                                else if (value["detail"] != null && !value["detail"].HasValues)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["detail"].ToString();


                                }
                                else if (value["error"] != null)
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value["error"].ToString();


                                }
                                else
                                {
                                    ResponseAPI.Valid = false;
                                    ResponseAPI.Message = value.ToString();

                                }

                            }
                            break;
                    }
                  
                }
                // On every path that does not throw, this returns the object with only the fields
                // the matching branch assigned.
                return ResponseAPI;
            }
            catch (Exception e)
            {
                // ErrorLog.Insert returns the id of the logged error. The message becomes "<id>
                // <exception message>", for example "57 The operation has timed out".
                int IdError = SupplyTrack.Objects.ErrorLog.Insert(e);
                ResponseAPI.Valid = false;
                ResponseAPI.Message = IdError.ToString()+" "+e.Message;
                return ResponseAPI;
            }
        }
    }
}
