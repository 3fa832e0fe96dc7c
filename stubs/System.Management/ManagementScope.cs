// Stand-in for System.Management (WMI): the scope, path, connection options and query classes
// that the program builds before it asks a ManagementObjectSearcher. This machine is the only
// host, so the server part of a path is ignored and Connect has nothing to do.
using System;

namespace System.Management
{
    public enum ImpersonationLevel
    {
        Default = 0,
        Anonymous = 1,
        Identify = 2,
        Impersonate = 3,
        Delegate = 4
    }

    public enum AuthenticationLevel
    {
        Default = 0,
        None = 1,
        Connect = 2,
        Call = 3,
        Packet = 4,
        PacketIntegrity = 5,
        PacketPrivacy = 6,
        Unchanged = -1
    }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }

        public AuthenticationLevel Authentication { get; set; }

        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath()
        {
        }

        public ManagementPath(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        /// <summary>
        /// The namespace part of the path, without the server ("\\.\root\cimv2" gives
        /// "root\cimv2").
        /// </summary>
        internal string NamespacePath
        {
            get
            {
                string path = (Path ?? "").Replace('/', '\\');
                if (path.StartsWith("\\\\"))
                {
                    int server = path.IndexOf('\\', 2);
                    path = server < 0 ? "" : path.Substring(server + 1);
                }
                int colon = path.IndexOf(':');
                if (colon >= 0)
                    path = path.Substring(0, colon);
                return path.Length == 0 ? "root\\cimv2" : path;
            }
        }
    }

    public class ManagementScope
    {
        public ManagementScope()
            : this("root\\cimv2")
        {
        }

        public ManagementScope(string path)
            : this(new ManagementPath(path))
        {
        }

        public ManagementScope(ManagementPath path)
        {
            Path = path;
            Options = new ConnectionOptions();
        }

        public ManagementPath Path { get; set; }

        public ConnectionOptions Options { get; set; }

        public void Connect()
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public virtual string QueryString { get; set; }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string queryString)
            : base(queryString)
        {
        }
    }

    public class InvokeMethodOptions
    {
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }
}
