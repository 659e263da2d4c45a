/*
 * Holds one recipient entry of a distribution list: the item and list ids, an optional active flag
 * and company, a recipient type, and recipient references by login, mail address, nested list id
 * or dynamic user id. Three of the values, the nested list id, the dynamic user id and the
 * culture, are also public fields. Those fields and their properties read and write the same
 * storage.
 */
namespace SupplyTrack.Objects {
    
    
    public class DistributionItem {
        
        /// <summary>
        /// Unlike the recipient ids below, the item and list ids have no explicit default and start
        /// at zero.
        /// </summary>
        private int idDistributionItem;

        private int idDistributionList;

        /// <summary>
        /// Nullable, so an item can carry no active state at all, and a caller has to handle null
        /// apart from false.
        /// </summary>
        private System.Nullable<bool> active;

        private string recipientType;

        private string recipientLogin;

        private string recipientMail;

        private string displayItem;

        /// <summary>
        /// Null means no company is set, unlike the -1 default used for the recipient ids.
        /// </summary>
        private System.Nullable<int> idCompany;

        
        public int IdDistributionItem {
            get {
                return this.idDistributionItem;
            }
            set {
                this.idDistributionItem = value;
            }
        }
        
        public int IdDistributionList {
            get {
                return this.idDistributionList;
            }
            set {
                this.idDistributionList = value;
            }
        }
        
        public System.Nullable<bool> Active {
            get {
                return this.active;
            }
            set {
                this.active = value;
            }
        }
        
        public string RecipientType {
            get {
                return this.recipientType;
            }
            set {
                this.recipientType = value;
            }
        }
        
        public string RecipientLogin {
            get {
                return this.recipientLogin;
            }
            set {
                this.recipientLogin = value;
            }
        }
        
        public string RecipientMail {
            get {
                return this.recipientMail;
            }
            set {
                this.recipientMail = value;
            }
        }
        
        /// <summary>
        /// Public field behind RecipientDistributionList. Its default of -1 separates an unset
        /// value from a real id.
        /// </summary>
        public int recipientDistributionList = -1;

        public int RecipientDistributionList {
            get {
                return this.recipientDistributionList;
            }
            set {
                this.recipientDistributionList = value;
            }
        }
        
        /// <summary>
        /// Public field behind RecipientDynamicUser, with the same -1 default for unset.
        /// </summary>
        public int recipientDynamicUser = -1;

        public int RecipientDynamicUser {
            get {
                return this.recipientDynamicUser;
            }
            set {
                this.recipientDynamicUser = value;
            }
        }
        
        /// <summary>
        /// Starts empty, unlike the other strings here, which default to null.
        /// </summary>
        public string culture = "";

        public string Culture {
            get {
                return this.culture;
            }
            set {
                this.culture = value;
            }
        }
        
        public string DisplayItem {
            get {
                return this.displayItem;
            }
            set {
                this.displayItem = value;
            }
        }
        
        public System.Nullable<int> IdCompany {
            get {
                return this.idCompany;
            }
            set {
                this.idCompany = value;
            }
        }
    }
}
