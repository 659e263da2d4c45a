/*
 * Wraps IBatisNet mapped statements for IdentificadoresXMaterial records and for their
 * DataMassLoading_IdentificadoresXMaterial rows, on top of GenericDAL. The constructor registers
 * statement names for the base's generic insert, update and physical delete. The typed methods
 * below call those same statements and others directly. Every method first fills the inherited
 * mapper from Mapper.Instance() if it is still null, then makes one query, insert, update or
 * delete call with the given parameter.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class IdentificadoresXMaterialDAL : GenericDAL<IdentificadoresXMaterial, int, IdentificadoresXMaterial>
    {

        /// <summary>
        /// Only the insert, update and physical delete names are assigned; no select or
        /// logical-delete statement name is set here.
        /// </summary>
        public IdentificadoresXMaterialDAL()
        {
            this.insertString = "InsertIdentificadoresXMaterial";
            this.updateString = "UpdateIdentificadoresXMaterial";
            this.physicalDeleteString = "DeleteIdentificadoresXMaterial";
        }

        public int InsertIdentificadoresXMaterial(IdentificadoresXMaterial obj)
        {
            // Unboxes the insert's return value to int, so the InsertIdentificadoresXMaterial
            // statement must return an int key or this line throws.
            if (mapper == null)  mapper = Mapper.Instance();  return (int)mapper.Insert("InsertIdentificadoresXMaterial", obj); 
        }

        public void UpdateIdentificadoresXMaterial(IdentificadoresXMaterial obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Update("UpdateIdentificadoresXMaterial", obj); 
        }

        public void DeleteIdentificadoresXMaterial(IdentificadoresXMaterial obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Delete("DeleteIdentificadoresXMaterial", obj); 
        }

        public IList<IdentificadoresXMaterial> SelectIdentificadoresXMaterial(IdentificadoresXMaterial obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); return mapper.QueryForList<IdentificadoresXMaterial>("SelectIdentificadoresXMaterial", obj); 
        }


        public DataMassLoading_IdentificadoresXMaterial SelectProcessedRecord(DataMassLoading_IdentificadoresXMaterial obj)
        {
            // Expects at most one mapped record; the DataMassLoading row passed in serves both as
            // the filter and as the type of the result.
            if (mapper == null) mapper = Mapper.Instance();  return mapper.QueryForObject<DataMassLoading_IdentificadoresXMaterial>("SelectProcessedRecord", obj); 
        }

        public int selectIdentificadorByClave(DataMassLoading_IdentificadoresXMaterial obj)
        {
            // Reads a single int from selectIdentificadorByClave, using the DataMassLoading row as
            // the parameter; the return type is a value type, so callers never receive null from
            // this method.
            if (mapper == null) mapper = Mapper.Instance(); return mapper.QueryForObject<int>("selectIdentificadorByClave", obj);
        }

        public void UpdateDataMassLoading_IdentificadoresXMaterial(DataMassLoading_IdentificadoresXMaterial obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Update("UpdateDataMassLoading_IdentificadoresXMaterial", obj);
        }

        public void DeleteDataMassLoading_IdentificadoresXMaterial(DataMassLoading_IdentificadoresXMaterial obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Delete("DeleteDataMassLoading_IdentificadoresXMaterial", obj);
        }

        public IList<DataMassLoading_IdentificadoresXMaterial> SelectDataMassLoadingIdentificadoresXMaterial(DataMassLoading_IdentificadoresXMaterial obj)
        {
            // Lists DataMassLoading rows matching obj, whereas SelectIdentificadoresXMaterial
            // lists IdentificadoresXMaterial records.
            if (mapper == null) mapper = Mapper.Instance(); return mapper.QueryForList<DataMassLoading_IdentificadoresXMaterial>("SelectDataMassLoadingIdentificadoresXMaterial", obj);
        }

        /// <summary>
        /// Selecciona los Identificadores Asociados a un material dado su idmaterial. USO POR EL COMBO DE IDENTIFICADORES
        /// </summary>
        /// <param name="param">IdMaterial</param>
        /// <returns>List<IdentificadoresXMaterial></returns>
        public IList<IdentificadoresXMaterial> SelectIdentificadoresXMaterialByIdParte(IdentificadoresXMaterial param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<IdentificadoresXMaterial>("SelectIdentificadoresXMaterialByIdParte", param);
        }

        /// <summary>
        /// Selecciona Todos los Identificadores que ha utilizado el Material
        /// </summary>
        /// <param name="IdIdentificador">IdIdentificador</param>
        /// <returns>List<IdentificadoresXMaterial></returns>
        public IList<IdentificadoresXMaterial> SelectAllIdentificadores(int IdIdentificador)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement id differs from the method name: this runs
            // SelectAllIdentificadoresMaterial with the bare int as its parameter.
            return mapper.QueryForList<IdentificadoresXMaterial>("SelectAllIdentificadoresMaterial", IdIdentificador);
        }

        /// <summary>
        /// Selecciona el Registro actual dado su IdIdentificadorXMaterial
        /// </summary>
        /// <param name="IdIdentificadorXMaterial">IdIdentificadorXMaterial</param>
        /// <returns>IdentificadoresXMaterial</returns>
        public IdentificadoresXMaterial SelectIdentificadoresXMaterialById(int IdIdentificadorXMaterial)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Builds a parameter object that carries only IdIdentificadorXMaterial, so the
            // statement can read that property while every other field keeps its default.
            IdentificadoresXMaterial objIdentificadoresXMaterial = new IdentificadoresXMaterial();
            objIdentificadoresXMaterial.IdIdentificadorXMaterial = IdIdentificadorXMaterial;
            return mapper.QueryForObject<IdentificadoresXMaterial>("SelectIdentificadoresXMaterialById", objIdentificadoresXMaterial);
        }

        public IList<IdentificadoresXMaterial> ValidateIXMExist(IdentificadoresXMaterial param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns a list rather than a flag, so checking whether a record exists means testing
            // whether the list is empty.
            return mapper.QueryForList<IdentificadoresXMaterial>("ValidateIXMExist", param);
        }
    }
}
