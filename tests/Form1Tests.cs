/*
 * Drives the main form through its private controls, found by reflection, as a user would: it sets
 * text boxes and rows, clicks buttons, replays a file drop and reads the status bar. Tests touch
 * the shared Settings.Default store and redirect Console.Out, which is why parallel test runs are
 * turned off for the assembly. Create pumps the message loop until the Create button is enabled
 * again. The generation tests then read back the presentation whose temp path the PowerPoint
 * Presentation class printed to the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PowerpointTemplateGenerator.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerpointTemplateGenerator.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Reads a private instance field of the form by its exact name. GetField returns null for
        /// a wrong name, so a renamed field makes this throw NullReferenceException instead of
        /// failing an assertion.
        /// </summary>
        internal static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The form as Program creates it, shown, with its own message loop context as in Application.Run.
        /// </summary>
        static Form1 ShowForm()
        {
            // Installing the context before the form exists lets work the form posts back to this
            // thread run here whenever Create pumps messages with DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Clicks CreatePresentation and pumps events until the buttons come back; returns the status.
        /// </summary>
        static string Create(Form1 form, string templateFile)
        {
            Field<TextBox>(form, "txtTemplateFile").Text = templateFile;
            Button create = Field<Button>(form, "btnCreatePresentation");
            create.PerformClick();
            // Waits at most one minute. If the button is still enabled right after the click, the
            // loop never runs and the status is read at once.
            for (DateTime end = DateTime.Now.AddMinutes(1); !create.Enabled && DateTime.Now < end; )
                Application.DoEvents();
            return Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        [Fact]
        public void FirstRunWritesMarkersAndDefaults()
        {
            // Reset restores and saves the default values, so the form starts as on a first run
            // except for the template path set next.
            Settings.Default.Reset();
            Settings.Default.TemplateFile = "last.potx";
            using (Form1 form = ShowForm())
            {
                // Counts only rows placed directly on the form, not rows nested inside other
                // containers.
                Assert.Equal(13, form.Controls.OfType<ReplaceTextControl>().Count());
                Assert.Equal("SET_YOUR_NAME_HERE", Field<ReplaceTextControl>(form, "rtcName").TextToReplace);
                Assert.Equal("YOUR DEPARTMENT (CHECK!!!)", Field<ReplaceTextControl>(form, "rtcDepartment").TextReplaceWithThat);
                Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), Field<ReplaceTextControl>(form, "rtcDate").TextReplaceWithThat);
                Assert.True(Field<ReplaceTextControl>(form, "rtcTitle").IsActive);
                Assert.False(Field<ReplaceTextControl>(form, "rtcAdditional1").IsActive);
                Assert.Equal("last.potx", Field<TextBox>(form, "txtTemplateFile").Text);
            }
            // Reload rereads what was saved, so this checks that the marker text reached storage
            // and did not just sit in memory.
            Settings.Default.Reload();
            Assert.Equal("SET_YOUR_NAME_HERE", Settings.Default.NameReplace);
        }

        [Fact]
        public void DroppedFileGoesIntoTheBoxAndTheSettings()
        {
            using (Form1 form = ShowForm())
            {
                TextBox box = Field<TextBox>(form, "txtTemplateFile");
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { "/tmp/dropped.potx", "/tmp/other.potx" });
                // OnDragDrop is protected, so it is called by reflection to replay a drop without
                // a real drag. Of the two dropped files, only the first is expected in the box.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box,
                    new object[] { new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                Assert.Equal("/tmp/dropped.potx", box.Text);
            }
            Settings.Default.Reload();
            Assert.Equal("/tmp/dropped.potx", Settings.Default.TemplateFile);
        }

        [Fact]
        public void CloseClosesTheIdleWindow()
        {
            // There is no using block here because the form must still be undisposed when Close is
            // clicked; IsDisposed then shows that the click closed it.
            Form1 form = ShowForm();
            Field<Button>(form, "btnCancel").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CreatePresentationFillsTheTemplateAndSavesTheRows()
        {
            // The PowerPoint Presentation class prints the temp path of its copy to the console,
            // so capturing Console.Out is how Texts later finds the generated file.
            StringWriter stdout = new StringWriter();
            Console.SetOut(stdout);
            using (Form1 form = ShowForm())
            {
                Field<ReplaceTextControl>(form, "rtcName").TextReplaceWithThat = "Jane Doe";
                Field<ReplaceTextControl>(form, "rtcDepartment").TextReplaceWithThat = "Sales";
                // An edit made after the click, while the run goes on, doesn't reach that run.
                Field<Button>(form, "btnCreatePresentation").Click += (sender, e) =>
                    Field<ReplaceTextControl>(form, "rtcDepartment").TextReplaceWithThat = "Edited";
                // The status message and a full progress bar confirm that the run ended before the
                // texts are read.
                Assert.Equal("Generation Finished!", Create(form, PowerPointServiceWrapperTests.Template));
                Assert.Equal(100, Field<ToolStripProgressBar>(form, "toolStripProgressBar1").Value);
            }
            string[] texts = PowerPointServiceWrapperTests.Texts(stdout);
            Assert.Contains("Jane Doe, ", texts[0]);
            // The additional rows start unchecked, so their marker stays in the slide.
            Assert.Contains("SET_ADDITIONALTEXT1_HERE", texts[0]);
            // The layout gets both the date and the current year.
            Assert.Contains(DateTime.Now.ToString("dd.MM.yyyy") + ", (c) " + DateTime.Now.Year, texts[1]);
            // The master shows the value set before the click, not the later edit.
            Assert.Contains("Sales - For internal use only", texts[2]);
            Settings.Default.Reload();
            Assert.Equal("Jane Doe", Settings.Default.Name);
        }

        [Fact]
        public void CreatePresentationWithoutTemplateAsksForOne()
        {
            using (Form1 form = ShowForm())
            {
                Assert.Equal("No Template File selected!", Create(form, ""));
            }
        }

        [Fact]
        public void FailedGenerationEndsOnTheServiceError()
        {
            using (Form1 form = ShowForm())
            {
                // File.ReadAllBytes fails on the missing path when the template is opened, and the
                // status shows the error text of the run.
                Assert.StartsWith("Generation with error:", Create(form, "/nonexistent/Template.potx"));
            }
        }
    }
}
