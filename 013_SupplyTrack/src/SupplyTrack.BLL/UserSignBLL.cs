namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;

    /// <summary>
    /// Defines the <see cref="UserSignBLL" />.
    /// </summary>
    public class UserSignBLL : GenericBLL<UserSign, UserSignDAL, int, UserSignFinder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserSignBLL"/> class.
        /// </summary>
        /// <param name="info">The info<see cref="LoginInfo"/>.</param>
        public UserSignBLL(LoginInfo info) : base(info)
        {
        }
    }
}
