/*
 * Holds a current status string, which starts as "none", next to a list of log entries.
 */
using System.Collections.Generic;

namespace LogStatus
{
    public class Status
    {
        private List<string> _log = new List<string>();

        private string _current = "none";
        public string Current
        {
            get { return _current; }
            private set { _current = value; }
        }

        public void Set<T>(T status)
        {
            // Stores the value's ToString result; a null reference argument throws.
            Current = status.ToString();
        }

        public List<string> GetLog()
        {
            // Returns the list itself, so callers see and can change the stored entries.
            return _log;
        }

        public void Clear()
        {
            _log.Clear();
        }
    }
}
