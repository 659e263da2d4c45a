/*
 * Keeps an authorization token on record for each RFC returned by FielBLL.SelectAllFIELAVC, and
 * asks an external API for a new one when none is in date. TaskTokenByRFC walks the FIEL records
 * and checks each RFC's active TokenByRFC rows against today's date. It calls GetToken when no row
 * is listed or when a row's date window does not cover today. GetToken looks up the API registered
 * as GETTOKENAVC, fills in the FIEL's ANAM credentials and calls it. On an OK JSON reply it
 * deactivates the RFC's active rows and then inserts the new 60-day token; any other JSON reply is
 * reduced to a message in the returned ObjectResponseAPI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Utils;
using Brimelor.Shared;
using SupplyTrack.Objects.AVCAPI;
using Newtonsoft.Json;
using RestSharp;
using SupplyTrack.Objects.Reports;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for TokenByRFC rows. It adds a deactivation call and the token refresh flow
    /// to the generic Select and Insert inherited from GenericBLL.
    /// </summary>
    public class TokenByRFCBLL : GenericBLL<TokenByRFC, TokenByRFCDAL, int, TokenByRFC>
    {
        public TokenByRFCBLL(LoginInfo li) : base(li) { }


        /// <summary>
        /// Works through a fresh TokenByRFCDAL rather than the base class's data access, and passes
        /// the id straight through. The row is kept and only marked inactive, so later Select calls
        /// that filter on Active = true no longer return it.
        /// </summary>
        public void UpdateDeActiveTokenByRFC(int idTokenByRFC)
        {
            TokenByRFCDAL TokenByRFCDAL = new TokenByRFCDAL();
            TokenByRFCDAL.UpdateDeActiveTokenByRFC(idTokenByRFC);
        }

        /// <summary>
        /// Runs the scheduled refresh for every FIEL record. GetToken's return value is ignored
        /// here, so its outcome reaches the caller only through the messages GetToken writes to
        /// control.Log.
        /// </summary>
        public void TaskTokenByRFC(TaskControl control)
        {
            // These empty lists are placeholders that the following calls replace; they only keep
            // the variables non-null before the try block.
            IList<FIEL> fiels = new List<FIEL>();
            FielBLL FielBLL = new FielBLL(li);

            IList<TokenByRFC> lstTokenByRFC = new List<TokenByRFC>();

            try
            {
                // This load sits inside the try, so a failure here logs one message and no RFC is
                // processed.
                fiels = FielBLL.SelectAllFIELAVC(-1);

                foreach (var item in fiels)
                {
                    // The object acts as the lookup example: only active rows for this RFC are
                    // wanted.
                    TokenByRFC objTokenByRFC = new TokenByRFC();
                    objTokenByRFC.Active = true;
                    objTokenByRFC.RFC = item.RFC;

                    // The list is reassigned on each pass, so it only ever holds the rows for the
                    // RFC currently being checked.
                    lstTokenByRFC = Select(objTokenByRFC);

                    if (lstTokenByRFC.Count > 0)
                    {
                        foreach (var itemToken in lstTokenByRFC)
                        {
                            // Both ends are inclusive. A token issued on day 0 gets FinalDate day
                            // 60 in GetToken, so it is reported active through day 60 and renewed
                            // on day 61. When no row covers today, a future-dated row also ends up
                            // in the else branch.
                            if (itemToken.InitDate <= DateTime.Today && itemToken.FinalDate >= DateTime.Today)
                            {
                                control.Log.AddMessage("El token para el RFC " + item.RFC + " aun esta activo");
                            }
                            else
                            {
                                // This runs once for each listed row whose window misses today.
                                // GetToken replaces all active rows for the RFC each time it
                                // succeeds, so several stale rows can lead to several API calls in
                                // one run.
                                GetToken(item, control);
                            }
                        }
                    }
                    else
                    {
                        // No active row exists for this RFC, so a token is requested straight
                        // away.
                        GetToken(item, control);
                    }
                }
            }
            catch (Exception E)
            {
                // The message is built from a resource format string with the exception text as
                // its only argument.
                control.Log.AddMessage(string.Format(Resources.SupplyTrack.TipoCambioError, E.Message));
            }
        }
        /// <summary>
        /// Requests one token for the given FIEL and reports the outcome in an ObjectResponseAPI.
        /// control may be null, since every log write here is guarded, so callers outside the
        /// scheduled task can use this method directly. Valid and Message are set only in the
        /// branches below; any other path returns the object as newly constructed.
        /// </summary>
        public ObjectResponseAPI GetToken(FIEL objFIEL, TaskControl control)
        {
            ObjectResponseAPI objectResponseAPI = new ObjectResponseAPI();

            // Uses the static current login rather than the instance's li. The API calls and the
            // RequiredBy value therefore follow whoever is logged in at call time.
            LoginInfo lir = LoginInfo.CurrentLoginInfo;
            ExternalAPIBLL oqb = new ExternalAPIBLL(lir);
            int? idAPI = oqb.GetAPIId("GETTOKENAVC");
            if (idAPI == null)
            {
                //Error
            }

            // The lookup by name and this Select both run before the try block, so their
            // exceptions are not caught here and pass to the caller.
            ExternalAPI api = oqb.Select(idAPI.Value);
            if (api == null)
            {
                //Error
            }
            else
            {
                // The credentials are written onto the ExternalAPI object from Select, so CallAPI
                // sends this FIEL's ANAM user and password.
                api.Username = objFIEL.ANAMUser;
                api.Password = objFIEL.ANAMPassword;
                api.DocType = Brimelor.Shared.Enums.DocumentGeneralType.Avc; // was CCE: GetDynamicParameterValue sends the username and password only for Avc
            }

            try
            {
                // A null response skips the whole switch, and the method returns the untouched
                // response object.
                IRestResponse response = oqb.CallAPI(api);
                if (response != null)
                {
                    switch (response.StatusCode)
                    {
                        case System.Net.HttpStatusCode.OK:
                            // The content type must match the literal string exactly. A header
                            // such as application/json with a charset suffix fails the test, and
                            // the method then returns without setting Valid or Message.
                            if (!String.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                            {
                                ResponseToken responseManifest = JsonConvert.DeserializeObject<ResponseToken>(response.Content);

                                TokenByRFCBLL TokenByRFCBLL = new TokenByRFCBLL(lir);
                                //Inactiva tokens con el mismo RFC
                                TokenByRFC TokenByRFC = new TokenByRFC();
                                // IdRFC stays null and only the RFC text identifies the owner. The
                                // token type and authorization value come straight from the
                                // deserialized reply.
                                TokenByRFC.RFC = objFIEL.RFC;
                                TokenByRFC.IdRFC = null;
                                TokenByRFC.Active = true;
                                TokenByRFC.Authorization = responseManifest.Authorization;
                                TokenByRFC.Token_Type = responseManifest.token_type;
                                TokenByRFC.RequiredBy = lir.Login;
                                TokenByRFC.InitDate = DateTime.Today;
                                // The validity window is fixed at 60 days from today and does not
                                // depend on the reply. TaskTokenByRFC later uses this window to
                                // decide whether to renew.
                                TokenByRFC.FinalDate = TokenByRFC.InitDate.AddDays(60);

                                IList<TokenByRFC> lstTokenByRFC = new List<TokenByRFC>();
                                TokenByRFC objTokenByRFC = new TokenByRFC();
                                objTokenByRFC.RFC = objFIEL.RFC;
                                objTokenByRFC.Active = true;

                                // The active rows are collected before the insert, so the new row
                                // cannot be deactivated by this loop.
                                lstTokenByRFC = TokenByRFCBLL.Select(objTokenByRFC);

                                foreach (var itemTokenByRFC in lstTokenByRFC)
                                {
                                    // Deactivating first and inserting second leaves the new token
                                    // as the only active row this method has written for the RFC.
                                    // Reversing the order would deactivate the fresh token too.
                                    TokenByRFCBLL.UpdateDeActiveTokenByRFC(itemTokenByRFC.IdTokenByRFC);
                                }

                                // The insert runs only after the API call has succeeded, so a
                                // failed request leaves the existing rows as they were.
                                TokenByRFCBLL.Insert(TokenByRFC);

                                if (control != null)
                                {
                                    control.Log.AddMessage("Token Solicitado para RFC: " + objFIEL.RFC);
                                }

                                // This is the only place where Valid is set to true.
                                objectResponseAPI.Valid = true;
                                objectResponseAPI.Message = "Token Solicitado para RFC: " + objFIEL.RFC;
                            }
                            break;
                        // 422 is cast from its number because the HttpStatusCode enum used here
                        // has no named member for it. The JSON branch below has the same structure
                        // as the 401, 404, 400 and default branches.
                        case (System.Net.HttpStatusCode)422:
                            if (response.ContentType == "application/json")
                            {

                                // With a JSON object body, indexing a missing key returns null, so
                                // each of the three lookups is tested for null below.
                                dynamic dynData = JsonConvert.DeserializeObject(response.Content);
                                dynamic mensaje = dynData["mensaje"];
                                dynamic detail = dynData["detail"];
                                dynamic error = dynData["error"];

                                // HasValues is true when detail has child tokens, such as an
                                // object or array of validation errors. That case gets a fixed
                                // message, and the deserialized Log is not used further.
                                if (detail != null && detail.HasValues)
                                {
                                    //el error de JSON
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    Mensaje m = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = m.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string strError = detail.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else if (error != null)
                                {
                                    string strError = error.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else
                                {
                                    string strError = dynData.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }

                                if (control != null)
                                {
                                    // The raw reply body is logged whichever branch produced the
                                    // message.
                                    control.Log.AddMessage("Error al obtener el token " + response.Content);
                                }
                            }

                            break;
                        // This is the same parsing chain as the 422 branch, applied to a 401
                        // reply.
                        case System.Net.HttpStatusCode.Unauthorized:
                            if (response.ContentType == "application/json")
                            {

                                // An invalid JSON body throws here, and the outer catch turns the
                                // exception into an ErrorLog entry.
                                dynamic dynData = JsonConvert.DeserializeObject(response.Content);
                                dynamic mensaje = dynData["mensaje"];
                                dynamic detail = dynData["detail"];
                                dynamic error = dynData["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    //el error de JSON
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    Mensaje m = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = m.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string strError = detail.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else if (error != null)
                                {
                                    string strError = error.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else
                                {
                                    string strError = dynData.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }

                                if (control != null)
                                {
                                    control.Log.AddMessage("Error al obtener el token " + response.Content);
                                }
                            }

                            break;
                        // This is the same parsing chain as the 422 branch, applied to a 404
                        // reply.
                        case System.Net.HttpStatusCode.NotFound:
                            if (response.ContentType == "application/json")
                            {

                                dynamic dynData = JsonConvert.DeserializeObject(response.Content);
                                dynamic mensaje = dynData["mensaje"];
                                dynamic detail = dynData["detail"];
                                dynamic error = dynData["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    //el error de JSON
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    Mensaje m = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = m.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string strError = detail.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else if (error != null)
                                {
                                    string strError = error.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else
                                {
                                    string strError = dynData.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }

                                if (control != null)
                                {
                                    control.Log.AddMessage("Error al obtener el token " + response.Content);
                                }
                            }

                            break;
                        // This is the same parsing chain as the 422 branch, applied to a 400
                        // reply.
                        case System.Net.HttpStatusCode.BadRequest:
                            if (response.ContentType == "application/json")
                            {

                                dynamic dynData = JsonConvert.DeserializeObject(response.Content);
                                dynamic mensaje = dynData["mensaje"];
                                dynamic detail = dynData["detail"];
                                dynamic error = dynData["error"];

                                if (detail != null && detail.HasValues)
                                {
                                    //el error de JSON
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    Mensaje m = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = m.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string strError = detail.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else if (error != null)
                                {
                                    string strError = error.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else
                                {
                                    string strError = dynData.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }

                                if (control != null)
                                {
                                    control.Log.AddMessage("Error al obtener el token " + response.Content);
                                }
                            }

                            break;
                        // Every other status code, including other 2xx and 5xx codes, goes through
                        // the same parsing chain. A non-JSON reply leaves the result unset.
                        default:
                            if (response.ContentType == "application/json")
                            {

                                dynamic dynData = JsonConvert.DeserializeObject(response.Content);
                                dynamic mensaje = dynData["mensaje"];
                                dynamic detail = dynData["detail"];
                                dynamic error = dynData["error"];

                                // The same order of checks applies: a structured detail first,
                                // then mensaje, then a plain detail, then error, then the whole
                                // body.
                                if (detail != null && detail.HasValues)
                                {
                                    //el error de JSON
                                    Log log = JsonConvert.DeserializeObject<Log>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = "Error de validacion JSON";
                                }
                                else if (mensaje != null)
                                {
                                    Mensaje m = JsonConvert.DeserializeObject<Mensaje>(response.Content);
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = m.detail;
                                }
                                else if (detail != null && !detail.HasValues)
                                {
                                    string strError = detail.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else if (error != null)
                                {
                                    string strError = error.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }
                                else
                                {
                                    string strError = dynData.ToString();
                                    objectResponseAPI.Valid = false;
                                    objectResponseAPI.Message = strError;
                                }

                                if (control != null)
                                {
                                    control.Log.AddMessage("Error al obtener el token " + response.Content);
                                }
                            }
                            break;
                    }
                }

                // The same object is returned whether it was filled in by the switch or left at
                // its defaults.
                return objectResponseAPI;
            }
            catch (Exception ex)
            {
                // ErrorLog.Insert returns an id, and the caller sees that id prefixed to the
                // exception text, for example "42 timeout", so it can be matched with the stored
                // error record.
                int id = ErrorLog.Insert(ex);
                objectResponseAPI.Valid = false;
                objectResponseAPI.Message = id.ToString() + " " + ex.Message;
                return objectResponseAPI;
            }
        }
    }
}
