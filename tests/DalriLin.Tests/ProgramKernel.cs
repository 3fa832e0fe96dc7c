using Ninject;

namespace DalriLin.Tests
{
    /// <summary>
    /// The kernel as Program.Main sets it up (KernelContainer.InitKernel, then DalriLinModule),
    /// once per process: KernelContainer.Kernel can be set only once.
    /// </summary>
    public static class ProgramKernel
    {
        static readonly object padlock = new object();

        public static void Ensure()
        {
            lock (padlock)
            {
                if (KernelContainer.Kernel == null)
                    KernelContainer.InitKernel();
                if (!KernelContainer.Kernel.HasModule(typeof(DalriLinModule).FullName))
                    KernelContainer.Kernel.Load(new DalriLinModule());
            }
        }
    }
}
