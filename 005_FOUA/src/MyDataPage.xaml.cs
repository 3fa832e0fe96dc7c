/*
 * Derives usage rates from one DataFromPC sample and sorts a chosen rate into a Frequency bucket,
 * in two parallel structs. ULBInformation buckets launches per used day. URTBInformation buckets
 * the share of session time covered by totalUserBasedRunTime. Every property recomputes from the
 * fields on each read and rounds to two decimals, so the fields must be filled before any property
 * is read. Each rate returns 0 when its divisor is not positive, and 0 falls into the lowest
 * bucket. GetRangeOfFrequency then returns the threshold pair that bounds the chosen bucket.
 */
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using SecurityCloudLib;
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;

namespace FOUA
{
    /// <summary>
    /// Launch-based view of a sample; the Frequency comes from LaunchesPerUsedDay.
    /// </summary>
    public struct ULBInformation
    {
        /// <summary>
        /// Source of every count used below; a default struct has all counts at zero, so every rate
        /// reads 0.
        /// </summary>
        public DataFromPC dataFromPC;

        /// <summary>
        /// Casting before dividing keeps the fraction: 7 sessions over 2 sample days gives 3.5, not
        /// the integer result 3.
        /// </summary>
        public double SessionsPerDay
        {
            get
            {
                // Starting at 0 makes a sample with no days report 0 instead of dividing by zero.
                double returnValue = 0;
                if (dataFromPC.SampleDays > 0)
                    returnValue = (double)dataFromPC.SessionsNumber / dataFromPC.SampleDays;
                return Math.Round(returnValue, 2);
            }
        }
        public double TimePerDay
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SampleDays > 0)
                    returnValue = ((double)dataFromPC.PC_OnTIme) / dataFromPC.SampleDays;
                return Math.Round(returnValue, 2);
            }
        }
        /// <summary>
        /// Average on-time per session, in the same units as PC_OnTIme; 0 when there were no
        /// sessions.
        /// </summary>
        public double AvgSession
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SessionsNumber > 0)
                    returnValue = ((double)dataFromPC.PC_OnTIme) / dataFromPC.SessionsNumber;
                return Math.Round(returnValue, 2);
            }
        }
        public double LaunchesPerSession
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SessionsNumber > 0)
                    returnValue = (double)dataFromPC.UserLaunched / dataFromPC.SessionsNumber;
                return Math.Round(returnValue, 2);
            }
        }
        /// <summary>
        /// Launches per unit of PC_OnTIme; the guard on PC_OnTIme keeps zero on-time from producing
        /// infinity.
        /// </summary>
        public double LaunchesPerUsedHour
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.PC_OnTIme > 0)
                    returnValue = dataFromPC.UserLaunched / (double)dataFromPC.PC_OnTIme;
                return Math.Round(returnValue, 2);
            }
        }
        public double LaunchesPerUsedDay
        {
            get
            {
                //24 hours per day
                double returnValue = 0;
                // Dividing PC_OnTIme by 24 turns it into days of use, so 6 launches over 48 gives
                // 6 / 2 = 3.
                if (dataFromPC.PC_OnTIme > 0)
                    returnValue = dataFromPC.UserLaunched / ((double)dataFromPC.PC_OnTIme / 24d);
                return Math.Round(returnValue, 2);
            }
        }
        /// <summary>
        /// Buckets the rounded rate, so the rounding can move a value across a threshold: 0.1399
        /// rounds to 0.14 and becomes Almost_Never instead of Never_or_Almost_Never.
        /// </summary>
        public Frequency FrequencyOfUse
        {
            get
            {
                return GetULBFrequencyByValue(LaunchesPerUsedDay);
            }
        }

        /// <summary>
        /// Each pair repeats the thresholds of GetULBFrequencyByValue, with the key inclusive and
        /// the value exclusive. A rate of 3 lies in Commonly and gets (2.23, 3.12).
        /// </summary>
        public KeyValuePair<double, double> GetRangeOfFrequency
        {
            get
            {
                // The default pair (0, 0) is returned only if FrequencyOfUse matches no case
                // below.
                KeyValuePair<double, double> rangeOfFrequency = new KeyValuePair<double, double>();
                switch (FrequencyOfUse)
                {
                    case Frequency.Never_or_Almost_Never:
                        rangeOfFrequency = new KeyValuePair<double, double>(0, 0.14d);
                        break;
                    case Frequency.Almost_Never:
                        rangeOfFrequency = new KeyValuePair<double, double>(0.14d, 0.23);
                        break;
                    case Frequency.Very_Rarely:
                        rangeOfFrequency = new KeyValuePair<double, double>(0.23, 0.36d);
                        break;
                    case Frequency.Rarely:
                        rangeOfFrequency = new KeyValuePair<double, double>(0.36, 0.54d);
                        break;
                    case Frequency.Infrequently:
                        rangeOfFrequency = new KeyValuePair<double, double>(0.54, 0.89d);
                        break;
                    case Frequency.Occasionally:
                        rangeOfFrequency = new KeyValuePair<double, double>(0.89, 1.34d);
                        break;
                    case Frequency.Regularly:
                        rangeOfFrequency = new KeyValuePair<double, double>(1.34, 2.23d);
                        break;
                    case Frequency.Commonly:
                        rangeOfFrequency = new KeyValuePair<double, double>(2.23d, 3.12d);
                        break;
                    case Frequency.Frequently:
                        rangeOfFrequency = new KeyValuePair<double, double>(3.12, 4d);
                        break;
                    case Frequency.Very_Frequently:
                        rangeOfFrequency = new KeyValuePair<double, double>(4, 5d);
                        break;
                    case Frequency.Constantly:
                        // The top bucket has no real upper bound, so int.MaxValue stands in as the
                        // open end.
                        rangeOfFrequency = new KeyValuePair<double, double>(5, int.MaxValue);
                        break;
                }
                return rangeOfFrequency;
            }
        }
        /// <summary>
        /// Checks the thresholds in ascending order and takes the first one the value is below, so
        /// each bucket covers lower bound up to but not including the next. Negative values land in
        /// Never_or_Almost_Never, and 5 or more lands in Constantly.
        /// </summary>
        public static Frequency GetULBFrequencyByValue(double launchesPerDay)
        {
            // Every branch below overwrites this value, so it only matters if the chain is
            // changed.
            Frequency result = Frequency.Almost_Never;
            double value = launchesPerDay;
            if (value < 0.14d) result = Frequency.Never_or_Almost_Never;
            else if (value < 0.23) result = Frequency.Almost_Never;
            else if (value < 0.36d) result = Frequency.Very_Rarely;
            else if (value < 0.54d) result = Frequency.Rarely;
            else if (value < 0.89d) result = Frequency.Infrequently;
            else if (value < 1.34d) result = Frequency.Occasionally;
            else if (value < 2.23d) result = Frequency.Regularly;
            else if (value < 3.12d) result = Frequency.Commonly;
            else if (value < 4) result = Frequency.Frequently;
            else if (value < 5) result = Frequency.Very_Frequently;
            else result = Frequency.Constantly;
            return result;
        }
    }

    /// <summary>
    /// Run-time view of the same sample; the Frequency comes from PercentProgramMemory instead of
    /// launches.
    /// </summary>
    public struct URTBInformation
    {
        public DataFromPC dataFromPC;
        /// <summary>
        /// Total user-based run time in the same units as PC_OnTIme; PercentProgramMemory only
        /// makes sense if the units match.
        /// </summary>
        public double totalUserBasedRunTime;
        public double SessionsPerDay
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SampleDays > 0)
                    returnValue = (double)dataFromPC.SessionsNumber / dataFromPC.SampleDays;
                return Math.Round(returnValue, 2);
            }
        }
        public double TimePerDay
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SampleDays > 0)
                    returnValue = ((double)dataFromPC.PC_OnTIme) / dataFromPC.SampleDays;
                return Math.Round(returnValue, 2);
            }
        }
        public double AvgSession
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SessionsNumber > 0)
                    returnValue = ((double)dataFromPC.PC_OnTIme) / dataFromPC.SessionsNumber;
                return Math.Round(returnValue, 2);
            }
        }
        /// <summary>
        /// Spreads totalUserBasedRunTime over the sessions: 12 over 4 sessions gives 3.
        /// </summary>
        public double AvgUserRunTimePerSession
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SessionsNumber > 0)
                    returnValue = totalUserBasedRunTime / dataFromPC.SessionsNumber;
                return Math.Round(returnValue, 2);
            }
        }
        public double LaunchesPerSession
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.SessionsNumber > 0)
                    returnValue = (double)dataFromPC.UserLaunched / dataFromPC.SessionsNumber;
                return Math.Round(returnValue, 2);
            }
        }
        public double LaunchesPerUsedHour
        {
            get
            {
                double returnValue = 0;
                if (dataFromPC.PC_OnTIme > 0)
                    returnValue = dataFromPC.UserLaunched / (double)dataFromPC.PC_OnTIme;
                return Math.Round(returnValue, 2);
            }
        }
        public double LaunchesPerUsedDay
        {
            get
            {
                double returnValue = 0;
                //24 hours per day
                if (dataFromPC.PC_OnTIme > 0)
                    returnValue = dataFromPC.UserLaunched / ((double)dataFromPC.PC_OnTIme / 24d);
                return Math.Round(returnValue, 2);
            }
        }
        /// <summary>
        /// Run time per session as a percentage of on-time per session. Both inputs are already
        /// rounded averages, so the result can differ slightly from totalUserBasedRunTime /
        /// PC_OnTIme * 100.
        /// </summary>
        public double PercentProgramMemory
        {
            get
            {
                double returnValue = 0;
                double avgSession = AvgSession;
                // Zero sessions make AvgSession 0, and this guard then leaves the percentage at 0
                // instead of dividing by zero.
                if (avgSession > 0)
                {
                    // With 3 run time and 10 on-time per session, this gives 0.3, and the next
                    // line makes it 30%, which is Constantly.
                    returnValue = AvgUserRunTimePerSession / avgSession;
                    returnValue = returnValue * 100;
                }
                return Math.Round(returnValue, 2);
            }
        }
        public Frequency FrequencyOfUse
        {
            get
            {
                // Uses the same rounding as ULBInformation, so a value such as 0.999 rounds to 1
                // and moves up to Almost_Never.
                return GetURTBFrequencyByValue(PercentProgramMemory);
            }
        }

        /// <summary>
        /// Mirrors the percentage thresholds of GetURTBFrequencyByValue, with the key inclusive and
        /// the value exclusive; a result of 12% maps to Regularly and gets (10, 15).
        /// </summary>
        public KeyValuePair<double, double> GetRangeOfFrequency
        {
            get
            {
                KeyValuePair<double, double> rangeOfFrequency = new KeyValuePair<double, double>();
                switch (FrequencyOfUse)
                {
                    case Frequency.Never_or_Almost_Never:
                        rangeOfFrequency = new KeyValuePair<double, double>(0, 1);
                        break;
                    case Frequency.Almost_Never:
                        rangeOfFrequency = new KeyValuePair<double, double>(1, 2);
                        break;
                    case Frequency.Very_Rarely:
                        rangeOfFrequency = new KeyValuePair<double, double>(2, 3);
                        break;
                    case Frequency.Rarely:
                        rangeOfFrequency = new KeyValuePair<double, double>(3, 5);
                        break;
                    case Frequency.Infrequently:
                        rangeOfFrequency = new KeyValuePair<double, double>(5, 7);
                        break;
                    case Frequency.Occasionally:
                        rangeOfFrequency = new KeyValuePair<double, double>(7, 10);
                        break;
                    case Frequency.Regularly:
                        rangeOfFrequency = new KeyValuePair<double, double>(10, 15);
                        break;
                    case Frequency.Commonly:
                        rangeOfFrequency = new KeyValuePair<double, double>(15, 20);
                        break;
                    case Frequency.Frequently:
                        rangeOfFrequency = new KeyValuePair<double, double>(20, 25);
                        break;
                    case Frequency.Very_Frequently:
                        rangeOfFrequency = new KeyValuePair<double, double>(25, 30);
                        break;
                    case Frequency.Constantly:
                        // The top bucket is capped at 100 because the value is a percentage,
                        // although the ratio itself is not clamped.
                        rangeOfFrequency = new KeyValuePair<double, double>(30, 100);
                        break;
                }
                return rangeOfFrequency;
            }
        }
        /// <summary>
        /// Returns as soon as the value is below a threshold, in ascending order, so the percentage
        /// bands are [0,1), [1,2), [2,3), [3,5), up to 30 and above.
        /// </summary>
        public static Frequency GetURTBFrequencyByValue(double percentProgramMemory)
        {
            // Reached only when no comparison holds, which for a double can only be NaN, since
            // every other value is either below 30 or at least 30.
            Frequency result = Frequency.Almost_Never;
            double value = percentProgramMemory;
            if (value < 1)
                return Frequency.Never_or_Almost_Never;
            if (value < 2)
                return Frequency.Almost_Never;
            if (value < 3)
                return Frequency.Very_Rarely;
            if (value < 5)
                return Frequency.Rarely;
            if (value < 7)
                return Frequency.Infrequently;
            if (value < 10)
                return Frequency.Occasionally;
            if (value < 15)
                return Frequency.Regularly;
            if (value < 20)
                return Frequency.Commonly;
            if (value < 25)
                return Frequency.Frequently;
            if (value < 30)
                return Frequency.Very_Frequently;
            if (value >= 30)
                return Frequency.Constantly;
            return result;
        }
    }
}
