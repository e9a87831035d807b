// Stand-in for XXJC.exe, the larger program's tutorial (新手教程) that FrmJmGuide's "进入新手教程" starts from
// the program's folder; this project does not hold it. It only opens a window saying what it is.
using System;
using System.Windows.Forms;

static class XXJC
{
    [STAThread]
    static void Main()
    {
        Form f = new Form();
        f.Text = "新手教程";
        f.Width = 420;
        f.Height = 160;
        f.StartPosition = FormStartPosition.CenterScreen;
        Label l = new Label();
        l.Dock = DockStyle.Fill;
        l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        l.Text = "XXJC.exe：新手教程的替身（本项目不含教程程序）";
        f.Controls.Add(l);
        Application.Run(f);
    }
}
