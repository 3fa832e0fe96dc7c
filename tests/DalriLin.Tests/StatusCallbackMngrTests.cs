/*
 * Checks StatusCallbackMngr's per-class counters: increments add up under each class name and a
 * class never used reads as -1. A used class with no completions reads 0, and Reset forgets every
 * class.
 */
using DalriLin.Engine;
using Xunit;

namespace DalriLin.Tests
{
    public class StatusCallbackMngrTests
    {
        [Fact]
        public void CountsPerClassAndResetClearsThem()
        {
            var status = new StatusCallbackMngr();
            int changes = 0;
            status.StatusChanged += (s, e) => changes++;

            status.IncrementRemainingItems("Executables", 3);
            status.IncrementRemainingItems("Executables", 2);
            status.IncrementRemainingItems("UserAssist", 4);
            status.IncrementCompletedItem("Executables", 1);
            status.ReportProgress("found a.exe");

            Assert.Equal(5, status.GetRemainigByClass("Executables"));
            Assert.Equal(1, status.GetCompletedByClass("Executables"));
            Assert.Equal(0, status.GetCompletedByClass("UserAssist"));
            Assert.Equal(-1, status.GetRemainigByClass("Processes"));
            Assert.Equal(new[] { "Executables", "UserAssist" }, status.GetStatusClasses());
            Assert.Equal("found a.exe", status.GetLatestStatus());
            // Four increments and one ReportProgress raise StatusChanged five times.
            Assert.Equal(5, changes);

            status.Reset();
            Assert.Empty(status.GetStatusClasses());
            Assert.Equal(-1, status.GetCompletedByClass("Executables"));
        }
    }
}
