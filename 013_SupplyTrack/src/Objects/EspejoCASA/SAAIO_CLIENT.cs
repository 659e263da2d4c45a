/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_CLIENT
    {


        #region constructores
        public SAAIO_CLIENT()
        {
        }


        #endregion

    }

}
