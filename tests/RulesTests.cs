/*
 * Checks shared helpers and controls one at a time: clamping of colour offsets, the step wizard's
 * paging and its cancellable next event, how error text becomes a user message, and the
 * active-user log buffer. The last test uses static state in RiZhiGuanLi, so it empties that
 * buffer before and after.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JMControls;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The rules the controls and the shared helpers keep.
    public class RulesTests
    {
        [Fact]
        public void ColourOffsetsStayWithinTheChannelRange()
        {
            // The expected colour traces the clamp: red 250+68=318 becomes 255, green 5-28=-23
            // becomes 0, and blue 100-15=85 stays as it is.
            Color c = ColorClass.GetColor(Color.FromArgb(255, 250, 5, 100), 0, 68, -28, -15);
            Assert.Equal(Color.FromArgb(255, 255, 0, 85), c);
        }

        [Fact]
        public void WizardOpensOnItsFirstPageAndACancelledStepKeepsThePage()
        {
            using (Form form = new Form())
            {
                JMPanelStep step = new JMPanelStep { Dock = DockStyle.Fill };
                step.Items.AddRange(new[] { new Panel(), new Panel(), new Panel() });
                // Index 2 is set before the form is shown, yet showing it puts the wizard back on
                // page 0.
                step.Selectindex = 2;
                form.Controls.Add(step);
                form.Show();
                Assert.Equal(0, step.Selectindex);
                Button next = step.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "下一步");
                bool cancel = true;
                // The handler reads the captured cancel variable at each click, so changing it
                // between clicks changes the outcome without subscribing again.
                step.NextButtonClick += (s, e) => e.Cancel = cancel;
                next.PerformClick();
                Assert.Equal(0, step.Selectindex);
                cancel = false;
                next.PerformClick();
                Assert.Equal(1, step.Selectindex);
                // Only the current page stays a child of the wizard; moving on removes the
                // previous page.
                Assert.True(step.Controls.Contains(step.Items[1]) && !step.Controls.Contains(step.Items[0]));
            }
        }

        [Fact]
        public void NetworkFailuresReadAsTheServiceBeingUnreachable()
        {
            ExceptionMessage em = new ExceptionMessage();
            // Text containing ConnectFailure becomes the fixed unreachable-server message, while
            // other text passes through unchanged.
            Assert.Equal("无法连接到服务器，请检查网络连接！", em.Fun_MessageTS("Error: ConnectFailure (Connection refused)"));
            Assert.Equal("用户名已存在", em.Fun_MessageTS("用户名已存在"));
        }

        [Fact]
        public void ActiveUserReportHoldsWhatWasNotReportedYet()
        {
            RiZhiGuanLi.Deletehy();
            Assert.Equal("", RiZhiGuanLi.gethuoyueyonghu());
            RiZhiGuanLi.RiZhi("登录系统");
            Assert.Contains("登录系统", RiZhiGuanLi.gethuoyueyonghu());
            RiZhiGuanLi.Deletehy();
            Assert.Equal("", RiZhiGuanLi.gethuoyueyonghu());
        }
    }
}
