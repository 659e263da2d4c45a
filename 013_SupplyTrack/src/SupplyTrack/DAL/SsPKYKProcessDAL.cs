/*
 * Stores SsPKYKProcess rows and related cases through iBATIS.NET statements on the inherited
 * mapper, which is created from Mapper.Instance() when it is still null. The constructor's four
 * statement ids are also read directly by the matching select, insert, select-object and update
 * methods, so changing an id there changes both paths. Both insert methods write an action log
 * entry through LogActionBLL after the insert returns its key. The updates and deletes log nothing
 * here.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class SsPKYKProcessDAL : GenericDAL<SsPKYKProcess, int, SsPKYKProcessFinder>
    {
        public SsPKYKProcessDAL()
            : base()
        {
            this.selectString = "SelectSsPKYKProcess";
            this.insertString = "InsertSsPKYKProcess";
            this.selectObjectString = "SelectSsPKYKProcessObject";
            this.updateString="UpdateSsPKYKProcess";
        }

        public IList<SsPKYKProcess> SelectSsPKYKProcess(SsPKYKProcessFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SsPKYKProcess>(this.selectString, Finder);
        }

        /// <summary>
        /// Inserts through InsertSsPYKYKCase rather than the process insert statement, but logs the
        /// action under typeof(SsPKYKProcess), just as InsertSsPKYKProcess does.
        /// </summary>
        public int InseryExceptionCase(SsPKYKProcess Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The key must come back as a boxed int for this cast. The log call runs only after
            // Insert returns, so an insert that throws leaves no log entry.
            int IdPKYKProcess = (int)mapper.Insert("InsertSsPYKYKCase", Param);
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(SsPKYKProcess), IdPKYKProcess);
            return IdPKYKProcess;
        }

        /// <summary>
        /// Uses this.insertString, so the id chosen in the constructor decides which statement runs
        /// here.
        /// </summary>
        public int InsertSsPKYKProcess(SsPKYKProcess Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            int IdPKYKProcess =(int) mapper.Insert(this.insertString, Param);
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(SsPKYKProcess), IdPKYKProcess);
            return IdPKYKProcess;
        }

        public SsPKYKProcess SelectCase(SsPKYKProcessFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<SsPKYKProcess>("SelectSsPKYKCase", Finder);
        }

        public SsPKYKProcess SelectSsPKYKProcessObject(SsPKYKProcessFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<SsPKYKProcess>(this.selectObjectString, Finder);
        }

        public void UpdateSsPKYKProcess(SsPKYKProcess Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update(this.updateString,Param);
        }

        public void UpdateSsPKYKPorcessHappened(SsPKYKProcess Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateSsPKYKPorcessHappened", Param);
        }

        public void UpdateSsPKYKCase(SsPKYKProcess Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateSsPKYKCase", Param);
        }

        /// <summary>
        /// The deletes take a finder instead of an entity, so each statement reads its filter
        /// fields from the finder.
        /// </summary>
        public void DeleteSsPKYKProcess(SsPKYKProcessFinder Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteSsPKYKProcess", Param);
        }

        public void DeleteSsPKYKCase(SsPKYKProcessFinder Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteSsPKYKCase", Param);
        }

        /// <summary>
        /// Both close queries take the same finder type and differ only in the statement they name.
        /// </summary>
        public IList<SsPKYKProcess> SelectSsPKYKProcessForCloseCase(SsPKYKProcessFinder Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SsPKYKProcess>("SelectSsPKYKProcessForCloseCase", Param);
        }

        public IList<SsPKYKProcess> SelectSsPKYKProcessForCloseSolution(SsPKYKProcessFinder Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SsPKYKProcess>("SelectSsPKYKProcessForCloseSolution", Param);
        }
    }
}
