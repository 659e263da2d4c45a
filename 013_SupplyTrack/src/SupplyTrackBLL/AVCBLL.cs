/*
 * Business-layer facade for crossing notices (AVC) and the rows that hang off them: details,
 * containers, seals, USA pedimentos, status and message records. Every public method creates a
 * fresh AVCDAL, hands its argument over unchanged and returns whatever the DAL returns. No state
 * is kept between calls, so they can be made in any order. Each call gets its own DAL object, and
 * that object fetches its mapper through CSqlMapper.GetInstance(). Data-layer exceptions reach the
 * caller as they are, except in SelectAVCbyidPedimento, which turns any failure into null.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    public partial class AVCBLL : GenericBLL<AVC, AVCDAL,int,AVC>
    {
        /// <summary>
        /// The login info goes straight to the GenericBLL constructor, and no method in this file
        /// reads it afterwards.
        /// </summary>
        public AVCBLL(LoginInfo li)
            : base(li)
        {
        }
        /// <summary>
        /// Returns the key produced by the "InsertAVC" mapped insert, converted to int by the DAL.
        /// If the mapper returns null, Convert.ToInt32 yields 0, so 0 means no key came back.
        /// </summary>
        public int InsertarAvisoCruce(AVC objAVC)
        {
            AVCDAL objAvisoDal = new AVCDAL();
            return objAvisoDal.InsertarAvisoCruce(objAVC);
        }
        /// <summary>
        /// Inserts the detail row for a normal pedimento and returns its new id. The DAL writes one
        /// log line before the insert with the USA pedimento number, and one after it with the new
        /// id and the remesa id.
        /// </summary>
        public int InsertAVCPedimento(AVCDetalle objAVCDetail)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.InsertAVCPedimento(objAVCDetail);
        }
        /// <summary>
        /// Same shape as InsertAVCPedimento, but it runs "InsertAVCDetailParteII" and writes no
        /// log. The result is the generated detail id, or 0 if none came back.
        /// </summary>
        public int InsertAVCPedimentoParteII(AVCDetalle objAVCDetail)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.InsertAVCPedimentoParteII(objAVCDetail);
        }
        /// <summary>
        /// Detail insert for a consolidated remesa through "InsertAVCDetailRemesa". It returns the
        /// generated detail id on the same 0-when-null rule.
        /// </summary>
        public int InsertAVCPedimentoRemesaConsolidado(AVCDetalle objAVCDetail)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.InsertAVCPedimentoRemesaConsolidado(objAVCDetail);
        }
        /// <summary>
        /// Adds a USA pedimento record tied to an AVC and returns its generated id.
        /// </summary>
        public int InsertPedimentoUSAAVC(PedimentosUSAByAVC objAVC)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.InsertPedimentoUSAAVC(objAVC);
        }
        /// <summary>
        /// Inserts one container row built from the detail object and returns its id.
        /// InsertContainerByIdAVCDetail inserts too but discards the returned value.
        /// </summary>
        public int InserContainersCreatedAVC(AVCDetalle objAVCD)
        {
            AVCDAL objContainer = new AVCDAL();
            return objContainer.InserContainersCreatedAVC(objAVCD);
        }
        /// <summary>
        /// Catalog lookups that take a culture string, such as this one, SelectTipoPedimento and
        /// SelectPlazoAVC, have the DAL wrap it in a Hashtable under the key "Culture". That way
        /// the mapped statement receives it as a named parameter.
        /// </summary>
        public IList<AVC> SelectModalidadCruce(string Culture)
        {
            AVCDAL objModalidad = new AVCDAL();
            return objModalidad.SelectModalidadCruce(Culture);
        }
        public IList<AVCDetalle> SelectTipoPedimento(string Culture)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.SelectTipoPedimento(Culture);
        }
        /// <summary>
        /// This method and SelectRemesaNumberAVC take the same pedimento id but run different
        /// mapped statements.
        /// </summary>
        public IList<AVCDetalle> SelectEmbarqueNumberAVC(int IdPedimento)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.SelectEmbarqueNumberAVC(IdPedimento);
        }
        public IList<AVCDetalle> SelectRemesaNumberAVC(int IdPedimento)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.SelectRemesaNumberAVC(IdPedimento); 
        }
        /// <summary>
        /// Returns the RFC of the first matching row, or string.Empty when the query finds none. An
        /// empty result therefore never comes back as null here.
        /// </summary>
        public string SelectRFCPedimentoAVC(int IdPrepedimento)
        {
            AVCDAL objPedimento = new AVCDAL();
                return objPedimento.SelectRFCPedimentoAVC(IdPrepedimento);
        }
        /// <summary>
        /// Returns the first COVE string found for the remesa, or string.Empty when there is none.
        /// </summary>
        public string SelectCOVEAVC(int IdRemesa)
        {
            AVCDAL objPedimento = new AVCDAL();
                return objPedimento.SelectCOVEAVC(IdRemesa);
        }
        public IList<AVCDetalle> SelectPlazoAVC(string Culture)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.SelectPlazoAVC(Culture);
        }
        /// <summary>
        /// Integer lookups unbox the mapper's single result. When no row matches, that result is
        /// null and the unboxing throws, so the caller gets an exception rather than 0.
        /// </summary>
        public int SelectNumberByIDRemesa(int IdRemesa)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectNumberByIDRemesa(IdRemesa);
        }
        /// <summary>
        /// String lookups like this one use a reference cast, so a missing row comes back as null
        /// instead of throwing.
        /// </summary>
        public string SelectPedimentoNumero(int IdPedimento)
        {
            AVCDAL objPedimento = new AVCDAL();
            return objPedimento.SelectPedimentoNumero(IdPedimento);
        }
        public IList<int> SelectIdAVCDetailbyAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectIdAVCDetailbyAVC(IdAVC);
        }
        /// <summary>
        /// Runs "SelectRemesabyID" with the whole detail object as its parameter. A missing row
        /// throws for the same unboxing reason as SelectNumberByIDRemesa.
        /// </summary>
        public int SelectRemesabyID(AVCDetalle ObjAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectRemesabyID(ObjAVCDetalle);
        }
        public IList<AVCDetalle> SelectAVCDetailbyAVC(int IdAVC)
        { 
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAVCDetailbyAVC(IdAVC);
        }
        /// <summary>
        /// Single-object lookups return null when nothing matches the id.
        /// </summary>
        public AVCDetalle SelectAVCDetailbyIdDetail(int IdAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAVCDetailbyIdDetail(IdAVCDetalle);
        }
        public AVC SelectAVCbyIdAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAVCbyIdAVC(IdAVC);
        }
        public AVCDetalle SelectAVCDetailbyIdPedimento(int IdPedimento)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAVCDetailbyIdPedimento(IdPedimento);
        }
        public IList<int> SelectContainerByPedimento(int IdPedimento)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectContainerByPedimento(IdPedimento);
        }
        /// <summary>
        /// Returns the seal ids for one container; SelectSealTextByIdSeal turns each id into its
        /// text.
        /// </summary>
        public IList<int> SelectSealsByIdContainerAVC(int IdContainer)
        {
            AVCDAL objContainer = new AVCDAL();
            return objContainer.SelectSealsByIdContainerAVC(IdContainer);
        }
        /// <summary>
        /// The DAL rethrows any mapper error here. The string.Empty assigned in its catch block is
        /// therefore never returned to this caller.
        /// </summary>
        public string SelectContainerTextByIdContainer(int IdContainer)
        {
            AVCDAL objContainer = new AVCDAL();
            return objContainer.SelectContainerTextByIdContainer(IdContainer);
        }
        public string SelectSealTextByIdSeal(int IdSeal)
        {
            AVCDAL objModalidad = new AVCDAL();
            return objModalidad.SelectSealTextByIdSeal(IdSeal);
        }
        public IList<int> SelectContainerByRemesa(int IdRemesa)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectContainerByRemesa(IdRemesa);
        }
        public IList<int> SelectContainerByEmbarque(int IdEmbarque)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectContainerByEmbarque(IdEmbarque);
        }
        /// <summary>
        /// The AVC object itself is the filter passed to the "SearchByFilter" statement. Which of
        /// its fields narrow the search is decided by that statement.
        /// </summary>
        public IList<AVC> SearchAVCbyFilter(AVC objAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SearchAVCbyFilter(objAVC);
        }
        public IList<int> SelectContainersByIdAVCDetail(int IdAVCDetail)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectContainersByIdAVCDetail(IdAVCDetail);
        }
        public string SelectAVCNumberByIDAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAVCNumberByIDAVC(IdAVC);
        }
        public string SelectAduanaMXByID(int IdAduana)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAduanaMXByID(IdAduana);
        }
        public string SelectAduanaUSAByID(int IdAduana)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAduanaUSAByID(IdAduana);
        }
        public string SelectAduanaNumberByID(int IdAduana)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectAduanaNumberByID(IdAduana);
        }
        public IList<int> SelectIdPedimentosByIdAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectIdPedimentosByIdAVC(IdAVC);
        }
        /// <summary>
        /// Another unboxed integer lookup: an AVC with no matching row raises an exception instead
        /// of returning a default.
        /// </summary>
        public int SelectIdStatusMLByIdAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectIdStatusMLByIdAVC(IdAVC);
        }
        public IList<PedimentosUSAByAVC> SelectPedimentUSAbyAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectPedimentUSAbyAVC(IdAVC);
        }
        /// <summary>
        /// Every exception is swallowed and null is returned, and the DAL method already returns
        /// null on its own failures. A null here means the query failed, while a successful query
        /// comes back as a list.
        /// </summary>
        public IList<AVCDetalle> SelectAVCbyidPedimento(int IdPedimento)
        {
            AVCDAL ObjDal;
            IList<AVCDetalle> IdPedimentoMex;
            try
            {
                ObjDal = new AVCDAL();
                IdPedimentoMex = ObjDal.SelectAVCbyidPedimento(IdPedimento);
            }
            catch (Exception)
            {
                IdPedimentoMex = null;
            }
            return IdPedimentoMex;
        }
        /// <summary>
        /// Update and delete methods return nothing. The row count the mapper reports is dropped,
        /// so a call that matches no row looks the same as one that does.
        /// </summary>
        public void UpdateStatusML(AVC objAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateStatusML(objAVC);
        }
        public void UpdateStatusPedimentoAVC(AVCDetalle objAVCD)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateStatusPedimentoAVC(objAVCD);
        }
        public void UpdateStatusPedimentoAVCDetail(AVCDetalle objAVCD)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateStatusPedimentoAVCDetail(objAVCD);
        }
        public void ModificarPedimento(AVCDetalle objAVCDetail)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.ModificarPedimento(objAVCDetail);
        }
        public void ModificarStatusANAM(AVCStatusANAM objAVCStatus)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.ModificarStatusANAM(objAVCStatus);
        }
        public void ModificarMessageAVC(AVCMessage objAVCMessage)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.ModificarMessageAVC(objAVCMessage);
        }
        /// <summary>
        /// Inserts containers for a detail and, unlike InserContainersCreatedAVC, gives back no id.
        /// </summary>
        public void InsertContainerByIdAVCDetail(AVCDetalle objAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.InsertContainerByIdAVCDetail(objAVCDetalle);
        }
        public void UpdateAVCDetailPedimentoNormal(AVCDetalle objAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateAVCDetailPedimentoNormal(objAVCDetalle);
        }
        public void UpdateAVCDetailParteII(AVCDetalle objAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateAVCDetailParteII(objAVCDetalle);
        }
        public void UpdateAVCDetailRemesa(AVCDetalle objAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateAVCDetailRemesa(objAVCDetalle);
        }
        public void UpdateAVCDetailAction(AVCDetalle objAVCDetalle)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateAVCDetailAction(objAVCDetalle);
        }
        public void UpdateAVC(AVC objAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateAVC(objAVC);
        }
        public void UpdateAVCResponse(AVC objAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateAVCResponse(objAVC);
        }
        public void UpdateStatusAPIAVC(AVC objAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateStatusAPIAVC(objAVC);
        }
        public void UpdateValidacionAgencia(AVC objAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.UpdateValidacionAgencia(objAVC);
        }
        /// <summary>
        /// Runs only the "DeleteAVC" statement. The Delete...WithAVC methods below, for status,
        /// message, guide and USA pedimento rows of the same AVC id, are separate calls and are not
        /// made from here.
        /// </summary>
        public void DeleteAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteAVC(IdAVC);
        }
        public void DeleteAVCDetails(int IdAVCDetail)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteAVCDetails(IdAVCDetail);
        }
        /// <summary>
        /// Takes a detail id, not a container id, and removes the containers the statement matches
        /// for that detail. DeleteAVCContainerById removes a single container instead.
        /// </summary>
        public void DeleteAVCContainers(int IdAVCDetail)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteAVCContainers(IdAVCDetail);
        }
        public void DeleteStatusANAMWithAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteStatusANAMWithAVC(IdAVC);
        }
        public void DeleteMessageWithAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteMessageWithAVC(IdAVC);
        }
        public void DeleteGuidesWithAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteGuidesWithAVC(IdAVC);
        }
        public void DeletePedimentosUSAWithAVC(int IdAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeletePedimentosUSAWithAVC(IdAVC);
        }
        /// <summary>
        /// Matches on the fields of the given USA pedimento object rather than on a plain id.
        /// </summary>
        public void DeletePedUSAbyNumPedUSA(PedimentosUSAByAVC ObjAVC)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeletePedUSAbyNumPedUSA(ObjAVC);
        }
        public void DeleteAVCContainerById(int idContainer)
        {
            AVCDAL ObjDal = new AVCDAL();
            ObjDal.DeleteAVCContainerById(idContainer);
        }
        /// <summary>
        /// The DAL runs the statement "SelectCrossAVCByIdAVC" with this value and unboxes the
        /// result as int, with the same no-row exception as the other integer lookups.
        /// </summary>
        public int SelectModalidadCruceByID(int idModalidadCruce)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectModalidadCruceByID(idModalidadCruce);
        }
        public int SelectTipoDocumentoAVCByID(int idTipoDocumento)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectTipoDocumentoAVCByID(idTipoDocumento);
        }
        public int SelectTipoPedimentoAVCById(int idTipoPedimento)
        {
            AVCDAL ObjDal = new AVCDAL();
            return ObjDal.SelectTipoPedimentoAVCById(idTipoPedimento);
        }
    }
}
