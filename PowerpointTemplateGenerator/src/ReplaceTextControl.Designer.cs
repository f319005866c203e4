namespace PowerpointTemplateGenerator
{
    partial class ReplaceTextControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblParameterName = new System.Windows.Forms.Label();
            this.chkActivated = new System.Windows.Forms.CheckBox();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.txtReplaceThat = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblParameterName
            // 
            this.lblParameterName.AutoSize = true;
            this.lblParameterName.Location = new System.Drawing.Point(24, 3);
            this.lblParameterName.Name = "lblParameterName";
            this.lblParameterName.Size = new System.Drawing.Size(35, 13);
            this.lblParameterName.TabIndex = 0;
            this.lblParameterName.Text = "label1";
            // 
            // chkActivated
            // 
            this.chkActivated.AutoSize = true;
            this.chkActivated.Checked = true;
            this.chkActivated.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivated.Location = new System.Drawing.Point(3, 3);
            this.chkActivated.Name = "chkActivated";
            this.chkActivated.Size = new System.Drawing.Size(15, 14);
            this.chkActivated.TabIndex = 1;
            this.chkActivated.UseVisualStyleBackColor = true;
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(200, 0);
            this.txtNew.Name = "txtNew";
            this.txtNew.Size = new System.Drawing.Size(200, 20);
            this.txtNew.TabIndex = 2;
            // 
            // txtReplaceThat
            // 
            this.txtReplaceThat.Location = new System.Drawing.Point(406, 0);
            this.txtReplaceThat.Name = "txtReplaceThat";
            this.txtReplaceThat.Size = new System.Drawing.Size(200, 20);
            this.txtReplaceThat.TabIndex = 3;
            // 
            // ReplaceTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtReplaceThat);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.chkActivated);
            this.Controls.Add(this.lblParameterName);
            this.Name = "ReplaceTextControl";
            this.Size = new System.Drawing.Size(609, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblParameterName;
        private System.Windows.Forms.CheckBox chkActivated;
        private System.Windows.Forms.TextBox txtNew;
        private System.Windows.Forms.TextBox txtReplaceThat;
    }
}
