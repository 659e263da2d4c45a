/*
 * Plain holder that extends Generic with case, process, solution and user fields, exposing each
 * through a property with no checks.
 */
namespace SupplyTrack.Objects
{
    public class PartyInvolvedSsPKYK : Generic
    {
        /// <summary>
        /// Integer ids default to -1 and the strings to empty, so unset values stay distinguishable
        /// from real ones that callers assign.
        /// </summary>
        private int idcaseprocess = -1;
        private string userinvolved = string.Empty;
        private int idcasesolution = -1;
        private string username = string.Empty;
        private int idcase = -1;
        #region "Galaxy"
        public  int IDCaseProcess
        {
            get{ return idcaseprocess;}
            set{ idcaseprocess = value;}
        }

        public  string UserInvolved
        {
            get{ return userinvolved;}
            set{ userinvolved = value;}
        }

        public  int IDCaseSolution
        {
            get{ return idcasesolution;}
            set{ idcasesolution = value;}
        }

        public  string UserName
        {
            get{ return username;}
            set{ username = value;}
        }

        public  int IDCase
        {
            get{ return idcase;}
            set{ idcase = value;}
        }

        #endregion
    }
}
