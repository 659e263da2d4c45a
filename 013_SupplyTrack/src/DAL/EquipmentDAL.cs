/*
 * Data access for equipment. The constructor names the statements the base class uses, and each
 * extra method runs one named mapped statement with a finder or an entity as its parameter. Every
 * method falls back to Mapper.Instance() when no mapper was assigned, so callers need not set one.
 * InsertEquipment combines a lookup by code with either an insert or an update, so a code that
 * ExistCode already finds is not inserted again.
 */
using System;
using System.Collections.Generic;

using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class EquipmentDAL : GenericDAL<Equipment, int, EquipmentFinder>
    {
        public EquipmentDAL()
            : base()
        {

            selectString = "SelectEquipment";
            selectObjectString = "SelectObjectEquipment";
            insertString = "InsertEquipament";
            updateString = "UpdateEquipament";
            insertString = "InsertEquipmentLng";
            updateString = "UpdateEquipmentLng";

            selectAsCatalogue = "SelectAutoCompleteContainerType";
        }
        public virtual IList<Equipment> SelectOrderedByVolume(EquipmentFinder eq)
        {
            // An assigned mapper, such as one shared by a BLL transaction, is kept. Otherwise the
            // default iBatis instance is used; the same pattern repeats in each method below.
            if (mapper == null) mapper = Mapper.Instance();

            IList<Equipment> lstEquipment =
                mapper.QueryForList<Equipment>("SelectEquipmentOrderedByVolume", eq);
            return lstEquipment;
        }
        public virtual Equipment SelectObjectEquipment(EquipmentFinder eq)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return (Equipment) mapper.QueryForObject("SelectObjectEquipment", eq);
        }

        public virtual Equipment SelectObjectEquipmentCatalog(EquipmentFinder eq)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return (Equipment)mapper.QueryForObject("SelectObjectEquipmentCatalog", eq);
        }

        public void UpdateEquipmentLng(EquipmentFinder eqfinder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateEquipmentLng", eqfinder);
        }
        public IList<Equipment> SelectTransportofEquipment(EquipmentFinder eqfinder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            IList<Equipment> lstEquipment =
                mapper.QueryForList<Equipment>("SelectTransportofEquipment", eqfinder);
            return lstEquipment;
        }
        public void InsertEquipmenWithIdCatalogo(EquipmentFinder eqfinder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertEquipmenWithIdCatalogo", eqfinder);
        }
        public Equipment SelectVolume(EquipmentFinder eqfinder)
        {
            Equipment eq = new Equipment();
            if (mapper == null) mapper = Mapper.Instance();

            eq = mapper.QueryForObject<Equipment>("SelectVolume", eqfinder);

            return eq;
        }
        /// <summary>
        /// Unlike the neighbouring methods, this one takes an Equipment rather than an
        /// EquipmentFinder as the statement parameter.
        /// </summary>
        public Equipment SelectUnits(Equipment eqfinder)
        {
            Equipment eq = new Equipment();
            if (mapper == null) mapper = Mapper.Instance();

            eq = mapper.QueryForObject<Equipment>("SelectUnits", eqfinder);

            return eq;
        }
        /// <summary>
        /// Returns the equipment id, or -1 when nothing was written. A Code longer than 255
        /// characters, for example 300, returns -1 without any query. When ExistCode finds a row,
        /// its id is copied into objEquipment before UpdateEquipmentV2 runs, so the update targets
        /// that row and the same id is returned.
        /// </summary>
        public int InsertEquipment(Equipment objEquipment)
        {
            //OBJETIVO: INSERTAR EL EQUIPMENT SI ES QUE NO SE ENCUENTRA
            int result = -1;
            if (mapper == null) mapper = Mapper.Instance();

            try
            {
                if (objEquipment.Code.Length <= 255)
                {
                    Equipment objFoundEquipment = mapper.QueryForObject<Equipment>("ExistCode", objEquipment);
                    if (objFoundEquipment == null)
                    {
                        //INSERTAR Y RETORNAR EL CODIGO
                        result = (int) mapper.Insert("InsertEquipmentv2", objEquipment);
                    }
                    else
                    {
                        //ACTUALIZO EL EQUIPMENT ENCONTRADO
                        objEquipment.IdEquipment = objFoundEquipment.IdEquipment;
                        mapper.QueryForObject<Equipment>("UpdateEquipmentV2", objEquipment);
                        //RETORNAR ID DE LO QUE ENCONTRÓ
                        result = objFoundEquipment.IdEquipment;
                    }
                }

            }
            catch (Exception)
            {
            }


            return result;

        }

        public void InsertEquipmentLng(EquipmentFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertEquipmentLng", param);

        }


        public void InsertEquipmenLngWithIdCatalogo(EquipmentFinder eqfinder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertEquipmenLngWithIdCatalogo", eqfinder);

        }
    }
}
