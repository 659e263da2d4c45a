/*
 * Business-layer queries over bank statement file records, built on GenericBLL. Each method
 * creates a new BankStatementFileDAL, gives it the inherited mapper, fills a BankStatementFile
 * with its filter values, and returns the DAL result unchanged. Filter values come from the
 * arguments or from the LoginInfo held in li: the login, the culture or the company. The methods
 * share no state apart from li and mapper, so they can be called in any order.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.Resources;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion



namespace SupplyTrack.BLL
{
    public class BankStatementFileBLL : GenericBLL<BankStatementFile, BankStatementFileDAL, int, BankStatementFile>
    {
        public BankStatementFileBLL(LoginInfo li) : base(li)
        {
        }
        
        /// <summary>
        /// Encargado de recuperar los archivos subidos la Cuenta por medio del Id
        /// </summary>
        /// <param name="idAccount"></param>
        /// <returns></returns>
        public IList<BankStatementFile> SelectGrdBankStatementFile(int idAccount)
        {
            BankStatementFileDAL objDC = new BankStatementFileDAL();
            // The inherited mapper is handed to each new DAL before its query runs.
            objDC.Map = mapper;
            BankStatementFile objTo = new BankStatementFile();
            // Only IdAccount is set on the filter object; every other field keeps its default.
            objTo.IdAccount = idAccount;
            return objDC.SelectGrdBankStatementFile(objTo);
        }
        /// <summary>
        /// Mostrar las Cuenta Bancaria del Usuario
        /// </summary>
        /// <returns></returns>
        public IList<BankStatementFile> SelectAvailableAccountsByEntity()
        {
            BankStatementFileDAL objDC = new BankStatementFileDAL();
            objDC.Map = mapper;
            BankStatementFile objTo = new BankStatementFile();
            // The accounts are filtered by the login of the current LoginInfo only.
            objTo.Login = li.Login;
            return objDC.SelectAvailableAccountsByEntity(objTo);
        }
        public IList<BankStatementFile> SelectAvailableAccountsByEntityFull(BankStatementFile param)
        {
            BankStatementFileDAL objDC = new BankStatementFileDAL();
            objDC.Map = mapper;
            // This writes into the caller's param: Login and Culture from li replace whatever
            // values it already carried.
            param.Login = li.Login;
            param.Culture = li.Culture;
            return objDC.SelectAvailableAccountsByEntityFull(param);
        }
        /// <summary>
        /// Verificar nombre del archivo no sea el mismo
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public BankStatementFile SelectNameFile(string FileName)
        {
            BankStatementFileDAL objDC = new BankStatementFileDAL();
            objDC.Map = mapper;
            BankStatementFile objTo = new BankStatementFile();
            objTo.FileName = FileName;
            // The name check also carries the company from li, not just the file name.
            objTo.IdCompany = li.IdCompany;
            return objDC.SelectFileName(objTo);
        }
    }
}
