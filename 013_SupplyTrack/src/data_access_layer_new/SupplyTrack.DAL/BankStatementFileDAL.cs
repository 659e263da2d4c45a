/*
 * Data access for bank statement files through iBATIS.NET. The constructor assigns the inherited
 * statement-name fields for the object select and insert. Each other method runs one mapped
 * statement with a BankStatementFile filter or an account id, and fetches Mapper.Instance() when
 * the inherited mapper is null.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class BankStatementFileDAL : GenericDAL<BankStatementFile, int, BankStatementFile>
    {
        
        public BankStatementFileDAL()
        {
            selectObjectString = "SelectObjectBankStatementFile";
            insertString = "InsertObjectBankStatementFile";
        }

        public IList<BankStatementFile> SelectGrdBankStatementFile(BankStatementFile param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<BankStatementFile>("SelectGrdBankStatementFile", param);
        }

        public IList<BankStatementFile> SelectAvailableAccountsByEntity(BankStatementFile param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<BankStatementFile>("SelectAvailableAccountsByEntity", param);
        }

        public IList<BankStatementFile> SelectAvailableAccountsByEntityFull(BankStatementFile param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<BankStatementFile>("SelectAvailableAccountsByEntityFull", param);
        }
        public BankStatementFile SelectFileName(BankStatementFile param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<BankStatementFile>("SelectNameFile", param);
        }

        /// <summary>
        /// The raw account id is the whole parameter object, so the statement has to read it as a
        /// single scalar value.
        /// </summary>
        public BankStatementFile SelectBalanceDay(int idCuenta)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<BankStatementFile>("SelectBalanceDay", idCuenta);
        }

    }
}
