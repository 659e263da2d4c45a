// Written for the build: the base of the catalog objects (Cat*, ParteModelo, ...) and the translation of a catalog
// entry into a culture, as GenericCatalogBLL/GenericCatalogDAL use them. No first-commit file holds them.
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A catalog entry: its id (int, or the culture code for CatLanguage), name and description in a culture.
    /// </summary>
    [Serializable]
    public partial class Catalog : Generic
    {
        public object IdCatalog { get; set; }
        protected string name = string.Empty;
        protected string description = string.Empty;
        public virtual string Name { get { return name; } set { name = value; } }
        public virtual string Description { get { return description; } set { description = value; } }
        public string Culture { get; set; } = string.Empty;
        public bool Active { get; set; }
    }

    /// <summary>
    /// The name and description of a catalog entry in one culture.
    /// </summary>
    [Serializable]
    public class Translation
    {
        public object IdCatalog { get; set; }
        public string Culture { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
