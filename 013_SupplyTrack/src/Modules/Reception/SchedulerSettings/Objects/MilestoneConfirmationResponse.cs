/*
 * Carries the outcome of a milestone confirmation back to a caller: whether a milestone was
 * created, whether the after-milestone flag applies, and a message to show. Both flags start false
 * and DisplayMessage starts null, so an untouched instance reports no milestone created and has no
 * message.
 */
namespace SupplyTrack.Objects
{
    public class MilestoneConfirmationResponse
    {
        public bool AfterMilestone
        {
            get
            {
                return afterMilestone;
            }

            set
            {
                afterMilestone = value;
            }
        }

        public bool MilestoneCreated
        {
            get
            {
                return milestoneCreated;
            }

            set
            {
                milestoneCreated = value;
            }
        }
        public string DisplayMessage
        {
            get
            {
                return displayMessage;
            }

            set
            {
                displayMessage = value;
            }
        }

        #region Original Attributes

        protected bool milestoneCreated = false;
        protected string displayMessage = null;

        protected bool afterMilestone = false;

        #endregion Original Attributes
    }
}
