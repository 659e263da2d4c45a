namespace SupplyTrack.Objects
{
  /// <summary>
  /// Summary description for CatLanguage
  /// </summary>
  public class CatLanguage : Catalog
  {
    public CatLanguage()
    {
    }
  }
}
