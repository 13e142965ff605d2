using System.Windows.Forms;

namespace WaitWnd
{
    /// <summary>
    /// The wait window that Form1 holds for a download (ImportSettingsFromWeb) and closes when the
    /// download ends: a plain borderless window, created hidden.
    /// </summary>
    public class WaitWndFun : Form
    {
        public WaitWndFun()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
    }
}
