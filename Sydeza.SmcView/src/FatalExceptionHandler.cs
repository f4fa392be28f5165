using System;
using CommonUtils;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Last stop for exceptions nothing else caught: the error is logged and shown to the user.
    /// </summary>
    internal static class FatalExceptionHandler
    {
        public static void Handle(Exception ex)
        {
            ErrorLogging.Exception("Unhandled: " + ex.Message, ex);
            new ErrorLogging().ShowErrorMsg("SMC View met an error it did not expect.", ex);
        }
    }
}
