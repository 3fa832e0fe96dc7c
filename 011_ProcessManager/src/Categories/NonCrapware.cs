/*
 * Categorie subclass whose overridden Name always returns the constant "NonCrapware".
 */
namespace ProcessManager.Categories
{
    public class NonCrapware : Categorie
    {
        public override string Name
        {
            get
            {
                return "NonCrapware";
            }
        }
    }
}
