// Stand-in for Ninject.Extensions.Logging (not served by the package registry): only the members
// that DalriLin calls, handing on to log4net.
using System;

namespace Ninject.Extensions.Logging
{
    /// <summary>
    /// The logger injected into the engine and the analyzers.
    /// </summary>
    public interface ILogger
    {
        void Error(string message, params object[] args);

        void Error(Exception exception, string message, params object[] args);
    }
}
