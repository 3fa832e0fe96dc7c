/*
 * Calls a remote service contract from the client side. One method returns the categories document
 * as XML text. Two fetch a hash array or a count per process name. Four send an analyzer result or
 * a program name and pass back the service's boolean answer. The methods share no state and need
 * no call order, since each runs by itself from channel creation to return.
 */
using DalriLin_Contracts.Interfaces;
using DalriLin_Contracts.Messages.Objects;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;

namespace CloudCommunication
{
    /// <summary>
    /// Static wrappers over the WCF service; every call builds its own channel from the endpoint
    /// configuration named "WSHttpBinding_IDalriLinServiceInterface", and any exception becomes a
    /// default return value.
    /// </summary>
    public class CommunicationTools
    {
        public static string GetXMLFromWebService()
        {
            // The empty string is kept as the result if the channel, the call or the string
            // conversion throws, so callers get "" instead of an exception.
            string result = string.Empty;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                XElement categoriesFile = hello.GetCategoriesFile();

                // XElement.ToString gives the formatted XML of the element and its descendants. If
                // the service returns null, this line throws into the catch and the empty string
                // is returned.
                result = categoriesFile.ToString();

            }
            catch
            {

            }

            return result;

        }

        public static string[] GetHashesCrapware()
        {
            // Stays null after any failure, so callers must check for null before they index or
            // loop over the hashes.
            string[] files = null;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                files = hello.GetHashesCrapware();

            }
            catch
            {

            }

            return files;
        }

        public static Dictionary<string, int> GetNumberUnUsedReports(string[] processes)
        {
            // The processes array is forwarded unchanged, and the per-name counts come straight
            // from the service. On failure, null comes back instead of an empty dictionary.
            Dictionary<string, int> results = null;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                results = hello.GetNumberUnUsedReports(processes);

            }
            catch
            {

            }

            return results;


        }

        public static bool SaveCrapwareResults(UnwantedAnalyzerResult pResult)
        {
            // False is returned both when the service answers false and when any exception occurs,
            // so this result cannot separate a refused save from an unreachable endpoint.
            bool result = false;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                result = hello.SaveCrapwareAnalyzerResult(pResult);

            }
            catch
            {

            }

            return result;
        }

        public static bool SaveFrequencyResults(DalriLin_Contracts.Messages.Objects.ProgramAnalyzerResult pResult)
        {
            bool result = false;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                // Sends the program analyzer result to the service's program-analyzer save
                // operation and returns its boolean reply.
                result = hello.SaveProgramAnalyzerResult(pResult);

            }
            catch
            {

            }

            return result;
        }

        public static bool SaveSecurityResults(SecurityAnalyzerResult pResult)
        {
            bool result = false;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                result = hello.SaveSecurityScanResult(pResult);

            }
            catch
            {

            }

            return result;
        }

        public static bool HitProgramAsDontUsed(string programName)
        {
            bool result = false;

            try
            {

                ChannelFactory<IDalriLinServiceInterface> channelFactory = new ChannelFactory<IDalriLinServiceInterface>("WSHttpBinding_IDalriLinServiceInterface");

                IDalriLinServiceInterface hello = channelFactory.CreateChannel();
                // The program name is forwarded without checks. An exception ends in false, and
                // any other outcome is whatever the service returns.
                result = hello.HitProgramAsDontUsed(programName);

            }
            catch
            {

            }

            return result;
        }

    }

}
