// Stand-in for NetOffice's PowerPoint add-in base (NetOffice/PowerPoint): COMAddin, which a PowerPoint COM add-in
// derives from, with the IDTExtensibility2 calls and the ribbon XML request that the host (Office, here
// stubs/PowerPoint) makes, and its CommonUtils. Plain in-memory objects, no COM.
using System;
using System.IO;
using System.Reflection;
using NetOffice.OfficeApi.Native;
using NetOffice.Tools;

namespace NetOffice.PowerPointApi.Tools
{
    /// <summary>
    /// Base class of a PowerPoint add-in. The host connects it (OnConnection hands over the Application), then
    /// reports startup, asks for the ribbon XML, calls the XML's onLoad callback and, on quit, disconnects it.
    /// An exception of a handler of OnStartupComplete or OnDisconnection goes to OnError.
    /// </summary>
    public abstract partial class COMAddin : IDTExtensibility2
    {
        protected COMAddin()
        {
            Utils = new Contribution.CommonUtils();
        }

        public event OnStartupCompleteEventHandler OnStartupComplete;

        public event OnDisconnectionEventHandler OnDisconnection;

        /// <summary>
        /// The PowerPoint application the add-in is connected to.
        /// </summary>
        public PowerPointApi.Application Application { get; private set; }

        public Contribution.CommonUtils Utils { get; private set; }

        /// <summary>
        /// The ribbon's onLoad callback (when the ribbon XML names it).
        /// </summary>
        public virtual void CustomUI_OnLoad(IRibbonUI ribbonUI)
        {
        }

        protected virtual void OnError(ErrorMethodKind methodKind, Exception exception)
        {
        }

        /// <summary>
        /// The ribbon XML: the embedded resource of the add-in's assembly that [CustomUI] names; with
        /// useAssemblyNamespace the name is prefixed with the assembly's root namespace (its name), for example
        /// "MiriRen.RibbonUI.xml".
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            CustomUIAttribute customUI = (CustomUIAttribute)Attribute.GetCustomAttribute(GetType(), typeof(CustomUIAttribute));
            Assembly assembly = GetType().Assembly;
            string name = customUI.UseAssemblyNamespace ? assembly.GetName().Name + "." + customUI.Value : customUI.Value;
            using (Stream stream = assembly.GetManifestResourceStream(name))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        void IDTExtensibility2.OnConnection(object application, int connectMode, object addInInst, ref Array custom)
        {
            Application = (PowerPointApi.Application)application;
        }

        void IDTExtensibility2.OnAddInsUpdate(ref Array custom)
        {
        }

        void IDTExtensibility2.OnStartupComplete(ref Array custom)
        {
            try
            {
                if (OnStartupComplete != null)
                    OnStartupComplete(ref custom);
            }
            catch (Exception exception)
            {
                OnError(ErrorMethodKind.OnStartupComplete, exception);
            }
        }

        void IDTExtensibility2.OnBeginShutdown(ref Array custom)
        {
        }

        void IDTExtensibility2.OnDisconnection(ext_DisconnectMode removeMode, ref Array custom)
        {
            try
            {
                if (OnDisconnection != null)
                    OnDisconnection(removeMode, ref custom);
            }
            catch (Exception exception)
            {
                OnError(ErrorMethodKind.OnDisconnection, exception);
            }
        }
    }
}

namespace NetOffice.PowerPointApi.Tools.Contribution
{
    public partial class CommonUtils : OfficeApi.Tools.Contribution.CommonUtils
    {
        internal CommonUtils()
        {
        }
    }
}
