/*
 * Holds one process-wide Ninject kernel: Inject builds it on first use through InitKernel and then
 * injects into an existing object. The Kernel setter accepts a kernel only once, so InitKernel
 * after a kernel is set throws NotSupportedException.
 */
using Ninject;
using Ninject.Extensions.Logging.Log4net;
using Ninject.Modules;
using System;

namespace DalriLin
{
    public static class KernelContainer
    {

        private static IKernel _kernel;

        public static void InitKernel()
        {
            NinjectSettings ns = new NinjectSettings
            {
                LoadExtensions = false
            };
            // With extension auto-loading off, the Log4net logging module is loaded explicitly
            // here.
            Kernel = new StandardKernel(ns, new Log4netModule());

            // Configures log4net from the application configuration file.
            log4net.Config.XmlConfigurator.Configure();
        }

        public static IKernel Kernel
        {
            get
            {
                return _kernel;
            }
            set
            {
                if (_kernel != null)
                {
                    throw new NotSupportedException("The static container already has a kernel associated with it!");
                }
                _kernel = value;
            }
        }

        public static void Inject(object instance)
        {
            if (_kernel == null)
            {
                InitKernel();
            }
            // Injects into an object that already exists rather than creating one.
            _kernel.Inject(instance);
        }


    }
}
