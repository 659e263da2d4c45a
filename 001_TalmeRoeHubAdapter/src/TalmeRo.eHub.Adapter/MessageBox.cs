/*
 * List-backed base shared by the inbox and the outbox. Subclasses add to the protected list, and
 * enumeration, count, size and clearing all read or change that same list.
 */
using System.Collections;
using System.Collections.Generic;

namespace TalmeRo.eHub.Adapter
{
    public abstract class MessageBox : IMessageBox
    {
        protected internal List<IeHubMessage> messageList = new List<IeHubMessage>();

        public long SizeInKiloBytes
        {
            get
            {
                // Integer division truncates: streams of 1500 and 600 bytes total 2100 and report
                // 2, and anything under 1024 bytes in total reports 0. Every message's stream must
                // be non-null when this runs.
                long sizeInBytes = 0;
                foreach (var message in messageList)
                {
                    sizeInBytes += message.MessageStream.Length;
                }
                return sizeInBytes / 1024;
            }
        }

        public int Count
        {
            get { return messageList.Count; }
        }

        public void Clear()
        {
            messageList.Clear();
        }

        #region IEnumerable Implementation
        public IEnumerator<IeHubMessage> GetEnumerator()
        {
            return messageList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return messageList.GetEnumerator();
        }
        #endregion
    }
}
