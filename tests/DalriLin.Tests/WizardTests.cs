/*
 * Tests drive a wizard control the way a user would. The first test hosts four pages and their two
 * buttons in a shown form, clicks Next and Back, and checks the current page, each button's
 * enabled state and text, and which page events fire. The second test renders a page holding a
 * white label into a bitmap and checks that a pixel near its bottom edge is dark.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVio.Controls;
using Xunit;

namespace DalriLin.Tests
{
    public class WizardTests
    {
        [Fact]
        public void NextAndBackFollowHandlersAndDefaults()
        {
            var wizard = new Wizard();
            WizardButton back = new WizardButton(), next = new WizardButton();
            wizard.BackButton = back;
            wizard.NextButton = next;
            wizard.Controls.AddRange(new Control[] { back, next });
            var intro = new WizardIntroductionPage();
            WizardPage choose = new WizardPage(), details = new WizardPage();
            var finish = new WizardFinishPage();
            wizard.Pages.AddRange(new WizardBasePage[] { intro, choose, details, finish });
            var shown = new List<string>();
            choose.ShowFromNext += (s, e) => shown.Add("choose");
            details.ShowFromBack += (s, e) => shown.Add("details");
            // a page the wizard does not hold falls back to the next page
            intro.CloseFromNext += (s, e) => e.Page = new WizardPage();
            // Redirecting from choose straight to finish skips details on the way forward, which
            // the assertions after the second Next confirm.
            choose.CloseFromNext += (s, e) => e.Page = finish;

            var form = new Form();
            form.Controls.Add(wizard);
            // Showing the form first matters because a control's Visible reads false while its
            // parent is hidden, which would make the finish.Visible check pass for the wrong
            // reason.
            form.Show();
            wizard.StartWizard();
            Assert.True(intro.IsCurrentPage);
            Assert.False(back.Enabled);
            Assert.True(next.Enabled);

            next.PerformClick();
            Assert.True(choose.IsCurrentPage);
            Assert.True(back.Enabled);
            Assert.Equal("&Next >", next.Text);

            next.PerformClick();
            Assert.True(finish.IsCurrentPage);
            Assert.False(next.Enabled);
            Assert.Equal("Fi&nish", next.Text);

            // Back from finish lands on details, the previous page in list order, not on choose
            // where the user came from, and fires details' ShowFromBack.
            back.PerformClick();
            Assert.True(details.IsCurrentPage);
            Assert.True(next.Enabled);
            Assert.False(finish.Visible);
            back.PerformClick();
            back.PerformClick();
            Assert.True(intro.IsCurrentPage);
            Assert.False(back.Enabled);
            // Reaching choose again through Back does not raise its ShowFromNext, so each handler
            // has fired exactly once.
            Assert.Equal(new[] { "choose", "details" }, shown);
            form.Dispose();
        }

        [Fact]
        public void PagePaintsRendererBackgroundUnderWhiteLabel()
        {
            // The bitmap below takes its size from the page, and a Bitmap with zero width or
            // height throws.
            var wizard = new Wizard { Size = new Size(400, 300) };
            var page = new WizardPage();
            page.Controls.Add(new Label { Text = "Scanning", ForeColor = Color.White, BackColor = Color.Transparent });
            wizard.Pages.Add(page);
            wizard.StartWizard();

            using (var bitmap = new Bitmap(page.Width, page.Height))
            {
                page.DrawToBitmap(bitmap, new Rectangle(Point.Empty, page.Size));
                // The sample is taken at the horizontal centre, two pixels above the bottom, away
                // from the label at the page's top-left corner.
                Color bottom = bitmap.GetPixel(page.Width / 2, page.Height - 2);
                Assert.True(bottom.R < 30 && bottom.G < 30 && bottom.B < 30, bottom.ToString());
            }
        }
    }
}
