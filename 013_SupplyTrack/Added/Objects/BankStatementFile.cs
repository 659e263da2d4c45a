// Written for the build: no first-commit file holds BankStatementFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BankStatementFile
    {
        public string Culture { get; set; }
        public string FileName { get; set; }
        /// <summary>The uploaded file's id (its grid row's command argument, Pag_BankConciliation).</summary>
        public int IdFile { get; set; } = -1;
        public int IdAccount { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public string Login { get; set; }
        public int BalanceDay { get; set; }
        public string AccountName { get; set; }
        public string Banco { get; set; }
        public int IdCuenta { get; set; }
        public decimal MinimumBalance { get; set; }
        public string Moneda { get; set; }
        public string NumeroCuenta { get; set; }
        public string RazonSocial { get; set; }
        public string Sucursal { get; set; }
        /// <summary>The account holder's tax id (RFC; ConsultarCuentas' hidden column, the picker's lblTaxID).</summary>
        public string TaxID { get; set; }
        public DateTime? UploadDate { get; set; }
        public string User { get; set; }
    }
}
