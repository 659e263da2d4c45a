/*
 * Holds a date range and two lists of integer ids, and renders each list as a comma-separated
 * string. Each string property loops over its list and writes a comma before every item after the
 * first, so there is no leading or trailing separator.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public class MilestoneMapParameter
    {
        /// <summary>
        /// DateIni and DateEnd are plain fields, and nothing checks that DateIni comes before
        /// DateEnd.
        /// </summary>
        public DateTime DateIni;
        public DateTime DateEnd;
        /// <summary>
        /// Both lists are null until assigned. The string properties dereference them, so reading
        /// those properties first throws NullReferenceException.
        /// </summary>
        private List<int> lstIdCompany;
        private List<int> lstIdSupplier;

        public List<int> LstIdCompany
        {
            get { return this.lstIdCompany; }
            set { this.lstIdCompany = value; }
        }

        public string LstIdCompanyString
        {
            get
            {
                // Example: a list holding 4, 7 and 12 gives "4,7,12", and an empty list gives an
                // empty string.
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                for (int i = 0; i < this.LstIdCompany.Count; i++)
                {
                    if (i > 0)
                    {
                        str.Append(',');
                    }
                    str.Append(this.LstIdCompany[i].ToString());
                }
                return str.ToString();
            }
        }

        public List<int> LstIdSupplier
        {
            get { return this.lstIdSupplier; }
            set { this.lstIdSupplier = value; }
        }

        public string LstIdSupplierString
        {
            get
            {
                // Same joining as LstIdCompanyString, applied to the supplier list.
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                for (int i = 0; i < this.LstIdSupplier.Count; i++)
                {
                    if (i > 0)
                    {
                        str.Append(',');
                    }
                    str.Append(this.LstIdSupplier[i].ToString());
                }
                return str.ToString();
            }
        }
    }
}
