/*
 * Configures every renderer at construction with a notice: trial mode on, a display frequency,
 * message text, red 12-point Arial and a position.
 */
namespace TrialNotices
{

    internal class TrialNotice : DorveRex.Barcode.Common.B
    {
        public TrialNotice()
        {
            isTrial(true);
            displayFrequency(3);
            messageContent("DorveRex.example");
            messageFontStyle(new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular));
            messageColor(System.Drawing.Color.Red);
            messagePosition(0);
        }

    }
}
