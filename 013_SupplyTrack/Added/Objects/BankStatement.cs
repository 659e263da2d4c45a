// Written for the build: no first-commit file holds BankStatement; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The Serializable attribute lets binary serialization include this class. Every member below
    /// is a primitive, string, decimal or nullable DateTime, so an instance serializes whole.
    /// </summary>
    [Serializable]
    public class BankStatement
    {
        public decimal Amount { get; set; }
        public decimal Balance { get; set; }
        public string BankDocument { get; set; }
        public int BranchOffice { get; set; }
        public string CustomOffice { get; set; }
        public decimal Deposits { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IdFile, IdImportExportForm and IdPedimento have no initializer, so a new statement holds
        /// 0 in each rather than the -1 that most classes here start with.
        /// </summary>
        public int IdFile { get; set; }
        public int IdImportExportForm { get; set; }
        public int IdPedimento { get; set; }
        public string ImportExportNumber { get; set; }
        public DateTime? OperationDate { get; set; }
        public int OperationNumber { get; set; }
        public string Patent { get; set; }
        public string ReferenceNumber { get; set; }
        public string Section { get; set; }
        public int TransactionCode { get; set; }
        public decimal Withdrawal { get; set; }
    }
}
