// Written for the build: the state of a mass-loading file that the data mass-loading pages' page method
// ProcessingFile(idProcessingFile) returns to their script as JSON (the progress bar polls it): its status code and
// the status in the user's culture, its records and the processed percentage, and whether the user may pause/cancel it.
namespace SupplyTrack.WEB.Forms
{
    public class JSONProcessFile
    {
        public string status;
        public string statusCulture;
        public int totalRecords;
        public int percentage;
        public bool canModifyed;
    }
}
