/*
 * Fallback category whose Name is the fixed text "Unknown".
 */
namespace ProcessManager.Categories
{
    public class Unknown : Categorie
    {
        public override string Name
        {
            get
            {
                return "Unknown";
            }
        }
    }
}
