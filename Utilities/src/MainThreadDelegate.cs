using System;
using System.Windows.Forms;

namespace Utilities
{
    public static class MainThreadDelegate
    {
        /// <summary>
        /// Runs f with arg on the thread of the program's first open form (so a job on a worker
        /// thread can show a window), or directly when there is no form; returns f's result.
        /// </summary>
        public static object InvokeParam(Delegate f, object arg)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && !form.IsDisposed && form.InvokeRequired)
                return form.Invoke(f, arg);
            return f.DynamicInvoke(arg);
        }
    }
}
