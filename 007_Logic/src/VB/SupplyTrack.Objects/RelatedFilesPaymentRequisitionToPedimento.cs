/*
 * Holds two integer ids, a generated file name, a send date and an error flag for one record, each
 * behind a get/set property that stores the value as given.
 */
namespace SupplyTrack.Objects
{
    using System;


    /// <summary>
    /// Clase RelatedFilesPaymentRequisitionToPedimento.
    /// </summary>
    public class RelatedFilesPaymentRequisitionToPedimento
    {
        /// <summary>
        /// These fields have no initializers, so the ids start at 0, fileNameGenerated at null and
        /// sendDate at DateTime.MinValue.
        /// </summary>
        int idRelatedFilesPaymentRequisitionToPedimento;
        int idPrepedimento;
        string fileNameGenerated;
        DateTime sendDate;

        /// <summary>
        /// error starts false, and the Error property reads and writes it directly.
        /// </summary>
        bool error;


        public int IdRelatedFilesPaymentRequisitionToPedimento
        {
            get
            {
                return idRelatedFilesPaymentRequisitionToPedimento;
            }
            set
            {
                idRelatedFilesPaymentRequisitionToPedimento = value;
            }
        }

        public int IdPrepedimento
        {
            get
            {
                return idPrepedimento;
            }
            set
            {
                idPrepedimento = value;
            }
        }

        public string FileNameGenerated
        {
            get
            {
                return fileNameGenerated;
            }
            set
            {
                fileNameGenerated = value;
            }
        }

        public DateTime SendDate
        {
            get
            {
                return sendDate;
            }
            set
            {
                sendDate = value;
            }
        }

        public bool Error { get => error; set => error = value; }
    }
}
