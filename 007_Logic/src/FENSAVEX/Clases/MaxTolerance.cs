/*
 * Holds one decimal tolerance value that starts at zero, is set by the constructor, and is read or
 * changed through either the Tolerance property or the public max field.
 */
namespace MELTEMEX.SupplyTrack.Clases
{
        public class MaxTolerance
        {
            public decimal Tolerance
            {
                get { return max; }
                set { max = value; }
            }
            public decimal max = 0.000M;

            public MaxTolerance(decimal Tolerance)
            {
                this.Tolerance = Tolerance;
            }
        }
}
