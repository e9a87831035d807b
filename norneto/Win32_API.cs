/*
 * Managed versions of four user32 calls with the same signatures, working only on this process's
 * open forms. FindWindow and ShowWindow locate a form by title and hide or show it; SendMessage
 * with the system-command move code drags a form with the mouse until the left button is released,
 * and ReleaseCapture clears capture on every open form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// user32的同名调用,用Windows Forms实现
    /// </summary>
    public static class Win32_API
    {
        /// <summary>
        /// 按标题找打开的窗体,找不到返回IntPtr.Zero
        /// </summary>
        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            foreach (Form f in Application.OpenForms)
            {
                // lpClassName is ignored; the first open form whose title matches exactly wins.
                if (f.Text == lpWindowName) return f.Handle;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// 0隐藏窗体,其他显示窗体
        /// </summary>
        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            Control c = Control.FromHandle(hWnd);
            if (c == null) return false;
            // The previous visibility is returned, and a handle that is not a control returns
            // false without any change.
            bool visible = c.Visible;
            c.Visible = nCmdShow != 0;
            return visible;
        }

        /// <summary>
        /// 释放鼠标捕获
        /// </summary>
        public static bool ReleaseCapture()
        {
            foreach (Form f in Application.OpenForms) f.Capture = false;
            return true;
        }

        /// <summary>
        /// 只处理WM_SYSCOMMAND(274)的SC_MOVE:捕获鼠标,窗体随鼠标移动,直到松开左键
        /// </summary>
        public static int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam)
        {
            Form f = Control.FromHandle(hwnd) as Form;
            // The low four bits of wParam are masked off, so the common drag code 0xF012 also
            // matches: 0xF012 & 0xFFF0 = 0xF010. Any other message returns 0 at once.
            if (f == null || wMsg != 274 || (wParam & 0xFFF0) != 0xF010) return 0;
            Point mouse = Control.MousePosition, start = f.Location;
            f.Capture = true;
            // The loop ends at once if the left button is not already held; otherwise every 10 ms
            // the form moves by the mouse's offset from its start point (30 right and 5 down moves
            // the form the same), and DoEvents keeps the UI responsive meanwhile.
            while (Control.MouseButtons == MouseButtons.Left)
            {
                f.Location = new Point(start.X + Control.MousePosition.X - mouse.X, start.Y + Control.MousePosition.Y - mouse.Y);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            f.Capture = false;
            return 0;
        }
    }
}
