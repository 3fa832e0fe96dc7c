/*
 * Categorie subclass whose overridden Name always returns the constant "Crapware".
 */
namespace ProcessManager.Categories
{
    public class Crapware : Categorie
    {
        public override string Name
        {
            get
            {
                return "Crapware";
            }
        }
    }
}
