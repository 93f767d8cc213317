/*
 * Passes timestamped lines to the LogForm set on Log.LogForm; while that field is null, every line
 * is dropped.
 */
using System;

namespace PXPLibWF
{
    public static class Log
    {
        public static LogForm LogForm;

        static public void WriteLine()
        {
            WriteLine("");
        }

        static public void WriteLine(string text, params object[] args)
        {
            if (LogForm != null)
            {
                string ts = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                LogForm.WriteLine(ts + " " + text, args);
            }
        }
    }
}
