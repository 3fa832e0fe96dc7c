/*
 * Contract for analyzing a file by path and registering, unregistering and finding IFileAnalyzer
 * instances by name.
 */
namespace SecurityCloudLib
{
    public interface IAnalysisEngine
    {
        void AnalyzeFile(string path);

        void RegisterAnalyzer(IFileAnalyzer analyzer);

        void UnregisterAnalyzer(IFileAnalyzer analyzer);

        IFileAnalyzer GetAnalyzerByName(string name);
    }
}
