/*
 * Data access for crossing notices (AVC) and their details, containers, seals and USA pedimentos.
 * Each method maps one call onto one named IBatisNet statement through the IMapper fetched in the
 * constructor. The parameter passed is a bare id, a domain object, or a Hashtable holding a
 * "Culture" entry. Inserts convert the mapper's returned key with Convert.ToInt32, list queries
 * cast the returned list to a typed list, and scalar queries cast the single object returned. The
 * only state is the mapper reference and a WriteLog used by InsertAVCPedimento. Errors propagate
 * except in SelectAVCbyidPedimento, which returns null instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
//Library for IBatis
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using SupplyTrack.Logging;
using SupplyTrack.Objects;
using SupplyTrack.Culture;
namespace SupplyTrack.DAL
{
/// <summary>
/// Uses AVC as the entity type and int as the key type of GenericDAL. The methods here add
/// statements for AVC headers, details, containers, seals and lookup catalogs.
/// </summary>
public class AVCDAL:GenericDAL<AVC,int>
{
        //IBatis
        IMapper sqlmapper;
        /// <summary>
        /// One logger per DAL instance. Because the business layer builds a new AVCDAL for each
        /// call, every insert gets a fresh logger object.
        /// </summary>
        private WriteLog writeLog = new WriteLog();
        public AVCDAL()
        {
            // Every statement in this class runs through the mapper fetched here. If this call
            // throws, the object is never built and the business-layer method fails before any
            // statement runs.
            sqlmapper = CSqlMapper.GetInstance();
        }
        public int InsertarAvisoCruce(AVC objAVC)
        {
            // IBatisNet Insert returns the value produced by the statement's key definition, or
            // null when it has none. Convert.ToInt32 accepts any numeric boxed type and maps null
            // to 0; for example, a decimal key 42 becomes 42 and a missing key becomes 0.
            int iIdAVC = Convert.ToInt32(sqlmapper.Insert("InsertAVC", objAVC));
            return iIdAVC;
        }
        public int InsertAVCPedimento(AVCDetalle objAVCDetail)
        {
            // Logged before the insert, so the attempted USA pedimento number is recorded even if
            // the insert throws.
            writeLog.Log("When import is create in Detail: " + objAVCDetail.mPedNumberUSA);
            int iIdDetail = Convert.ToInt32(sqlmapper.Insert("InsertAVCDetail", objAVCDetail));
            // The second entry pairs the generated detail id with the remesa id, linking the two
            // in the log.
            writeLog.Log("When import is create in Detail the ID: " + iIdDetail.ToString() + " ID Remesa: " + objAVCDetail.mIdRemesa);
            return iIdDetail;
        }
        public int InsertAVCPedimentoParteII(AVCDetalle objAVCDetail)
        {
            int iIdDetail = Convert.ToInt32(sqlmapper.Insert("InsertAVCDetailParteII", objAVCDetail));
            return iIdDetail;
        }
        public int InsertAVCPedimentoRemesaConsolidado(AVCDetalle objAVCDetail)
        {
            int iIdDetail = Convert.ToInt32(sqlmapper.Insert("InsertAVCDetailRemesa", objAVCDetail));
            return iIdDetail;
        }
        public int InsertPedimentoUSAAVC(PedimentosUSAByAVC objAVC)
        {
            int iIdPedimentoUSA = Convert.ToInt32(sqlmapper.Insert("InsertPedimentoUSAAVC", objAVC));
            return iIdPedimentoUSA;
        }
        public int InserContainersCreatedAVC(AVCDetalle objAVCD)
        {
            int idContainer = Convert.ToInt32(sqlmapper.Insert("InsertContainerAVC", objAVCD));
            return idContainer;
        }
        public IList<AVC> SelectModalidadCruce(string Culture)
        {
            // The mapped statement reads the culture by name from this map, so the key has to stay
            // "Culture" to match it.
            Hashtable searchList = new Hashtable();
            searchList.Add("Culture", Culture);
            IList<AVC> lstModalidad = (List<AVC>)sqlmapper.QueryForList("SelectModalidadCruce", searchList);
            return lstModalidad;
        }
        public IList<AVCDetalle> SelectTipoPedimento(string Culture)
        {
            Hashtable searchList = new Hashtable();
            searchList.Add("Culture", Culture);
            IList<AVCDetalle> lstTypePedimento = (List<AVCDetalle>)sqlmapper.QueryForList("SelectTipoPedimento", searchList);
            return lstTypePedimento;
        }
        public IList<AVCDetalle> SelectEmbarqueNumberAVC(int IdPedimento)
        {
            // A bare int is the parameter object, so the statement receives the pedimento id as
            // its single value.
            IList<AVCDetalle> lstPedimento = (List<AVCDetalle>)sqlmapper.QueryForList("SelectEmbarqueNumberAVC", IdPedimento);
            return lstPedimento;
        }
        public IList<AVCDetalle> SelectRemesaNumberAVC(int IdPedimento)
        {
            IList<AVCDetalle> lstPedimento = (List<AVCDetalle>)sqlmapper.QueryForList("SelectRemesaNumberAVC", IdPedimento);
            return lstPedimento;
        }
        public string SelectRFCPedimentoAVC(int IdPrepedimento)
        {
            string strRfc = string.Empty;
            // Only the first row's mPedRFC is used. Extra rows are ignored and an empty result
            // gives string.Empty.
            IList<AVCDetalle> lstPedimento = (List<AVCDetalle>)sqlmapper.QueryForList("SelectRFCPedimentoAVCById", IdPrepedimento);
                if (lstPedimento.Count > 0)
                {
                    strRfc = lstPedimento[0].mPedRFC;
                }
                else
                {
                    strRfc = string.Empty;
                }
            return strRfc;
        }
        public string SelectCOVEAVC(int IdRemesa)
        {
            string strCove = string.Empty;
            // This statement returns plain strings; the first is taken as the COVE and any others
            // are ignored.
            IList<string> lstPedimento = (List<string>)sqlmapper.QueryForList("SelectCOVEAVCById", IdRemesa);
                if (lstPedimento.Count > 0)
                {
                    strCove = lstPedimento[0];
                }
                else
                {
                    strCove = string.Empty;
                }
            return strCove;
        }
        public IList<AVCDetalle> SelectPlazoAVC(string Culture)
        {
            Hashtable searchList = new Hashtable();
            searchList.Add("Culture", Culture);
            IList<AVCDetalle> lstTypePlazo = (List<AVCDetalle>)sqlmapper.QueryForList("SelectPlazoAVC", searchList);
            return lstTypePlazo;
        }
        public int SelectNumberByIDRemesa(int IdRemesa)
        {
            // An unboxing cast: a null result (no row) throws NullReferenceException, and a boxed
            // value of another type throws InvalidCastException. For example, a value that comes
            // back as long fails here even when it is small.
            return (int)sqlmapper.QueryForObject("SelectNumberByIDRemesa", IdRemesa);
        }
        public string SelectPedimentoNumero(int IdPedimento)
        {
            // A reference cast, so a missing row just yields null.
            return (string)sqlmapper.QueryForObject("SelectPedimentoNumero", IdPedimento);
        }
        public IList<int> SelectIdAVCDetailbyAVC(int IdAVC)
        {
            IList<int> lstIdAVCDetail = (List<int>)sqlmapper.QueryForList("SelectIdAVCDetailbyAVC", IdAVC);
            return lstIdAVCDetail;
        }
        public int SelectRemesabyID(AVCDetalle ObjAVCDetalle)
        {
            // Same unboxing rule as SelectNumberByIDRemesa. Here the detail object supplies the
            // statement's parameters.
            int iIdRemesa = (int)sqlmapper.QueryForObject("SelectRemesabyID", ObjAVCDetalle);
            return iIdRemesa;
        }
        public IList<AVCDetalle> SelectAVCDetailbyAVC(int IdAVC)
        {
            IList<AVCDetalle> lstIdAVCDetail = (List<AVCDetalle>)sqlmapper.QueryForList("SelectAVCDetailbyAVC", IdAVC);
            return lstIdAVCDetail;
        }
        public AVCDetalle SelectAVCDetailbyIdDetail(int IdAVCDetalle)
        {
            // Returns null when no detail matches.
            return (AVCDetalle)sqlmapper.QueryForObject("SelectAVCDetailbyIdDetail", IdAVCDetalle);
        }
        public AVC SelectAVCbyIdAVC(int IdAVC)
        {
            return (AVC)sqlmapper.QueryForObject("SelectAVCByIDAVC", IdAVC);
        }
        public AVCDetalle SelectAVCDetailbyIdPedimento(int IdPedimento)
        {
            return (AVCDetalle)sqlmapper.QueryForObject("SelectAVCDetailbyIdPedimento", IdPedimento);
        }
        public IList<int> SelectContainerByPedimento(int IdPedimento)
        {
            IList<int> lstIdContenedor = (List<int>)sqlmapper.QueryForList("SelectContainerByPedimento", IdPedimento);
            return lstIdContenedor;
        }
        public IList<int> SelectSealsByIdContainerAVC(int IdContainer)
        {
            IList<int> lstSeals = (List<int>)sqlmapper.QueryForList("SelectSealsByIdContainerAVC", IdContainer);
            return lstSeals;
        }
        public string SelectContainerTextByIdContainer(int IdContainer)
        {
            string strContainer;
            try
            {
                // On error, the empty string is assigned and the exception is thrown again.
                // Callers get the exception and never see the empty value.
                strContainer = (string)sqlmapper.QueryForObject("SelectContainerTextByIdContainer", IdContainer);
            }
            catch (Exception ex)
            {
                strContainer = string.Empty;
                throw ex;
            }
            return strContainer;
        }
        public string SelectSealTextByIdSeal(int IdSeal)
        {
            string strContainer;
            try
            {
                // Same catch-and-rethrow pattern as SelectContainerTextByIdContainer, applied to
                // seal text.
                strContainer = (string)sqlmapper.QueryForObject("SelectSealTextByIdSeal", IdSeal);
            }
            catch (Exception ex)
            {
                strContainer = string.Empty;
                throw ex;
            }
            return strContainer;
        }
        public IList<int> SelectContainerByRemesa(int IdRemesa)
        {
            IList<int> lstIdContenedor = (List<int>)sqlmapper.QueryForList("SelectContainerByRemesa", IdRemesa);
            return lstIdContenedor;
        }
        public IList<int> SelectContainerByEmbarque(int IdEmbarque)
        {
            IList<int> lstIdContenedor = (List<int>)sqlmapper.QueryForList("SelectContainerByEmbarque", IdEmbarque);
            return lstIdContenedor;
        }
        public IList<AVC> SearchAVCbyFilter(AVC objAVC)
        {
            // The AVC instance is the parameter object, and its property values feed the
            // conditions of "SearchByFilter".
            IList<AVC> lstAVCResult = (List<AVC>)sqlmapper.QueryForList("SearchByFilter", objAVC);
            return lstAVCResult;
        }
        public IList<int> SelectContainersByIdAVCDetail(int IdAVCDetail)
        {
            IList<int> lstIdContenedor = (List<int>)sqlmapper.QueryForList("SelectContainersByIdAVCDetail", IdAVCDetail);
            return lstIdContenedor;
        }
        public string SelectAVCNumberByIDAVC(int IdAVC)
        {
            // A reference cast again: no matching AVC gives null, not an empty string.
            string strNumber = (string)sqlmapper.QueryForObject("SelectAVCNumberByIDAVC", IdAVC);
            return strNumber;
        }
        public string SelectAduanaMXByID(int IdAduana)
        {
            string strAduanaMX = (string)sqlmapper.QueryForObject("SelectAduanaMXByID", IdAduana);
            return strAduanaMX;
        }
        public string SelectAduanaUSAByID(int IdAduana)
        {
            string strAduanaUSA = (string)sqlmapper.QueryForObject("SelectAduanaUSAByID", IdAduana);
            return strAduanaUSA;
        }
        public string SelectAduanaNumberByID(int IdAduana)
        {
            return (string)sqlmapper.QueryForObject("SelectAduanaNumberByID", IdAduana);
        }
        public IList<int> SelectIdPedimentosByIdAVC(int IdAVC)
        {
            IList<int> lstIdPedimentos = (List<int>)sqlmapper.QueryForList("SelectIdPedimentosByIdAVC", IdAVC);
            return lstIdPedimentos;
        }
        public int SelectIdStatusMLByIdAVC(int IdAVC)
        {
            // Same unboxing rule as SelectNumberByIDRemesa: no status row for the AVC throws
            // instead of returning 0.
            int iIdStatus = (int)sqlmapper.QueryForObject("SelectIdStatusMLByIdAVC", IdAVC);
            return iIdStatus;
        }
        public IList<PedimentosUSAByAVC> SelectPedimentUSAbyAVC(int IdAVC)
        {
            return (List<PedimentosUSAByAVC>)sqlmapper.QueryForList("SelectPedimentUSAByAVC", IdAVC);
        }
        public IList<AVCDetalle> SelectAVCbyidPedimento(int IdPedimento)
        {
            IList<AVCDetalle> lstIdStatus;
            try
            {
                // Any exception here, including one from the list cast, is caught below.
                lstIdStatus = (List<AVCDetalle>)sqlmapper.QueryForList("SelectAVCByIdPedimento", IdPedimento);
            }
            catch (Exception)
            {
                // Null stands for failure, so callers can tell an error apart from a query that
                // simply returned rows.
                lstIdStatus = null;
            }
            return lstIdStatus;
        }
        public void UpdateStatusML(AVC objAVC)
        {
            // Update returns the affected-row count, which is ignored here. An update that matches
            // nothing passes silently, as in every update and delete below.
            sqlmapper.Update("UpdateStatusML", objAVC);
        }
        public void UpdateStatusPedimentoAVC(AVCDetalle objAVCD)
        {
            sqlmapper.Update("UpdateStatusPedimento", objAVCD);
        }
        public void UpdateStatusPedimentoAVCDetail(AVCDetalle objAVCD)
        {
            sqlmapper.Update("UpdateStatusPedimentoDetail", objAVCD);
        }
        public void ModificarPedimento(AVCDetalle objAVCDetail)
        {
            sqlmapper.Update("ModificarPedimentoDetail", objAVCDetail);
        }
        public void ModificarStatusANAM(AVCStatusANAM objAVCStatus)
        {
            sqlmapper.Update("ModificarStatusANAM", objAVCStatus);
        }
        public void ModificarMessageAVC(AVCMessage objAVCMessage)
        {
            sqlmapper.Update("ModificarMessageAVC", objAVCMessage);
        }
        public void InsertContainerByIdAVCDetail(AVCDetalle objAVCDetalle)
        {
            // The value returned by Insert is discarded, so the caller gets no container id from
            // this path.
            sqlmapper.Insert("InsertContainerByIdAVCDetail", objAVCDetalle);
        }
        public void UpdateAVCDetailPedimentoNormal(AVCDetalle objAVCDetalle)
        {
            sqlmapper.Update("UpdateAVCDetailPedNormal", objAVCDetalle);
        }
        public void UpdateAVCDetailParteII(AVCDetalle objAVCDetalle)
        {
            sqlmapper.Update("UpdateAVCDetailPedParteII", objAVCDetalle);
        }
        public void UpdateAVCDetailRemesa(AVCDetalle objAVCDetalle)
        {
            sqlmapper.Update("UpdateAVCDetailRemesa", objAVCDetalle);
        }
        public void UpdateAVCDetailAction(AVCDetalle objAVCDetalle)
        {
            sqlmapper.Update("UpdateAVCDetailAction", objAVCDetalle);
        }
        public void UpdateAVC(AVC objAVC)
        {
            sqlmapper.Update("UpdateAVC", objAVC);
        }
        public void UpdateAVCResponse(AVC objAVC)
        {
            sqlmapper.Update("UpdateAVCResponse", objAVC);
        }
        public void UpdateStatusAPIAVC(AVC objAVC)
        {
            sqlmapper.Update("UpdateStatusAPIAVC", objAVC);
        }
        public void UpdateValidacionAgencia(AVC objAVC)
        {
            sqlmapper.Update("UpdateValidacionAgencia", objAVC);
        }
        public void DeleteAVC(int IdAVC)
        {
            sqlmapper.Delete("DeleteAVC", IdAVC);
        }
        public void DeleteAVCDetails(int IdAVCDetail)
        {
            sqlmapper.Delete("DeleteAVCDetailById", IdAVCDetail);
        }
        public void DeleteAVCContainers(int IdAVCDetail)
        {
            // The argument is a detail id; the statement removes the containers it matches for
            // that detail.
            sqlmapper.Delete("DeleteAVCContainerByAVCDetailID", IdAVCDetail);
        }
        public void DeleteStatusANAMWithAVC(int IdAVC)
        {
            sqlmapper.Delete("DeleteStatusANAMWithAVC", IdAVC);
        }
        public void DeleteMessageWithAVC(int IdAVC)
        {
            sqlmapper.Delete("DeleteMessageWithAVC", IdAVC);
        }
        public void DeleteGuidesWithAVC(int IdAVC)
        {
            sqlmapper.Delete("DeleteGuidesWithAVC", IdAVC);
        }
        public void DeletePedimentosUSAWithAVC(int IdAVC)
        {
            sqlmapper.Delete("DeletePedimentosUSAWithAVC", IdAVC);
        }
        public void DeletePedUSAbyNumPedUSA(PedimentosUSAByAVC ObjAVC)
        {
            // The whole USA pedimento object is the parameter, so the statement can match on its
            // fields rather than on one id.
            sqlmapper.Delete("DeletePedUSAbyNumPedUSA", ObjAVC);
        }
        public void DeleteAVCContainerById(int idContainer)
        {
            // Removes one container by its own id, unlike DeleteAVCContainers, which works from
            // the detail id.
            sqlmapper.Delete("DeleteAVCContainerById", idContainer);
        }
        public int SelectModalidadCruceByID(int idModalidadCruce)
        {
            // Runs "SelectCrossAVCByIdAVC" with the given value and unboxes the result, which
            // throws if no row comes back.
            int iModalidad = (int)sqlmapper.QueryForObject("SelectCrossAVCByIdAVC", idModalidadCruce);
            return iModalidad;
        }
        public int SelectTipoDocumentoAVCByID(int idTipoDocumento)
        {
            // Runs "SelectTipoDocumentoAVCByIdAVC" and unboxes its single value under the same
            // no-row rule.
            int tipoDocumento = (int)sqlmapper.QueryForObject("SelectTipoDocumentoAVCByIdAVC", idTipoDocumento);
            return tipoDocumento;
        }
        public int SelectTipoPedimentoAVCById(int idTipoPedimento)
        {
            // Runs "SelectTipoPedimentoAVCByIdCultureAVCById" with the given value; the result
            // must come back as a boxed int or the cast throws.
            int tipoPedimentosUS = (int)sqlmapper.QueryForObject("SelectTipoPedimentoAVCByIdCultureAVCById", idTipoPedimento);
            return tipoPedimentosUS;
        }
}
}
