/*
 * Contract with one method that applies a theme to a given WinForms Control.
 */
using System.Windows.Forms;

namespace SecurityCloudLib
{
    public interface IThemeManager
    {
        void ApplyTheme(Control c);
    }
}
