using System.Windows.Forms;
using SecurityCloudLib;

namespace DalriLin
{
    /// <summary>
    /// The program has one theme, the system's: panels keep the colours and fonts their designers
    /// gave them, and only a panel that asked for its parent's colour gets the window's.
    /// </summary>
    public class ThemeManager : IThemeManager
    {
        public void ApplyTheme(Control c)
        {
            if (c != null && c.Parent != null && c.BackColor == System.Drawing.Color.Transparent)
                c.BackColor = c.Parent.BackColor;
        }
    }
}
