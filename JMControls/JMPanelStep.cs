/*
 * A wizard panel whose pages live in Items. Only the current page is kept in Controls, and
 * ShowPage swaps pages in and out whenever Selectindex changes. The four buttons sit in a bottom
 * bar built in the constructor. Back and Next call Step, which raises the matching event with
 * fresh WizardClickEventArgs and moves only when the event is not cancelled and the target page
 * exists. The first page is selected when the control is first created, which also raises
 * IndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// Wizard: Items are its pages, Selectindex the page shown (it opens on the first page). The
    /// button bar at the bottom raises BackButtonClick/NextButtonClick before it moves (Cancel keeps
    /// the page), FinishButtonClick and ExitButtonClick; IndexChanged follows each page change.
    /// </summary>
    public class JMPanelStep : Panel
    {
        public delegate void WizardClickEventHandler(JMPanelStep sender, WizardClickEventArgs args);
        public delegate void IndexChangedEventHandler(JMPanelStep sender, int index);

        public event WizardClickEventHandler BackButtonClick;
        public event WizardClickEventHandler NextButtonClick;
        public event EventHandler FinishButtonClick;
        public event EventHandler ExitButtonClick;
        public event IndexChangedEventHandler IndexChanged;

        /// <summary>
        /// Adding a page to Items does not show it. It appears only once ShowPage runs through
        /// Selectindex.
        /// </summary>
        private readonly List<Panel> items = new List<Panel>();
        private readonly Button back, next, finish, exit;
        private int index;
        /// <summary>
        /// Guards OnCreateControl so the initial selection happens only once.
        /// </summary>
        private bool opened;

        public JMPanelStep()
        {
            // The bar flows right to left, so the buttons added first end up rightmost. From the
            // left they read back, next, finish, exit.
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            exit = AddButton(bar, "退出", delegate { if (ExitButtonClick != null) ExitButtonClick(this, EventArgs.Empty); });
            finish = AddButton(bar, "完成", delegate { if (FinishButtonClick != null) FinishButtonClick(this, EventArgs.Empty); });
            next = AddButton(bar, "下一步", delegate { Step(NextButtonClick, 1); });
            back = AddButton(bar, "上一步", delegate { Step(BackButtonClick, -1); });
            Controls.Add(bar);
            // With no pages yet, this disables all of Back, Next and Finish.
            ShowPage();
        }

        public List<Panel> Items { get { return items; } }

        public int Selectindex
        {
            get { return index; }
            set
            {
                // There is no range check. An index outside 0 to Count-1 leaves no page shown.
                index = value;
                ShowPage();
                if (IndexChanged != null) IndexChanged(this, index);
            }
        }

        public Color ZBaseBtnClolr
        {
            // The exit button's colour stands in for all four, since the setter keeps them equal.
            get { return exit.BackColor; }
            set { foreach (Button b in new Button[] { back, next, finish, exit }) b.BackColor = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (opened) return;
            opened = true;
            // Going through the property shows the first page and raises IndexChanged once the
            // handle exists.
            Selectindex = 0;
        }

        private static Button AddButton(Control bar, string text, EventHandler click)
        {
            Button b = new Button { Text = text, Size = new Size(75, 25) };
            b.Click += click;
            bar.Controls.Add(b);
            return b;
        }

        private void Step(WizardClickEventHandler handler, int step)
        {
            WizardClickEventArgs args = new WizardClickEventArgs();
            if (handler != null) handler(this, args);
            // The index moves by ±1 only if no handler set Cancel and the target is a valid page.
            // On the last page, Next therefore does nothing.
            if (!args.Cancel && index + step >= 0 && index + step < items.Count)
                Selectindex = index + step;
        }

        private void ShowPage()
        {
            for (int i = 0; i < items.Count; i++)
                if (i != index) Controls.Remove(items[i]);
            if (index >= 0 && index < items.Count && !Controls.Contains(items[index]))
                Controls.Add(items[index]);
            back.Enabled = index > 0;
            next.Enabled = index < items.Count - 1;
            // Finish is enabled only on the last page, and Next on every page before it.
            finish.Enabled = index == items.Count - 1;
        }
    }
}
