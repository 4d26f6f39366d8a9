using System.Configuration;
using System.Text;

namespace EidCommon.Db
{
    /// <summary>
    /// What the eID databases share: which database the process logs to, whether it runs with a
    /// database at all (appSettings RunWithDatabase, default true), the connection string, and the
    /// byte limit of text columns.
    /// </summary>
    public abstract class EidDbBase
    {
        private static string _connectionString;

        public static DbTyp DbType { get; set; }

        public static bool RunWithDatabase
        {
            get { return !"false".Equals(ConfigurationManager.AppSettings["RunWithDatabase"], System.StringComparison.OrdinalIgnoreCase); }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>The text cut to at most maxBytes bytes (UTF-8), never in the middle of a character.</summary>
        public static string LimitByteLenght(string text, int maxBytes)
        {
            if (text == null || Encoding.UTF8.GetByteCount(text) <= maxBytes) return text;
            var result = new StringBuilder();
            int bytes = 0;
            foreach (char c in text)
            {
                int size = Encoding.UTF8.GetByteCount(new[] { c });
                if (bytes + size > maxBytes) break;
                result.Append(c);
                bytes += size;
            }
            return result.ToString();
        }
    }
}
