using System;
using System.Diagnostics;

namespace selroRel
{
    /// <summary>
    /// Writes errors to the program's trace log (the listeners App.config names).
    /// </summary>
    public static class Log
    {
        public static void Error(Exception exception)
        {
            Trace.TraceError("{0:u} {1}", DateTime.Now, exception);
            Trace.Flush();
        }
    }
}
