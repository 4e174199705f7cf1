using System;

namespace Utilities.ExtentionsMethods
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Writes the exception's message and stack trace (and the inner exception's message) to
        /// the program log.
        /// </summary>
        public static void ErrorLog(this Exception ex)
        {
            string tresc = ex.Message + Environment.NewLine + ex.StackTrace;
            if (ex.InnerException != null)
                tresc += Environment.NewLine + "Inner: " + ex.InnerException.Message;
            Logger.GetInstance().Error(tresc);
        }

        /// <summary>
        /// ErrorLog for callers that import this class with "using static", which does not make
        /// an extension method callable by its simple name; opis, when given, leads the entry.
        /// </summary>
        public static void ErrorLog(Exception ex, string opis = null)
        {
            if (!string.IsNullOrEmpty(opis))
                Logger.GetInstance().Error(opis);
            ex.ErrorLog();
        }
    }

    public static class DateTimeExtensions
    {
        private static readonly DateTime clarionEpoka = new DateTime(1800, 12, 28);

        /// <summary>
        /// Seconds since 1970-01-01 UTC; a local or unspecified time is taken as local time.
        /// </summary>
        public static int ToUnixTimeSeconds(this DateTime data)
        {
            return (int)((DateTimeOffset)data).ToUnixTimeSeconds();
        }

        /// <summary>
        /// Clarion day number: days since 28-12-1800, time of day dropped (1801-01-01 gives 4).
        /// </summary>
        public static int ToClarion(this DateTime data)
        {
            return (int)(data.Date - clarionEpoka).TotalDays;
        }

        public static DateTime ClarionToDateTime(this int dzien)
        {
            return clarionEpoka.AddDays(dzien);
        }
    }

    public static class StringExtensions
    {
        public static T Deserialize<T>(this string json)
        {
            return JsonService.Deserialize<T>(json);
        }

        /// <summary>
        /// The NIP without spaces and dashes.
        /// </summary>
        public static string NormalizacjaNIP(this string nip)
        {
            return nip.Replace(" ", "").Replace("-", "");
        }
    }
}
