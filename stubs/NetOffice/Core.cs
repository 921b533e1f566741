// Stand-in for the NetOffice core library (NetOffice/PowerPoint): the COMObject base with its == and != operators,
// and NetOffice.Tools with the add-in attributes, the IDTExtensibility2 calls and the event handler delegates.
// Plain in-memory objects, no COM.
using System;
using System.Runtime.CompilerServices;

// The host program (stubs/PowerPoint) and the tests select shapes, slides and text the way the user does in
// PowerPoint, through the stand-in's internal Selection calls.
[assembly: InternalsVisibleTo("PowerPoint")]
[assembly: InternalsVisibleTo("MiriRen.Tests")]

namespace NetOffice
{
    /// <summary>
    /// Base of the Office objects. Two references are equal when they are the same object.
    /// </summary>
    public partial class COMObject
    {
        public static bool operator ==(COMObject objectA, COMObject objectB)
        {
            return ReferenceEquals(objectA, objectB);
        }

        public static bool operator !=(COMObject objectA, COMObject objectB)
        {
            return !ReferenceEquals(objectA, objectB);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }
    }
}

namespace NetOffice.Tools
{
    public delegate void OnStartupCompleteEventHandler(ref Array custom);

    public delegate void OnDisconnectionEventHandler(ext_DisconnectMode removeMode, ref Array custom);

    /// <summary>
    /// The calls Office makes on a COM add-in while it loads and unloads it.
    /// </summary>
    public interface IDTExtensibility2
    {
        void OnConnection(object application, int connectMode, object addInInst, ref Array custom);
        void OnDisconnection(ext_DisconnectMode removeMode, ref Array custom);
        void OnAddInsUpdate(ref Array custom);
        void OnStartupComplete(ref Array custom);
        void OnBeginShutdown(ref Array custom);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class COMAddinAttribute : Attribute
    {
        public COMAddinAttribute(string name, string description, LoadBehavior loadBehavior)
        {
        }
    }

    /// <summary>
    /// Names the ribbon XML resource of the add-in assembly; with useAssemblyNamespace the name is prefixed with
    /// the assembly's root namespace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public partial class CustomUIAttribute : Attribute
    {
        public CustomUIAttribute(string value, bool useAssemblyNamespace)
        {
            Value = value;
            UseAssemblyNamespace = useAssemblyNamespace;
        }

        internal string Value { get; private set; }

        internal bool UseAssemblyNamespace { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class CodebaseAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class TimestampAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class RegistryLocationAttribute : Attribute
    {
        public RegistryLocationAttribute(RegistrySaveLocation value)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public partial class RegisterErrorHandlerAttribute : Attribute
    {
    }
}
