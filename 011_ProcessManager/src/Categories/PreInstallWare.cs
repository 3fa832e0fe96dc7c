/*
 * Categorie subclass PreInstallware, whose overridden Name always returns the constant
 * "PreInstallware".
 */
namespace ProcessManager.Categories
{
    public class PreInstallware : Categorie
    {
        public override string Name
        {
            get
            {
                return "PreInstallware";
            }
        }
    }
}
