/*
 * Request object carrying four strings, each starting as string.Empty, through plain read-write
 * properties with no checks.
 */
namespace SupplyTrack.Objects {
    public class RequestImportPedimentoDataRequest {
        private string login = string.Empty;
        private string passwordHash = string.Empty;
        private string companyNumber = string.Empty;
        private string controlNumber = string.Empty;

        public string Login {
            get { return login; }
            set { login = value; }
        }
        /// <summary>
        /// PasswordHash stores whatever string is assigned; this class neither computes nor
        /// compares any hash.
        /// </summary>
        public string PasswordHash {
            get { return passwordHash; }
            set { passwordHash = value; }
        }
        public string CompanyNumber {
            get { return companyNumber; }
            set { companyNumber = value; }
        }
        public string ControlNumber {
            get { return controlNumber; }
            set { controlNumber = value; }
        }

    }
}
