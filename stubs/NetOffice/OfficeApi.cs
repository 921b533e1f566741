// Stand-in for the Office parts of NetOffice that an add-in talks to (NetOffice/PowerPoint): the ribbon control and
// ribbon interfaces, a ribbon object the host hands to the add-in's onLoad callback, and the dialog helpers of
// NetOffice's add-in tools. Plain in-memory objects, no COM.
using System;
using System.Windows.Forms;
using NetOffice.Tools;

namespace NetOffice.OfficeApi
{
    /// <summary>
    /// The ribbon control whose callback Office calls.
    /// </summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }
}

namespace NetOffice.OfficeApi.Native
{
    /// <summary>
    /// The loaded ribbon, handed to the add-in's onLoad callback.
    /// </summary>
    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }

    /// <summary>
    /// The ribbon the host creates. There is no drawn ribbon: the host asks the callbacks each time it shows a
    /// control, so there is nothing cached to invalidate.
    /// </summary>
    public partial class RibbonUI : IRibbonUI
    {
        public void InvalidateControl(string ControlID)
        {
        }
    }
}

namespace NetOffice.OfficeApi.Tools.Contribution
{
    public partial class CommonUtils
    {
        internal CommonUtils()
        {
            Dialog = new DialogUtils();
        }

        public DialogUtils Dialog { get; private set; }
    }

    /// <summary>
    /// Error dialogs of the add-in tools: a message box with the description and the exception's message.
    /// </summary>
    public partial class DialogUtils
    {
        internal DialogUtils()
        {
        }

        public void ShowError(Exception error, string friendlyErrorDescription)
        {
            MessageBox.Show(friendlyErrorDescription + "\r\n\r\n" + error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowRegisterError(string caption, RegisterErrorMethodKind methodKind, Exception exception)
        {
            MessageBox.Show(methodKind.ToString() + "\r\n\r\n" + exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
