/*
 * Holds the text for a confirmation prompt: a question, separate approve and reject messages, and
 * for each outcome an array of reasons. Each reason pairs an int key with a string. The properties
 * only wrap their fields, so the arrays go in and out by reference, and every field is null until
 * set.
 */
namespace SupplyTrack.Objects
{
    public class MilestoneConfirmationMessage
    {
        Tools.KeyValuePairSerializable<int, string>[] _ApproveReasons;
        Tools.KeyValuePairSerializable<int, string>[] _RejectReasons;
        string _ApproveMessage;
        string _RejectMessage;
        string _Question;


        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }

        public string RejectMessage
        {
            get { return _RejectMessage; }
            set { _RejectMessage = value; }
        }

        public Tools.KeyValuePairSerializable<int, string>[] RejectReasons
        {
            get { return _RejectReasons; }
            set { _RejectReasons = value; }
        }

        public string ApproveMessage
        {
            get { return _ApproveMessage; }
            set { _ApproveMessage = value; }
        }

        public Tools.KeyValuePairSerializable<int, string>[] ApproveReasons
        {
            get { return _ApproveReasons; }
            set { _ApproveReasons = value; }
        }
    }
}
