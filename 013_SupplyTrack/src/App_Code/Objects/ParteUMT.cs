/*
 * Plain holder that ties a part number to the ids of a conversion, a part, a company and a UMT,
 * along with the UMT text and a Fraccion string. Every property passes its value through
 * unchanged. The ids start at -1 and the strings start empty. Unlike the Generic-derived classes,
 * it returns stored ids even when they are zero or negative.
 */
namespace SupplyTrack.Objects
{
    public class ParteUMT
    {
        private string _PartNumber = string.Empty;
        private int _IdConversion = -1;
        private int _IdParte = -1;
        private int _IdCompany = -1;
        private int _IdUMT = -1;
        private string _fraccion = "";

        private string _UMT = string.Empty;

        public string UMT
        {
            get { return this._UMT; }
            set { this._UMT = value; }
        }

        public string PartNumber
        {
            get { return this._PartNumber; }
            set { this._PartNumber = value; }
        }

        public int IdConversion
        {
            get { return this._IdConversion; }
            set { this._IdConversion = value; }
        }
        public int IdCompany
        {
            get { return this._IdCompany; }
            set { this._IdCompany = value; }
        }
        public int IdParte
        {
            get { return this._IdParte; }
            set { this._IdParte = value; }
        }
        public int IdUMT
        {
            get { return this._IdUMT; }
            set { this._IdUMT = value; }
        }
        public string Fraccion
        {
            get { return this._fraccion; }
            set { this._fraccion = value; }
        }
    }
}
