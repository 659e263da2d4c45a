using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase para llevar a cabo la relación de las opariciones con Usuario
    /// </summary>
    public class UserSignDAL : GenericDAL<UserSign, int, UserSignFinder>
    {
        public UserSignDAL()
            : base()
        {
            selectString = "SelectSignUser";
            updateString = "UpdateSignUser";
            selectObjectString = "SelectAllUser";
            insertString = "InsertSignUser";
        }
    }
}
