// Written for the build: Pag_SearchMovementNotice (src/Presentaciones/WEB/Forms/) counts the selected movement notices
// per customs broker licence with `new ii<int, int>(key, count)`; no first-commit file holds that pair class.
namespace SupplyTrack.WEB.Forms
{
    /// <summary>An immutable pair of two values (key and value).</summary>
    public class ii<T1, T2>
    {
        public ii(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; private set; }
        public T2 Item2 { get; private set; }
    }
}
