// Stand-in for the eADMIT server: the error every service raises, and the caller of the current request.

using System;

namespace EAdmitServer
{
    /// <summary>
    /// An error reported to the client as a soap:Server fault. Its fault string has the shape of
    /// the real server's localized exceptions, "&lt;class&gt;:&lt;message&gt;|&lt;key&gt;"; the client
    /// shows the text between the first ':' and the first '|' (Constants.GetMessageFromLocalizedError).
    /// </summary>
    public class ServerFault : Exception
    {
        public const string ExceptionClass = "com.ixvemex.eadmit.LocalizedException";

        public readonly string Key;

        public ServerFault(string key, string message) : base(Clean(message))
        {
            Key = string.IsNullOrEmpty(key) ? "Error" : key;
        }

        public ServerFault(string key, string format, params object[] args)
            : this(key, string.Format(format, args)) { }

        /// <summary>The faultstring sent on the wire.</summary>
        public string FaultString
        {
            get { return ExceptionClass + ":" + Message + "|" + Key; }
        }

        static string Clean(string message)
        {
            // A '|' inside the text would cut the message the client extracts.
            return (message ?? "").Replace('|', '/');
        }

        public static ServerFault NotFound(string what, string name)
        {
            return new ServerFault(KeyOf(what) + ".notFound", "{0} '{1}' does not exist", what, name);
        }

        public static ServerFault Exists(string what, string name)
        {
            return new ServerFault(KeyOf(what) + ".exists", "{0} '{1}' already exists", what, name);
        }

        /// <summary>"LDAP user" → "LdapUser", "Data source" → "DataSource".</summary>
        static string KeyOf(string what)
        {
            var sb = new System.Text.StringBuilder();
            foreach (string word in what.Split(' '))
                if (word.Length > 0)
                    sb.Append(char.ToUpperInvariant(word[0])).Append(word.Length > 1 && word == word.ToUpperInvariant() ? word.Substring(1).ToLowerInvariant() : word.Substring(1));
            return sb.ToString();
        }

        public static ServerFault Missing(string what)
        {
            return new ServerFault("Argument.missing", "{0} is missing", what);
        }
    }

    /// <summary>The user of the request being served on this thread (set by the host from HTTP Basic).</summary>
    public static class Caller
    {
        [ThreadStatic] static string _userId;

        public static string UserId
        {
            get { return _userId ?? ""; }
            set { _userId = value; }
        }
    }
}
