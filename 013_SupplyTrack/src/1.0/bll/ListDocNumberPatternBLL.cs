/*
 * Business-layer handling of list document number patterns: insert, update, existence check,
 * lookups, delete, and generation of the next folio. Most methods build a fresh DAL per call. Read
 * failures are handled in three ways: the list lookup logs and returns an empty list, the single
 * lookup logs and returns null, and the unique-key and next-number methods rethrow with a fixed
 * message prefix. NextListDocNumber reads existing list documents through ListDocumentBLL and lets
 * the pattern object parse and format numbers.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ListDocNumberPatternBLL : GenericBLL<ListDocNumberPattern, ListDocNumberPatternDAL, int, ListDocNumberPattern>
    {        
        public ListDocNumberPatternBLL(LoginInfo info) : base(info)
        {
        }

        public void InsertListDocNumberPattern( ListDocNumberPattern param)
        {
            ListDocNumberPatternDAL obj = new ListDocNumberPatternDAL();
           obj.InsertListDocNumberPattern( param);
        }

        public void UpdateListDocNumberPattern(ListDocNumberPattern param)
        {
            ListDocNumberPatternDAL obj = new ListDocNumberPatternDAL();
            obj.UpdateListDocNumberPattern(param);
        }

        public int ExistListDocument(ListDocNumberPattern param )
        {
            ListDocNumberPatternDAL obj = new ListDocNumberPatternDAL();
            return obj.ExistListDocumentPattern(param);
           
        }

        public IList<ListDocNumberPattern> SelectListDocNumberPattern(ListDocNumberPattern obj)
        {
            // The list is created first, so a failed DAL call logs the error and returns an empty
            // list, not null.
            IList<ListDocNumberPattern> list = new List<ListDocNumberPattern>();
            try
            {
                ListDocNumberPatternDAL dal = new ListDocNumberPatternDAL();
                list = dal.SelectListDocNumberPattern(obj);
            }
            catch (System.Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            return list;
        }

        public ListDocNumberPattern SelectDocNumberPattern(int obj)
        {
            try
            {
                ListDocNumberPatternDAL objList = new ListDocNumberPatternDAL();
                return objList.SelectDocNumberPattern(obj);
            }
            catch (System.Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
            // Reached only after a logged failure, so null here means an error, not just a missing
            // pattern.
            return null;
        }

        public void DeleteDocNumPatter(int param)
        {
            ListDocNumberPatternDAL obj = new ListDocNumberPatternDAL();
            obj.DeleteDocNumPatter(param);
        }

        public ListDocNumberPattern SelectListDocNumberPatternByUniqueKey(ListDocNumberPattern obj)
        {
            try
            {
                ListDocNumberPatternDAL dal = new ListDocNumberPatternDAL();
                ListDocNumberPattern objList = dal.SelectListDocNumberPatternByUniqueKey(obj);
                return objList;
            }
            catch (System.Exception ex)
            {
                // The original exception is wrapped in a new Exception that keeps only its message
                // text behind a fixed prefix.
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:SelectInvoiceNumberPatternByUniqueKey; " + ex.Message);
            }
        }

        /// <summary>
        /// Finds the largest number among existing folios and returns the pattern's formatting of
        /// the next one. For example, if ParseNumber yields 7 and 12, the result is
        /// GenerateNumber(13). If no folio parses and StartNumber is not -1, the pattern's
        /// InitialValue is formatted as is. If StartNumber is -1 and no folio parses, the result is
        /// GenerateNumber(1).
        /// </summary>
        public string NextListDocNumber(ListDocNumberPattern pattern)
        {
            try
            {
                ListDocNumberPatternDAL dal = new ListDocNumberPatternDAL();
                ListDocumentBLL listDocumentBLL = new ListDocumentBLL(li);

                long maxNumber = 0;
                bool wasCreated = false;

                IList<ListDocument> listDocs = new List<ListDocument>();

                // The pattern's prefix is passed as the folio value when selecting list documents.
                listDocs = listDocumentBLL.SelectListDocumentByFolio(new ListDocument { Folio = pattern.Prefix });

                foreach (ListDocument number in listDocs)
                {
                    // Folios that ParseNumber cannot read return null and are ignored, for both
                    // the created flag and the maximum.
                    long? num = pattern.ParseNumber(number.Folio);

                    if (num != null)
                    {
                        // Any parsed folio, even one of zero or below, counts as created, which
                        // rules out the InitialValue path.
                        wasCreated = true;
                    }

                    if (num != null && num.Value > maxNumber)
                    {
                        maxNumber = num.Value;
                    }
                }

                // When nothing parsed, maxNumber is still 0 here, so the inner test always holds
                // and InitialValue is used without adding 1.
                if (pattern.StartNumber != -1 && !wasCreated)
                {
                    if (maxNumber == 0)
                    {
                        maxNumber = pattern.InitialValue;
                        return pattern.GenerateNumber(maxNumber);
                    }
                }

                return pattern.GenerateNumber(maxNumber + 1);
            }
            catch (System.Exception ex)
            {
                // Errors from the lookup, parsing or formatting are rethrown wrapped, with only
                // the message text kept.
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceNumberPatternBLL; Class:InvoiceNumberPatternDAL; Method:ExistsInvoiceNumberPattern; " + ex.Message);
            }
        }
    }
}
