/*
 * Script-callable web service that deletes, sends and fetches AVC records and their detail lines,
 * and obtains a token for a FIEL. Each web method takes a JSON array of strings, parses the first
 * entry or all entries as integer ids, and passes them to business-layer objects built from the
 * login info this instance holds. The delete methods first ask AttachedFileAVCBLL for a pedimento
 * linked to the AVC; a non-empty answer blocks the delete and is appended to a localized
 * "CannotDeleteAVC" message. The API variants return the business layer's own response, while the
 * ML variants delete directly and build their response themselves, turning exceptions into an
 * invalid response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using SupplyTrack.Objects;
using System.Text;
using System.Data.SqlClient;
using SupplyTrack.DAO;
using BrimelorD.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SupplyTrack.BLL;
using System.Globalization;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class AVC : System.Web.Services.WebService
    {
        /// <summary>
        /// Read once, when the service object is created, and handed to every business object built
        /// in the methods below.
        /// </summary>
        LoginInfo li = LoginInfo.CurrentLoginInfo;

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI DeletePedAVCAPIM(string param)
        {
            // param must be a JSON array of strings, such as ["12","15"]; every entry goes through
            // int.Parse, so a non-numeric entry throws FormatException, and an empty array makes
            // items[0] throw.
            string[] items = JsonConvert.DeserializeObject<string[]>(param);

            // Any session culture containing "en", such as "en-GB", selects en-US and anything
            // else selects es-MX; a missing "culture" session entry throws on ToString.
            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            CultureInfo ci = CultureInfo.CreateSpecificCulture(culture);

            AttachedFileAVCBLL blles = new AttachedFileAVCBLL(li);
            AVCBLL avcBll = new AVCBLL(li);
            AVCDetalle avcDetail = new AVCDetalle();

            IList<int> lIdAVCDetail = new List<int>();
            foreach (var i in items)
            {
                lIdAVCDetail.Add(int.Parse(i));
            }

            // Only the first detail id is looked up, so the AVC id sent with the whole id list
            // comes from that one detail.
            avcDetail = avcBll.SelectAVCDetailbyIdDetail(int.Parse(items[0]));

            string value = string.Empty;
            value = blles.SelectPedimentoByIdAVC(avcDetail.IdAVC);
            ObjectResponseAPI lObjectResponse = new ObjectResponseAPI();
            // A null or empty result means no pedimento is linked to the AVC, so the delete
            // request goes to the business layer; otherwise the pedimento value is shown in the
            // refusal message.
            if (String.IsNullOrEmpty(value))
            {
                lObjectResponse = avcBll.SendDetelePedimentosAVCAPI(avcDetail.IdAVC, lIdAVCDetail);
            }
            else
            {
                lObjectResponse.Valid = false;
                lObjectResponse.Message = Resources.SupplyTrack.ResourceManager.GetString("CannotDeleteAVC", ci) + " " + value;
            }
            return lObjectResponse;
        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI DeletePedAVCMLM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);
            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            CultureInfo ci = CultureInfo.CreateSpecificCulture(culture);

            AVCBLL avcBll = new AVCBLL(li);

            AttachedFileAVCBLL attachedAVCBLL = new AttachedFileAVCBLL(li);
            AVCDetalle avcDetail = new AVCDetalle();
            ObjectResponseAPI ObjectResponse = new ObjectResponseAPI();
            // Runs outside the try block, so a bad id or a failed lookup here propagates to the
            // caller instead of becoming an invalid response.
            avcDetail = avcBll.SelectAVCDetailbyIdDetail(int.Parse(items[0]));

            IList<int> lIdAVCDetail = new List<int>();
            try
            {
                string value = string.Empty;
                value = attachedAVCBLL.SelectPedimentoByIdAVC(avcDetail.IdAVC);
                if (String.IsNullOrEmpty(value))
                {
                    // Details are deleted one id at a time in array order; an exception stops the
                    // loop and is reported by the catch below, leaving the details already deleted
                    // as they are.
                    foreach (var itm in items)
                    {
                        avcBll.DeleteAVCDetails(int.Parse(itm));
                    }

                    //Verificar el último status
                    //Si AVC -> En modificacion no fue enviada  Y AVCDetail esta borrado a Finalizado enviar
                    Objects.AVC avcFull = new Objects.AVC();
                    avcFull = avcBll.SelectAVCbyIdAVC(avcDetail.IdAVC);

                    StatusAVCMLBLL bllStatus = new StatusAVCMLBLL(li);
                    StatusAVCML lStatus = new StatusAVCML();
                    lStatus = bllStatus.SelectStatusAVCML(avcFull.IdLastStatusAVCML);

                    var codeStatus = lStatus.Code;
                    // The status check only applies when the AVC's last ML status is "MODNS"; any
                    // other status just gets the success response.
                    if (codeStatus == "MODNS")//Modificado no enviado
                    {
                        //Verificar el detalle del AVC
                        bool allDeleted = true;
                        IList<AVCDetalle> lAVCDetalle = new List<AVCDetalle>();
                        lAVCDetalle = avcBll.SelectAVCDetailbyAVC(avcDetail.IdAVC);
                        // allDeleted starts true and is cleared by any detail whose Action is not
                        // 'E'; for actions E, E, A it ends false, and an empty detail list leaves
                        // it true, so the status still changes.
                        if (lAVCDetalle.Count > 0)
                        {
                            foreach (var avcDetalle in lAVCDetalle)
                            {
                                if (avcDetalle.Action != 'E')
                                {
                                    allDeleted = false;
                                }
                            }
                        }

                        if (allDeleted)//Pasar a Finalizado no enviado {SENTD}
                        {
                            var codeStatusAVCML = "SENTD";
                            Objects.AVC avcStatus = new Objects.AVC();
                            // The SENTD code is resolved to its status id, and a new AVC object
                            // carries only that id, the current local time and the AVC id into
                            // UpdateStatusML.
                            avcStatus.IdLastStatusAVCML = bllStatus.SelectStatusAVCMLByCode(codeStatusAVCML).IdStatusAVCML;
                            DateTime now = DateTime.Now;
                            avcStatus.ModifiedStatusML = now;
                            avcStatus.IdAVC = avcDetail.IdAVC;
                            avcBll.UpdateStatusML(avcStatus);
                        }
                    }

                    ObjectResponse.Valid = true;
                    ObjectResponse.Message = "Se borraron los detalles de ML...";

                }
                else
                {
                    ObjectResponse.Valid = false;
                    ObjectResponse.Message = Resources.SupplyTrack.ResourceManager.GetString("CannotDeleteAVC", ci) + " " + value;
                }
            }
            catch (Exception ex)
            {
                ObjectResponse.Valid = false;
                ObjectResponse.Message = "Ocurrio un error al borrar los detalles: " + ex.Message;
            }

            return ObjectResponse;
        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI DeleteAVCAPIM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);

            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            CultureInfo ci = CultureInfo.CreateSpecificCulture(culture);

            AttachedFileAVCBLL blles = new AttachedFileAVCBLL(li);
            AVCBLL avcBll = new AVCBLL(li);


            // Unlike the detail methods, the first array entry here is the AVC id itself.
            int idAVC = int.Parse(items[0]);
            string value = string.Empty;
            value = blles.SelectPedimentoByIdAVC(idAVC);
            ObjectResponseAPI lObjectResponse = new ObjectResponseAPI();
            if (String.IsNullOrEmpty(value))
            {
                lObjectResponse = avcBll.SendDeteleAVCAPI(idAVC);
            }
            else
            {
                lObjectResponse.Valid = false;
                lObjectResponse.Message = Resources.SupplyTrack.ResourceManager.GetString("CannotDeleteAVC", ci) + " " + value;
            }
            return lObjectResponse;

        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI DeleteAVCMLM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);
            string culture = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            CultureInfo ci = CultureInfo.CreateSpecificCulture(culture);

            AVCBLL avcBll = new AVCBLL(li);
            AttachedFileAVCBLL attachedAVCBLL = new AttachedFileAVCBLL(li);
            ObjectResponseAPI ObjectResponse = new ObjectResponseAPI();
            // Parsed outside the try block, so a malformed id throws instead of producing an
            // invalid response.
            int idAVC = int.Parse(items[0]);
            try
            {
                string value = string.Empty;
                value = attachedAVCBLL.SelectPedimentoByIdAVC(idAVC);
                if (String.IsNullOrEmpty(value))
                {

                    // Runs only after the pedimento check returned nothing; the whole AVC is
                    // deleted by id through the business layer.
                    avcBll.DeleteAVC(idAVC);
                    ObjectResponse.Valid = true;
                    ObjectResponse.Message = "Se eliminó el AVC de ML...";
                }
                else
                {
                    ObjectResponse.Valid = false;
                    ObjectResponse.Message = Resources.SupplyTrack.ResourceManager.GetString("CannotDeleteAVC", ci) + " " + value;
                }
            }
            catch (Exception ex)
            {
                ObjectResponse.Valid = false;
                ObjectResponse.Message = "Ocurrio un error al borrar el AVC: " + ex.Message;
            }

            return ObjectResponse;
        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI SendAVCAPIM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);

            AVCBLL avcBll = new AVCBLL(li);

            Objects.AVC avc = new Objects.AVC();
            int idAVC = int.Parse(items[0]);
            // The AVC is loaded only to find its last ML status id, which then gives the status
            // code that picks the send operation.
            avc = avcBll.SelectAVCbyIdAVC(idAVC);

            StatusAVCMLBLL bllStatus = new StatusAVCMLBLL(li);
            StatusAVCML lStatus = new StatusAVCML();
            lStatus = bllStatus.SelectStatusAVCML(avc.IdLastStatusAVCML);
            var codeStatus = lStatus.Code;
            ObjectResponseAPI lObjectResponse = new ObjectResponseAPI();
            // "MODNS" sends an update and "NEWNS" sends a new AVC; any other code matches no case
            // and returns a freshly constructed ObjectResponseAPI with its default values.
            switch (codeStatus)
            {
                case "MODNS"://Modificado no enviado
                    lObjectResponse = avcBll.SendUpdateAVCAPI(idAVC);
                    break;
                case "NEWNS"://Nuevo no enviado
                    lObjectResponse = avcBll.SendAVCAPI(idAVC);
                    break;
            }

            return lObjectResponse;
        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI SendPedAVCAPIM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);

            AVCBLL avcBll = new AVCBLL(li);

            AVCDetalle avcDetail = new AVCDetalle();

            // Every array entry is a detail id; all of them are sent together under the AVC of the
            // first detail.
            IList<int> lIdAVCDetail = new List<int>();
            foreach (var i in items)
            {
                lIdAVCDetail.Add(int.Parse(i));
            }

            // As in the delete methods, only the first detail id is used to find the parent AVC.
            avcDetail = avcBll.SelectAVCDetailbyIdDetail(int.Parse(items[0]));
            ObjectResponseAPI lObjectResponse;
            lObjectResponse = avcBll.SendPedimentosAVCAPI(avcDetail.IdAVC, lIdAVCDetail);
            return lObjectResponse;
        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI GetAVCAPIM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);
            AVCBLL avcBll = new AVCBLL(li);

            int idAVC = int.Parse(items[0]);
            // Only the first array entry is read, as the AVC id; the business layer builds the
            // whole response.
            ObjectResponseAPI lObjectResponse = avcBll.GetAVCAPI(idAVC);
            return lObjectResponse;
        }

        [WebMethod(EnableSession = true)]
        public ObjectResponseAPI GetTokenANAM(string param)
        {
            string[] items = JsonConvert.DeserializeObject<string[]>(param);
            TokenByRFCBLL tokenByRFCBLL = new TokenByRFCBLL(li);
            FielBLL fielBLL = new FielBLL(li);

            // The first array entry is a FIEL id; the finder filters on that id and on Active
            // being true.
            int IdFiel = int.Parse(items[0]);
            FIELFinder findFIEL = new FIELFinder();
            findFIEL.IdFIEL = IdFiel;
            findFIEL.Active = true;
            IList<FIEL> lFIEL = new List<FIEL>();
            lFIEL = fielBLL.Select(findFIEL);

            // lFIEL[0] throws when no active FIEL matches the id; the first match is passed to
            // GetToken with null as its second argument, and its response is returned unchanged.
            ObjectResponseAPI lObjectResponse = tokenByRFCBLL.GetToken(lFIEL[0], null);
            return lObjectResponse;
        }

    }
}
