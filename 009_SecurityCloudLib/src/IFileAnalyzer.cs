/*
 * Contract for a named analyzer that analyzes files by path, returns results for one path or as a
 * full list, and raises string events for each analyzed file and around uploading results.
 */
using System;
using System.Collections.Generic;

namespace SecurityCloudLib
{
    public interface IFileAnalyzer
    {
        /*** EVENTS ***/
        event StringDelegate OnFileAnalyzed;

        event StringDelegate OnStartingUploadingResults;

        event StringDelegate OnFinishedUploadingResults;


        /*** PROPERTIES ***/

        String AnalyzerName { get; }


        /*** METHODS ***/
        void AnalyzeFile(String path);

        Object GetAnalysisResults(String path);

        List<Object> GetFullAnalysisResults();
    }
}
