/*
 * Registers the program's services with Ninject, each in singleton scope, so every resolution of
 * an interface yields one shared instance; the engine and scanner depend on this to share
 * cancellation.
 */
using Ninject.Modules;
using SecurityCloudLib;

namespace DalriLin
{
	public class DalriLinModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IThemeManager>().To<ThemeManager>().InSingletonScope();
            Bind<ILocalizationManager>().To<LocalizationManager>().InSingletonScope();
            Bind<IExecutableScanner>().To<Engine.ExecutableScanner>().InSingletonScope();
            Bind<IAnalysisEngine>().To<Engine.AnalysisEngine>().InSingletonScope();
            Bind<IStatusCallback>().To<Engine.StatusCallbackMngr>().InSingletonScope();
            Bind<ICancellationManager>().To<Engine.CancellationManager>().InSingletonScope();
            
        }
    }
}
