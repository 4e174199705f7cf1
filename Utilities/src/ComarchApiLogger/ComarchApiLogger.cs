using System;

namespace ComarchApiLogger
{
    /// <summary>
    /// Process-wide logger of the ERP API layer; the program hands it its trace, info and error
    /// outputs through KlientAPI.SetLogger.
    /// </summary>
    public class Logger
    {
        private static readonly Logger _instance = new Logger();
        public Action<string> Trace { get; private set; }
        public Action<string> Info { get; private set; }
        public Action<string> Error { get; private set; }

        public static Logger GetInstance() => _instance;

        public void Configuration(Action<string> trace, Action<string> info, Action<string> error)
        {
            Trace = trace;
            Info = info;
            Error = error;
        }
    }
}
