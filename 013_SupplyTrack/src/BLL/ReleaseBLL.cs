/*
 * The partial ReleaseBLL class holds three pieces of release logic. The first checks release
 * confirmation XML to tell whether a line repeats an earlier line of the same document. The second
 * looks up releases scoped to this instance's company. The third runs a fixed sequence of detail
 * updates and master status changes for a release.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using XmlV2Class.Release_Confirmation;
using System.Xml;

namespace SupplyTrack.BLL
{
    public partial class ReleaseBLL : GenericBLL<Release, SupplyTrack.DAL.ReleaseDAL, int, ReleaseFinder>
    {
        /// <summary>
        /// Returns false only when the confirmation at index duplicates an earlier entry of the
        /// same document; true means the entry is kept. The whole XmlDocument is reparsed from
        /// InnerXml, and only the first EventReleaseConfirmations group is searched, with index
        /// taken as a position in that group.
        /// </summary>
        private Boolean ValidConfirmedReleaseDuplicate(XmlDocument xmlDoc, EventConfirmation objEventConfirmation, int index)
        {
            Release_Confirmation2 objReleaseConfirmation = XmlV2Class.Release_Confirmation.Release_Confirmation2.LoadFromString(xmlDoc.InnerXml);
            EventReleaseConfirmationsType objEventReleaseConfirmations = objReleaseConfirmation.EventReleaseConfirmations.First;
            IList<EventConfirmation> objEventConfirmationsList = new List<EventConfirmation>();
            
            EventConfirmation objDuplicatedEventConfirmation = null;
            //OBJETIVO: ENCONTRAR LAS LINEAS ANTERIORES DEL MISMO ENVIO PARA EL MISMO RELEASE
            //SI SE ENCUENTRA ALGUNA LINEA ENTONCES REVISO SI SE CONFIRMÓ LO MISMO, SI ES ASI ENTONCES NO LA GUARDO PORQUE ES DUPLICAR EL MISMO MENSAJE
            
            //Get list of EventConfirmation to check
            for (int i = index - 1; i >= 0; i--)
            {
                // Scans backwards from index - 1 and stops at the nearest earlier entry with the
                // same release number, order number, item, first date and first quantity. For
                // index 3, entries 2, 1 and 0 are tried in that order. For index 0 nothing is
                // scanned and the method returns true.
                if (objEventReleaseConfirmations.EventReleaseConfirmation[i].ReleaseEvent.First.ReleaseNumber.Value == objEventConfirmation.ReleaseEvent.First.ReleaseNumber.Value
                    && objEventReleaseConfirmations.EventReleaseConfirmation[i].ReleaseEvent.First.OrderNumber.Value == objEventConfirmation.ReleaseEvent.First.OrderNumber.Value
                    && objEventReleaseConfirmations.EventReleaseConfirmation[i].ReleaseEvent.First.Item.Value == objEventConfirmation.ReleaseEvent.First.Item.Value
                    && objEventReleaseConfirmations.EventReleaseConfirmation[i].ReleaseEvent.First.Release_Item2.First.Date.First.Value == objEventConfirmation.ReleaseEvent.First.Release_Item2.First.Date.First.Value
                    && objEventReleaseConfirmations.EventReleaseConfirmation[i].ReleaseEvent.First.Release_Item2.First.Quantity.First.Value == objEventConfirmation.ReleaseEvent.First.Release_Item2.First.Quantity.First.Value)
                {
                    objDuplicatedEventConfirmation = objEventReleaseConfirmations.EventReleaseConfirmation[i];
                    break;
                }
            }

            if (objDuplicatedEventConfirmation == null)
                return true;

            // Only the nearest match is compared, and it counts as a duplicate only if its first
            // and final confirmation dates and quantities all equal the current ones. If entry 2
            // matches the key but differs in final quantity, the result is true even when entry 0
            // has identical confirmations.
            if (objDuplicatedEventConfirmation.FirstConfirmation.First.ConfirmationDate.First.Value == objEventConfirmation.FirstConfirmation.First.ConfirmationDate.First.Value
                && objDuplicatedEventConfirmation.FirstConfirmation.First.ConfirmationQuantity.First.Value == objEventConfirmation.FirstConfirmation.First.ConfirmationQuantity.First.Value
                && objDuplicatedEventConfirmation.FinalConfirmation.First.ConfirmationDate.First.Value == objEventConfirmation.FinalConfirmation.First.ConfirmationDate.First.Value
                && objDuplicatedEventConfirmation.FinalConfirmation.First.ConfirmationQuantity.First.Value == objEventConfirmation.FinalConfirmation.First.ConfirmationQuantity.First.Value)
            {
                return false;
            }
            else
            {
                return true;
            }

           
        }
        /// <summary>
        /// Select release by idRelease and part number
        /// </summary>
        /// <param name="objParam"></param>
        /// <returns></returns>
        public IList<Release> getReleaseByIdReleaseAndPartNum(Release objParam)
        {
            try
            {

                // Overwrites the caller's IdCompany with this instance's idCompany, so the query
                // is scoped to that company whatever the caller set.
                objParam.IdCompany = idCompany;
                DAL.ReleaseDAL objReleaseDAL = new DAL.ReleaseDAL();
                IList<Release> lstRelease = objReleaseDAL.SelectReleaseByIdReleaseAndPartNum(objParam);
                return lstRelease;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException("Error: An error occured while accessing to Data Base", ex.InnerException);
            }
        }
        /// <summary>
        /// Confirma todos los releaseDetail del master release como Authorized
        /// </summary>
        /// <param name="IdRelease"></param>
        public Boolean ConfirmAuthorizeAllReleaseDetail(int IdRelease)
        {
            Boolean result = true;
            ReleaseBLL objRelease = new ReleaseBLL(li);
            ReleaseDetailBLL objReleaseDetail = new ReleaseDetailBLL(li);
            ReleaseDetail objParam = new ReleaseDetail();
            try
            {

                //AUTHORIZE DETAIL
                objParam.IdRelease = IdRelease;
                // The order is fixed: the detail update runs first, then status A on the master,
                // then the final-confirmation update of the details, then status AF.
                objReleaseDetail.UpdateReleaseConfirmationWhenIsClosed(objParam);

                //AUTHORIZE MASTER
                UpdateStatus(IdRelease, "A", string.Empty, null, null);

                //Cerrar los que no estan confirmado en Delivery Schedule

                objReleaseDetail.UpdateReleaseFinalConfirmationWhenIsConfirmed(IdRelease);


                
                //AUTHORIZE FINAL CONFIRMATION MASTER
                UpdateStatus(IdRelease, "AF", string.Empty, null, null);
            }
            catch (Exception ex)
            {
                result = false;
                throw ex;
            }

            return result;
        }

    }
}
