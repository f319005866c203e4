/*
 * Opens a PowerPoint template through COM interop and replaces text in shape text frames in five
 * passes, in this order: slide masters, custom layouts, slides, title master, slide master.
 * RunReplacements drives the passes, and each pass hands every shape to ReplaceInShapes with the
 * same list of search/replace pairs. LoadPPTemplate stores the Application and Presentation in
 * fields that every later pass reads, so loading must come first. Cancellation is a flag set
 * through the handler from InitializeCancelationEventHandler and polled between passes and before
 * each pair. Progress goes to the optional callback from InitializeProgressReporter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

namespace PowerPointService
{
    /// <summary>
    /// One search/replace pair. A null TextToReplace makes Contains throw, and RunReplacements
    /// reports that error and returns false.
    /// </summary>
    public class ReplaceInfo
    {
        public string TextToReplace { get; set; }
        public string TextReplaceWith { get; set; }
    }

    public class PowerPointServiceWrapper : IPowerPointServiceWrapper
    {
        private Action<int, object> ReportProgressChangedDelegate;

        /// <summary>
        /// Only CancelationAsync sets this flag, and only the IsCancelationCalled overloads read
        /// it.
        /// </summary>
        private bool IsCancelationPending = false;

        private Application app;
        private Presentations presentaions;
        private Presentation presentation;

        public void InitializeProgressReporter(Action<int, object> progressReporter)
        {
            ReportProgressChangedDelegate = progressReporter;
        }

        /// <summary>
        /// Gives the caller a delegate bound to this instance, so cancellation can be raised
        /// without holding a reference to the wrapper.
        /// </summary>
        public void InitializeCancelationEventHandler(out EventHandler cancelationEventHandler)
        {
            cancelationEventHandler = new EventHandler(CancelationAsync);
        }

        public void CancelationAsync(object sender, EventArgs e)
        {
            IsCancelationPending = true;
        }

        /// <summary>
        /// Returns true only when every pass completes without cancellation or exception. A cancel
        /// returns false after reporting "aborted" at 100. An exception is reported at 100 with its
        /// message and also returns false. The percentages bracket each pass; for example, slides
        /// run between 41 and 80.
        /// </summary>
        public bool RunReplacements(string templateFileLocation, List<ReplaceInfo> replaceInfoList)
        {
            try
            {
                this.ProgressChanged(0, "Loading template ...");
                this.LoadPPTemplate(templateFileLocation);

                if (this.IsCancelationCalled(10, "Loading template finnished ...")) return false;

                this.ProgressChanged(11, "Processing Slides - Master pages ...");
                this.ReplaceInMasterPages(replaceInfoList);

                if (this.IsCancelationCalled(20, "Processing Slides - Master pages finnished ...")) return false;

                this.ProgressChanged(21, "Processing SlideMaster - Custom Layout ...");
                this.ReplaceInCustomLayout(replaceInfoList);

                if (this.IsCancelationCalled(40, "Processing SlideMaster - Custom Layout finnished ...")) return false;

                this.ProgressChanged(41, "Processing Slides ...");
                this.ReplaceInSlides(replaceInfoList);

                if (this.IsCancelationCalled(80, "Processing Slides finnished ...")) return false;

                this.ProgressChanged(81, "Processing TitleMaster ...");
                this.ReplaceInTitleMaster(replaceInfoList);

                if (this.IsCancelationCalled(90, "Processing TitleMaster finnished ...")) return false;

                this.ProgressChanged(91, "Processing SlideMaster ...");
                this.ReplaceInSlideMaster(replaceInfoList);

                if (this.IsCancelationCalled(99, "Processing SlideMaster finnished ...")) return false;

                this.MakePowerPointVisible(true);

                if (this.IsCancelationCalled(100, "Generation Finished!")) return false;

                return true;
            }
            catch (Exception ex)
            {
                this.ProgressChanged(100, "Generation with error: " + ex.Message);
                return false;
            }
        }

        private void LoadPPTemplate(string templateFilePath)
        {
            app = new Application();
            app.Visible = MsoTriState.msoTrue;
            presentaions = app.Presentations;
            // The template opens read-only and untitled, so the source file is not overwritten.
            // The window argument copies app.Visible, which was just set to true, so ActiveWindow
            // exists for the later view switches.
            presentation = presentaions.Open(templateFilePath, MsoTriState.msoTrue, MsoTriState.msoTrue, app.Visible);
        }

        private void ReplaceInMasterPages(List<ReplaceInfo> replaceInfoList)
        {
            // Changing ViewType needs ActiveWindow, so the view is switched only when the
            // application is visible.
            if (app.Visible == MsoTriState.msoTrue)
                app.ActiveWindow.ViewType = PpViewType.ppViewSlideMaster;

            // Slides that share one master revisit its shapes once per slide. After the first
            // visit the search text is gone unless TextReplaceWith itself contains it.
            foreach (Slide slide in presentation.Slides)
            {
                foreach (Shape shape in slide.Master.Shapes)
                {
                    this.ReplaceInShapes(shape, replaceInfoList);
                }
            }
        }

        private void ReplaceInCustomLayout(List<ReplaceInfo> replaceInfoList)
        {
            if (presentation.SlideMaster.CustomLayouts != null
                && presentation.SlideMaster.CustomLayouts.Count > 0)
            {
                // Items that do not cast to CustomLayout are skipped instead of throwing.
                foreach (object obj in presentation.SlideMaster.CustomLayouts)
                {
                    CustomLayout layout = obj as CustomLayout;
                    if (layout != null)
                    {
                        foreach (Shape shape in layout.Shapes)
                        {
                            this.ReplaceInShapes(shape, replaceInfoList);
                        }
                    }
                }
            }
        }

        private void ReplaceInSlides(List<ReplaceInfo> replaceInfoList)
        {
            if (app.Visible == MsoTriState.msoTrue)
                app.ActiveWindow.ViewType = PpViewType.ppViewNormal;

            foreach (Slide slide in presentation.Slides)
            {
                foreach (Shape shape in slide.Shapes)
                {
                    this.ReplaceInShapes(shape, replaceInfoList);
                }

                // The slide's master shapes are processed again here, after the slide's own
                // shapes.
                foreach (Shape shape in slide.Master.Shapes)
                {
                    this.ReplaceInShapes(shape, replaceInfoList);
                }
            }
        }

        private void ReplaceInTitleMaster(List<ReplaceInfo> replaceInfoList)
        {
            // This pass runs only when the presentation reports a title master.
            if (presentation.HasTitleMaster == MsoTriState.msoTrue)
            {
                foreach (Shape shape in presentation.TitleMaster.Shapes)
                {
                    this.ReplaceInShapes(shape, replaceInfoList);
                }
            }
        }

        private void ReplaceInSlideMaster(List<ReplaceInfo> replaceInfoList)
        {
            foreach (Shape shape in presentation.SlideMaster.Shapes)
            {
                this.ReplaceInShapes(shape, replaceInfoList);
            }
        }

        private void MakePowerPointVisible(bool isVisible)
        {
            if (isVisible)
            {
                // LoadPPTemplate already set Visible to true, so this changes nothing unless the
                // application was hidden in between.
                if (app.Visible == MsoTriState.msoFalse)
                    app.Visible = MsoTriState.msoTrue;
            }
            else
            {
                if (app.Visible == MsoTriState.msoTrue)
                    app.Visible = MsoTriState.msoFalse;
            }
        }

        /// <summary>
        /// Pairs are applied in list order, and each pair sees the text the earlier pairs produced.
        /// For example, "Hi {N}" with {N}→"Ann" becomes "Hi Ann". The whole text is read and
        /// written back, with every occurrence replaced. A null list leaves the shape untouched.
        /// </summary>
        private void ReplaceInShapes(Shape shape, List<ReplaceInfo> replaceInfoList)
        {
            if (replaceInfoList != null)
            {
                string shapeText;
                foreach (ReplaceInfo replaceInfo in replaceInfoList)
                {
                    // A pending cancel stops this shape's pairs without throwing. The enclosing
                    // pass keeps looping, but each later shape breaks at once, and the checkpoint
                    // after the pass returns false.
                    if (this.IsCancelationCalled()) break;

                    // Shapes without a text frame (pictures, for example) are passed over.
                    if (shape.HasTextFrame == MsoTriState.msoTrue
                        && shape.TextFrame.HasText == MsoTriState.msoTrue
                        && shape.TextFrame.TextRange.Text.Contains(replaceInfo.TextToReplace))
                    {
                        shapeText = shape.TextFrame.TextRange.Text;
                        shapeText = shapeText.Replace(replaceInfo.TextToReplace, replaceInfo.TextReplaceWith);
                        shape.TextFrame.TextRange.Text = shapeText;
                    }
                }
            }
        }

        private void ProgressChanged(int percent, string userState)
        {
            if (ReportProgressChangedDelegate != null)
                ReportProgressChangedDelegate(percent, userState);
        }

        /// <summary>
        /// Used at pass boundaries. It reports either the abort at 100 or the given milestone,
        /// never both.
        /// </summary>
        private bool IsCancelationCalled(int progress, string progressInfo)
        {
            if (IsCancelationPending)
                this.ProgressChanged(100, "Generation aborted by user!");
            else
                this.ProgressChanged(progress, progressInfo);
            return this.IsCancelationPending;
        }

        /// <summary>
        /// Reports only on abort. Because this runs per shape, the abort message can repeat before
        /// the pass checkpoint is reached.
        /// </summary>
        private bool IsCancelationCalled()
        {
            if (IsCancelationPending)
                this.ProgressChanged(100, "Generation aborted by user!");
            return this.IsCancelationPending;
        }
    }
}
