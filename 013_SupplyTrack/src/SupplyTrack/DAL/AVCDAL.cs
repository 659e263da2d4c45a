/*
 * Data access for AVC headers, their AVCDetalle rows, and the containers, seals, US pedimentos,
 * ANAM status and messages linked to them. Every method follows one pattern. It first fills the
 * inherited mapper field with the shared iBATIS SqlMapper if the field is still null. It then runs
 * one mapped statement by its string id, passing the given object or id as the parameter. Inserts
 * unbox their result to int, queries return lists or single values, and updates and deletes return
 * nothing. No method opens a transaction or calls another, so any ordering between related
 * inserts, updates and deletes rests with the caller.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Uses the int-keyed GenericDAL base, which supplies the mapper field that every method here
    /// reads and lazily sets.
    /// </summary>
    public class AVCDAL : GenericDAL<AVC, int, AVC> 
    {
        /// <summary>
        /// Sets nothing; the mapper is obtained on first use inside each method instead.
        /// </summary>
        public AVCDAL() {}

        /// <summary>
        /// Inserts the header. The statement's result is unboxed to int, so the statement must
        /// yield an int value such as a generated key; a null result would make the unboxing throw.
        /// </summary>
        public int InsertarAvisoCruce(AVC objAVC)
        {
            // Mapper.Instance() returns the shared SqlMapper. Caching it in the field lets later
            // calls on this instance skip the lookup; every method repeats this guard.
            if (mapper == null)
                mapper = Mapper.Instance();

            return (int)mapper.Insert("InsertarAvisoCruce", objAVC);
        }

        /// <summary>
        /// This is the first of three detail inserts that take the same AVCDetalle type but run
        /// distinct statements; the caller chooses the variant. The result is unboxed to int as in
        /// InsertarAvisoCruce.
        /// </summary>
        public int InsertAVCPedimento(AVCDetalle objAVCDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (int)mapper.Insert("InsertAVCPedimento", objAVCDetail);
        }
        
        /// <summary>
        /// Parte II variant of the detail insert; the same int-unboxing rule applies to its result.
        /// </summary>
        public int InsertAVCPedimentoParteII(AVCDetalle objAVCDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (int)mapper.Insert("InsertAVCPedimentoParteII", objAVCDetail);
        }

        /// <summary>
        /// Consolidated-remesa variant of the detail insert; its result is likewise unboxed to int.
        /// </summary>
        public int InsertAVCPedimentoRemesaConsolidado(AVCDetalle objAVCDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (int)mapper.Insert("InsertAVCPedimentoRemesaConsolidado", objAVCDetail);
        }

        /// <summary>
        /// Links a US pedimento to an AVC. Its parameter type is PedimentosUSAByAVC rather than
        /// AVCDetalle.
        /// </summary>
        public int InsertPedimentoUSAAVC(PedimentosUSAByAVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (int)mapper.Insert("InsertPedimentoUSAAVC", objAVC);
        }
        
        /// <summary>
        /// Inserts containers for a detail row. The statement id string must match the SQL map
        /// entry character for character, so keep its spelling if the method is renamed.
        /// </summary>
        public int InserContainersCreatedAVC(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (int)mapper.Insert("InserContainersCreatedAVC", objAVCDetalle);
        }
        
        /// <summary>
        /// The culture string is the whole parameter, so the statement reads it as a scalar value
        /// rather than as an object property.
        /// </summary>
        public IList<AVC> SelectModalidadCruce(string Culture) {

            if(mapper == null) 
                mapper = Mapper.Instance(); 

            return mapper.QueryForList<AVC>("SelectModalidadCruce", Culture); 
        }

        /// <summary>
        /// Catalogue lookup keyed on culture, like SelectModalidadCruce, returning AVCDetalle rows.
        /// </summary>
        public IList<AVCDetalle> SelectTipoPedimento(string Culture) 
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AVCDetalle>("SelectTipoPedimento", Culture);
        }

        /// <summary>
        /// Detail rows tied to a pedimento id; the remesa query below takes the same id but runs a
        /// separate statement.
        /// </summary>
        public IList<AVCDetalle> SelectEmbarqueNumberAVC(int IdPedimento)
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AVCDetalle>("SelectEmbarqueNumberAVC", IdPedimento);
        }
        public IList<AVCDetalle> SelectRemesaNumberAVC(int IdPedimento)
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AVCDetalle>("SelectRemesaNumberAVC", IdPedimento);
        }

        /// <summary>
        /// Returns one string selected for the prepedimento id.
        /// </summary>
        public string SelectRFCPedimentoAVC(int IdPrepedimento) 
        {

            if (mapper == null) 
                mapper = Mapper.Instance();

            return mapper.QueryForObject<string>("SelectRFCPedimentoAVC", IdPrepedimento); 
        }

        /// <summary>
        /// Returns one string selected for the remesa id.
        /// </summary>
        public string SelectCOVEAVC(int IdRemesa) 
        {

            if (mapper == null) 
                mapper = Mapper.Instance();

            return mapper.QueryForObject<string>("SelectCOVEAVC", IdRemesa); 
        }

        /// <summary>
        /// Another culture-keyed catalogue query returning AVCDetalle rows.
        /// </summary>
        public IList<AVCDetalle> SelectPlazoAVC(string Culture)
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<AVCDetalle>("SelectPlazoAVC", Culture);
        }

        /// <summary>
        /// QueryForObject&lt;int&gt; returns the int that the statement selects for the remesa id.
        /// </summary>
        public int SelectNumberByIDRemesa(int IdRemesa) 
        {
        
            if (mapper == null) 
                mapper = Mapper.Instance();
        
            return mapper.QueryForObject<int>("SelectNumberByIDRemesa", IdRemesa);
        }

        /// <summary>
        /// Returns one string selected for the pedimento id.
        /// </summary>
        public string SelectPedimentoNumero(int IdPedimento) 
         {
        
            if(mapper == null) 
                mapper = Mapper.Instance();
        
            return mapper.QueryForObject<string>("SelectPedimentoNumero", IdPedimento); 
        }

        /// <summary>
        /// Returns only the detail ids. Each id has the same type that DeleteAVCDetails and
        /// DeleteAVCContainers take.
        /// </summary>
        public IList<int> SelectIdAVCDetailbyAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectIdAVCDetailbyAVC", IdAVC);
        }
        
        /// <summary>
        /// The whole detail object is the parameter, so the statement can filter on any of its
        /// properties; it returns one int.
        /// </summary>
        public int SelectRemesabyID(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectRemesabyID", objAVCDetalle);
        }
        
        /// <summary>
        /// Full detail rows for an AVC, where SelectIdAVCDetailbyAVC returns only their ids.
        /// </summary>
        public IList<AVCDetalle> SelectAVCDetailbyAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AVCDetalle>("SelectAVCDetailbyAVC", IdAVC);
        }
       
        /// <summary>
        /// Single-row fetch of one detail row by its own id.
        /// </summary>
        public AVCDetalle SelectAVCDetailbyIdDetail(int IdAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AVCDetalle>("SelectAVCDetailbyIdDetail", IdAVCDetalle);
        }
        
        /// <summary>
        /// Single-row fetch of the AVC header.
        /// </summary>
        public AVC SelectAVCbyIdAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AVC>("SelectAVCbyIdAVC", IdAVC);
        }
        
        /// <summary>
        /// Single detail object for a pedimento id, whereas SelectAVCbyidPedimento returns a list.
        /// </summary>
        public AVCDetalle SelectAVCDetailbyIdPedimento(int IdPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AVCDetalle>("SelectAVCDetailbyIdPedimento", IdPedimento);
        }
        
        /// <summary>
        /// Containers and seals come back as ids, and their text is resolved by separate queries.
        /// For example, 3 containers with 2 seals each take 1 + 3 container-text + 3 seal-list + 6
        /// seal-text = 13 statements.
        /// </summary>
        public IList<int> SelectContainerByPedimento(int IdPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectContainerByPedimento", IdPedimento);
        }
        
        /// <summary>
        /// Seal ids for one container id; each id is resolved to text with SelectSealTextByIdSeal.
        /// </summary>
        public IList<int> SelectSealsByIdContainerAVC(int IdContainer)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectSealsByIdContainerAVC", IdContainer);
        }
        
        /// <summary>
        /// Text for one container id from the id lists above.
        /// </summary>
        public string SelectContainerTextByIdContainer(int IdContainer)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectContainerTextByIdContainer", IdContainer);
        }
        
        /// <summary>
        /// Text for one seal id from SelectSealsByIdContainerAVC.
        /// </summary>
        public string SelectSealTextByIdSeal(int IdSeal)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectSealTextByIdSeal", IdSeal);
        }
        
        /// <summary>
        /// Container ids reached through a remesa rather than a pedimento.
        /// </summary>
        public IList<int> SelectContainerByRemesa(int IdRemesa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectContainerByRemesa", IdRemesa);
        }
        
        /// <summary>
        /// Container ids reached through an embarque.
        /// </summary>
        public IList<int> SelectContainerByEmbarque(int IdEmbarque)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectContainerByEmbarque", IdEmbarque);
        }
        
        /// <summary>
        /// Container ids already attached to one detail row.
        /// </summary>
        public IList<int> SelectContainersByIdAVCDetail(int IdAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectContainersByIdAVCDetail", IdAVCDetalle);
        }
        
        /// <summary>
        /// The whole AVC object is the parameter, so the search statement can test whichever of its
        /// properties it uses.
        /// </summary>
        public IList<AVC> SearchAVCbyFilter(AVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AVC>("SearchAVCbyFilter", objAVC);
        }
        
        /// <summary>
        /// Returns one string selected for the AVC id.
        /// </summary>
        public string SelectAVCNumberByIDAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectAVCNumberByIDAVC", IdAVC);
        }
        
        /// <summary>
        /// Three customs lookups, each taking an aduana id and returning one string through its own
        /// statement.
        /// </summary>
        public string SelectAduanaMXByID(int IdAduana)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectAduanaMXByID", IdAduana);
        }
        
        public string SelectAduanaUSAByID(int IdAduana)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectAduanaUSAByID", IdAduana);
        }

        public string SelectAduanaNumberByID(int IdAduana)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectAduanaNumberByID", IdAduana);
        }
        
        /// <summary>
        /// Pedimento ids linked to an AVC.
        /// </summary>
        public IList<int> SelectIdPedimentosByIdAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectIdPedimentosByIdAVC", IdAVC);
        }
        
        /// <summary>
        /// Returns one int selected for the AVC id.
        /// </summary>
        public int SelectIdStatusMLByIdAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdStatusMLByIdAVC", IdAVC);
        }

        /// <summary>
        /// US pedimento rows linked to an AVC, as inserted by InsertPedimentoUSAAVC.
        /// </summary>
        public IList<PedimentosUSAByAVC> SelectPedimentUSAbyAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentosUSAByAVC>("SelectPedimentUSAbyAVC", IdAVC);
        }
        
        /// <summary>
        /// Returns every detail row for a pedimento as a list.
        /// </summary>
        public IList<AVCDetalle> SelectAVCbyidPedimento(int IdPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<AVCDetalle>("SelectAVCbyidPedimento", IdPedimento);
        }
        
        
        /// <summary>
        /// Update returns an affected-row count that is discarded here. A statement that matches no
        /// row therefore completes without any signal.
        /// </summary>
        public void UpdateStatusML( AVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateStatusML", objAVC);
        }
        
        /// <summary>
        /// Same-shaped detail updates follow, each running its own statement and discarding the row
        /// count.
        /// </summary>
        public void UpdateStatusPedimentoAVC(AVCDetalle objAVCD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateStatusPedimentoAVC", objAVCD);
        }
        
        /// <summary>
        /// Runs a separate statement from UpdateStatusPedimentoAVC, though both take an AVCDetalle.
        /// </summary>
        public void UpdateStatusPedimentoAVCDetail(AVCDetalle objAVCD)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateStatusPedimentoAVCDetail", objAVCD);
        }
        
        /// <summary>
        /// Updates pedimento data carried by the detail object.
        /// </summary>
        public void ModificarPedimento(AVCDetalle objAVCDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ModificarPedimento", objAVCDetail);
        }
        
        /// <summary>
        /// Takes an AVCStatusANAM object as its parameter.
        /// </summary>
        public void ModificarStatusANAM(AVCStatusANAM objAVCStatus)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ModificarStatusANAM", objAVCStatus);
        }
         
        /// <summary>
        /// Takes an AVCMessage object as its parameter.
        /// </summary>
        public void ModificarMessageAVC(AVCMessage objAVCMessage)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ModificarMessageAVC", objAVCMessage);
        }
       
        /// <summary>
        /// Runs through mapper.Update, so no generated key comes back, unlike the Insert methods
        /// above.
        /// </summary>
        public void InsertContainerByIdAVCDetail(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("InsertContainerByIdAVCDetail", objAVCDetalle);
        }
         
        /// <summary>
        /// Three detail updates follow, one statement each, matching the three insert variants.
        /// </summary>
        public void UpdateAVCDetailPedimentoNormal(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAVCDetailPedimentoNormal", objAVCDetalle);
        }
         
        /// <summary>
        /// Parte II counterpart of UpdateAVCDetailPedimentoNormal.
        /// </summary>
        public void UpdateAVCDetailParteII(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAVCDetailParteII", objAVCDetalle);
        }
        
        /// <summary>
        /// Remesa counterpart of UpdateAVCDetailPedimentoNormal.
        /// </summary>
        public void UpdateAVCDetailRemesa(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAVCDetailRemesa", objAVCDetalle);
        }
        
        /// <summary>
        /// Updates one more detail field set through its own statement.
        /// </summary>
        public void UpdateAVCDetailAction(AVCDetalle objAVCDetalle)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAVCDetailAction", objAVCDetalle);
        }
         
        /// <summary>
        /// Header updates follow; each runs its own statement on the same AVC object.
        /// </summary>
        public void UpdateAVC(AVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAVC", objAVC);
        }
       
        /// <summary>
        /// Writes response data carried by the AVC object.
        /// </summary>
        public void UpdateAVCResponse(AVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAVCResponse", objAVC);
        }
        
        /// <summary>
        /// Writes the API status carried by the AVC object.
        /// </summary>
        public void UpdateStatusAPIAVC(AVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateStatusAPIAVC", objAVC);
        }
        
        /// <summary>
        /// Writes the agency validation carried by the AVC object.
        /// </summary>
        public void UpdateValidacionAgencia(AVC objAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateValidacionAgencia", objAVC);
        }
        
        /// <summary>
        /// Deletes return nothing, and the affected-row count is discarded. Whether child rows must
        /// go first is left to the caller.
        /// </summary>
        public void DeleteAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAVC", IdAVC);
        }
        
        /// <summary>
        /// Takes a detail id, as returned by SelectIdAVCDetailbyAVC.
        /// </summary>
        public void DeleteAVCDetails(int IdAVCDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAVCDetails", IdAVCDetail);
        }
        
        /// <summary>
        /// Also takes a detail id, not a container id; DeleteAVCContainerById removes a single
        /// container.
        /// </summary>
        public void DeleteAVCContainers(int IdAVCDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAVCContainers", IdAVCDetail);
        }
        
        /// <summary>
        /// Removes the ANAM status rows for an AVC id.
        /// </summary>
        public void DeleteStatusANAMWithAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteStatusANAMWithAVC", IdAVC);
        }
        
        /// <summary>
        /// Removes the message rows for an AVC id.
        /// </summary>
        public void DeleteMessageWithAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteMessageWithAVC", IdAVC);
        }
        
        public void DeleteGuidesWithAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteMessageWithAVC", IdAVC);
        }
        
        /// <summary>
        /// Removes every US pedimento link for an AVC id.
        /// </summary>
        public void DeletePedimentosUSAWithAVC(int IdAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeletePedimentosUSAWithAVC", IdAVC);
        }
        
        /// <summary>
        /// Removes US pedimento links using the fields of the object rather than an AVC id.
        /// </summary>
        public void DeletePedUSAbyNumPedUSA(PedimentosUSAByAVC ObjAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeletePedUSAbyNumPedUSA", ObjAVC);
        }
        
        /// <summary>
        /// Removes one container by its own id.
        /// </summary>
        public void DeleteAVCContainerById(int idContainer)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteAVCContainerById", idContainer);
        }
        
        /// <summary>
        /// Id lookups that return the int the statement selects for the given catalogue id.
        /// </summary>
        public int SelectModalidadCruceByID(int idModalidadCruce) {
        
        if(mapper == null)
                mapper = Mapper.Instance();

        return mapper.QueryForObject<int>("SelectModalidadCruceByID", idModalidadCruce);
        }
        /// <summary>
        /// Same pattern as SelectModalidadCruceByID, for a document type id.
        /// </summary>
        public int SelectTipoDocumentoAVCByID(int idTipoDocumento) {
        
        if (mapper == null)
                mapper = Mapper.Instance();

        return mapper.QueryForObject<int>("SelectTipoDocumentoAVCByID", idTipoDocumento);
        }
        
         /// <summary>
         /// Same pattern again, for a pedimento type id.
         /// </summary>
         public int SelectTipoPedimentoAVCById(int idTipoPedimento) {

        if (mapper == null)
                mapper = Mapper.Instance();

        return mapper.QueryForObject<int>("SelectTipoPedimentoAVCById", idTipoPedimento); 
        }

        /// <summary>
        /// QueryForObject&lt;bool&gt; maps the single selected value to bool for the AVC id.
        /// </summary>
        public bool ExistsAVDDetailsSent(int idAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("ExistsAVDDetailsSent", idAVC);
        }
    }
}
