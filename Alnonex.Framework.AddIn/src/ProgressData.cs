/*
 * Read-only progress snapshot of current position, total count and a message, fixed at
 * construction. A default instance holds zero, zero and a null message.
 */
namespace Alnonex.Framework.AddIn
{
    public struct ProgressData
    {
        private int current;
        private int count;
        private string msg;

        public ProgressData(int current, int count, string msg)
        {
            this.current = current;
            this.count = count;
            this.msg = msg;
        }

        public int Current
        {
            get { return current; }
        }

        public int Count
        {
            get { return count; }
        }

        public string Message
        {
            get { return msg; }
        }
    }
}
