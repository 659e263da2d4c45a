using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using Brimelor.MS.DataAccess;
using System.Transactions;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class MilestoneConfirmationDAL : GenericDAL<MilestoneConfirmation, int, MilestoneConfirmationFinder>
    {
        public MilestoneConfirmationDAL()
        {
            this.selectString = "SelectMilestoneConfirmation";
        }

        public int InsertConfirmation(MilestoneConfirmationFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertConfirmation", param);

        }

        public MilestoneConfirmation SelectConfirmationByID(int idMilestoneConfirmation)
        {
            MilestoneConfirmationFinder milestone = new MilestoneConfirmationFinder();
            milestone.IdMilestoneConfirmation = idMilestoneConfirmation;
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MilestoneConfirmation>("SelectConfirmationByID", milestone);
        }

        public void UpdateConfirmationByID(MilestoneConfirmation param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateConfirmationByID", param);
        }

        /// <summary>
        ///     The goal of this method is to get the pending reminders for milestone status.
        ///     Create on 12/08/2018
        /// </summary>
        /// <returns></returns>
        public IList<MilestoneConfirmation> GetMilestoneConfirmationPendingReminders()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<MilestoneConfirmation>("GetMilestoneConfirmationPendingReminders", new MilestoneConfirmationFinder());

        }


        /// <summary>
        /// Metodo que desactiva la confirmación después de enviar el correo.
        /// </summary>
        /// <param name="milestoneConfirmation"></param>
        public void DeactivateMilestoneConfirmation(MilestoneConfirmation milestoneConfirmation)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("DeactivateMilestoneConfirmation", milestoneConfirmation);
        }

   
                 
        /// <summary>
        ///     The goal of this method is to search according to the filters on milestone confirmation process
        ///     Create on 23/01/2018
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<MilestoneConfirmation> SearchMilestonesConfirmations(MilestoneConfirmationFinder finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<MilestoneConfirmation>("SearchMilestonesConfirmations", finder);
        }

        /// <summary>
        ///     The goal of this method is to get the list of milestone confirmations by company
        ///     Create on 15/05/2018
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<MilestoneConfirmation> SelectMilestoneConfirmationsByCompanyAndSupplier(
            MilestoneConfirmationFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<MilestoneConfirmation>("SelectMilestoneConfirmationsByCompanyAndSupplier", finder);
        }
    }
}
