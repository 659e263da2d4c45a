/*
 * Empty class declaration; it holds no data and defines no behaviour.
 */
namespace SupplyTrack.Objects.EspejoCASA {
    public class SAAIO_PROVED {
    }
}
