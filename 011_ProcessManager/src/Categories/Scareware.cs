/*
 * Categorie subclass whose overridden Name always returns the constant "Scareware".
 */
namespace ProcessManager.Categories
{
    public class Scareware : Categorie
    {
        public override string Name
        {
            get
            {
                return "Scareware";
            }
        }
    }
}
