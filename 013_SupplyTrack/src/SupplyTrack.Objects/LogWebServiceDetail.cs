/*
 * Holds one web-service log detail: its own id, a log id, a date, error text, an element, and a
 * document reference and number. All are exposed through plain get/set properties over protected
 * fields that subclasses can reach.
 */
using System;
using System.Xml.Serialization;
namespace SupplyTrack.Objects
{
    [GenerateLogAction(false)]
   public class LogWebServiceDetail: Generic
    {
        protected Int32 id_LogDetail;
        protected Int32 id_Log;
        protected DateTime date;
        protected string logError;
        protected string element;
        /// <summary>
        /// DocReference starts as an empty string but DocNumber starts as null, so the two read
        /// differently on an object that was never set.
        /// </summary>
        protected string docReference = string.Empty;
        protected string docNumber = null;

        public Int32 Id_LogDetail
        {
            get { return id_LogDetail; }
            set { id_LogDetail = value; }
        }

        public Int32 Id_Log
        {
            get { return id_Log; }
            set { id_Log = value; }
        }
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public string LogError
        {
            get { return logError; }
            set { logError = value; }
        }
        public string Element
        {
            get { return element; }
            set { element = value; }
        }

        public string DocReference
        {
            get { return docReference; }
            set { docReference = value; }
        }

        public string DocNumber
        {
            get { return docNumber; }
            set { docNumber = value; }
        }
    }
}
