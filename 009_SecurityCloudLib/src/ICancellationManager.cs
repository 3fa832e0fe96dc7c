/*
 * Declares a parameterless Boolean delegate and a contract offering Cancel and an OnCancelled
 * event.
 */
using System;

namespace SecurityCloudLib
{
    public delegate Boolean CancelDelegate();

    public interface ICancellationManager
    {
        event EventHandler OnCancelled;

        void Cancel();
    }
}
