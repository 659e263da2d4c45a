/*
 * Business logic for prepedimento detail rows, centred on linking them to invoice items and to
 * pedimento partidas and sections. Every method creates a new PrepedimentoDetailDAL, hands it this
 * BLL's mapper, wraps plain ids into a LinkInvoiceImportExport or finder object where the DAL
 * expects one, and forwards the call. The two linked-detail queries also copy the user's culture
 * from the login info. Exceptions are not handled here; they go back to the caller.
 */
#region #using directives

using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Exceptions;
using System.ServiceModel;
using System.Transactions;
using SupplyTrack.Events;
using SupplyTrack.Attrs;

#endregion

namespace SupplyTrack.BLL
{
	public class PrepedimentoDetailBLL : GenericBLL<PrepedimentoDetail, PrepedimentoDetailDAL, int, PrepedimentoDetailFinder>
	{
        public PrepedimentoDetailBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Update idReceptionDetail
        /// </summary>
        public void UpdateIdReceptionDetail(PrepedimentoDetail objPrepedimentoDetail)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            // Assigning Map makes the DAL run on this BLL's mapper instead of its own; the same
            // step precedes every DAL call in this class.
            dal.Map = this.mapper;
            try
            {
                dal.UpdateIdReceptionDetail(objPrepedimentoDetail);
            }
            catch (Exception e)
            {
                // throw e rethrows the same exception object, but its stack trace restarts at this
                // line; the catch blocks below do the same.
                throw e;
            }
        }
        /// <summary>
        /// Selects available Import Export items
        /// </summary>
        public IList<LinkInvoiceImportExport> SelectAvailableItems(int IdPrepedimento)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                // The DAL query expects a LinkInvoiceImportExport, so the id is wrapped in one
                // with only IdPrepedimento set; unlike the two linked-detail queries below, no
                // culture is passed.
                LinkInvoiceImportExport objLinkInvoice_ImportExport = new LinkInvoiceImportExport();
                objLinkInvoice_ImportExport.IdPrepedimento = IdPrepedimento;
                return dal.SelectAvailableItems(objLinkInvoice_ImportExport);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// appearance of the list in Invoice linking
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotCreated)]
        public IList<LinkInvoiceImportExport> SelectPendingLinkedDetails(int IdPrepedimento)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                LinkInvoiceImportExport objLinkInvoice_ImportExport = new LinkInvoiceImportExport();
                objLinkInvoice_ImportExport.IdPrepedimento = IdPrepedimento;
                // The login's Culture is sent to the DAL together with the prepedimento id.
                objLinkInvoice_ImportExport.Culture = this.li.Culture;
                return dal.SelectPendingLinkedDetails(objLinkInvoice_ImportExport);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Selects Linked Details
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public IList<LinkInvoiceImportExport> SelectLinkedDetails(int IdPrepedimento)
        {
            // Built the same way as SelectPendingLinkedDetails, id plus culture, but sent to the
            // DAL's SelectLinkedDetails query.
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                LinkInvoiceImportExport objLinkInvoice_ImportExport = new LinkInvoiceImportExport();
                objLinkInvoice_ImportExport.IdPrepedimento = IdPrepedimento;
                objLinkInvoice_ImportExport.Culture = this.li.Culture;
                return dal.SelectLinkedDetails(objLinkInvoice_ImportExport);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Updated UnLink part
        /// </summary>
        public void UnLinkPartidaAndSection(int idDetallePrepedimento, int idPrepedimento)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                // Both the detail id and its prepedimento id go to the DAL; the call returns
                // nothing, so callers learn of a failure only through an exception.
                LinkInvoiceImportExport objLinkInvoice_ImportExport = new LinkInvoiceImportExport();
                objLinkInvoice_ImportExport.IdDetallePrepedimento = idDetallePrepedimento;
                objLinkInvoice_ImportExport.IdPrepedimento = idPrepedimento;
                dal.UnLinkPartidaAndSection(objLinkInvoice_ImportExport);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Update the id links
        /// </summary>
        public void UpdateIdPartidaAndSection(string sec, int idPartida, int idDetallePrepedimento, int idPrepedimento)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                using (ImportExportFormItemHTSCodeDifferentToImportExportFormDetail objImportExportFormItemHTSCodeDifferentToImportExportFormDetail = new ImportExportFormItemHTSCodeDifferentToImportExportFormDetail())
                {
                    objImportExportFormItemHTSCodeDifferentToImportExportFormDetail.IdDetallePrepedimento = idDetallePrepedimento;
                    objImportExportFormItemHTSCodeDifferentToImportExportFormDetail.IdPedimento = idPrepedimento;
                }

                // ObjetoLinks carries all four arguments, section and partida id alongside the
                // detail and prepedimento ids, to UpdateIdPartidaAndSection in one object.
                LinkInvoiceImportExport ObjetoLinks = new LinkInvoiceImportExport();
                ObjetoLinks.Sec = sec;
                ObjetoLinks.IdPartida = idPartida;
                ObjetoLinks.IdDetallePrepedimento = idDetallePrepedimento;
                ObjetoLinks.IdPrepedimento = idPrepedimento;
                
                dal.UpdateIdPartidaAndSection(ObjetoLinks);
            }           
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Select the number of pending linke details
        /// </summary>
        public int SelectImportExportPendingDetails(int idPrepedimento)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                // Only IdPrepedimento is set; the int from the DAL is returned unchanged.
                LinkInvoiceImportExport ObjetoLinks = new LinkInvoiceImportExport();
                ObjetoLinks.IdPrepedimento = idPrepedimento;
                return dal.SelectImportExportPendingDetails(ObjetoLinks);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Select the PrepedimentoDetailByDetalleFactura
        /// </summary>
        public PrepedimentoDetail SelectPrepedimentoDetailByDetalleFactura(PrepedimentoDetailFinder Finder)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            try
            {
                // The caller's finder is passed through unchanged, and the DAL's result is
                // returned as is.
                return dal.SelectPrepedimentoDetailByDetalleFactura(Finder);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Select the PrepedimentoDetail
        /// </summary>
        public PrepedimentoDetail SelectPrepedimentoDetailByIdFactura(int idFactura)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            // There is no try/catch here, so DAL exceptions reach the caller with their original
            // stack trace.
            return dal.SelectPrepedimentoDetailByIdFactura(idFactura);
        }

        /// <summary>
        /// Update Results of prepedimento details
        /// </summary>
        /// <param name="idPrepedimento"></param>
        public void UpdateResultsPAndResultsN(int idPrepedimento)
        {
            PrepedimentoDetailDAL dal = new PrepedimentoDetailDAL();
            dal.Map = this.mapper;
            
            try
            {
                // This DAL method takes the bare id, with no wrapper object.
                dal.UpdateResultsPAndResultsN(idPrepedimento);
            }
            catch (Exception e)
            {
                throw e;                
            }
        }


    }
}
