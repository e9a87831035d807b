/*
 * Shows a news pop-up with a bold title, a text body and a 查看详细 link. It is placed flush with the
 * bottom-right of the primary screen's working area.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PDA
{
    /// <summary>
    /// 新闻提示：标题、简介与详细页的链接
    /// </summary>
    public class Frm_MsgWeb : Form
    {
        public Frm_MsgWeb(string title, string text, string url)
        {
            Text = "新闻";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 170);
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, Screen.PrimaryScreen.WorkingArea.Bottom - Height);
            // The bold font is derived from the form's own Font, so it keeps that family and size.
            Controls.Add(new Label { Text = title, Font = new Font(Font, FontStyle.Bold), Location = new Point(12, 10), Size = new Size(280, 20) });
            Controls.Add(new Label { Text = text, Location = new Point(12, 35), Size = new Size(280, 95) });
            LinkLabel link = new LinkLabel { Text = "查看详细", Location = new Point(12, 140), AutoSize = true };
            // The handler captures url and passes it to Process.Start on each click, so the shell
            // opens it with its associated program.
            link.LinkClicked += delegate { Process.Start(url); };
            Controls.Add(link);
        }
    }
}
