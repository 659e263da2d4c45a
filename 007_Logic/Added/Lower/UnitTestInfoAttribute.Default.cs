// Written for the build: [UnitTestInfo()] without arguments (RemesaBLL marks methods so), beside the constructors of
// UnitTestInfoAttribute (first-commit, src/Logic/Attrs).
namespace SupplyTrack.Attrs
{
    public partial class UnitTestInfoAttribute
    {
        /// <summary>
        /// Creates the attribute without a status: no unit test is stated for the method (NotCreated).
        /// </summary>
        public UnitTestInfoAttribute()
            : this(UnitTestDevelopmentStatusEnum.NotCreated)
        {
        }
    }
}
