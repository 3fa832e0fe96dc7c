/*
 * Broadcasts a cancel request by raising OnCancelled with null sender and args; with no
 * subscribers, Cancel does nothing.
 */
using System;
using SecurityCloudLib;

namespace DalriLin.Engine
{
    public class CancellationManager : ICancellationManager
    {
        #region ICancellationManager Members

        public event System.EventHandler OnCancelled;

        public void Cancel()
        {
            if (OnCancelled != null)
                OnCancelled(null, null);
        }

        #endregion
    }
}
