/*
 * Records one file generated for a movement notice: its name, when it was sent, an error flag and
 * the response text from an XML validator, all as plain get/set properties.
 */
using System;

namespace SupplyTrack.Objects
{
    public class RelatedFileMovementNotice
    {
        int idRelatedFileMovementNotice;
        int idMovementNotice;
        string fileNameGenerated;
        /// <summary>
        /// With no initializer, this starts at DateTime.MinValue and error starts at false.
        /// </summary>
        DateTime sendDate;
        bool error;
        /// <summary>
        /// Stored as a plain string; nothing here parses or checks the validator response.
        /// </summary>
        string xmlValidatorResponse;
        public int IdRelatedFileMovementNotice { get => idRelatedFileMovementNotice; set => idRelatedFileMovementNotice = value; }
        public int IdMovementNotice { get => idMovementNotice; set => idMovementNotice = value; }
        public string FileNameGenerated { get => fileNameGenerated; set => fileNameGenerated = value; }
        public DateTime SendDate { get => sendDate; set => sendDate = value; }
        public bool Error { get => error; set => error = value; }
        public string XmlValidatorResponse { get => xmlValidatorResponse; set => xmlValidatorResponse = value; }
    }
}
