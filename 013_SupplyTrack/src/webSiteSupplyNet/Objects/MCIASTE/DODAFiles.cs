namespace SupplyTrack.Objects
{
    public class DODAFiles
    {
        #region "properties"
        /// <summary>
        ///     Represent the Value of IdDODAFile  property.<br></br>
        /// </summary>
        private int idDODAFile = -1;

        public int IdDODAFile
        {
            get
            {
                return idDODAFile;
            }
            set
            {
                idDODAFile = value;
            }
        }

        /// <summary>
        ///     Represent the Value of IdDODA  property.<br></br>
        /// </summary>
        private int idDODA = -1;

        public int IdDODA
        {
            get
            {
                return idDODA;
            }
            set
            {
                idDODA = value;
            }
        }

        /// <summary>
        ///     Represent the Value of XMLRequest property.<br></br>
        /// </summary>
        private string _XMLRequest = null;
        public string XMLRequest
        {
            get
            {
                return _XMLRequest;
            }
            set
            {
                _XMLRequest = value;
            }
        }

        /// <summary>
        ///     Represent the Value of XMLResponse property.<br></br>
        /// </summary>
        private string _XMLResponse = null;
        public string XMLResponse
        {
            get
            {
                return _XMLResponse;
            }
            set
            {
                _XMLResponse = value;
            }
        }
        #endregion
    }
}
