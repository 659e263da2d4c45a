/*
 * Reads and writes programmed milestones and their schedule configurations through named iBATIS
 * statements. Each method lazily fills the inherited mapper from Mapper.Instance() on first use,
 * then runs a single statement named in its body. The constructor points the inherited generic
 * select at the programmed-milestone query, so base-class listing returns programmed milestones.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de acceso a datos para el programador de hitos
    /// </summary>
    public class MilestoneConfigProgramDAL : GenericDAL<MilestoneConfigProgram, int, MilestoneConfigProgramFinder>
    {

        public MilestoneConfigProgramDAL()
        {
            // Only the generic select name is set here; any other inherited statement names are
            // left untouched by this constructor.
            selectString = "SelectMilestoneProgrammed";
        }

        public IList<MilestoneProgrammed> SelectPendingMilestoneProgrammed()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement takes no parameter, so null is passed; which rows count as pending is
            // decided inside the mapped statement, not here.
            return mapper.QueryForList<MilestoneProgrammed>("SelectPendingMilestoneProgrammed", null);
        }

        public MilestoneConfigProgram SelectMilestoneConfigProgramByID(int idMilestoneProgrammed)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MilestoneConfigProgram>("SelectMilestoneConfigProgramById", idMilestoneProgrammed);
        }

        public int InsertMilestoneProgrammed(MilestoneProgrammed objMilestoneProgrammed) {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The insert result is unboxed to int, so the mapped statement must yield an integer
            // such as a generated key; a null or non-int result makes the cast throw.
            return (int)mapper.Insert("InsertMilestoneProgrammed", objMilestoneProgrammed);
        }

        public IList<MilestoneProgrammed> SearchMilestonesProgrammed(MilestoneConfigProgram objProgram, DocumentReference objDocument)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Only the two ids are copied into a fresh finder, so its other filters stay at their
            // defaults; a null program or document throws before any query runs.
            MilestoneConfigProgramFinder objFinder = new MilestoneConfigProgramFinder();
            objFinder.IdMilestoneConfigProgram = objProgram.IdMilestoneConfigProgram;
            objFinder.IdDocumentReference = objDocument.IdDocumentReference;

            return mapper.QueryForList<MilestoneProgrammed>("SearchMilestonesProgrammed", objFinder);
        }

        public IList<MilestoneConfigProgram> SelectProgramByConfig(int idMilestoneConfig) {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MilestoneConfigProgram>("SelectProgramByConfig", idMilestoneConfig);
        }

        public void UpdateMilestoneProgrammed(MilestoneProgrammed objMilestoneProgrammed) {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateMilestoneProgrammed", objMilestoneProgrammed);
        }


        public IList<MilestoneProgrammed> SelectMilestonesProgrammed(MilestoneConfigProgramFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MilestoneProgrammed>("SelectMilestonesProgrammed", finder);
        }
    }
}
