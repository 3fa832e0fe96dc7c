/*
 * Carries one result row: the feature name, description, action text, icon and date that the
 * results grid binds to by property name, plus a method name and arguments used to run that row's
 * remedy.
 */
#region Using Directives

using System;
using System.Drawing;
#endregion

namespace DalriLin.SecurityModule
{
    public class ScanResultItem
    {
        private string _featureName;
        private string _description;
        private string _actions;
        private Icon _resultIcon;
        private DateTime _resultDate;
        /// <summary>
        /// SecurityPanel looks this name up by reflection on Frquency_of_Use when the row's
        /// "Solve..." link is clicked; null or empty runs nothing.
        /// </summary>
        private string _methodName;
        private object[] _methodParams;

        public ScanResultItem()
        {
        }

        public string FeatureName
        {
            get { return _featureName; }
            set { _featureName = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Action
        {
            get { return _actions; }
            set { _actions = value; }
        }

        public Icon ResultIcon
        {
            get { return _resultIcon; }
            set { _resultIcon = value; }
        }

        public DateTime ResultDate
        {
            get { return _resultDate; }
            set { _resultDate = value; }
        }

        public string MethodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }

        public object[] MethodParams
        {
            get { return _methodParams; }
            set { _methodParams = value; }
        }
    }
}
