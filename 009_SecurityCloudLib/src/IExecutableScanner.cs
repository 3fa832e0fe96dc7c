using System;

namespace SecurityCloudLib
{
    /// <summary>
    /// Callback signatures shared by the scanner and analyzer events.
    /// </summary>
    public delegate void IntDelegate(int count);
    public delegate void StringDelegate(String path);
    public delegate void SimpleDelegate();

    /// <summary>
    /// An interface that defines common functionality between the different scanners.
    /// </summary>
    public interface IExecutableScanner
    {
        /** EVENTS **/

        event IntDelegate OnScanProgress;

        event IntDelegate OnDirectoriesDiscovered;

        event IntDelegate OnDirectoriesScanned;

        event StringDelegate OnFileDiscovered;

        event SimpleDelegate OnScanFinished;

        /** METHODS **/

        ExecutableScannerOptions ExecutableScannerOptions { get; set; }

        void RunScan();
    }
}
