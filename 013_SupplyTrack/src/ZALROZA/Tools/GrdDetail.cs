/*
 * Serializable data holder for one detail-grid row: a tracking and control number, several
 * dropdown selections, bundle, weight and quantity texts, two check flags, a page index and three
 * integer IDs. Each property is a plain get/set over its own private field with no checks or
 * conversion. The full constructor fills all sixteen in a fixed order.
 */
using System;

namespace SupplyTrack.Tools
{
    /// <summary>
    /// The runtime serializer stores the private fields, so renaming or retyping a field changes
    /// the stored shape and can break stored instances.
    /// </summary>
    [Serializable()]
    public class GrdDetail
    {
        private int _ITEMIND;
        private string _TRAKINGN;
        private string _CONTROLN;
        private string _DDLCOO;
        private string _DDLPACK;
        private string _BUNDLE;
        /// <summary>
        /// Weight, percent and received quantity are kept as raw text; nothing here parses or
        /// validates them.
        /// </summary>
        private string _WEIGHT;
        private string _PERCENTW;
        private string _RECEIVEDQ;
        private string _DDLSTORE;
        private bool _CHKINS;
        private bool _CHKREC;
        private int _PAGEINDEX;
        private int _IDPKLISTD;
        private int _IDYMSLOC;
        private int _IDINVOICE;

        public int ITEMIND
        {
            set { _ITEMIND = value; }
            get { return _ITEMIND; }
        }
        public string TRAKINGN
        {
            set { _TRAKINGN = value; }
            get { return _TRAKINGN; }
        }
        public string CONTROLN
        {
            set { _CONTROLN = value; }
            get { return _CONTROLN; }
        }
        public string DDLCOO
        {
            set { _DDLCOO = value; }
            get { return _DDLCOO; }
        }

        public string DDLPACK
        {
            set { _DDLPACK = value; }
            get { return _DDLPACK; }
        }
        public string BUNDLE
        {
            set { _BUNDLE = value; }
            get { return _BUNDLE; }
        }

        public string WEIGHT
        {
            set { _WEIGHT = value; }
            get { return _WEIGHT; }
        }

        public string PERCENTW
        {
            set { _PERCENTW = value; }
            get { return _PERCENTW; }
        }

        public string RECEIVEDQ
        {
            set { _RECEIVEDQ = value; }
            get { return _RECEIVEDQ; }
        }

        public string DDLSTORE
        {
            set { _DDLSTORE = value; }
            get { return _DDLSTORE; }
        }

        /// <summary>
        /// Both check flags default to false when an instance comes from the parameterless
        /// constructor.
        /// </summary>
        public bool CHKINS
        {
            set { _CHKINS = value; }
            get { return _CHKINS; }
        }
        public bool CHKREC
        {
            set { _CHKREC = value; }
            get { return _CHKREC; }
        }

        public int PAGEINDEX
        {
            set { _PAGEINDEX = value; }
            get { return _PAGEINDEX; }
        }
        public int IDPKLISTD
        {
            set { _IDPKLISTD = value; }
            get { return _IDPKLISTD; }
        }

        public int IDYMSLOC
        {
            set { _IDYMSLOC = value; }
            get { return _IDYMSLOC; }
        }
        public int IDINVOICE
        {
            set { _IDINVOICE = value; }
            get { return _IDINVOICE; }
        }

        /// <summary>
        /// Leaves every field at its default: 0 for the ints, null for the strings and false for
        /// the flags.
        /// </summary>
        public GrdDetail()
        {
        }

        /// <summary>
        /// Arguments map to properties by position only. Because ten of them are strings and five
        /// are ints, swapping two neighbouring arguments of the same type still compiles but stores
        /// the values in the wrong properties.
        /// </summary>
        public GrdDetail(int IIndex, string TNumber, string CNumber, string ddlcoo, string ddlpack, string bundle, string weight, string percentw, string receivedq, string ddlstore, bool checkins, bool checkrec, int pageindex,int idpklistd,int idymsloc,int idinvoice)
        {
            this.ITEMIND = IIndex;
            this.TRAKINGN = TNumber;
            this.CONTROLN = CNumber;
            this.DDLCOO = ddlcoo;
            this.DDLPACK = ddlpack;
            this.BUNDLE = bundle;
            this.WEIGHT = weight;
            this.PERCENTW = percentw;
            this.RECEIVEDQ = receivedq;
            this.DDLSTORE = ddlstore;
            this.CHKINS = checkins;
            this.CHKREC = checkrec;
            this.PAGEINDEX = pageindex;
            this.IDPKLISTD = idpklistd;
            this.IDYMSLOC = idymsloc;
            this.IDINVOICE = idinvoice;
        }
    }
}
