/*
 * Holds two settable values, an integer prepedimento id and a database binary file name. The
 * properties add no checks, so callers read back exactly what they assigned.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    /// <summary>
    /// Summary description for SAAIO_IDEPEDFinder
    /// </summary>
    public class SAAIO_IDEPEDFinder
    {
        #region Fields
        protected int idPrepedimento;
        private string _databaseBinaryFileName;
        #endregion

        #region Properties
        public int IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        public string DatabaseBinaryFileName { get => _databaseBinaryFileName; set => _databaseBinaryFileName = value; }
        #endregion
    }
}
