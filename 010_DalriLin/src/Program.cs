/*
 * Starts the Windows Forms application by creating the Ninject kernel, loading the program's
 * bindings, hooking global exception logging and then running the main form. The kernel must be
 * loaded before anything resolves services, because the engine and scanner constructors pull their
 * dependencies from KernelContainer.Kernel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Ninject;
using SecurityCloudLib;
using Ninject.Modules;


namespace DalriLin
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
           

            KernelContainer.InitKernel();

            var modules = new List<INinjectModule>();
            modules.Add(new DalriLinModule());        
            KernelContainer.Kernel.Load(modules);

            // Both handlers only log. ThreadException catches UI-thread exceptions so the form
            // keeps running, while UnhandledException covers other threads, after which the
            // process still terminates.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException +=
                CurrentDomain_UnhandledException;
           
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }

        private static void CurrentDomain_UnhandledException(object sender,
            UnhandledExceptionEventArgs e)
        {
            ILog logger = LogManager.GetLogger("");
            logger.Error(e.ExceptionObject.ToString());
        }

        private static void Application_ThreadException(object sender,
            System.Threading.ThreadExceptionEventArgs e)
        {
            ILog logger = LogManager.GetLogger("");
            logger.Error(e.Exception.ToString());
        }
    }
}
