/*
 * Category whose Name is always the fixed string "Piggybackware"; it adds nothing else.
 */
using System;

namespace ProcessManager.Categories
{
    public class Piggybackware : Categorie
    {
        public override String Name
        {
            get
            {
                return "Piggybackware";
            }
        }
    }
}
