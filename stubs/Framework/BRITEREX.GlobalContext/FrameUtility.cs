// Stand-in for the client's frame services (BRITEREX.GlobalContext.IFrameUtility; the real client library is
// not available): gives the shell's main window, set by the host.
using System.Windows.Forms;

namespace BRITEREX.GlobalContext
{
    /// <summary>框架工具</summary>
    public interface IFrameUtility
    {
        /// <summary>主窗体</summary>
        Form MainForm { get; }
    }

    /// <summary>框架工具的普通实现</summary>
    public class FrameUtility : IFrameUtility
    {
        public Form MainForm { get; set; }
    }
}
