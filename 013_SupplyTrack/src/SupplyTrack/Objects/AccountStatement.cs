/*
 * Plain data holder for an account statement. It holds a company id, a cut-off date exposed as
 * FechaCorte, and a statement name, each as a property over its own private field.
 */
using System;

namespace SupplyTrack.Objects
{
    public class AccountStatement
    {
        private Int32 _IdCompany;
        private DateTime _CutOffDate;
        private String _StatementName;

        #region Properties

        public Int32 IdCompany
		{
			get { return _IdCompany;}
			set { _IdCompany = value; }
		}


        public DateTime FechaCorte
        {
            get { return _CutOffDate; }
            set { _CutOffDate = value; }
        }

        public String StatementName
		{
			get { return _StatementName;}
			set { _StatementName = value; }
		}

        #endregion
    }
}
