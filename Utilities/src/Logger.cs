using System;

namespace Utilities
{
    /// <summary>
    /// Program-wide log. The program hands in the three writers at start; until then every call
    /// does nothing.
    /// </summary>
    public class Logger
    {
        private static readonly Logger _logger = new Logger();
        private Action<string> trace;
        private Action<string> info;
        private Action<string> error;

        public static Logger GetInstance()
        {
            return _logger;
        }

        public void Konfiguracja(Action<string> trace, Action<string> info, Action<string> error)
        {
            this.trace = trace;
            this.info = info;
            this.error = error;
        }

        public void Trace(string tresc) { trace?.Invoke(tresc); }
        public void Info(string tresc) { info?.Invoke(tresc); }
        public void Error(string tresc) { error?.Invoke(tresc); }
    }
}
