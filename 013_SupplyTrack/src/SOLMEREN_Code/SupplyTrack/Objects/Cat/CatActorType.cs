/*
 * Extends Catalog with one extra string, ActorTypeShort, which starts empty rather than null and
 * is stored as given.
 */
namespace SupplyTrack.Objects
{
    public class CatActorType : Catalog
    {
        #region Attributes

        protected string actorTypeShort = string.Empty;

        #endregion Attributes

        #region Properties

        public string ActorTypeShort
        {
            get { return actorTypeShort; }
            set { actorTypeShort = value; }
        }

        #endregion Properties
    }
}
