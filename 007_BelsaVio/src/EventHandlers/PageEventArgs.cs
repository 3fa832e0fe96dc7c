using System;
using BelsaVio.Controls;

namespace BelsaVio.EventHandlers
{
    /// <summary>
    /// Carries the page the wizard will show next. A CloseFromNext or CloseFromBack handler may
    /// set Page to send the wizard to another page.
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        protected WizardBasePage PPage;

        public PageEventArgs(WizardBasePage page)
        {
            PPage = page;
        }

        public WizardBasePage Page
        {
            get { return PPage; }
            set { PPage = value; }
        }
    }
}
