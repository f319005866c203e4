/*
 * Shows one replacement row: a checkbox, a caption and two text boxes. Each property reads and
 * writes one child control directly, so the values live only in those controls.
 */
using System.Windows.Forms;

namespace PowerpointTemplateGenerator
{
    public partial class ReplaceTextControl : UserControl
    {
        public bool IsActive
        {
            get { return chkActivated.Checked; }
            set { chkActivated.Checked = value; }
        }

        public string ControlName
        {
            get { return lblParameterName.Text; }
            set { lblParameterName.Text = value; }
        }

        public string TextToReplace
        {
            // Backed by the right-hand box, txtReplaceThat, which sits under Form1's
            // ReplaceThisText heading.
            get { return txtReplaceThat.Text; }
            set { txtReplaceThat.Text = value; }
        }

        public string TextReplaceWithThat
        {
            // Backed by the left-hand box, txtNew, which sits under the ReplaceWithThat heading.
            get { return txtNew.Text; }
            set { txtNew.Text = value; }
        }
        
        
        
        public ReplaceTextControl()
        {
            InitializeComponent();
        }
    }
}
