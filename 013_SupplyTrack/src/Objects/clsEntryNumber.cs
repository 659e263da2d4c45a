/*
 * Holds one number record: an integer id, the number as a string, two more integer ids, a second
 * string, a one-character origin and three status flags. Each value is exposed through a get/set
 * property with no validation and no rules linking one property to another.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    public class clsEntryNumber
    {

        #region Private Variables

        protected string entryNumber;
        private int _idEntryNumber;
        /// <summary>
        /// EntryNumber and NumeroPatente read as null until a caller assigns them.
        /// </summary>
        private string _EntryNumber;
        private int _IdPatente;
        private int _IdProcessingFile;
        /// <summary>
        /// Used, Cancelled and SentToBroker all start false. Nothing here ties them together, so
        /// any combination can be set, for example Cancelled and Used both true.
        /// </summary>
        private bool _Used;
        /// <summary>
        /// A char field defaults to '\0', so Origin reads as the null character until a caller sets
        /// it.
        /// </summary>
        private char _Origin;
        private string _NumeroPatente;
        private bool _Cancelled;
        private bool _SentToBroker;

        #endregion

        #region Public Properties

        public int IdEntryNumber

        {
            get { return _idEntryNumber; }
            set { _idEntryNumber = value; }
        }

        public string EntryNumber

        {
            get { return _EntryNumber; }
            set { _EntryNumber = value; }
        }

        public int IdPatente

        {
            get { return _IdPatente; }
            set { _IdPatente = value; }
        }

        public int IdProcessingFile

        {
            get { return _IdProcessingFile; }
            set { _IdProcessingFile = value; }
        }

        public bool Used

        {
            get { return _Used; }
            set { _Used = value; }
        }

        public char Origin

        {
            get { return _Origin; }
            set { _Origin = value; }
        }

        public string NumeroPatente

        {
            get { return _NumeroPatente; }
            set { _NumeroPatente = value; }
        }
        public bool Cancelled
        {
            get { return _Cancelled; }
            set { _Cancelled = value; }
        }
        public bool SentToBroker
        {
            get { return _SentToBroker; }
            set { _SentToBroker = value; }
        }

        #endregion
    }
}
