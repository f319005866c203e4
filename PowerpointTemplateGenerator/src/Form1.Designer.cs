namespace PowerpointTemplateGenerator
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCreatePresentation = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTemplateFile = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelectTemplate = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.rtcAdditional3 = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcAdditional2 = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcAdditional1 = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcDocumentType = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcEmail = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcPhone = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcSubtitle = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcTitle2 = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcTitle = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcYear = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcDate = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcDepartment = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.rtcName = new PowerpointTemplateGenerator.ReplaceTextControl();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "ReplaceWithThat";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(451, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "ReplaceThisText";
            // 
            // btnCreatePresentation
            // 
            this.btnCreatePresentation.Location = new System.Drawing.Point(430, 414);
            this.btnCreatePresentation.Name = "btnCreatePresentation";
            this.btnCreatePresentation.Size = new System.Drawing.Size(111, 23);
            this.btnCreatePresentation.TabIndex = 15;
            this.btnCreatePresentation.Text = "CreatePresentation";
            this.btnCreatePresentation.UseVisualStyleBackColor = true;
            this.btnCreatePresentation.Click += new System.EventHandler(this.btnCreatePresentation_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(547, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 371);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "ChooseTemplate";
            // 
            // txtTemplateFile
            // 
            this.txtTemplateFile.AllowDrop = true;
            this.txtTemplateFile.Location = new System.Drawing.Point(105, 368);
            this.txtTemplateFile.Name = "txtTemplateFile";
            this.txtTemplateFile.Size = new System.Drawing.Size(484, 20);
            this.txtTemplateFile.TabIndex = 13;
            this.txtTemplateFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtTemplateFile_DragDrop);
            this.txtTemplateFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtTemplateFile_DragEnter);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnSelectTemplate
            // 
            this.btnSelectTemplate.Location = new System.Drawing.Point(595, 365);
            this.btnSelectTemplate.Name = "btnSelectTemplate";
            this.btnSelectTemplate.Size = new System.Drawing.Size(27, 23);
            this.btnSelectTemplate.TabIndex = 14;
            this.btnSelectTemplate.Text = "...";
            this.btnSelectTemplate.UseVisualStyleBackColor = true;
            this.btnSelectTemplate.Click += new System.EventHandler(this.btnSelectTemplate_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 440);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(626, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(193, 17);
            this.toolStripStatusLabel1.Text = "Press \"Create Presentation\" to start!";
            // 
            // rtcAdditional3
            // 
            this.rtcAdditional3.ControlName = "label1";
            this.rtcAdditional3.IsActive = true;
            this.rtcAdditional3.Location = new System.Drawing.Point(12, 332);
            this.rtcAdditional3.Name = "rtcAdditional3";
            this.rtcAdditional3.Size = new System.Drawing.Size(609, 19);
            this.rtcAdditional3.TabIndex = 12;
            this.rtcAdditional3.TextReplaceWithThat = "";
            this.rtcAdditional3.TextToReplace = "";
            // 
            // rtcAdditional2
            // 
            this.rtcAdditional2.ControlName = "label1";
            this.rtcAdditional2.IsActive = true;
            this.rtcAdditional2.Location = new System.Drawing.Point(12, 307);
            this.rtcAdditional2.Name = "rtcAdditional2";
            this.rtcAdditional2.Size = new System.Drawing.Size(609, 19);
            this.rtcAdditional2.TabIndex = 11;
            this.rtcAdditional2.TextReplaceWithThat = "";
            this.rtcAdditional2.TextToReplace = "";
            // 
            // rtcAdditional1
            // 
            this.rtcAdditional1.ControlName = "label1";
            this.rtcAdditional1.IsActive = true;
            this.rtcAdditional1.Location = new System.Drawing.Point(12, 282);
            this.rtcAdditional1.Name = "rtcAdditional1";
            this.rtcAdditional1.Size = new System.Drawing.Size(609, 19);
            this.rtcAdditional1.TabIndex = 10;
            this.rtcAdditional1.TextReplaceWithThat = "";
            this.rtcAdditional1.TextToReplace = "";
            // 
            // rtcDocumentType
            // 
            this.rtcDocumentType.ControlName = "label1";
            this.rtcDocumentType.IsActive = true;
            this.rtcDocumentType.Location = new System.Drawing.Point(12, 257);
            this.rtcDocumentType.Name = "rtcDocumentType";
            this.rtcDocumentType.Size = new System.Drawing.Size(609, 19);
            this.rtcDocumentType.TabIndex = 9;
            this.rtcDocumentType.TextReplaceWithThat = "";
            this.rtcDocumentType.TextToReplace = "";
            // 
            // rtcEmail
            // 
            this.rtcEmail.ControlName = "label1";
            this.rtcEmail.IsActive = true;
            this.rtcEmail.Location = new System.Drawing.Point(12, 232);
            this.rtcEmail.Name = "rtcEmail";
            this.rtcEmail.Size = new System.Drawing.Size(609, 19);
            this.rtcEmail.TabIndex = 8;
            this.rtcEmail.TextReplaceWithThat = "";
            this.rtcEmail.TextToReplace = "";
            // 
            // rtcPhone
            // 
            this.rtcPhone.ControlName = "label1";
            this.rtcPhone.IsActive = true;
            this.rtcPhone.Location = new System.Drawing.Point(12, 207);
            this.rtcPhone.Name = "rtcPhone";
            this.rtcPhone.Size = new System.Drawing.Size(609, 19);
            this.rtcPhone.TabIndex = 7;
            this.rtcPhone.TextReplaceWithThat = "";
            this.rtcPhone.TextToReplace = "";
            // 
            // rtcSubtitle
            // 
            this.rtcSubtitle.ControlName = "label1";
            this.rtcSubtitle.IsActive = true;
            this.rtcSubtitle.Location = new System.Drawing.Point(12, 182);
            this.rtcSubtitle.Name = "rtcSubtitle";
            this.rtcSubtitle.Size = new System.Drawing.Size(609, 19);
            this.rtcSubtitle.TabIndex = 6;
            this.rtcSubtitle.TextReplaceWithThat = "";
            this.rtcSubtitle.TextToReplace = "";
            // 
            // rtcTitle2
            // 
            this.rtcTitle2.ControlName = "label1";
            this.rtcTitle2.IsActive = true;
            this.rtcTitle2.Location = new System.Drawing.Point(12, 157);
            this.rtcTitle2.Name = "rtcTitle2";
            this.rtcTitle2.Size = new System.Drawing.Size(609, 19);
            this.rtcTitle2.TabIndex = 5;
            this.rtcTitle2.TextReplaceWithThat = "";
            this.rtcTitle2.TextToReplace = "";
            // 
            // rtcTitle
            // 
            this.rtcTitle.ControlName = "label1";
            this.rtcTitle.IsActive = true;
            this.rtcTitle.Location = new System.Drawing.Point(12, 132);
            this.rtcTitle.Name = "rtcTitle";
            this.rtcTitle.Size = new System.Drawing.Size(609, 19);
            this.rtcTitle.TabIndex = 4;
            this.rtcTitle.TextReplaceWithThat = "";
            this.rtcTitle.TextToReplace = "";
            // 
            // rtcYear
            // 
            this.rtcYear.ControlName = "label1";
            this.rtcYear.IsActive = true;
            this.rtcYear.Location = new System.Drawing.Point(12, 107);
            this.rtcYear.Name = "rtcYear";
            this.rtcYear.Size = new System.Drawing.Size(609, 19);
            this.rtcYear.TabIndex = 3;
            this.rtcYear.TextReplaceWithThat = "";
            this.rtcYear.TextToReplace = "";
            // 
            // rtcDate
            // 
            this.rtcDate.ControlName = "label1";
            this.rtcDate.IsActive = true;
            this.rtcDate.Location = new System.Drawing.Point(12, 82);
            this.rtcDate.Name = "rtcDate";
            this.rtcDate.Size = new System.Drawing.Size(609, 19);
            this.rtcDate.TabIndex = 2;
            this.rtcDate.TextReplaceWithThat = "";
            this.rtcDate.TextToReplace = "";
            // 
            // rtcDepartment
            // 
            this.rtcDepartment.ControlName = "label1";
            this.rtcDepartment.IsActive = true;
            this.rtcDepartment.Location = new System.Drawing.Point(12, 57);
            this.rtcDepartment.Name = "rtcDepartment";
            this.rtcDepartment.Size = new System.Drawing.Size(609, 19);
            this.rtcDepartment.TabIndex = 1;
            this.rtcDepartment.TextReplaceWithThat = "";
            this.rtcDepartment.TextToReplace = "";
            // 
            // rtcName
            // 
            this.rtcName.ControlName = "label1";
            this.rtcName.IsActive = true;
            this.rtcName.Location = new System.Drawing.Point(12, 32);
            this.rtcName.Name = "rtcName";
            this.rtcName.Size = new System.Drawing.Size(609, 19);
            this.rtcName.TabIndex = 0;
            this.rtcName.TextReplaceWithThat = "";
            this.rtcName.TextToReplace = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 462);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.rtcAdditional3);
            this.Controls.Add(this.rtcAdditional2);
            this.Controls.Add(this.rtcAdditional1);
            this.Controls.Add(this.rtcDocumentType);
            this.Controls.Add(this.rtcEmail);
            this.Controls.Add(this.rtcPhone);
            this.Controls.Add(this.rtcSubtitle);
            this.Controls.Add(this.rtcTitle2);
            this.Controls.Add(this.rtcTitle);
            this.Controls.Add(this.rtcYear);
            this.Controls.Add(this.btnSelectTemplate);
            this.Controls.Add(this.txtTemplateFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreatePresentation);
            this.Controls.Add(this.rtcDate);
            this.Controls.Add(this.rtcDepartment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rtcName);
            this.MaximumSize = new System.Drawing.Size(642, 500);
            this.MinimumSize = new System.Drawing.Size(642, 500);
            this.Name = "Form1";
            this.Text = "PowerpointTemplateGenerator";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ReplaceTextControl rtcName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ReplaceTextControl rtcDepartment;
        private ReplaceTextControl rtcDate;
        private System.Windows.Forms.Button btnCreatePresentation;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTemplateFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnSelectTemplate;
        private ReplaceTextControl rtcYear;
        private ReplaceTextControl rtcTitle;
        private ReplaceTextControl rtcTitle2;
        private ReplaceTextControl rtcSubtitle;
        private ReplaceTextControl rtcPhone;
        private ReplaceTextControl rtcEmail;
        private ReplaceTextControl rtcDocumentType;
        private ReplaceTextControl rtcAdditional1;
        private ReplaceTextControl rtcAdditional2;
        private ReplaceTextControl rtcAdditional3;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
    }
}
