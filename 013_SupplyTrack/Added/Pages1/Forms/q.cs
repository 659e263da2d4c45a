// Written for the build: Pag_ValueManifestByPed (src/SupplyTrack.WEB/WEB/Forms/) sends its catalogs (INCOTERMs,
// valuation methods, yes/no, ...) to the page script as JSON lists of `new q<id, text>(...)`; no first-commit file holds
// that pair class. It serializes as {"Key": ..., "Value": ...}, the shape Json.NET gives a KeyValuePair (the page's
// script is not in the first commit, so the property names follow that convention).
namespace SupplyTrack.WEB.Forms
{
    /// <summary>A key/value pair for the JSON catalogs of the page.</summary>
    public class q<TKey, TValue>
    {
        public q(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}
