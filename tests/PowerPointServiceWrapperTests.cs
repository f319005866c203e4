/*
 * Runs PowerPointServiceWrapper directly against the template in the test output's data folder,
 * without the form. Each test builds an ordered list of marker and replacement pairs, calls
 * RunReplacements, and checks its boolean result and the last progress message. The PowerPoint
 * Presentation class prints the path of its temp copy when it opens the template. For that reason,
 * tests that inspect the result capture Console.Out first and then read the slide, layout and
 * master texts back from that file with Texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using PowerPointService;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;

namespace PowerpointTemplateGenerator.Tests
{
    public class PowerPointServiceWrapperTests
    {
        /// <summary>
        /// Resolved from the base directory, not the working directory, so the file has to sit in a
        /// data folder beside the test assembly.
        /// </summary>
        internal static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Template.potx");

        /// <summary>
        /// The paragraphs of the first slide, its layout and its master in the presentation whose
        /// path the stand-in printed last.
        /// </summary>
        internal static string[] Texts(StringWriter stdout)
        {
            // Trim drops the trailing newline so that the last element is the path itself. Each
            // opened presentation prints one line, so the last line belongs to the most recent
            // run.
            string shown = stdout.ToString().Trim().Split('\n').Last();
            using (PresentationDocument document = PresentationDocument.Open(shown, false))
            {
                SlidePart slide = document.PresentationPart.SlideParts.First();
                // Paragraphs are joined with a line feed, not the carriage return used by
                // TextRange.Text. The array order is slide, layout, master.
                return new OpenXmlPart[] { slide, slide.SlideLayoutPart, slide.SlideLayoutPart.SlideMasterPart }
                    .Select(part => string.Join("\n", part.RootElement.Descendants<A.Paragraph>().Select(p => p.InnerText)))
                    .ToArray();
            }
        }

        static List<ReplaceInfo> Replace(params string[] pairs)
        {
            List<ReplaceInfo> list = new List<ReplaceInfo>();
            // Reads the arguments two at a time, as marker then replacement. An odd count throws
            // IndexOutOfRangeException on the last marker.
            for (int i = 0; i < pairs.Length; i += 2)
                list.Add(new ReplaceInfo { TextToReplace = pairs[i], TextReplaceWith = pairs[i + 1] });
            return list;
        }

        /// <summary>
        /// The template's slide starts with a line, a shape without a text frame.
        /// </summary>
        [Fact]
        public void MarkersAreReplacedInMasterLayoutAndSlideInListOrder()
        {
            StringWriter stdout = new StringWriter();
            Console.SetOut(stdout);
            // The first pair turns the title marker into text that contains the subtitle marker,
            // and the second pair then rewrites that text. SET_TITLE_HERE becomes
            // SET_SUBTITLE_HERE (1) and then Sub (1), which proves the pairs run in list order.
            // SET_TITLE2_HERE does not contain SET_TITLE_HERE, so it is left alone.
            Assert.True(new PowerPointServiceWrapper().RunReplacements(Template, Replace(
                "SET_TITLE_HERE", "SET_SUBTITLE_HERE (1)", "SET_SUBTITLE_HERE", "Sub",
                "SET_DATE_HERE", "today", "SET_YOUR_DEPARTMENT_HERE", "Sales")));
            string[] texts = Texts(stdout);
            Assert.StartsWith("Sub (1)\nSET_TITLE2_HERE\nSub\n", texts[0]);
            // No pair targets the year marker, so it stays.
            Assert.Equal("today, (c) SET_YEAR_HERE", texts[1]);
            Assert.Equal("Sales - For internal use only", texts[2]);
        }

        [Fact]
        public void CancelBeforeOrDuringARunStopsIt()
        {
            // Runs once with the cancel fired before RunReplacements and once with it fired from
            // inside the progress callback. Each pass uses a new service and a new capture, so
            // Texts reads only that pass's file.
            foreach (bool during in new[] { false, true })
            {
                StringWriter stdout = new StringWriter();
                Console.SetOut(stdout);
                PowerPointServiceWrapper service = new PowerPointServiceWrapper();
                EventHandler cancel;
                service.InitializeCancelationEventHandler(out cancel);
                string last = null;
                service.InitializeProgressReporter((percent, state) =>
                {
                    last = (string)state;
                    // Cancelling at the 41 percent report stops the run part way. As the checks
                    // below show, the layout has been rewritten by then but the slide has not.
                    if (during && percent == 41) cancel(this, EventArgs.Empty);
                });
                if (!during) cancel(this, EventArgs.Empty);

                Assert.False(service.RunReplacements(Template, Replace("SET_TITLE_HERE", "Title", "SET_DATE_HERE", "today")));
                Assert.Equal("Generation aborted by user!", last);
                if (during)
                {
                    string[] texts = Texts(stdout);
                    Assert.StartsWith("SET_TITLE_HERE", texts[0]);
                    Assert.StartsWith("today", texts[1]);
                }
            }
        }

        [Fact]
        public void MissingTemplateFailsWithErrorReport()
        {
            PowerPointServiceWrapper service = new PowerPointServiceWrapper();
            string last = null;
            service.InitializeProgressReporter((percent, state) => last = (string)state);
            // Opening the missing file throws inside the run, which reports the error and returns
            // false. No path is printed, so nothing needs capturing.
            Assert.False(service.RunReplacements("/nonexistent/Template.potx", Replace("SET_TITLE_HERE", "Title")));
            Assert.StartsWith("Generation with error:", last);
        }
    }
}
