/*
 * Plain data holder that pairs a patent number with a consecutive number, a JustinianoDay value,
 * optional starting and ending consecutive numbers, and record and patent ids. Each property only
 * reads or writes its own backing field, with no checks or defaults beyond the type defaults.
 */
namespace SupplyTrack.Objects
{
    public class ConsecutiveNumberXPatentSAAIm3
    {
        private int idConsecutiveNumberXPatentSAAIm3;
        private int patentNumber;
        private int consecutiveNumber;
        private int justinianoDay;
        /// <summary>
        /// Nullable, so a record can leave the starting or ending value unset, which stays distinct
        /// from 0.
        /// </summary>
        private int? consecutiveNumberStarting;
        private int? consecutiveNumberEnding;
        private int idPatente;

        public int IdConsecutiveNumberXPatentSAAIm3
        {
            get { return idConsecutiveNumberXPatentSAAIm3; }
            set { idConsecutiveNumberXPatentSAAIm3 = value; }
        }
        public int PatentNumber
        {
            get { return patentNumber; }
            set { patentNumber = value; }
        }
        public int ConsecutiveNumber
        {
            get { return consecutiveNumber; }
            set { consecutiveNumber = value; }
        }
        public int JustinianoDay
        {
            get { return justinianoDay; }
            set { justinianoDay = value; }
        }
        public int? ConsecutiveNumberStarting
        {
            get { return consecutiveNumberStarting; }
            set { consecutiveNumberStarting = value; }
        }
        public int? ConsecutiveNumberEnding
        {
            get { return consecutiveNumberEnding; }
            set { consecutiveNumberEnding = value; }
        }
        public int IdPatente
        {
            get { return idPatente; }
            set { idPatente = value; }
        }
    }
}
