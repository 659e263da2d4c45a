/*
 * Maintains the UMT rows attached to parts and fills in missing ones from the swFracciones web
 * service. Deletes and simple reads go straight to ParteUMTDAL; only PhysicalDeleteAllByPart uses
 * the BLL's mapper and a transaction. TaskUpdateUMTFromTarifa walks the parts that the DAL reports
 * as missing a UMT. For each, it resolves the Fraccion to a single id through the service, reads
 * the first column of the tax lookup as the UMT and inserts it, logging every part it cannot
 * resolve to the task's log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ParteUMTBLL : GenericBLL<SupplyTrack.Objects.ParteUMT, SupplyTrack.DAL.ParteUMTDAL, Int32, SupplyTrack.Objects.ParteUMTFinder>
    {
        public ParteUMTBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        } 

        /// <summary>
        /// Removes every UMT row for the part inside one transaction, rolling back only if a
        /// session was started before throwing the error on.
        /// </summary>
        public virtual void PhysicalDeleteAllByPart(ParteUMT p)
        {
            ParteUMTDAL dao = new ParteUMTDAL();
            dao.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                dao.PhysicalDeleteAllByPart(p);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
        

        }

        /// <summary>
        /// The inserts, reads and deletes in this class, apart from PhysicalDeleteAllByPart, run on
        /// a new DAL without the BLL's mapper or a transaction.
        /// </summary>
        public void insertUMT(Objects.ParteUMT unit)
        {
            ParteUMTDAL dao = new ParteUMTDAL();
            dao.insertUMT(unit);
        }

        public IList<Objects.ParteUMT> SelectUMT(Objects.ParteUMTFinder finder)
        {
            ParteUMTDAL dao = new ParteUMTDAL();
            return dao.SelectUMT(finder);
        }
        public IList<Objects.ParteUMT> SelectUMTGeneric(Objects.ParteUMT param)
        {
            try
            {
                ParteUMTDAL dao = new ParteUMTDAL();
                return dao.SelectUMTGeneric(param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void TaskUpdateUMTFromTarifa(TaskControl control)
        {
            try
            {                
                int company = LoginInfo.CurrentLoginInfo.IdCompany;
                // The client is built from the "swFraccionesSoap" endpoint configuration name, so
                // that endpoint must be configured for the task to run.
                swFracciones.swFraccionesSoapClient ws = new swFracciones.swFraccionesSoapClient("swFraccionesSoap");
                ParteUMTDAL DAO = new ParteUMTDAL();
                // One ParteUMT is reused for every insert; its IdParte and UMT are overwritten for
                // each part before InsertMissingUMT.
                ParteUMT unit = new ParteUMT();//UMT a insertar		
                IList<ParteUMT> parts = DAO.SelectMissingUMT();

                foreach (ParteUMT part in parts)
                {
                    //FILTRAR FRACCIÓN
                    DataSet DS = ws.FiltrarFracciones(-1, part.Fraccion, DateTime.Parse("01/01/1900"), DateTime.Parse("01/01/1900"), "%", -1, -1, -1, -1);
                    // Exactly one matching fraction row is required, and its first column is
                    // parsed as the int id. More than one row, or none, is logged and the part is
                    // skipped.
                    if (DS != null && DS.Tables.Count > 0 && DS.Tables[0].Rows.Count == 1)
                    {
                        int IdFraccion = int.Parse(DS.Tables[0].Rows[0].ItemArray[0].ToString());

                        //CONSULTAR IMPUESTOS
                        DataSet DSU = ws.ConsultarImpuestosXId(IdFraccion);
                        if (DSU != null && DSU.Tables.Count > 0 && DSU.Tables[0].Rows.Count > 0)
                        {
                            string UMT = DSU.Tables[0].Rows[0].ItemArray[0].ToString();
                            unit.IdParte = part.IdParte;
                            unit.UMT = UMT;
                            // A result of 0 or less is treated as no matching unit of measure and
                            // is logged with the UMT, the Fraccion and the part number.
                            if (DAO.InsertMissingUMT(unit) > 0)
                            {                               
                            }
                            else
                            {
                                control.Log.AddMessage("There is no unit measure that matches the UMT: "
                                    + UMT + " from tariff@ccess HTS Code: " + part.Fraccion + " Part Number: " + part.PartNumber);
                            }
                        }
                        else
                        {
                            control.Log.AddMessage("There's no information to fill the UMT for number: " + part.Fraccion
                                + " for the part: " + part.PartNumber);
                        }
                    }
                    else if (DS != null && DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 1)
                    {
                        control.Log.AddMessage("There's more than one HTS Code for number: " + part.Fraccion
                            + " for the part: " + part.PartNumber);
                    }
                    else
                    {
                        control.Log.AddMessage("There's no information in tariff@ccess for number: " + part.Fraccion
                            + " for the part: " + part.PartNumber);
                    }

                    // Cancel is checked after each part, so a cancelled task still finishes the
                    // part in progress and stops before the next one.
                    if (control.Cancel == true)
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void deleteUMT(Objects.ParteUMT unit)
        {
            ParteUMTDAL dao = new ParteUMTDAL();
            dao.deleteUMT(unit);
        }

    }
}
