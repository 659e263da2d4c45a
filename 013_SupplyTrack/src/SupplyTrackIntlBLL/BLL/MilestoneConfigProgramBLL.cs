using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
namespace SupplyTrack.BLL
{
    public class MilestoneConfigProgramBLL : GenericBLL<MilestoneConfigProgram, MilestoneConfigProgramDAL, int, MilestoneConfigProgramFinder>
    {
        public MilestoneConfigProgramBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Obtiene los milestones programados pendientes
        /// </summary>
        public IList<MilestoneProgrammed> GetPendingMilestoneProgrammed()
        {
            MilestoneConfigProgramDAL dao = new MilestoneConfigProgramDAL();
            IList<MilestoneProgrammed> ret = dao.SelectPendingMilestoneProgrammed();
            return ret;
        }

        /// <summary>
        /// Obtiene la informacion de un milestone programado por ID
        /// </summary>
        /// <param name="idMilestoneConfigProgram"></param>
        public MilestoneConfigProgram GetMilestoneConfigProgramByID(int idMilestoneConfigProgram)
        {
            MilestoneConfigProgramDAL dao = new MilestoneConfigProgramDAL();

            return dao.SelectMilestoneConfigProgramByID(idMilestoneConfigProgram);
        }

        /// <summary>
        /// Crea la entrada de un milestone programado en la BD
        /// </summary>
        public void CreateMilestoneProgrammed(MilestoneConfigProgram objProgram, DocumentReference objDocument, System.DateTime startDate)
        {
            //Condiciones para creacion de milestone programado
            //1) No existe en la base (IDMilestoneConfigProgram + DocRef)
            //2) Si existe, actualizar fecha a la fecha del parametro

            MilestoneConfigProgramDAL dao = new MilestoneConfigProgramDAL();

            IList<MilestoneProgrammed> lstMP = dao.SearchMilestonesProgrammed(objProgram, objDocument);
            MilestoneProgrammed objMP;

            if (lstMP.Count > 0)
            {
                foreach (MilestoneProgrammed m in lstMP)
                {
                    objMP = m;
                    objMP.StartDate = startDate;
                    dao.UpdateMilestoneProgrammed(objMP);
                }
            }
            else
            {
                objMP = new MilestoneProgrammed();
                objMP.IdMilestoneConfigProgram = objProgram.IdMilestoneConfigProgram;
                objMP.IdDocumentReference = objDocument.IdDocumentReference;
                objMP.StartDate = startDate;
                objMP.Active = true;
                dao.InsertMilestoneProgrammed(objMP);
            }
        }

        /// <summary>
        /// Consigue los programas de milestones de milestone
        /// </summary>
        public IList<MilestoneConfigProgram> GetProgramByConfig(int idMilestoneConfig)
        {
            MilestoneConfigProgramDAL dao = new MilestoneConfigProgramDAL();

            return dao.SelectProgramByConfig(idMilestoneConfig);
        }

        /// <summary>
        /// Crea todos los milestones programados de un milestone creado
        /// </summary>
        public void CreateMilestoneProgrammedByMilestone(Milestone objMilestone, DocumentReference objDocRef)
        {
            DocumentReferenceBLL docRefBLL = new DocumentReferenceBLL(this.li);
            DocumentReference objDocument = new DocumentReference();
            objDocument = docRefBLL.EnsureReference(objDocRef.DocumentType, objDocRef.IdDocument);

            //Obtiene los programas relacionados con el milestone
            IList<MilestoneConfigProgram> lstProgram = GetProgramByConfig(objMilestone.IdMilestoneConfig);

            foreach (MilestoneConfigProgram p in lstProgram)
                CreateMilestoneProgrammed(p, objDocument, System.DateTime.Now);

        }

        /// <summary>
        /// Verifica si alguno de los milestones programados esta listo para ser creado y lo crea
        /// </summary>
        public void TickMilestoneProgrammed()
        {
            MilestoneBLL milestoneBLL = new MilestoneBLL(this.li);
            IList<MilestoneProgrammed> lstMPTc = GetPendingMilestoneProgrammed();

            foreach (MilestoneProgrammed mP in lstMPTc)
            {
                milestoneBLL.TryCreateMilestone(mP);
            }
        }

        public IList<MilestoneProgrammed> GetMilestonesProgramed(MilestoneConfigProgramFinder finder)
        {
            try
            {
                MilestoneConfigProgramDAL milestoneProgramdao = new MilestoneConfigProgramDAL();
                return milestoneProgramdao.SelectMilestonesProgrammed(finder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(
                   "Error getting the Milestones programmed from database", ex);
            }
        }
    }
}
