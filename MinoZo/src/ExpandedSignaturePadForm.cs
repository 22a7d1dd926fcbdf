/*
 * A modal WinForms dialog that lets the user draw a signature with the mouse on a picture box,
 * then saves it through SignaturePad or closes with Cancel. The constructor fills the labels and
 * widens the pad by the screen DPI ratio. It then lays out the buttons under the pad and loads any
 * stored signature, scaled up by two. The mouse handlers share the pressed flag and last-point
 * fields: each move while pressed draws one segment into _signaturePadImage and shows it again.
 * Save scales the shown image down by two before handing it to SignaturePad, then closes with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MinoZo
{
    internal class ExpandedSignaturePadForm : Form
    {
        #region constructor method
        //-----------------------------------------------------------------------------------------------------
        internal ExpandedSignaturePadForm()
        {
            InitializeComponent();
            // screen resolution makes a massive difference to sizing
            // http://ux.webdirections.org/blog/winforms-autoscaling-best-practices
            // http://stackoverflow.com/questions/3501470/how-to-handle-dpi-in-c-sharp-app
            AutoScaleDimensions = new SizeF(6F, 13F);

            InitLabels();

            InitSettings();

            InitEventHandlers();
        }
        #endregion

        private void InitLabels()
        {
            Text = Properties.Resources.AddElectronicSignature;

            labelDrawYourSignature.Text = Properties.Resources.DrawSignatureExpanded;

            buttonClearSignature.Text = Properties.Resources.Clear;

            buttonSaveSignature.Text = Properties.Resources.Save;

            buttonCancel.Text = Properties.Resources.Cancel;
        }

        /// <summary>
        /// Order matters here: the pad is widened before MakeBlankSignaturePadImage and
        /// LocateButtons, so the buttons and the form width follow the widened pad. Only the width
        /// is scaled. For example, a 400 px pad at a ratio of 1.25 becomes 500 px while its height
        /// stays the same.
        /// </summary>
        private void InitSettings()
        {
            float dpi = ReadScreenDPI();

            pictureBoxSignaturePad.Width = Convert.ToInt32(pictureBoxSignaturePad.Width * dpi);

            MakeBlankSignaturePadImage();

            LocateButtons();

            pictureBoxSignaturePad.Enabled = true;
            labelDrawYourSignature.Enabled = true;
            buttonClearSignature.Enabled = true;
            buttonSaveSignature.Enabled = true;

            try
            {
                Bitmap img = null;
                // Asks for the stored image with argument true first and falls back to false. When
                // neither exists, the pad keeps the large blank image from
                // MakeBlankSignaturePadImage while the draw target becomes SignatureBlank.
                if (SignaturePad.SignaturePadImageExists(true))
                {
                    img = SignaturePad.GetSignaturePadImage(true);
                }
                else if (SignaturePad.SignaturePadImageExists(false))
                {
                    img = SignaturePad.GetSignaturePadImage(false);
                }

                if (img != null)
                {
                    Bitmap bmSignature = ScaleImageUp(img, 2);
                    pictureBoxSignaturePad.Image = bmSignature;
                    _signaturePadImage = bmSignature;
                }
                else
                {
                    _signaturePadImage = Properties.Resources.SignatureBlank;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is only logged, and the pad stays blank.
                Logger.LogException(ex, ex.Message);
            }
        }

        private void InitEventHandlers()
        {
            buttonSaveSignature.Click += buttonSaveSignature_Click;
            buttonClearSignature.Click += buttonClearSignature_Click;
            buttonCancel.Click += buttonCancel_Click;

            pictureBoxSignaturePad.MouseDown += pictureBoxSignaturePad_MouseDown;
            pictureBoxSignaturePad.MouseMove += pictureBoxSignaturePad_MouseMove;
            pictureBoxSignaturePad.MouseUp += pictureBoxSignaturePad_MouseUp;
        }

        // event handlers
        #region _signaturePad event handlers

        private void pictureBoxSignaturePad_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag stops later moves from drawing. The last point is set again on the
            // next press.
            _signaturePadMouseDown = false;
        }

        private void pictureBoxSignaturePad_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The first press after opening swaps the draw target for a fresh large blank
                // image, so strokes never land on a preloaded signature bitmap.
                if (!_signatureStarted)
                {
                    _signaturePadImage = Properties.Resources.SignatureBlankLarge;
                    _signatureStarted = true;
                }

                _signaturePadMouseDown = true;
                _signaturePadLastX = e.X;
                _signaturePadLastY = e.Y;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private void pictureBoxSignaturePad_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Creates a pad-sized bitmap to draw into if no target has been set.
                if (_signaturePadImage == null)
                {
                    _signaturePadImage = new Bitmap(pictureBoxSignaturePad.Width, pictureBoxSignaturePad.Height);
                }

                // A Graphics and a Pen are created on every move, even when no button is pressed,
                // and both are disposed at the end of the try block.
                Graphics graphics = Graphics.FromImage(_signaturePadImage);
                Pen pen = new Pen(Color.Black, 2);

                if (_signaturePadMouseDown)
                {
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    // Joins the previous point to the current one with a 2 px black line. For
                    // example, moving from (10,20) to (14,22) draws that segment and stores
                    // (14,22) as the new start point.
                    graphics.DrawLine(pen,
                        _signaturePadLastX, _signaturePadLastY,
                        e.X, e.Y
                    );

                    pictureBoxSignaturePad.Image = _signaturePadImage;

                    _signaturePadLastX = e.X;
                    _signaturePadLastY = e.Y;
                }

                pen.Dispose();
                graphics.Dispose();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
        #endregion

        #region click event handlers
        private void buttonClearSignature_Click(object sender, EventArgs e)
        {
            // Resets both the shown image and the draw target. _signatureStarted stays true and
            // the saved file is left untouched.
            MakeBlankSignaturePadImage();
        }

        private void buttonSaveSignature_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the pad's Image is a Bitmap. The halved copy is what gets
                // saved, matching the doubling applied on load.
                var bmNew = ScaleImageDown((Bitmap)pictureBoxSignaturePad.Image, 2);
                bool okSaved = SignaturePad.SaveSignaturePadImage(bmNew, true);
                if (okSaved)
                {
                    _signaturePadImage = (Bitmap)pictureBoxSignaturePad.Image;
                    // Only after a successful save is white in the displayed bitmap made
                    // transparent.
                    _signaturePadImage.MakeTransparent(Color.White);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            // return to use SignaturePad
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // return to use SignaturePad
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        // private methods
        internal float ReadScreenDPI()
        {
            // Returns DpiX divided by 96, with 1.0 as the fallback if CreateGraphics throws. The
            // three fixed cases give the same values as the division. For example, 168 dpi gives
            // 1.75.
            float dpi = 1.0f;

            try
            {
                Graphics graphics = this.CreateGraphics();
                float dpiX = graphics.DpiX;
                if (dpiX == 96.0)
                {
                    dpi = 1.0f;
                }
                else if (dpiX == 120.0)
                {
                    dpi = 1.25f;
                }
                else if (dpiX == 144.0)
                {
                    dpi = 1.5f;
                }
                else
                {
                    dpi = dpiX / 96.0f;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return dpi;
        }

        private void LocateButtons()
        {
            try
            {
                // Right-aligns Cancel with the pad's right edge, places Clear and then Save to its
                // left with 10 px gaps, and puts all three 10 px below the pad. For example, a pad
                // at left 12 and width 500 ends at 512, so a 75 px Cancel sits at 437, Clear at
                // 352 and Save at 267.
                int left = pictureBoxSignaturePad.Left;
                int width = pictureBoxSignaturePad.Width;
                int right = (left) + (width);

                int x = right - buttonCancel.Width;
                buttonCancel.Left = x;

                buttonClearSignature.Left = x - 10 - buttonClearSignature.Width;

                buttonSaveSignature.Left = buttonClearSignature.Left - 10 - buttonSaveSignature.Width;

                int top = pictureBoxSignaturePad.Location.Y;
                int height = pictureBoxSignaturePad.Height;
                int bottom = (top) + (height);

                buttonCancel.Top = bottom + 10;
                buttonClearSignature.Top = buttonCancel.Top;
                buttonSaveSignature.Top = buttonCancel.Top;

                // The form is sized to leave 40 px to the right of the pad.
                Width = pictureBoxSignaturePad.Left + pictureBoxSignaturePad.Width + 40;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        private Bitmap ScaleImageUp(Bitmap srcImage, int scaleFactor)
        {
            // The canvas takes the pad's size, not the source size times the factor, so any scaled
            // part beyond the pad is clipped. For example, a 250x60 source at factor 2 is drawn
            // into the top-left 500x120.
            var newImg = new Bitmap(pictureBoxSignaturePad.Width, pictureBoxSignaturePad.Height);
            try
            {
                Rectangle rectSource = new Rectangle(0, 0, srcImage.Width, srcImage.Height);
                Rectangle rectDest = new Rectangle(0, 0, srcImage.Width * scaleFactor, srcImage.Height * scaleFactor);

                // This changes the caller's bitmap in place, and the transparent areas then show
                // the white-cleared canvas.
                srcImage.MakeTransparent(Color.White);

                Graphics graphics = Graphics.FromImage(newImg);
                graphics.Clear(Color.White);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(srcImage, rectDest, rectSource, GraphicsUnit.Pixel);
                graphics.Flush(FlushIntention.Sync);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // The canvas is created before the try block, so a drawing failure returns it blank or
            // partly drawn rather than null.
            return newImg;
        }

        private Bitmap ScaleImageDown(Bitmap srcImage, int scaleFactor)
        {
            // Integer division truncates. For example, a 501 px wide pad at factor 2 gives a 250
            // px image.
            var newImg = new Bitmap(pictureBoxSignaturePad.Width / scaleFactor, pictureBoxSignaturePad.Height / scaleFactor);
            try
            {
                Rectangle rectSource = new Rectangle(0, 0, srcImage.Width, srcImage.Height);
                Rectangle rectDest = new Rectangle(0, 0, srcImage.Width / scaleFactor, srcImage.Height / scaleFactor);

                srcImage.MakeTransparent(Color.White);

                Graphics graphics = Graphics.FromImage(newImg);
                graphics.Clear(Color.White);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(srcImage, rectDest, rectSource, GraphicsUnit.Pixel);
                graphics.Flush(FlushIntention.Sync);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            return newImg;
        }

        private void MakeBlankSignaturePadImage()
        {
            try
            {
                // The shown image and the draw target are assigned the same resource.
                pictureBoxSignaturePad.Image = Properties.Resources.SignatureBlankLarge;
                _signaturePadImage = Properties.Resources.SignatureBlankLarge;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        // Form methods
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here. The bitmaps held in
            // fields are not disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Form member variables, etc.
        #region Form members
        private int _signaturePadLastX;
        private int _signaturePadLastY;
        /// <summary>
        /// The draw target for strokes. After a move it is also the image the pad displays.
        /// </summary>
        private Bitmap _signaturePadImage;
        /// <summary>
        /// True between MouseDown and MouseUp. MouseMove draws only while it is set.
        /// </summary>
        private bool _signaturePadMouseDown;
        /// <summary>
        /// Set on the first press. No code in this class clears it.
        /// </summary>
        private bool _signatureStarted;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDrawYourSignature;
        private System.Windows.Forms.PictureBox pictureBoxSignaturePad;
        private System.Windows.Forms.Button buttonSaveSignature;
        private System.Windows.Forms.Button buttonClearSignature;
        private System.Windows.Forms.Button buttonCancel;
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Designer layout. AcceptButton and CancelButton tie Enter to Save and Esc to Cancel. The
        /// pad uses the large blank resource as its background, image, initial and error image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandedSignaturePadForm));
            this.labelDrawYourSignature = new System.Windows.Forms.Label();
            this.pictureBoxSignaturePad = new System.Windows.Forms.PictureBox();
            this.buttonSaveSignature = new System.Windows.Forms.Button();
            this.buttonClearSignature = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignaturePad)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDrawYourSignature
            // 
            resources.ApplyResources(this.labelDrawYourSignature, "labelDrawYourSignature");
            this.labelDrawYourSignature.Name = "labelDrawYourSignature";
            // 
            // pictureBoxSignaturePad
            // 
            this.pictureBoxSignaturePad.BackColor = System.Drawing.Color.White;
            this.pictureBoxSignaturePad.BackgroundImage = global::MinoZo.Properties.Resources.SignatureBlankLarge;
            resources.ApplyResources(this.pictureBoxSignaturePad, "pictureBoxSignaturePad");
            this.pictureBoxSignaturePad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSignaturePad.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxSignaturePad.ErrorImage = global::MinoZo.Properties.Resources.SignatureBlankLarge;
            this.pictureBoxSignaturePad.Image = global::MinoZo.Properties.Resources.SignatureBlankLarge;
            this.pictureBoxSignaturePad.InitialImage = global::MinoZo.Properties.Resources.SignatureBlankLarge;
            this.pictureBoxSignaturePad.Name = "pictureBoxSignaturePad";
            this.pictureBoxSignaturePad.TabStop = false;
            // 
            // buttonSaveSignature
            // 
            this.buttonSaveSignature.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSaveSignature, "buttonSaveSignature");
            this.buttonSaveSignature.Name = "buttonSaveSignature";
            this.buttonSaveSignature.UseVisualStyleBackColor = false;
            // 
            // buttonClearSignature
            // 
            this.buttonClearSignature.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonClearSignature, "buttonClearSignature");
            this.buttonClearSignature.Name = "buttonClearSignature";
            this.buttonClearSignature.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // ExpandedSignaturePadForm
            // 
            this.AcceptButton = this.buttonSaveSignature;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonClearSignature);
            this.Controls.Add(this.buttonSaveSignature);
            this.Controls.Add(this.pictureBoxSignaturePad);
            this.Controls.Add(this.labelDrawYourSignature);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpandedSignaturePadForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignaturePad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
