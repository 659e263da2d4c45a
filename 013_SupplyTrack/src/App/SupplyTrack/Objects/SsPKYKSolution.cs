/*
 * Plain data holder, built on Generic, for one record tying a case process to a case solution,
 * with the users charged and owning it, a waste entry, and a cost with its currency code. Each ID
 * is stored beside a display name that is set separately, so the two must be kept consistent by
 * whoever fills the object.
 */
namespace SupplyTrack.Objects
{
    public class SsPKYKSolution : Generic
    {
        private int _IDCaseProcessSolution;

        public int IDCaseProcessSolution
        {
            get { return this._IDCaseProcessSolution; }
            set { this._IDCaseProcessSolution = value; }
        }

        private int _IDCaseProcess;

        public int IDCaseProcess
        {
            get { return this._IDCaseProcess; }
            set { this._IDCaseProcess = value; }
        }

        private string _DisplayNameProcess;

        public string DisplayNameProcess
        {
            get { return this._DisplayNameProcess; }
            set { this._DisplayNameProcess = value; }
        }


        private int _IDCaseSolution;

        public int IDCaseSolution
        {
            get { return this._IDCaseSolution; }
            set { this._IDCaseSolution = value; }
        }

        /// <summary>
        /// The misspelt name is kept as it stands, so any binding or mapping that refers to it must
        /// use the same spelling.
        /// </summary>
        private string _CaseSoutionDisplayName;

        public string CaseSoutionDisplayName
        {
            get { return this._CaseSoutionDisplayName; }
            set { this._CaseSoutionDisplayName = value; }
        }

        private string _ChargeToUser;

        public string ChargeToUser
        {
            get { return this._ChargeToUser; }
            set { this._ChargeToUser = value; }
        }

        private string _ChargeToUserName;

        public string ChargeToUserName
        {
            get { return this._ChargeToUserName; }
            set { this._ChargeToUserName = value; }
        }

        private string _OwnerUser;

        public string OwnerUser
        {
            get { return this._OwnerUser; }
            set { this._OwnerUser = value; }
        }

        private string _OwnerUserName;

        public string OwnerUserName
        {
            get { return this._OwnerUserName; }
            set { this._OwnerUserName = value; }
        }


        private int _IDWaste;

        public int IDWaste
        {
            get { return this._IDWaste; }
            set { this._IDWaste = value; }
        }

        private string _WasteDisplayName;

        public string WasteDisplayName
        {
            get { return this._WasteDisplayName; }
            set { this._WasteDisplayName = value; }
        }


        /// <summary>
        /// Cost is a double and Currency a plain int code, so the amount carries no currency of its
        /// own and must be read together with Currency.
        /// </summary>
        private double _Cost;

        public double Cost
        {
            get { return this._Cost; }
            set { this._Cost = value; }
        }

        private int _Currency;

        public int Currency
        {
            get { return this._Currency; }
            set { this._Currency = value; }
        }

        private bool _IsSolution;

        public bool IsSolution
        {
            get { return this._IsSolution; }
            set { this._IsSolution = value; }
        }

        /// <summary>
        /// Read-only label computed on every read from IsSolution, giving the localized Yes or No
        /// resource text, so it cannot be set directly and changes as soon as IsSolution does.
        /// </summary>
        public string Solution
        {
            get { if (_IsSolution) return Resources.SupplyTrack.Yes; else return Resources.SupplyTrack.No; }
        }

        private int _IDSCMProcess;

        public int IDSCMProcess
        {
            get { return this._IDSCMProcess; }
            set { this._IDSCMProcess = value; }
        }

        /// <summary>
        /// Only calls the Generic base constructor; every field starts at its type default, zero
        /// for IDs and Cost, false for IsSolution and null for the strings.
        /// </summary>
        public SsPKYKSolution()
            : base()
        {
        }

    }
}
