/*
 * Shows a caption and message supplied by the caller, in a window with no buttons or close box;
 * the constructor presets DialogResult to OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MinoZo
{
    internal partial class RDocsUploading : Form
    {
        internal RDocsUploading(string caption, string labelText)
        {
            InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.Text = caption;
            this.labelText.Text = labelText;

            this.DialogResult = DialogResult.OK;
        }
    }
}
