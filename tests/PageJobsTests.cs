/*
 * Tests for the video object's properties page and the host's option, position and action
 * sections. The page is filled from the object's content, and each committed change writes back to
 * the content and pushes the object's wrapper onto the kernel's undo list, which the tests count.
 * Pages are kept per DLL name across objects, so each test passes its own DLL name to start from a
 * new page, and the first test then shows a second object reusing it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DradaLia;
using LMHypKernelWrp10;
using LMWebCreatorKernelRes10;
using Xunit;

namespace DradaLia.Tests
{
   public class PageJobsTests
   {
      [Fact]
      public void ThePropertiesPageShowsAndEditsTheContentAndIsReused()
      {
         CLMKernel kernel = new CLMKernel("en-US", false);
         OBJYoutube obj = Host.Create(kernel, "page-job.dll");
         obj.m_content["start"] = 4;
         TabPage tab = new TabPage();

         obj.ShowTabElement(tab);
         TabYoutube page = Assert.IsType<TabYoutube>(tab.Controls.Cast<Control>().Single());
         TextBox src = Host.Find<TextBox>(page, "txtSrc");
         NumericUpDown start = Host.Find<NumericUpDown>(page, "numStartTime");
         ComboBox autoplay = Host.Find<ComboBox>(page, "cbxAutoplay");
         ComboBox loop = Host.Find<ComboBox>(page, "cbxLoop");
         Assert.Equal("https://www.youtube.com/watch?v=5nQ6Nnwj2mg", src.Text);
         Assert.Equal(4, start.Value);
         Assert.Equal(new object[] { "No", "Yes" }, autoplay.Items.Cast<object>());
         Assert.Equal(0, loop.SelectedIndex);
         // Filling the page pushes no undo step.
         Assert.Empty(kernel.m_undoSteps);

         // Leaving the address keeps the part before '?' and the "v" pair.
         src.Text = "https://www.youtube.com/watch?feature=share&v=abc&t=5";
         Host.Raise(src, "OnLeave", EventArgs.Empty);
         Assert.Equal("https://www.youtube.com/watch&v=abc", (string)obj.m_content["src"]);
         src.Text = "https://www.youtube.com/watch?v=xyz";
         // Return commits the text. Escape puts back the text from the content without committing
         // it.
         Host.Raise(src, "OnKeyUp", new KeyEventArgs(Keys.Return));
         Assert.Equal("https://www.youtube.com/watch?v=xyz", (string)obj.m_content["src"]);
         src.Text = "typo";
         Host.Raise(src, "OnKeyUp", new KeyEventArgs(Keys.Escape));
         Assert.Equal("https://www.youtube.com/watch?v=xyz", src.Text);
         // Two steps have been pushed, one for the leave and one for Return, and none for Escape.
         Assert.Equal(2, kernel.m_undoSteps.Count);

         start.Value = 30;
         Host.Raise(start, "OnLeave", EventArgs.Empty);
         Host.Find<NumericUpDown>(page, "numEndTime").Value = 60;
         Host.Raise(Host.Find<NumericUpDown>(page, "numEndTime"), "OnLeave", EventArgs.Empty);
         autoplay.SelectedIndex = 1;
         Host.Find<ComboBox>(page, "cbxTheme").SelectedIndex = 1;
         loop.SelectedIndex = 1;
         Assert.Equal("{\"src\":\"https://www.youtube.com/watch?v=xyz\",\"autoplay\":1,\"loop\":\"true\",\"start\":30,\"end\":60,\"theme\":1}", LitJson.JsonMapper.ToJson(obj.m_content));
         // Adding start, end, autoplay, theme and loop to the earlier two gives seven steps, and
         // each step is the object's wrapper.
         Assert.Equal(7, kernel.m_undoSteps.Count);
         Assert.All(kernel.m_undoSteps, step => Assert.Same(obj.m_objectwrp, step));

         // Leaving start as it was pushes nothing; each change of autoplay pushes one step.
         Host.Raise(start, "OnLeave", EventArgs.Empty);
         autoplay.SelectedIndex = 0;
         autoplay.SelectedIndex = 1;
         // The unchanged leave adds nothing, and the two autoplay changes bring the total from
         // seven to nine.
         Assert.Equal(9, kernel.m_undoSteps.Count);

         // A second object of the same DLL gets the same page, filled from its own content.
         OBJYoutube other = Host.Create(kernel, "page-job.dll");
         TabPage otherTab = new TabPage();
         other.ShowTabElement(otherTab);
         // The same page instance is moved to the second object's tab and refilled from that
         // object's default content, and refilling pushes no step.
         Assert.Same(page, otherTab.Controls[0]);
         Assert.Equal("https://www.youtube.com/watch?v=5nQ6Nnwj2mg", src.Text);
         Assert.Equal(0, autoplay.SelectedIndex);
         Assert.Equal(9, kernel.m_undoSteps.Count);
         loop.SelectedIndex = 1;
         // After the refill, edits on the page go to the object that showed it last.
         Assert.Equal("true", (string)other.m_content["loop"]);
      }

      [Fact]
      public void ThePageLaysOutItsFieldsInTabOrderWithoutOverlap()
      {
         TabPage tab = new TabPage();
         Host.Create(new CLMKernel("fr-FR", false), "layout.dll").ShowTabElement(tab);
         Control panel = tab.Controls[0].Controls["Panel1"];

         // The name panel is hidden, and the fields sit in Panel1.
         Assert.False(tab.Controls[0].Controls["PanelName"].Visible);
         Control[] fields = new[] { "txtSrc", "numStartTime", "numEndTime", "cbxAutoplay", "cbxTheme", "cbxLoop" }.Select(n => panel.Controls[n]).ToArray();
         // TabIndex rises strictly along the field order: address, start, end, autoplay, theme,
         // loop.
         Assert.True(fields.Zip(fields.Skip(1), (a, b) => a.TabIndex < b.TabIndex).All(ordered => ordered));
         Control[] all = panel.Controls.Cast<Control>().ToArray();
         // No two controls in the panel have overlapping bounds.
         Assert.All(all, a => Assert.DoesNotContain(all, b => a != b && a.Bounds.IntersectsWith(b.Bounds)));
         // Labels one to nine all have text under the French language setting.
         Assert.All(Enumerable.Range(1, 9), i => Assert.NotEmpty(panel.Controls["label" + i].Text));
      }

      [Fact]
      public void TheHostSectionsAreSetUpForTheVideo()
      {
         OBJYoutube obj = Host.Create();
         UCSectionOptions options = new UCSectionOptions();
         UCSectionPosition position = new UCSectionPosition();
         UCSectionActions actions = new UCSectionActions();

         obj.SetTabOptions(options);
         obj.SetTabPosition(position);
         obj.SetTabActions(actions);

         // The option text joins the object name and the preset name.
         Assert.Equal("Options: video1 (YouTube)", options.Text);
         Assert.Equal(new[] { true, true, true, false, false, true, true, true, true }, position.m_allowed);
         Assert.True(options.Visible);
         Assert.True(position.Visible);
         // The object leaves the option and position sections visible and hides the action
         // section.
         Assert.False(actions.Visible);
      }
   }
}
