/*
 * Catalog subclass adding a text Class property backed by a field that starts empty.
 */
namespace SupplyTrack.Objects
{
    public class CatDocumentImage : Catalog
    {
        public string Class
        {
            get { return classe; }
            set { classe = value; }
        }

        protected string classe = string.Empty;
    }
}
