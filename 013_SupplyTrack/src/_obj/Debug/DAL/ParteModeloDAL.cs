/*
 * Data access for part/model records (ParteModelo) through iBATIS.NET. The constructor names the
 * generic select, single select, insert and update statements. Every other method makes sure a
 * mapper exists and then runs exactly one named statement. The parameter object is a finder, a
 * ParteModelo, a plain int or a string, passed straight through. Besides part lookups, the class
 * covers web-service projections returned as ObjectWS, country-of-origin and fraction updates, and
 * the staging rows of a mass load of Spanish material descriptions. The methods share no state
 * other than mapper and, in InsertFromWebService, insertString.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Brimelor.Shared.ErrorLog;
using Microsoft.ApplicationBlocks.Data;
using Brimelor.Shared.Auxiliares;

namespace SupplyTrack.DAL
{
    public class ParteModeloDAL : GenericDAL < ParteModelo, int,ParteModeloFinder>
    {
        /// <summary>
        /// No delete statement names are set for this DAL.
        /// </summary>
        public ParteModeloDAL()
        {
            selectString = "SelectParteModelo";
            updateString = "UpdateObjectParteModelo";
            insertString = "InsertObjectParteModelo";
            selectObjectString = "SelectObjectParteModelo";
        }

        public override int InsertFromWebService(ParteModelo obj)
        {
            // insertString is assigned again before use, so the insert runs
            // InsertObjectParteModelo even if the field was changed after construction.
            insertString = "InsertObjectParteModelo";
            LoginInfo info = new LoginInfo();
            // Falls back to the default iBATIS.NET Mapper.Instance() when no mapper was supplied;
            // every method below repeats this guard.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert(insertString, obj);
            // Returns 0 on every successful call, whatever key the insert produced;
            // insertParteModelo is the method here that returns the Insert result.
            return 0;
        }

        /// <summary>
        /// Filters with a ParteModeloFinder but maps rows to Parte rather than ParteModelo; it is
        /// virtual, like SelectParteModeloByCompany, so subclasses may replace the query.
        /// </summary>
        public virtual IList<Parte> SelectPartsAndServices(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Parte>("SelectPartsAndServices", param);
        }

        public virtual IList<ParteModelo> SelectParteModeloByCompany(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectParteModeloByCompany", param);
        }

        /// <summary>
        /// This description search and SelectPartByDescription take a ParteModelo as the filter
        /// object instead of a finder, and differ only in the statement they run.
        /// </summary>
        public IList<ParteModelo> SelectServicePartByDescription(ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectServicePartByDescription", param);
        }

        public IList<ParteModelo> SelectPartByDescription(ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartByDescription", param);
        }

        public IList<ParteModelo> SelectPartsModelsAndServicesActiveInactive(ParteModeloFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartsModelsAndServicesActiveInactive", finder);
        }

        public IList<ParteModelo> SelectPartsModelsAndServices(ParteModeloFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartsModelsAndServices", finder);
        }

        public IList<ParteModelo> SelectObjectPartService(ParteModeloFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectObjectPartService", finder);
        }

        public void UpdateObjectParteModeloServicio(SupplyTrack.Objects.ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateObjectParteModeloServicio", param);
        }

        public SupplyTrack.Objects.ParteModelo SelectParteById(SupplyTrack.Objects.ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectParteById", param);
        }

        public SupplyTrack.Objects.ParteModelo SelectTipoParte(SupplyTrack.Objects.ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectTipoParte", param);
        }

        /// <summary>
        /// The web-service projections here and in SelectPartWS, SelectPartByProductionLineWS and
        /// SelectPartModelUMPDescriptionWS come back as ObjectWS, with a ParteModelo instance as
        /// the filter.
        /// </summary>
        public IList<ObjectWS> SelectPartModelWS(ParteModelo Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPartModelWS", Finder);
        
        }

        public IList<ObjectWS> SelectPartWS(ParteModelo Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPartWS", Finder);

        }

        public ParteModelo SelectIdFraccion(ParteModelo parte)
        {

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectIDFraccion", parte);
        }

        /// <summary>
        /// Runs InsertParteModelo, a different statement from the constructor's
        /// InsertObjectParteModelo.
        /// </summary>
        public int insertParteModelo(ParteModelo parte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Unboxes the object returned by Insert to int; a null or non-int result makes this
            // cast throw.
            return (int)mapper.Insert("InsertParteModelo", parte);
        }


        public void UpdateParteModelo(ParteModelo parte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The update statement is executed through QueryForObject and its returned object is
            // discarded, so no affected-row count reaches the caller.
            mapper.QueryForObject<ParteModelo>("UpdateDescriptionParteModelo", parte);
        }

        public SupplyTrack.Objects.ParteModelo selectPartOrModel(SupplyTrack.Objects.ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("selectPartOrModel", param);
        }

        public IList<ParteModelo> GetPartsModelsReport(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("GetPartsModelsReport", param);
        }

        public IList<ParteModelo> SelectPartModeloByCompanyActiveInactive(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartModeloByCompanyActiveInactive", param);
        }

        public IList<ParteModelo> SelectPartModelNumberAlreadyExists(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartModelNumberAlreadyExists", param);
        }

        /// <summary>
        /// SelectPartModelWSV2 and SelectPartModelWSV2Traffic both take a finder and return one
        /// ParteModelo rather than ObjectWS rows; they differ only in the statement name.
        /// </summary>
        public ParteModelo SelectPartModelWSV2(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectPartModelWSV2", param);
        }

        /// <summary>
        /// Returns a single int scalar for the given id, with the bare int as the parameter object.
        /// </summary>
        public int SelectRelatedPart(int id)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectRelatedPart",id);
        }

        public Objects.ParteModelo SelectObjectParteModeloShippingNoticeConsumption(int IdPartModel)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Objects.ParteModelo>("SelectObjectParteModeloShippingNoticeConsumption", IdPartModel);

        }

        public void UpdateFraccion(SupplyTrack.Objects.ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateFraccion", param);
        }

        /// <summary>
        /// Returns only the int values the statement selects for the part id, not full records.
        /// </summary>
        public IList<int> OpenUnauthorizedRelatedPedimentos(int IdParte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<int>("OpenUnauthorizedRelatedPedimentos", IdParte);
        }

        /// <summary>
        /// Takes a ParteModelo filter but returns a Parte, the same type that UpdateGroup below
        /// accepts.
        /// </summary>
        public SupplyTrack.Objects.Parte SelectParteByIdCompany(SupplyTrack.Objects.ParteModelo obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.Parte>("SelectParteByIdCompany", obj);
        }

        public void UpdateGroup(SupplyTrack.Objects.Parte obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateGroup", obj);
        }

        public IList<ObjectWS> SelectPartByProductionLineWS(ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPartByProductionLineWS", param);

        }

        public IList<ParteModelo> SelectPartModelbyNumeroParteCompania(ParteModelo obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartModelbyNumeroParteCompania", obj);
        }

        public ParteModelo SelectDescriptionPartModelbyIdParte(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectDescriptionPartModelbyIdParte", param);
        }

        public ParteModelo SelectPartModelWSV2Traffic(ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectPartModelWSV2Traffic", param);
        }

        public IList<ParteModelo> SelectPartModelByGroup(ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectPartModelByGroup", param);
        }

        /// <summary>
        /// It is internal, like updateMaterialDefault and updateMaterialFraccion, so only code in
        /// this assembly can run these updates.
        /// </summary>
        internal void UpdateIdTipoMatrial(ParteModelo part)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateIdTipoMaterial", part);
        }

        public IList<ObjectWS> SelectPartModelUMPDescriptionWS(ParteModelo finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPartModelUMPDescriptionWS", finder);
        }

        /// <summary>
        /// The statement's scalar result is mapped directly to bool; ExistsPartModelByUQ below
        /// works the same way with a finder.
        /// </summary>
        public bool ExisteDocumentoXParte(int idParte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("ExisteDocumentoXParte",idParte);
        }

        /// <summary>
        /// Looks up a part id from a ParteModelo filter and returns the scalar as int.
        /// </summary>
        public int SelectIdParteByDesc(ParteModelo part)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdParteByDesc",part);
        }

        /// <summary>
        /// Buscar parte modelo por numero de parte
        /// </summary>
        /// <param name="numeroParteCompania"></param>
        /// <returns></returns>
        public IList<ParteModelo> BuscarParteModeloPorNumero(String numeroParteCompania)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The part-number string is itself the parameter object, with no finder around it;
            // SelectParteModeloByNumberAndCerticateOfOrigin passes its string the same way.
            return mapper.QueryForList<ParteModelo>("BuscarParteModeloPorNumero", numeroParteCompania);
        }

        public IList<ParteModelo> SelectParteModeloByNumberAndCerticateOfOrigin(String _partNumber)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectParteModeloByNumberAndCerticateOfOrigin", _partNumber);
        }

        /// <summary>
        /// Selecionar IdPaís de origen por Numero de parte y proveedor seleccionado
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.ParteModelo SelectIdPartModelXSupplier(SupplyTrack.Objects.ParteModeloFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ParteModelo>("SelectIdPartModelXSupplier", param);
        }
        public Nullable<int> SelectIdCountryOfOriginERP(int idParte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The result is typed as int?, so callers must handle a result that has no value.
            return mapper.QueryForObject<Nullable<int>>("SelectIdCountryOfOriginERP", idParte);
        }

        /// <summary>
        /// Verificar si existe numero de parte
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public bool ExistsPartModelByUQ(ParteModeloFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistsPartModelByUQ", finder);
        }

        internal void updateMaterialDefault(Objects.ParteModelo objParteModelo)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("updateMaterialDefault", objParteModelo);
        }

        internal void updateMaterialFraccion(Objects.ParteModelo objParteModelo)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("updateMaterialFraccion", objParteModelo);
        }

        //Actualizar descripción en español de número de parte
        public void DeleteDataMassLoading_UpdateMaterialDescriptionSpanish(int IdDataMassLoading_UpdateMaterialDescriptionSpanish)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Deletes one staging row by its own id, while the selects of this mass load below are
            // keyed by IdProcessFile.
            mapper.Delete("DeleteDataMassLoading_UpdateMaterialDescriptionSpanish", IdDataMassLoading_UpdateMaterialDescriptionSpanish);
        }

        /// <summary>
        /// Returns the staging rows for one process file; the parameter is the file id, not a row
        /// id.
        /// </summary>
        public IList<Objects.DataMassLoading_UpdateMaterialDescriptionSpanish> SelectDataMassLoading_UpdateMaterialDescriptionSpanish(int IdProcessFile)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.DataMassLoading_UpdateMaterialDescriptionSpanish>("SelectDataMassLoading_UpdateMaterialDescriptionSpanish", IdProcessFile);
        }

        /// <summary>
        /// Updates one staging row, with the whole row object as the parameter.
        /// </summary>
        public void UpdateDataMassLoading_UpdateMaterialDescriptionSpanish(Objects.DataMassLoading_UpdateMaterialDescriptionSpanish obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_UpdateMaterialDescriptionSpanish", obj);
        }

        /// <summary>
        /// Returns a single staging record for the file id, where the select above returns a list.
        /// </summary>
        public Objects.DataMassLoading_UpdateMaterialDescriptionSpanish SelectProcessedRecord_UpdateMaterialDescriptionSpanish(int IdProcessFile)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Objects.DataMassLoading_UpdateMaterialDescriptionSpanish>("SelectProcessedRecord_UpdateMaterialDescriptionSpanish", IdProcessFile);
        }

        /// <summary>
        /// SelectParteModeloDML and UpdateParteModeloDML run their own statements, separate from
        /// the constructor's plain select and update.
        /// </summary>
        public IList<ParteModelo> SelectParteModeloDML(ParteModeloFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("SelectParteModeloDML", finder);
        }

        public void UpdateParteModeloDML(ParteModelo obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateParteModeloDML",obj);
        }

        //Set country of origin on part number
        public void UpdateCountryOrigenParteXProveedor(int? idCountryOrigenParte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The nullable id is the whole parameter object, so no part or supplier key is sent
            // from here, and a null id is passed through as it is.
            mapper.Update("UpdateCountryOrigenParteXProveedor", idCountryOrigenParte);
        }

        /// <summary>
        /// This update and UpdateParteModeloFromWSDML below take the same ParteModelo but run
        /// different statements.
        /// </summary>
        public void UpdateParteModeloFromWS(SupplyTrack.Objects.ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateParteModeloFromWS", param);
        }

        public void UpdateParteModeloFromWSDML(SupplyTrack.Objects.ParteModelo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateParteModeloFromWSDML", param);
        }

        /// <summary>
        /// Takes a single int as the parameter object and returns the list of ints the statement
        /// selects.
        /// </summary>
        public IList<int> SelectDetailInvoiceById(int finder)
        {            
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<int>("SelectDetailInvoiceById", finder);
        }

        public void UpdatePaisOrigen(SupplyTrack.Objects.ParteModelo objPaisOrigen)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdatePaisOrigen", objPaisOrigen);
        }

        /// <summary>
        /// Filters with a ParteModelo object and returns a list, so several matching records can
        /// come back.
        /// </summary>
        public IList<ParteModelo> BuscarParteModeloPorNumeroYNumeroEntidades(SupplyTrack.Objects.ParteModelo obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ParteModelo>("BuscarParteModeloPorNumeroYNumeroEntidades", obj);
        }
    }
}
