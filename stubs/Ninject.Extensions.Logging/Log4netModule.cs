// Stand-in for Ninject.Extensions.Logging.Log4net (not served by the package registry): binds
// ILogger to a logger that writes through log4net under the requesting type's name.
using System;
using log4net;
using Ninject.Modules;

namespace Ninject.Extensions.Logging.Log4net
{
    public class Log4netModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ILogger>().ToMethod(ctx => new Log4netLogger(
                ctx.Request.Target != null ? ctx.Request.Target.Member.DeclaringType : typeof(ILogger)));
        }
    }

    public class Log4netLogger : ILogger
    {
        private readonly ILog log;

        public Log4netLogger(Type type)
        {
            log = LogManager.GetLogger(type);
        }

        public void Error(string message, params object[] args)
        {
            log.Error(Format(message, args));
        }

        public void Error(Exception exception, string message, params object[] args)
        {
            log.Error(Format(message, args), exception);
        }

        private static string Format(string message, object[] args)
        {
            return args == null || args.Length == 0 ? message : string.Format(message, args);
        }
    }
}
