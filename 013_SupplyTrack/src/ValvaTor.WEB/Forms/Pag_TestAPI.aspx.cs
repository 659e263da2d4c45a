/*
 * Each button on this page runs one call to an external API, plus one that only shows a generated
 * salt and hash. The API handlers share a path: read the current LoginInfo, turn a fixed key into
 * an API id with ExternalAPIBLL, load that ExternalAPI record, sometimes set its Data payload,
 * then attach the id of a document reference obtained for the fixed IdAVC value 6 before calling
 * CallAPI inside a try block. Failures inside the try become ValvaTorValidationException. Handlers
 * share no state with one another beyond the login each one reads for itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using ValvaTor.BLL;
using ValvaTor.Objects;
using ValvaTor.Exceptions;
using ValvaTor.Tools;
using System.Net;
using RestSharp;
using RestSharp.Serializers;
using Newtonsoft.Json;


namespace ValvaTor.WEB.Forms

{
    public partial class Pag_TestAPI : ValvaTor.WEB.Forms.ValvaTorPage
    {
        /// <summary>
        /// Nothing is prepared on load, so every handler builds its own business objects from
        /// LoginInfo.CurrentLoginInfo when its button is clicked and keeps nothing between clicks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A salt from PasswordTool is fed into the hash of the text box contents, so the salt has
        /// to exist before the hash is computed; neither value is stored, both are only shown.
        /// </summary>
        protected void btnGeneratePass_Click(object sender, EventArgs e)
        {
            string salt = PasswordTool.CreateSalt(5);
            string hash = PasswordTool.CreatePasswordHash(txtPass.Text, salt);
            // txtPass.Text goes in with no check, so an empty box is passed to the hash as it is,
            // and the result overwrites whatever lblMensaje held before.
            lblMensaje.Text = "SALT: " + salt + " Hash: " + hash;
        }
        /// <summary>
        /// Requests a token through the API keyed "GETTOKENAVC" and, when a response arrives,
        /// stores its authorization as a new active TokenByRFC after switching off the active
        /// tokens found for the signing RFC of the AVC tied to the document reference.
        /// </summary>
        protected void btnToken_Click(object sender, EventArgs e)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;

            /*Obtain Url*/
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(login);
            // GetAPIId returns a nullable id; with no id the handler returns at once, showing no
            // message and changing nothing.
            int? id = externalAPIBLL.GetAPIId("GETTOKENAVC");
            if (!id.HasValue)
            {
                return;
            }

            // The loaded record is checked on its own, and a null record also ends the handler
            // silently, before any document reference is requested.
            ExternalAPI objexternalAPI = externalAPIBLL.Select(id.Value);
            if (objexternalAPI == null)
            {
                return;
            }

            // The identifier carries only IdAVC = 6, the same fixed value every API handler on
            // this page passes, and the reference it returns supplies both the id attached to the
            // call and, further down, the AVC to look up.
            DocumentReferenceBLL dra = new DocumentReferenceBLL(login);
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = 6;
            DocumentReference doc = dra.EnsureReference(di);

            // The reference id goes onto the API record before CallAPI so the outgoing call
            // carries it.
            objexternalAPI.IdDocumentReference = doc.IdDocumentReference;




            /* Token */

            try
            {
                // CallAPI sits inside the try, so an exception from it or from any later step
                // (deserialization, the AVC lookup, the token updates or the insert) reaches the
                // catch below.
                IRestResponse response = externalAPIBLL.CallAPI(objexternalAPI);

                // A null response skips the whole block: no token is added and no existing token
                // is switched off.
                if (response != null)
                {
                    // The body is deserialized without looking at the status code or content type,
                    // and only Authorization and token_type are copied from it into the new token.
                    ValvaTor.Objects.AVCAPI.ResponseToken responseTokenAVC = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.ResponseToken>(response.Content);
                    TokenByRFCBLL tokenbyRFCBLL = new TokenByRFCBLL(login);
                    TokenByRFC newToken = new TokenByRFC();
                    newToken.Active = true;
                    newToken.Authorization = responseTokenAVC.Authorization;
                    newToken.Token_Type = responseTokenAVC.token_type;
                    // RequiredBy records the Login of the user whose session clicked the button.
                    newToken.RequiredBy = login.Login;
                    // DateTime.Today has no time part, so InitDate is midnight of the current day;
                    // FinalDate is sixty days later, e.g. a token made on day 0 ends on day 60.
                    newToken.InitDate = DateTime.Today;
                    newToken.FinalDate = newToken.InitDate.AddDays(60);

                    //obtenemos le avc
                    AVCBLL AVCBLL = new AVCBLL(login);
                    AVC AVCFirma = new AVC();

                    // doc.IdAVC is nullable and .Value throws when it is null; that exception is
                    // caught and rewrapped like the others. The AVC created on the line above is
                    // replaced by this result.
                    AVCFirma = AVCBLL.SelectAVCbyIdAVC(doc.IdAVC.Value);

                    //actualizamos a false todo los anteriores del usuario y guardamos la nueva info de tokenByrfc
                    IList<TokenByRFC> tokenByRFCList = new List<TokenByRFC>();
                    // The filter object sets only IdRFC, taken from the AVC's IdRFCFirma, and
                    // Active = true, and is passed to Select as the search criteria.
                    TokenByRFC tokenbyRFCObj = new TokenByRFC();
                    tokenbyRFCObj.IdRFC = AVCFirma.IdRFCFirma;
                    tokenbyRFCObj.Active = true;
                    tokenByRFCList = tokenbyRFCBLL.Select(tokenbyRFCObj);

                    // The list was read before Insert, so the token about to be added can't be
                    // among the ones switched off here; an empty list means nothing is
                    // deactivated.
                    foreach (TokenByRFC tokenByRFC in tokenByRFCList)
                    {
                        tokenbyRFCBLL.UpdateDeActiveTokenByRFC(tokenByRFC.IdTokenByRFC);
                    }

                    // Insert runs only after every deactivation has returned, so if one of them
                    // throws, the new token is never written.
                    tokenbyRFCBLL.Insert(newToken);
                }
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new exception; the original type and stack
                // trace are not passed along.
                throw new ValvaTorValidationException(ex.Message);
            }


        }


        /// <summary>
        /// Builds a PostAVC payload from fixed literals, sends it through the API keyed "POSTAVC"
        /// and, by status code, deserializes the body into the matching response or error type.
        /// </summary>
        protected void btnSendAVC_Click(object sender, EventArgs e)
        {
            /*  Request Send AVC */

            //Model
            ValvaTor.Objects.AVCAPI.PostAVC postAVC = new ValvaTor.Objects.AVCAPI.PostAVC();

            //Requeridos
            postAVC.aduana = "40";
            // Every required field gets a fixed literal value; nothing typed on the page reaches
            // this payload.
            postAVC.tipo_operacion_id = 1;
            postAVC.modalidad_cruce_id = 1;
            postAVC.tag = "ANAM2022L1234T0000001011";
            postAVC.numero_gafete = "SATGN2018040407000010778";
            postAVC.tipo_documento_id = 1;
            postAVC.fast_id = "12345";
            postAVC.autorizacion = "1234";
            postAVC.datos_adicionales = "Sin datos adicionales";

            // Each list section follows the same steps: a new list, one element with a single
            // field set, then the list assigned to postAVC, so every collection sent holds one
            // entry.
            List<ValvaTor.Objects.AVCAPI.CartasPorte> cartaPorte = new List<Objects.AVCAPI.CartasPorte>();
            ValvaTor.Objects.AVCAPI.CartasPorte cartaporteObj = new Objects.AVCAPI.CartasPorte();
            cartaporteObj.carta_porte = "cartaporte";
            cartaPorte.Add(cartaporteObj);
            postAVC.cartas_porte = cartaPorte;

            List<ValvaTor.Objects.AVCAPI.PedimentosAmericano> pedimentosAmeric = new List<Objects.AVCAPI.PedimentosAmericano>();
            ValvaTor.Objects.AVCAPI.PedimentosAmericano pedimentosAmerObj = new Objects.AVCAPI.PedimentosAmericano();
            pedimentosAmerObj.numero = "pedimentoamericano";
            pedimentosAmeric.Add(pedimentosAmerObj);
            postAVC.pedimentos_americanos = pedimentosAmeric;

            // The customs documents nest two levels deep: the Normal list goes into Pedimentos,
            // Pedimentos into DocumentosAduanales, and that onto postAVC; only the normal
            // pedimento list is filled.
            ValvaTor.Objects.AVCAPI.DocumentosAduanales documpAduanales = new ValvaTor.Objects.AVCAPI.DocumentosAduanales();
            ValvaTor.Objects.AVCAPI.Pedimentos pedimentos = new Objects.AVCAPI.Pedimentos();

            List<ValvaTor.Objects.AVCAPI.Normal> normales = new List<Objects.AVCAPI.Normal>();
            ValvaTor.Objects.AVCAPI.Normal normalObj = new Objects.AVCAPI.Normal();
            normalObj.numero_pedimento = "2000001";
            normalObj.rfc = "RCFA110022AN3";
            normales.Add(normalObj);
            pedimentos.normal = normales;
            documpAduanales.pedimentos = pedimentos;
            postAVC.documentos_aduanales = documpAduanales;

            List<ValvaTor.Objects.AVCAPI.ContenedoresCaja> containers = new List<Objects.AVCAPI.ContenedoresCaja>();
            ValvaTor.Objects.AVCAPI.ContenedoresCaja containerObj = new Objects.AVCAPI.ContenedoresCaja();
            containerObj.contenedor_caja = "533293";
            containers.Add(containerObj);
            postAVC.contenedores_caja = containers;

            List<ValvaTor.Objects.AVCAPI.Candado> candados = new List<Objects.AVCAPI.Candado>();
            ValvaTor.Objects.AVCAPI.Candado candadoObj = new Objects.AVCAPI.Candado();
            candadoObj.candado = "24174563";
            candados.Add(candadoObj);
            postAVC.candados = candados;


            string json = @"{
    ""aduana"": ""01"",
    ""tipo_operacion_id"": 1,
    ""modalidad_cruce_id"": 1,
    ""tag"": ""123456789012345678901234"",
    ""numero_gafete"": ""123456789012345678901234"",
    ""tipo_documento_id"": 1,
    ""fast_id"": ""1234567890132"",
    ""autorizacion"": ""1234"",
    ""datos_adicionales"": ""string"",
    ""cartas_porte"": [
        {
            ""carta_porte"": ""string""
        }
    ],
    ""consolidacion_carga"": {
        ""autorizacion_1"": ""1234"",
        ""autorizacion_2"": ""1234""
    },
    ""pedimentos_americanos"": [
        {
            ""numero"": ""string""
        }
    ],
    ""documentos_aduanales"": {
        ""pedimentos"": {
            ""normal"": [
                {
                    ""autorizacion"": ""1234"",
                    ""numero_pedimento"": ""1234567"",
                    ""rfc"": ""1234567890123""
                }
            ],
            ""parte_2"": [
                {
                    ""autorizacion"": ""1234"",
                    ""numero_pedimento"": ""1234567"",
                    ""consecutivo"": 1,
                    ""rfc"": ""1234567890123""
                }
            ],
            ""copia_simple"": [
                {
                    ""autorizacion"": ""1234"",
                    ""numero_pedimento"": ""1234567"",
                    ""consecutivo"": 1,
                    ""rfc"": ""1234567890123""
                }
            ],
            ""remesa_previo_consolidado"": [
                {
                    ""autorizacion"": ""1234"",
                    ""numero_pedimento"": ""1234567"",
                    ""consecutivo"": 1,
                    ""factura"": ""string"",
                    ""plazo_id"": 1,
                    ""rfc"": ""1234567890123""
                }
            ],
            ""aviso_electronico"": [
                {
                    ""autorizacion"": ""1234"",
                    ""numero_pedimento"": ""1234567"",
                    ""folio"": ""1234567890"",
                    ""plazo_id"": 1,
                    ""consecutivo"": 1,
                    ""rfc"": ""1234567890123""
                }
            ]
        },
        ""arribo_transito"": {
            ""aduana_inicio"": ""1"",
            ""avc_inicio_transito"": ""123456789012345678901234"",
            ""pedimentos"": {
                ""normal"": [
                    {
                        ""autorizacion"": ""1234"",
                        ""numero_pedimento"": ""1234567""
                    }
                ],
                ""parte_2"": [
                    {
                        ""autorizacion"": ""1234"",
                        ""numero_pedimento"": ""1234567"",
                        ""consecutivo"": 1
                    }
                ],
                ""remesa_previo_consolidado"": [
                    {
                        ""autorizacion"": ""1234"",
                        ""numero_pedimento"": ""1234567"",
                        ""consecutivo"": 1,
                        ""factura"": ""string"",
                        ""plazo_id"": 1

                    }
                ],
                ""aviso_electronico"": [
                    {
                        ""autorizacion"": ""1234"",
                        ""numero_pedimento"": ""1234567"",
                        ""folio"": ""1234567890"",
                        ""plazo_id"": 1,
                        ""consecutivo"": 1
                    }
                ]
            }
        },
        ""aga_15"": {
            ""folio"": ""string"",
            ""mercancia"": ""string"",
            ""nombre"": ""string"",
            ""apellido_paterno"": ""string"",
            ""apellido_materno"": ""string"",
            ""otros"": ""string""
        },
        ""otros_documentos"": {
            ""folio"": ""string""
        },
        ""cuaderno_ata"": {
            ""numero_cuaderno"": ""string"",
            ""pais_emisor"": ""AFG""
        }
    },
    ""contenedores_caja"": [
        {
            ""contenedor_caja"": ""string""
        }
    ],
    ""candados"": [
        {
            ""candado"": ""string""
        }
    ]
}";

            // This object comes from the literal above and is separate from postAVC; the Data set
            // further down is serialized from postAVC only.
            ValvaTor.Objects.AVCAPI.PostAVC solmeren = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.PostAVC>(json);


            LoginInfo login = LoginInfo.CurrentLoginInfo;

            /*Obtain Url*/
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(login);
            // The key selects which API record, and so which endpoint settings, CallAPI will use.
            int? id = externalAPIBLL.GetAPIId("POSTAVC");
            if (!id.HasValue)
            {
                return;
            }

            ExternalAPI objexternalAPI = externalAPIBLL.Select(id.Value);
            // When the record exists, its Data becomes postAVC as indented JSON with
            // NullValueHandling.Ignore, so a property never assigned above is left out of the body
            // rather than sent as null.
            if (objexternalAPI == null)
            {
                return;
            }
            else
            {
                //Serialize
                objexternalAPI.Data = JsonConvert.SerializeObject((postAVC), Newtonsoft.Json.Formatting.Indented,
                                      new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }


            //Objeect documnetref
            DocumentReferenceBLL dra = new DocumentReferenceBLL(login);
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = 6;
            // The reference id is added to the same record that already holds Data, so the payload
            // and the reference go out together in one call.
            DocumentReference doc = dra.EnsureReference(di);

            objexternalAPI.IdDocumentReference = doc.IdDocumentReference;


            try
            {
                // Everything from the call through the status handling is inside the try, so a
                // malformed body that fails to parse is also rewrapped below.
                IRestResponse response = externalAPIBLL.CallAPI(objexternalAPI);

                if (response != null)
                {

                    // StatusCode is cast to its numeric value so the cases can name plain HTTP
                    // codes; any code not listed, such as 500, passes through the switch with no
                    // effect.
                    switch ((int)response.StatusCode)
                    {
                        case 200:
                            // A 200 body is read only if it is non-empty and its content type
                            // equals "application/json" exactly; a value such as
                            // "application/json; charset=utf-8" does not match this string
                            // comparison, and the body is then skipped.
                            if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                            {
                                ValvaTor.Objects.AVCAPI.ResponsePostAVC data = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.ResponsePostAVC>(response.Content);
                            }

                            break;

                        // The body is parsed untyped and indexed by key, where a missing key gives
                        // null. For example, {"detail":[{...}]} has a detail with children, so Log
                        // is chosen. {"mensaje":"x"} picks Mensaje. {"detail":"text"} has a detail
                        // with no children, so it reaches the last branch and is read as text.
                        case 422:
                            if (response.ContentType == "application/json")
                            {
                                dynamic result = JsonConvert.DeserializeObject(response.Content);
                                dynamic msg = result["mensaje"];
                                dynamic det = result["detail"];

                                // The branches form an else-if chain, so only one target type is
                                // used per body and a detail with children takes precedence over
                                // mensaje.
                                if (det != null && det.HasValues)
                                {
                                    ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                                }
                                else if (msg != null)
                                {
                                    ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                                }
                                else if (det != null && !det.HasValues)
                                {
                                    string errorWhenOn = det.ToString();
                                }
                            }
                            break;

                        // A 401 goes through the same three-way dispatch as a 422, with the same
                        // target types.
                        case 401:
                            if (response.ContentType == "application/json")
                            {
                                dynamic result = JsonConvert.DeserializeObject(response.Content);
                                dynamic msg = result["mensaje"];
                                dynamic det = result["detail"];

                                if (det != null && det.HasValues)
                                {
                                    ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                                }
                                else if (msg != null)
                                {
                                    ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                                }
                                else if (det != null && !det.HasValues)
                                {
                                    string errorWhenOn = det.ToString();
                                }
                            }
                            break;

                        // A 404 also uses the three-way dispatch, so this handler, unlike the get
                        // and delete ones, looks at detail before mensaje.
                        case 404:
                            if (response.ContentType == "application/json")
                            {
                                dynamic result = JsonConvert.DeserializeObject(response.Content);
                                dynamic msg = result["mensaje"];
                                dynamic det = result["detail"];

                                if (det != null && det.HasValues)
                                {
                                    ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                                }
                                else if (msg != null)
                                {
                                    ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                                }
                                else if (det != null && !det.HasValues)
                                {
                                    string errorWhenOn = det.ToString();
                                }
                            }
                            break;
                        // A 400 is dispatched the same way, except that a detail with children is
                        // read as DetailLog instead of Log.
                        case 400:
                            if (response.ContentType == "application/json")
                            {
                                dynamic result = JsonConvert.DeserializeObject(response.Content);
                                dynamic msg = result["mensaje"];
                                dynamic det = result["detail"];

                                if (det != null && det.HasValues)
                                {
                                    ValvaTor.Objects.AVCAPI.DetailLog errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.DetailLog>(response.Content);
                                }
                                else if (msg != null)
                                {
                                    ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                                }
                                else if (det != null && !det.HasValues)
                                {
                                    string errorWhenOn = det.ToString();
                                }
                            }
                            break;
                        // 402 and 403 are named but break at once, which has the same effect as a
                        // code that is not listed.
                        case 402:
                            break;
                        case 403:
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // As in the token handler, only the message of the caught exception is passed on.
                throw new ValvaTorValidationException(ex.Message);
            }


        }
        /// <summary>
        /// Calls the API keyed "GETAVC". No Data is assigned here, so the record is sent as Select
        /// loaded it, with only the reference id added.
        /// </summary>
        protected void btnGetAVC_Click(object sender, EventArgs e)
        {
            /* Get AVC */

            LoginInfo login = LoginInfo.CurrentLoginInfo;

            /*Obtain Url*/
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(login);
            int? id = externalAPIBLL.GetAPIId("GETAVC");
            if (!id.HasValue)
            {
                return;
            }

            ExternalAPI objexternalAPI = externalAPIBLL.Select(id.Value);
            if (objexternalAPI == null)
            {
                return;
            }


            //Objeect documnetref
            DocumentReferenceBLL dra = new DocumentReferenceBLL(login);
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = 6;
            // The same fixed IdAVC 6 is used, so this call carries the same reference id as the
            // other handlers.
            DocumentReference doc = dra.EnsureReference(di);

            objexternalAPI.IdDocumentReference = doc.IdDocumentReference;



            try
            {
                IRestResponse response = externalAPIBLL.CallAPI(objexternalAPI);

                // Only 200, 422 and 404 are handled, and any other status leaves the switch with
                // no effect.
                switch ((int)response.StatusCode)
                {
                    case 200:
                        // As in the send handler, the body is read only for a non-empty body whose
                        // content type is exactly "application/json".
                        if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.ResponseGetAVC.ResponseGetAVC data = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.ResponseGetAVC.ResponseGetAVC>(response.Content);
                        }


                        break;

                    case 422:
                        if (response.ContentType == "application/json")
                        {
                            dynamic result = JsonConvert.DeserializeObject(response.Content);
                            dynamic msg = result["mensaje"];
                            dynamic det = result["detail"];

                            // These two checks are independent rather than else-if, and HasValues
                            // is not consulted. A body holding both detail and mensaje is
                            // deserialized twice, first as Log and then as Mensaje.
                            if (det != null)
                            {
                                ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                            }
                            if (msg != null)
                            {
                                ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                            }
                        }
                        break;


                    case 404:
                        if (response.ContentType == "application/json")
                        {
                            // A 404 JSON body is always read as Mensaje, without inspecting its
                            // keys.
                            ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                throw new ValvaTorValidationException(ex.Message);
            }

        }


        /// <summary>
        /// Sends a DeleteAVC request through the API keyed "DELETEAVC" with one fixed AVC number.
        /// The response handling matches the get handler.
        /// </summary>
        protected void btnDeleteAVC_Click(object sender, EventArgs e)
        {
            /* Delete AVC */

            LoginInfo login = LoginInfo.CurrentLoginInfo;

            /*Obtain Url*/
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(login);
            int? id = externalAPIBLL.GetAPIId("DELETEAVC");
            if (!id.HasValue)
            {
                return;
            }

            ExternalAPI objexternalAPI = externalAPIBLL.Select(id.Value);
            if (objexternalAPI == null)
            {
                return;
            }
            else
            {
                ValvaTor.Objects.AVCAPI.DeleteAVC deleteAVC = new ValvaTor.Objects.AVCAPI.DeleteAVC();

                deleteAVC.numero_avc = "AVC392705202200000000078";

                // Default serializer settings apply here, unlike in the send handler, so a
                // DeleteAVC property left null would be written as null in the body.
                objexternalAPI.Data = JsonConvert.SerializeObject((deleteAVC));
            }

            //Object documnetref
            DocumentReferenceBLL dra = new DocumentReferenceBLL(login);
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = 6;
            DocumentReference doc = dra.EnsureReference(di);

            // The reference is requested after Data is set, so a failure in EnsureReference
            // happens outside the try and is not rewrapped.
            objexternalAPI.IdDocumentReference = doc.IdDocumentReference;




            try
            {
                IRestResponse response = externalAPIBLL.CallAPI(objexternalAPI);

                // The same three codes are handled as in the get handler, with 200 read as
                // ResponseDeleteAVC.
                switch ((int)response.StatusCode)
                {
                    case 200:
                        if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.ResponseDeleteAVC data = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.ResponseDeleteAVC>(response.Content);
                        }


                        break;

                    case 422:
                        if (response.ContentType == "application/json")
                        {
                            dynamic result = JsonConvert.DeserializeObject(response.Content);
                            dynamic msg = result["mensaje"];
                            dynamic det = result["detail"];

                            // detail and mensaje are checked separately, so a body holding both is
                            // read as Log and then again as Mensaje.
                            if (det != null)
                            {
                                ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                            }
                            if (msg != null)
                            {
                                ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                            }
                        }
                        break;

                    case 404:
                        if (response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                throw new ValvaTorValidationException(ex.Message);
            }

        }

        /// <summary>
        /// Posts pedimentos for a fixed AVC number through the API keyed "POSTPEDAVC". The body
        /// starts as a JSON literal listing one entry in each of the five pedimento categories.
        /// </summary>
        protected void btnPostPed_Click(object sender, EventArgs e)
        {
            /* Post Pedimentos - Candados */

            //Model
            string jsonPostPed = @"{
    ""numero_avc"": ""AVC392705202200000000078"",
    ""pedimentos"": {
        ""normal"": [
            {
                ""numero_pedimento"": ""1234567"",
                ""rfc"": ""1234567890123""
            }
        ],
        ""parte_2"": [
            {
                ""numero_pedimento"": ""1234567"",
                ""consecutivo"": 1,
                ""rfc"": ""1234567890123""
            }
        ],
        ""copia_simple"": [
            {
                ""numero_pedimento"": ""1234567"",
                ""consecutivo"": 1,
                ""rfc"": ""1234567890123""
            }
        ],
        ""remesa_previo_consolidado"": [
            {
                ""numero_pedimento"": ""1234567"",
                ""consecutivo"": 1,
                ""factura"": ""string"",
                ""plazo_id"": 1,
                ""rfc"": ""1234567890123""
            }
        ],
        ""aviso_electronico"": [
            {
                ""numero_pedimento"": ""1234567"",
                ""folio"": ""1234567890"",
                ""plazo_id"": 1,
                ""consecutivo"": 1,
                ""rfc"": ""1234567890123""
            }
        ]
    }
}";


            LoginInfo login = LoginInfo.CurrentLoginInfo;

            /*Obtain Url*/
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(login);
            // A missing id or record returns before the literal is deserialized, so bad JSON in it
            // would only surface once both lookups succeed.
            int? id = externalAPIBLL.GetAPIId("POSTPEDAVC");
            if (!id.HasValue)
            {
                return;
            }

            ExternalAPI objexternalAPI = externalAPIBLL.Select(id.Value);
            if (objexternalAPI == null)
            {
                return;
            }
            else
            {
                //Serialize
                ValvaTor.Objects.AVCAPI.PostPedimentos.PostPedimentos postPedimentosAVC = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.PostPedimentos.PostPedimentos>(jsonPostPed);

                // The literal is read into PostPedimentos and serialized again rather than sent as
                // it is. Keys that PostPedimentos does not map are dropped by the default
                // deserializer, and the body goes out compact with null properties written.
                objexternalAPI.Data = JsonConvert.SerializeObject((postPedimentosAVC));

            }


            //Objeect documnetref
            DocumentReferenceBLL dra = new DocumentReferenceBLL(login);
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = 6;
            DocumentReference doc = dra.EnsureReference(di);

            // The reference id is attached last, just before the call, in the same way as in the
            // other handlers.
            objexternalAPI.IdDocumentReference = doc.IdDocumentReference;


            try
            {
                IRestResponse response = externalAPIBLL.CallAPI(objexternalAPI);

                // 200 is read as ResponsePostPedimentos, and 422 and 404 are handled as in the
                // delete-AVC handler.
                switch ((int)response.StatusCode)
                {
                    case 200:
                        if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.ResponsePostPedimentos data = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.ResponsePostPedimentos>(response.Content);
                        }

                        break;

                    case 422:
                        if (response.ContentType == "application/json")
                        {
                            dynamic result = JsonConvert.DeserializeObject(response.Content);
                            dynamic msg = result["mensaje"];
                            dynamic det = result["detail"];

                            // As in the get handler, detail and mensaje are tested independently,
                            // so both types may be deserialized from one body.
                            if (det != null)
                            {
                                ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                            }
                            if (msg != null)
                            {
                                ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                            }
                        }
                        break;

                    case 404:
                        if (response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the call or from parsing the response are rewrapped with their
                // message only.
                throw new ValvaTorValidationException(ex.Message);
            }



        }

        /// <summary>
        /// Deletes pedimentos through the API keyed "DELPEDAVC", giving one "llave" entry per
        /// category for the same fixed AVC number used above.
        /// </summary>
        protected void btnDeletePed_Click(object sender, EventArgs e)
        {
            //Modelo

            string jsonDelPed = @"{
    ""numero_avc"": ""AVC392705202200000000078"",
    ""pedimentos"": {
        ""normal"": [
            {
                ""llave"": ""12345670112340""
            }
        ],
        ""parte_2"": [
            {
                ""llave"": ""12345670112340""
            }
        ],
        ""copia_simple"": [
            {
                ""llave"": ""12345670112340""
            }
        ],
        ""remesa_previo_consolidado"": [
            {
                ""llave"": ""12345670112340""
            }
        ],
        ""aviso_electronico"": [
            {
                ""llave"": ""12345670112340""
            }
        ]
    }
}";

            LoginInfo login = LoginInfo.CurrentLoginInfo;

            /*Obtain Url*/
            ExternalAPIBLL externalAPIBLL = new ExternalAPIBLL(login);
            // The key picks the delete endpoint record, and the rest follows the post-pedimentos
            // handler step for step.
            int? id = externalAPIBLL.GetAPIId("DELPEDAVC");
            if (!id.HasValue)
            {
                return;
            }

            ExternalAPI objexternalAPI = externalAPIBLL.Select(id.Value);
            if (objexternalAPI == null)
            {
                return;
            }
            else
            {
                // The same round trip as for posting applies: the literal becomes
                // DeletePedimentos, and only the fields that type maps reach Data.
                ValvaTor.Objects.AVCAPI.DeletePed.DeletePedimentos deleteAVC = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.DeletePed.DeletePedimentos>(jsonDelPed);

                objexternalAPI.Data = JsonConvert.SerializeObject((deleteAVC));

            }

            //Objeect documnetref
            DocumentReferenceBLL dra = new DocumentReferenceBLL(login);
            DocumentIdentifier di = new DocumentIdentifier();
            di.IdAVC = 6;
            DocumentReference doc = dra.EnsureReference(di);

            // The reference id is set on the record after Data, and both travel in the one CallAPI
            // call below.
            objexternalAPI.IdDocumentReference = doc.IdDocumentReference;



            try
            {
                IRestResponse response = externalAPIBLL.CallAPI(objexternalAPI);

                // A 200 body is read as ResponseDeletePedimentos, while 422 and 404 follow the
                // pattern of the other delete handler.
                switch ((int)response.StatusCode)
                {
                    case 200:
                        if (!string.IsNullOrEmpty(response.Content) && response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.ResponseDeletePedimentos data = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.ResponseDeletePedimentos>(response.Content);
                        }

                        break;

                    case 422:
                        if (response.ContentType == "application/json")
                        {
                            dynamic result = JsonConvert.DeserializeObject(response.Content);
                            dynamic msg = result["mensaje"];
                            dynamic det = result["detail"];

                            // When both keys are present, the body is read once as Log and once as
                            // Mensaje.
                            if (det != null)
                            {
                                ValvaTor.Objects.AVCAPI.Log errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Log>(response.Content);
                            }
                            if (msg != null)
                            {
                                ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                            }
                        }
                        break;

                    case 404:
                        if (response.ContentType == "application/json")
                        {
                            ValvaTor.Objects.AVCAPI.Mensaje errorWhenValid = JsonConvert.DeserializeObject<ValvaTor.Objects.AVCAPI.Mensaje>(response.Content);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // As in every API handler here, the caught exception is replaced by a
                // ValvaTorValidationException holding only its message.
                throw new ValvaTorValidationException(ex.Message);
            }

        }
    }
}
