/*
 * Maps TokenByRFC records onto the four generic select, list, insert and update statements of the
 * base class. The only extra method deactivates a token by its id.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;

    public class TokenByRFCDAL : GenericDAL<TokenByRFC, int, TokenByRFC>
    {
        public TokenByRFCDAL()
        {
            selectObjectString = "SelectTokenByRFCByID";
            selectString = "SelectTokenByRFC";
            insertString = "InsertTokenByRFC";
            updateString = "UpdateTokenByRFC";
        }

        /// <summary>
        /// Sends only the token id, so the mapped statement decides which fields mark the token
        /// inactive.
        /// </summary>
        public void UpdateDeActiveTokenByRFC(int idTokenByRFC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();            

            mapper.Update("UpdateDeActiveTokenByRFC", idTokenByRFC);
        }
    }
}
