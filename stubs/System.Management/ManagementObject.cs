// Stand-in for System.Management (WMI): the objects a query returns, their properties, methods
// and Put. Where an object comes from (this machine or the state file) decides what its
// methods and Put do; see ProcessClasses.cs and StateFile.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject
    {
        // WMI property names are not case-sensitive.
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal string ClassName;

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
            set { SetPropertyValue(propertyName, value); }
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!Values.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found: " + ClassName + "." + propertyName);
            return value;
        }

        public void SetPropertyValue(string propertyName, object value)
        {
            if (!Values.ContainsKey(propertyName))
                throw new ManagementException("Not found: " + ClassName + "." + propertyName);
            Values[propertyName] = value;
        }
    }

    /// <summary>
    /// What answers an object's methods and Put: the process classes or the state file.
    /// </summary>
    internal abstract class InstanceSource
    {
        /// <summary>
        /// The in and out parameter names of a method, or null when the class has no such method.
        /// </summary>
        internal abstract string[][] GetMethodSignature(string className, string methodName);

        internal abstract uint Invoke(ManagementObject instance, string methodName, ManagementBaseObject inParameters, ManagementBaseObject outParameters);

        internal virtual void Put(ManagementObject instance)
        {
            throw new ManagementException("Provider is not capable of the attempted operation: " + instance.ClassName);
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal InstanceSource Source;

        // The position of the instance in its source (a process id, a state file element).
        internal int Key;

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return Parameters(methodName, 0);
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            if (inParameters == null)
                inParameters = Parameters(methodName, 0);
            ManagementBaseObject outParameters = Parameters(methodName, 1);
            outParameters.Values["ReturnValue"] = Source.Invoke(this, methodName, inParameters, outParameters);
            return outParameters;
        }

        /// <summary>
        /// The in parameters are taken from args in order; the out parameters are written back
        /// after them. Returns the method's ReturnValue.
        /// </summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            ManagementBaseObject inParameters = Parameters(methodName, 0);
            string[] inNames = Source.GetMethodSignature(ClassName, methodName)[0];
            for (int i = 0; i < inNames.Length && args != null && i < args.Length; i++)
                inParameters.Values[inNames[i]] = args[i];
            ManagementBaseObject outParameters = InvokeMethod(methodName, inParameters, null);
            string[] outNames = Source.GetMethodSignature(ClassName, methodName)[1];
            for (int i = 0; i < outNames.Length && args != null && inNames.Length + i < args.Length; i++)
                args[inNames.Length + i] = outParameters.Values[outNames[i]];
            return outParameters.Values["ReturnValue"];
        }

        public void Put()
        {
            Source.Put(this);
        }

        private ManagementBaseObject Parameters(string methodName, int direction)
        {
            string[][] signature = Source == null ? null : Source.GetMethodSignature(ClassName, methodName);
            if (signature == null)
                throw new ManagementException("Method not found: " + ClassName + "." + methodName);
            ManagementBaseObject parameters = new ManagementBaseObject();
            parameters.ClassName = "__PARAMETERS";
            foreach (string name in signature[direction])
                parameters.Values[name] = null;
            return parameters;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
