// Stand-in for System.Management (WMI), which Mono does not implement. It shuts nothing down: the one
// method Ninja invokes, Win32_OperatingSystem's Win32Shutdown, prints what the PC would do as one line
// marked "[power]" on standard output. Only what Ninja calls is here.
using System.Collections.Generic;

namespace System.Management
{
    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope()
        {
            Options = new ConnectionOptions();
        }

        public ConnectionOptions Options { get; set; }
    }

    public class InvokeMethodOptions
    {
    }

    /// <summary>A bag of named properties, such as a method's in-parameters.</summary>
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                object value;
                properties.TryGetValue(propertyName, out value);
                return value;
            }
            set { properties[propertyName] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementObject()
        {
            Scope = new ManagementScope();
        }

        public ManagementScope Scope { get; set; }

        public void Get()
        {
        }

        /// <summary>Win32Shutdown's Flags: 1 shuts the PC down and 2 restarts it; any other value is printed as it is.</summary>
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            string flags = Convert.ToString(inParameters["Flags"]);
            string action = flags == "1" ? "shut down" : flags == "2" ? "restart" : flags;
            Console.Out.WriteLine("[power] " + methodName + ": " + action + " (Flags " + flags + ")");
            return new ManagementBaseObject();
        }
    }

    /// <summary>A WMI class of the local machine; each class has one instance here, as Win32_OperatingSystem has.</summary>
    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string path)
        {
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject();
        }

        public ManagementObject[] GetInstances()
        {
            return new ManagementObject[] { new ManagementObject() };
        }
    }
}
