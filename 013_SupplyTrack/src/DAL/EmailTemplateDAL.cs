/*
 * Looks up email templates through IBatisNet by code or by id, and names the insert and update
 * statements for the inherited GenericDAL operations. The lookups bind the mapper lazily on first
 * use.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    public class EmailTemplateDAL : GenericDAL<EmailTemplateMLD, int, EmailTemplateMLD>
    {
        public EmailTemplateDAL()
        {
            insertString = "InsertEmailTemplate";
            updateString = "UpdateEmailTemplate";
        }

        /// <summary>
        /// Returns null when no template has the given code.
        /// </summary>
        public EmailTemplateMLD SelectEmailTemplateByCode(string name)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<EmailTemplateMLD>("SelectEmailTemplateByCode", name);
        }

        public EmailTemplateMLD SelectEmailTemplateById(int idEmailTemplate)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<EmailTemplateMLD>("SelectEmailTemplateById", idEmailTemplate);
        }
    }
}
