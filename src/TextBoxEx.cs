/*
 * Displays WatermarkText as a faint hint while the box is empty, by sending the Win32 cue-banner
 * message. The stored text is sent again once the native handle exists, so a value set earlier
 * still shows.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VR_Start
{
    /// <summary>
    /// 未入力の時に WatermarkText を薄く表示する TextBox
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        private string m_watermarkText = "";

        [Category("Appearance")]
        [DefaultValue("")]
        public string WatermarkText
        {
            get { return m_watermarkText; }
            set
            {
                m_watermarkText = value ?? "";
                SetCueBanner();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SetCueBanner();
        }

        private void SetCueBanner()
        {
            // Without a handle there is no window to message; OnHandleCreated sends the stored
            // text later.
            if (IsHandleCreated)
            {
                SendMessage(Handle, EM_SETCUEBANNER, IntPtr.Zero, m_watermarkText);
            }
        }
    }
}
