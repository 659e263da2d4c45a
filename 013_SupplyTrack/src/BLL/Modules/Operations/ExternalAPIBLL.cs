/*
 * Sends a configured outbound HTTP call and records it in a log row. CallAPI first inserts the log
 * row to get its id. It then loads the call's stored parameters, headers and URL parameters,
 * resolves any value starting with '#' through the matching helper, and builds a RestSharp
 * request. CallURL decides whether to send at all and executes the request. CallAPI then updates
 * the same log row with what was sent and received, and passes the response through ErrorCheck,
 * which turns transport failures and 404 replies with a body into validation exceptions. GetAPIId
 * maps a setting key to a configured call id.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using RestSharp;
using SupplyTrack.Exceptions;
using System.Net;
using System.Xml.Serialization;
using System.Linq;
using SupplyTrack.Tools.Serializers;
using System.Xml.Schema;
using SupplyTrack.Tools;
using SupplyTrack.WebReferences.WS_ExternalAPI;
using SupplyTrack.WSNotificationsEngine;

namespace SupplyTrack.BLL
{
    public class ExternalAPIBLL : GenericBLL<ExternalAPI, ExternalAPIDAL, int, ExternalAPI>
    {
        public ExternalAPIBLL(LoginInfo li) : base(li) { }

        public IRestResponse CallAPI(ExternalAPI p_ExternalAPI)
        {
            IRestResponse response;

            // The stored HTTPMethod number is cast straight to RestSharp's Method enum, so stored
            // values must follow that enum's numbering.
            RestRequest request = new RestRequest((Method) p_ExternalAPI.HTTPMethod);

            ExternalAPILogDAL externalAPILogDAL = new ExternalAPILogDAL();
            ExternalAPILog externalAPILog = new ExternalAPILog();

            string strParameterSent = string.Empty;            
            string strHeaderSent = string.Empty;
            
            externalAPILog.IdExternalAPI = p_ExternalAPI.IdExternalAPI;
            externalAPILog.DataSent = p_ExternalAPI.Data;
            externalAPILog.DateSent = DateTime.Now;
            // The log row is inserted before anything is sent so that it exists even if a later
            // step throws. The new id is written back onto the same object so the Update at the
            // end targets this row.
            externalAPILog.IdExternalAPILog = externalAPILogDAL.Insert(externalAPILog);

            ExternalAPIParameterBLL externalAPIParameterBLL = new ExternalAPIParameterBLL(li);
            ExternalAPIParameter externalAPIParameter = new ExternalAPIParameter();
            externalAPIParameter.IdExternalAPI = p_ExternalAPI.IdExternalAPI;
            // The parameter object works as a filter on IdExternalAPI, returning the stored
            // parameters of this call.
            IList<ExternalAPIParameter> externalAPIParameterList = externalAPIParameterBLL.Select(externalAPIParameter);

            if(externalAPIParameterList.Count > 0)
            {
                foreach (ExternalAPIParameter externalAPIParameterRow in externalAPIParameterList)
                {
                    // IndexOf('#') == 0 means the value begins with '#'. Such a value is a
                    // placeholder, resolved from the document reference and this call instead of
                    // being sent literally.
                    if (externalAPIParameterRow.Value != null && externalAPIParameterRow.Value.IndexOf('#') == 0)
                    {
                        externalAPIParameterRow.Value = externalAPIParameterBLL.GetDynamicParameterValue(
                            externalAPIParameterRow.Value, p_ExternalAPI.IdDocumentReference,p_ExternalAPI);
                    }
                    // A row with no ParameterType becomes a plain name/value parameter and is
                    // appended to the log text. For rows a and b with values 1 and 2, the text
                    // becomes "a:1 / b:2".
                    if(!externalAPIParameterRow.ParameterType.HasValue)
                    {                        
                        request.AddParameter(externalAPIParameterRow.Name, externalAPIParameterRow.Value);

                        strParameterSent = string.IsNullOrEmpty(strParameterSent) ? externalAPIParameterRow.Name + ":" + 
                            externalAPIParameterRow.Value : strParameterSent + " / " + externalAPIParameterRow.Name + ":" +
                            externalAPIParameterRow.Value;
                    }
                    else
                    {
                        // A typed row ignores its own Value. For RequestBody, the call's Data
                        // becomes the body under the row's name; any other type adds nothing here.
                        ParameterType ? parameterType = (ParameterType) externalAPIParameterRow.ParameterType;
                        switch (parameterType)
                        {
                            case ParameterType.RequestBody:

                                request.AddParameter(externalAPIParameterRow.Name, p_ExternalAPI.Data, ParameterType.RequestBody);
                                
                                break;
                        }
                        break;
                    }
                }
            }

            ExternalAPIHeaderBLL externalAPIHeaderBLL = new ExternalAPIHeaderBLL(li);
            ExternalAPIHeader externalAPIHeader = new ExternalAPIHeader();
            externalAPIHeader.IdExternalAPI = p_ExternalAPI.IdExternalAPI;
            IList<ExternalAPIHeader> externalAPIHeaderList = externalAPIHeaderBLL.Select(externalAPIHeader);

            if(externalAPIHeaderList.Count > 0)
            {
                foreach (ExternalAPIHeader externalAPIHeaderRow in externalAPIHeaderList)
                {
                    if (externalAPIHeaderRow.Value != null && externalAPIHeaderRow.Value.IndexOf('#') == 0)
                    {
                        // Header placeholders are resolved with the row's Prefix and the document
                        // reference. Every header row is then added to the request and to the log
                        // text.
                        externalAPIHeaderRow.Value = externalAPIHeaderBLL.GetDynamicHeaderValue(externalAPIHeaderRow.Value,
                                                                        externalAPIHeaderRow.Prefix, p_ExternalAPI.IdDocumentReference);
                    }
                    
                    request.AddHeader(externalAPIHeaderRow.Name, externalAPIHeaderRow.Value);
                    
                    strHeaderSent = string.IsNullOrEmpty(strHeaderSent) ? externalAPIHeaderRow.Name + ":" + 
                        externalAPIHeaderRow.Value : strHeaderSent + " / " + externalAPIHeaderRow.Name + ":" +
                        externalAPIHeaderRow.Value;
                }
            }

            ExternalAPIURLParameterBLL externalAPIURLParameterBLL = new ExternalAPIURLParameterBLL(li);
            ExternalAPIURLParameter externalAPIURLParameter = new ExternalAPIURLParameter();
            externalAPIURLParameter.IdExternalAPI = p_ExternalAPI.IdExternalAPI;
            IList<ExternalAPIURLParameter> externalAPIURLParameterList = externalAPIURLParameterBLL.Select(externalAPIURLParameter);

            if(externalAPIURLParameterList.Count > 0)
            {
                // The substituted URL is written back onto p_ExternalAPI. CallURL and the log both
                // see it, and the caller's object still holds it after return.
                p_ExternalAPI.URL = externalAPIURLParameterBLL.ReplaceValueURL(p_ExternalAPI.URL,
                                                 externalAPIURLParameterList, p_ExternalAPI.IdDocumentReference);
            }

            // preserve WebService's old behviour.
            if(p_ExternalAPI.AlwaysMultipartFormData)
            {
                request.AlwaysMultipartFormData = true;
            }

            // This can return null when nothing was sent; the log update below still runs in that
            // case.
            response = CallURL(request, p_ExternalAPI);

            externalAPILog.HeadersSent = strHeaderSent;
            externalAPILog.ParametersSent = strParameterSent;
            externalAPILog.URL = p_ExternalAPI.URL;

            externalAPILog.DateResponse = DateTime.Now;

            // Without a response, the log row keeps only what was sent and the response time.
            // Empty content or error text is stored as null rather than as an empty string.
            if(response != null)
            {
                externalAPILog.DataResponse = !string.IsNullOrEmpty(response.Content) ? response.Content : null;
                externalAPILog.ErrorMessage = !string.IsNullOrEmpty(response.ErrorMessage) ? response.ErrorMessage : null;
                externalAPILog.ContentTypeResponse = response.ContentType;
                externalAPILog.HttpStatusCodeResponse = ((int) response.StatusCode);
                externalAPILog.HttpStatusCodeResponseDes = response.StatusDescription;
                externalAPILog.ResponseStatus = (int) response.ResponseStatus;
            }

            externalAPILogDAL.Update(externalAPILog);
            
            // The log is updated before ErrorCheck, so a failed call is still recorded when
            // ErrorCheck throws.
            return ErrorCheck(response);
        }
        /// <summary>
        /// Throws a validation exception when the URL is empty. Without multipart mode the request
        /// is sent only if Data is non-empty; with multipart mode the request must hold at least
        /// one parameter. For example, multipart off with empty Data returns null without
        /// contacting the server.
        /// </summary>
        public IRestResponse CallURL(RestRequest request, ExternalAPI p_ExternalAPI)
        {
            if (String.IsNullOrEmpty(p_ExternalAPI.URL))
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.URLOfExternalWebServiceError);
            }

            string strResponseCallURL = string.Empty;

            if (
                (!p_ExternalAPI.AlwaysMultipartFormData && (!string.IsNullOrEmpty(p_ExternalAPI.Data))) ||
                (p_ExternalAPI.AlwaysMultipartFormData && (request.Parameters.Count > 0))
                )
            {
                RestClient client = new RestClient(p_ExternalAPI.URL);
                client.Timeout = p_ExternalAPI.TimeOut;

                try
                {
                    IRestResponse response = client.Execute(request);
                    return response;
                }
                catch (WebException)
                {
                }
            }
            // Null means no response was obtained; ErrorCheck passes null through unchanged.
            return null;
        }

        /// <summary>
        /// Returns null unless an application setting exists under wsName. Only the setting's
        /// presence matters, not its value. The first ExternalAPI whose Name equals wsName supplies
        /// the id.
        /// </summary>
        public int ? GetAPIId(string wsName)
        {
            AppSettingsBLL appSettingsBLL = new AppSettingsBLL(li);
            AppSettings appSettings = appSettingsBLL.SelectAppSettingsByKey(wsName);
            if (appSettings != null)
            {
                IList<ExternalAPI> externalAPIList = this.Select(new ExternalAPI() { Name = wsName });
                if (externalAPIList.Count > 0)
                {
                    return externalAPIList[0].IdExternalAPI;
                }
            }
            return null;
        }

        /// <summary>
        /// Only a Completed transfer can return normally. Within it, most status codes, including
        /// 400, 401 and 409 through the default branch, return the response for the caller to
        /// inspect.
        /// </summary>
        public static IRestResponse ErrorCheck(IRestResponse response)
        {
            if (response == null)
            {
                return null;
            }
            switch (response.ResponseStatus)
            {
                case ResponseStatus.Completed:
                    switch (response.StatusCode)
                    {
                        case HttpStatusCode.OK: 
                        case HttpStatusCode.Accepted:
                        case HttpStatusCode.Created:
                        case HttpStatusCode.NoContent: 
                        case HttpStatusCode.Found:
                        case HttpStatusCode.NonAuthoritativeInformation:
                            break;
                        // A 404 with a blank body is returned as is. A 404 with a body throws,
                        // using that body as the message.
                        case HttpStatusCode.NotFound:
                            {
                                if (string.IsNullOrWhiteSpace(response.Content))
                                {
                                    return response;
                                }
                                throw new SupplyTrackValidationException(!string.IsNullOrEmpty(response.Content) ? response.Content :
                                    (!string.IsNullOrEmpty(response.ErrorMessage) ? response.ErrorMessage : ""));
                            }
                        case HttpStatusCode.BadRequest:
                        case HttpStatusCode.Conflict:
                        case HttpStatusCode.Unauthorized:
                        default:
                            break;
                    }
                    break;
                // Aborted, Error, TimedOut and any other non-completed status throw. The message
                // is ErrorMessage if present, otherwise Content, otherwise empty.
                case ResponseStatus.Aborted:
                case ResponseStatus.Error:
                case ResponseStatus.TimedOut:
                default: throw new SupplyTrackValidationException(!string.IsNullOrEmpty(response.ErrorMessage) ? response.ErrorMessage :
                    (!string.IsNullOrEmpty(response.Content) ? response.Content : ""));
            }
            return response;
        }
    }
}
