/*
 * Reads the caller's stack frame and returns the text between the angle brackets of its declaring
 * type's name, so "<Save>d__3" gives "Save".
 */
using System;
using System.Diagnostics;

namespace MinoFen.Utils
{
    public static class Utilities
    {
        internal static string GetMethodName()
        {
            StackTrace st = new StackTrace();
            StackFrame sf = st.GetFrame(1);
            var methodBase = sf.GetMethod();
           return methodBase.DeclaringType.Name.Split(new char[] { '<', '>' })[1];
        }
    }
}
