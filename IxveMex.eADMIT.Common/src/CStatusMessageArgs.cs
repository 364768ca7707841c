namespace IxveMex.eADMIT.Common
{
    /// <summary>
    /// Describes an object used when passing a status message to a form
    /// </summary>
    public class CStatusMessageArgs
    {
        /// <summary>
        /// Enumeration of alert levels for alerts box.
        /// </summary>
        public enum AlertLevels : int
        {
            /// <summary>
            /// No alert
            /// </summary>
            Normal,
            /// <summary>
            /// Information message
            /// </summary>
            Information,
            /// <summary>
            /// Warning message
            /// </summary>
            Warning,
            /// <summary>
            /// Error message
            /// </summary>
            Error,
            // names used by the callers, mapped by meaning
            None = Normal,
            NONE = Normal,
            Info = Information,
            INFORMATION = Information,
            Informational = Information,
            INFORMATIONAL = Information,
            Notice = Information,
            Debugging = Information,
            WARNING = Warning,
            Caution = Warning,
            ERROR = Error,
            Red = Error
        }
        private string _msg;
        private AlertLevels _alertLevel;

        /// <summary>
        /// Construct the object
        /// </summary>
        /// <param name="Message">The message</param>
        /// <param name="AlertLevel">The alert level</param>
        public CStatusMessageArgs(string Message, AlertLevels AlertLevel)
        {
            // The message is stored as given, including null.
            _msg = Message;
            _alertLevel = AlertLevel;
        }

        /// <summary>
        /// Construct the object with the Normal alert level
        /// </summary>
        /// <param name="Message">The message</param>
        public CStatusMessageArgs(string Message) : this(Message, AlertLevels.Normal)
        {
        }

        /// <summary>
        /// Get the message
        /// </summary>
        public string Message { get { return _msg; } }
        /// <summary>
        /// Get the alert level
        /// </summary>
        public AlertLevels AlertLevel { get { return _alertLevel; } }
    }
}
