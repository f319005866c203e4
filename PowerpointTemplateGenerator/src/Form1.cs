/*
 * Collects pairs of placeholder and replacement text from a column of ReplaceTextControl rows,
 * stores them in application settings, and hands them with a template path to a PowerPoint service
 * that runs on a BackgroundWorker. The constructor loads the settings into the rows; on first use
 * it first fills them with defaults and details of the current account. Create saves the rows
 * back, takes the active pairs and starts the worker. The service reports progress through the
 * worker and supplies a cancellation delegate, which the Close/Cancel button raises together with
 * CancelAsync; the completion handler restores the buttons and writes the final status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using PowerPointService;
using PowerpointTemplateGenerator.Properties;
using System.DirectoryServices.AccountManagement;

namespace PowerpointTemplateGenerator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The service assigns this through an out parameter during each run. btnCancel_Click
        /// raises it so the service itself can stop, because DoWork checks CancellationPending only
        /// after RunReplacements has returned.
        /// </summary>
        event EventHandler CancelationEvent;

        public Form1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it replaces the worker created there with one
            // that has its handlers and flags set.
            InitializeBackgroundWorker();

            Properties.Settings set = Properties.Settings.Default;

            // Must come before InitializeReplaceTextControls, so that on first launch the rows are
            // filled from seeded values rather than empty settings.
            InitializeSettingsIfNotAvailable(set);

            InitializeReplaceTextControls(set);
            this.txtTemplateFile.Text = set.TemplateFile;
        }

        /// <summary>
        /// Date and year values come from the clock at launch, not from settings. The three
        /// additional rows start unchecked, so they are skipped unless the user ticks them.
        /// </summary>
        private void InitializeReplaceTextControls(Settings set)
        {
            SetControl(rtcName, "Your Name:", set.NameReplace, set.Name, true);
            SetControl(rtcDepartment, "Your Department:", set.DepartmentReplace, set.Department, true);
            // Gives day.month.year with a two-digit day and month and a four-digit year; rtcYear
            // gets only the four-digit year.
            SetControl(rtcDate, "Date:", set.DateReplace, DateTime.Now.ToString("dd.MM.yyyy"), true);
            SetControl(rtcYear, "Year:", set.YearReplace, DateTime.Now.ToString("yyyy"), true);
            SetControl(rtcTitle, "Title:", set.TitleReplace, set.Title, true);
            SetControl(rtcTitle2, "Title (2nd line):", set.Title2Replace, set.Title2, true);
            SetControl(rtcSubtitle, "Subtitle:", set.SubTitleReplace, set.SubTitle, true);
            SetControl(rtcPhone, "Phone Number:", set.PhoneReplace, set.Phone, true);
            SetControl(rtcEmail, "E-mail:", set.EmailReplace, set.Email, true);
            SetControl(rtcDocumentType, "Document type:", set.DocumentTypeReplace, set.DocumentType, true);
            SetControl(rtcAdditional1, "Additional text 1:", set.AdditionalText1Replace, set.AdditionalText1, false);
            SetControl(rtcAdditional2, "Additional text 2:", set.AdditionalText2Replace, set.AdditionalText2, false);
            SetControl(rtcAdditional3, "Additional text 3:", set.AdditionalText3Replace, set.AdditionalText3, false);
            

        }

        private static void SetControl(ReplaceTextControl rtc, string labelName, string textToReplace, string replaceWithThat, bool isActive)
        {
            rtc.ControlName = labelName;
            rtc.TextToReplace = textToReplace;
            rtc.TextReplaceWithThat = replaceWithThat;
            rtc.IsActive = isActive;
        }

        /// <summary>
        /// Builds one ReplaceInfo per checked row, including checked rows with empty text. Rows
        /// come out in the form's Controls order, which the designer sets from rtcAdditional3 up to
        /// rtcName rather than in on-screen order.
        /// </summary>
        private List<ReplaceInfo> FillReplaceInfoList()
        {
            List<ReplaceInfo> ret = new List<ReplaceInfo>();

            // Reads control properties, so it runs on the UI thread before the worker starts.
            foreach (Control control in this.Controls)
            {
                if (control is ReplaceTextControl)
                {
                    var rtc = control as ReplaceTextControl;
                    if (rtc.IsActive)
                    {
                        ReplaceInfo ri = new ReplaceInfo();
                        ri.TextToReplace = rtc.TextToReplace;
                        ri.TextReplaceWith = rtc.TextReplaceWithThat;
                        ret.Add(ri);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// A zero value also resets Maximum to 100, so the percentages reported later fit the bar.
        /// </summary>
        private void Progress(string statusInformation, int progress)
        {
            this.toolStripStatusLabel1.Text = statusInformation;
            if (progress == 0)
            {
                this.toolStripProgressBar1.Maximum = 100;
            }
            this.toolStripProgressBar1.Value = progress;
        }

        /// <summary>
        /// Disabling greys out only Create. Cancel stays clickable and is relabelled, so one button
        /// serves both roles, and btnCancel_Click tells them apart by IsBusy. Re-enabling also
        /// undoes the disable applied after a cancel request.
        /// </summary>
        private void ButtonsEnabled(bool enabled)
        {
            this.btnCreatePresentation.Enabled = enabled;
            if (enabled == true)
            {
                this.btnCancel.Text = "Close";
                this.btnCancel.Enabled = enabled;
            }
            else
            {
                this.btnCancel.Text = "Cancle";
            }

        }
        #region BackgroundWorker
        private void InitializeBackgroundWorker()
        {
            // The designer-created instance never has handlers attached, so this instance carries
            // all of the worker's configuration.
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            // ReportProgress throws unless WorkerReportsProgress is true, and CancelAsync throws
            // unless WorkerSupportsCancellation is true.
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;

            this.backgroundWorker.DoWork +=
                new DoWorkEventHandler(BackgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged +=
                new ProgressChangedEventHandler(BackgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
        }
        // This event handler deals with the results of the background operation.
        private void BackgroundWorker_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            this.ButtonsEnabled(true);
            // The checks must run in this order, because reading Result throws when the run was
            // cancelled or failed. If Result is false, no final status is written and the last
            // reported message stays.
            if (e.Cancelled)
            {
                this.Progress("Generation aborted by user!",100);
            }
            else if (e.Error != null)
            {
                this.Progress("Generation with error: " + e.Error.Message,100);
            }
            else if ((bool)e.Result)
            {
                this.Progress("Generation Finished!",100);
            }
        }

        // This event handler updates the progress.
        private void BackgroundWorker_ProgressChanged(object sender,
             ProgressChangedEventArgs e)
        {
            // Does the same as Progress, but the status text arrives in UserState and the worker
            // raises this handler on the UI thread.
            this.toolStripStatusLabel1.Text = e.UserState.ToString();
            if (e.ProgressPercentage == 0)
            {
                this.toolStripProgressBar1.Maximum = 100;
            }
            this.toolStripProgressBar1.Value = e.ProgressPercentage;
        }

        // This event handler is where the actual,
        // potentially time-consuming work is done.
        private void BackgroundWorker_DoWork(object sender,
            DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;
            // The template path and the replacement list were read from the controls before the
            // run started, so edits made while it runs do not affect it.
            var arguments = (Tuple<string, List<ReplaceInfo>>)e.Argument;
            
            // Creates a new service per run. Its progress callback is the worker's ReportProgress,
            // so service updates reach BackgroundWorker_ProgressChanged.
            IPowerPointServiceWrapper powerpoint = new PowerPointServiceWrapper();
            powerpoint.InitializeProgressReporter(worker.ReportProgress);
            // Assigns CancelationEvent on the worker thread. A Cancel click before this point
            // finds it null and only sets CancellationPending.
            powerpoint.InitializeCancelationEventHandler(out CancelationEvent);
            e.Result = powerpoint.RunReplacements(arguments.Item1, arguments.Item2);

            // Cancellation is reported as such only if the flag was set by the time the
            // replacements returned; otherwise the result tells a finished run from one whose
            // error the service has already reported.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        #endregion
        
        #region Button Handling
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker.IsBusy == true)
            {
                // Notify the worker thread that a cancel has been requested.
                // The cancel will not actually happen until the thread in the
                // DoWork checks the worker's CancellationPending flag. 
                if (this.backgroundWorker.WorkerSupportsCancellation == true)
                {
                    this.toolStripStatusLabel1.Text = "Generation aborting ... please wait!";
                    this.backgroundWorker.CancelAsync();

                    if (CancelationEvent != null)
                    {
                        CancelationEvent(sender, e);
                    }

                    // Blocks repeated cancel requests; ButtonsEnabled(true) in the completion
                    // handler enables it again.
                    this.btnCancel.Enabled = false;
                }
            }
            else
            {
                this.Close();
            }

        }

        private void btnCreatePresentation_Click(object sender, EventArgs e)
        {
            // Only an empty path is rejected here; the text is otherwise passed on as typed.
            if (this.txtTemplateFile.Text != null && this.txtTemplateFile.Text.Length > 0)
            {
                this.Progress("Generation started!", 0);

                
                this.ButtonsEnabled(false);

                // Saving before the run keeps the entered values even if generation fails or is
                // cancelled.
                this.SaveProperties();

                // DoWork casts the argument back to exactly Tuple<string, List<ReplaceInfo>>, so
                // changing the shape here means changing that cast too.
                this.backgroundWorker.RunWorkerAsync(Tuple.Create(this.txtTemplateFile.Text, FillReplaceInfoList()));
                
                
            }
            else
            {
                string message = "No Template File selected!";
                
                // A first attempt without a template only sets the status. A message box appears
                // on a repeat attempt while the status still shows this text.
                if (this.toolStripStatusLabel1.Text.Equals(message))
                {
                    MessageBox.Show(message);
                }

                this.toolStripStatusLabel1.Text = message;

            }
        }

        private void btnSelectTemplate_Click(object sender, EventArgs e)
        {

            FileInfo fi;
            if (this.txtTemplateFile.Text != null && this.txtTemplateFile.Text.Length > 0)
            {
                fi = new FileInfo(this.txtTemplateFile.Text);
            }
            else
            {
                fi = new FileInfo(Environment.CurrentDirectory);
            }

            // RestoreDirectory resets the process working directory after the dialog closes, so
            // the Environment.CurrentDirectory fallback above stays the same between calls.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.InitialDirectory = fi.DirectoryName;

            openFileDialog1.Filter = "PP Template (*.potx;*.potm)|*.potx;*.potm|All files (*.*)|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtTemplateFile.Text = openFileDialog1.FileName;
            }

           // Runs even when the dialog is cancelled, saving whatever path the box holds at that
           // moment.
           PowerpointTemplateGenerator.Properties.Settings.Default.TemplateFile = this.txtTemplateFile.Text;
            PowerpointTemplateGenerator.Properties.Settings.Default.Save();
        }
        #endregion

        #region Properties handling

        /// <summary>
        /// Treats an empty NameReplace as first use and then overwrites every setting, including
        /// values already stored.
        /// </summary>
        private static void InitializeSettingsIfNotAvailable(Settings set)
        {
            

            if (set.NameReplace == null || set.NameReplace.Length <= 0)
            {
                UserPrincipal up=null;
                try
                {
                    // Any exception while querying the current account leaves up null, so name,
                    // phone and email keep their stored values.
                    up = UserPrincipal.Current;
                }
                catch (Exception)
                {
                    // let up stay NULL!
                }

                set.NameReplace = "SET_YOUR_NAME_HERE";
                if (up != null && up.GivenName != null && up.Surname != null)
                {
                    // Set only when both given name and surname are present, joined by one space.
                    set.Name = up.GivenName + " " + up.Surname;
                }

                set.DepartmentReplace = "SET_YOUR_DEPARTMENT_HERE";
                set.Department = "YOUR DEPARTMENT (CHECK!!!)";

                set.DateReplace = "SET_DATE_HERE";
                set.YearReplace = "SET_YEAR_HERE";

                set.TitleReplace = "SET_TITLE_HERE";
                set.Title = "Title";

                set.Title2Replace = "SET_TITLE2_HERE";
                set.Title2 = "Title 2 (2nd line)";

                set.SubTitleReplace = "SET_SUBTITLE_HERE";
                set.SubTitle = "Subtitle";

                set.PhoneReplace = "SET_YOUR_PHONENUMBER_HERE";
                if (up != null && up.VoiceTelephoneNumber != null)
                {
                    set.Phone = up.VoiceTelephoneNumber;
                }

                set.EmailReplace = "SET_YOUR_EMAIL_HERE";
                if (up != null && up.EmailAddress != null)
                {
                    set.Email = up.EmailAddress;
                }

                // Placeholder and replacement are identical, so this pair changes nothing until
                // the user edits one of them.
                set.DocumentTypeReplace = "For internal use only";
                set.DocumentType = "For internal use only";

                set.AdditionalText1Replace = "SET_ADDITIONALTEXT1_HERE";
                set.AdditionalText1 = "";

                set.AdditionalText2Replace = "SET_ADDITIONALTEXT2_HERE";
                set.AdditionalText2 = "";

                set.AdditionalText3Replace = "SET_ADDITIONALTEXT3_HERE";
                set.AdditionalText3 = "";

                set.Save();
            }
        }

        /// <summary>
        /// Copies every row back to settings. Date and year store only their placeholders, because
        /// their values are rebuilt from the clock at startup. Check states are not saved, so
        /// IsActive resets on each launch.
        /// </summary>
        private void SaveProperties()
        {

            Properties.Settings set = Properties.Settings.Default;
            set.Name = rtcName.TextReplaceWithThat;
            set.NameReplace = rtcName.TextToReplace;

            set.Department = rtcDepartment.TextReplaceWithThat;
            set.DepartmentReplace = rtcDepartment.TextToReplace;

            set.DateReplace = rtcDate.TextToReplace;
            set.YearReplace = rtcYear.TextToReplace;

            set.Title = rtcTitle.TextReplaceWithThat;
            set.TitleReplace = rtcTitle.TextToReplace;

            set.Title2 = rtcTitle2.TextReplaceWithThat;
            set.Title2Replace = rtcTitle2.TextToReplace;

            set.SubTitle = rtcSubtitle.TextReplaceWithThat;
            set.SubTitleReplace = rtcSubtitle.TextToReplace;

            set.Phone = rtcPhone.TextReplaceWithThat;
            set.PhoneReplace = rtcPhone.TextToReplace;

            set.Email = rtcEmail.TextReplaceWithThat;
            set.EmailReplace = rtcEmail.TextToReplace;

            set.DocumentType = rtcDocumentType.TextReplaceWithThat;
            set.DocumentTypeReplace = rtcDocumentType.TextToReplace;

            set.AdditionalText1 = rtcAdditional1.TextReplaceWithThat;
            set.AdditionalText1Replace = rtcAdditional1.TextToReplace;

            set.AdditionalText2 = rtcAdditional2.TextReplaceWithThat;
            set.AdditionalText2Replace = rtcAdditional2.TextToReplace;

            set.AdditionalText3 = rtcAdditional3.TextReplaceWithThat;
            set.AdditionalText3Replace = rtcAdditional3.TextToReplace;

            set.Save();

        }
        #endregion

        #region Drag and Drop File Handling
        private void txtTemplateFile_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any dragged data as a copy; the drop handler then looks only for a file
            // list.
            e.Effect = DragDropEffects.Copy;
        }

        private void txtTemplateFile_DragDrop(object sender, DragEventArgs e)
        {
            DataObject dat = (DataObject)e.Data;
            if (dat.ContainsFileDropList())
            {
                String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null)
                {
                    // Only the first dropped file is used. Like the browse button, it is saved to
                    // settings at once without checking its extension.
                    this.txtTemplateFile.Text = files[0];
                    PowerpointTemplateGenerator.Properties.Settings.Default.TemplateFile = this.txtTemplateFile.Text;
                    PowerpointTemplateGenerator.Properties.Settings.Default.Save();
                    this.txtTemplateFile.Refresh();
                }

            }
        }
        #endregion

    }
}
