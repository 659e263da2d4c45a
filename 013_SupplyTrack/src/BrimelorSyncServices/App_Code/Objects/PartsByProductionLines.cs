/*
 * Plain data holder that links a part to a production line and records a processing-file id. Each
 * property only reads or writes its backing field, with no checks.
 */
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Descripción breve de PartsByProductionLines
	/// </summary>
    public class PartsByProductionLines
    {
        /// <summary>
        /// The first three ids start at -1 as an unset marker, so a record that was never loaded or
        /// assigned reads as -1 rather than a real id.
        /// </summary>
        int idPartByProductionLine = -1;
        int idParte = -1;
        int idLine = -1;
        /// <summary>
        /// This field has no initializer, so it starts at 0, unlike the -1 of the ids above.
        /// </summary>
        int idProcessingFile;

        public int IdPartByProductionLine
        {
            get
            {
                return idPartByProductionLine;
            }
            set
            {
                idPartByProductionLine = value;
            }
        }

        public int IdParte
        {
            get
            {
                return idParte;
            }
            set
            {
                idParte = value;
            }
        }
        public int IdLine
        {
            get
            {
                return idLine;
            }
            set
            {
                idLine = value;
            }
        }
        public int IdProcessingFile
        {
            get { return idProcessingFile; }
            set { idProcessingFile = value; }
        }

	}
}
