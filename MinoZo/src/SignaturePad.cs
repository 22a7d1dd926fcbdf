using System;
using System.Linq;
//
using MinoZo.Properties;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
//

namespace MinoZo
{
    /// <summary>
    /// Signature Capture
    /// </summary>
    class SignaturePad
    {
        /// <summary>
        /// Deletes the 'last' signature image from the agent's user profile folder.
        /// </summary>
        /// <returns>Success or failure</returns>
        internal static bool DeleteSignaturePadImage(bool defaultSignature)
        {
            bool ret = true;
            //
            try
            {
                // All signature images live in one folder under the roaming application data path;
                // every method here creates it on first use.
                string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.MinoZo);
                //
                if (!Directory.Exists(baseFolder))
                {
                    Directory.CreateDirectory(baseFolder);
                }
                //
                if (Directory.Exists(baseFolder))
                {
                    string outFilePath = "";
                    //
                    if (defaultSignature)
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.DefaultSignaturePadImage);
                    }
                    else
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.LastSignaturePadImage);
                    }
                    //
                    if (File.Exists(outFilePath))
                    {
                        // Only the chosen file is removed, so deleting the last signature keeps
                        // the default one and the reverse.
                        File.Delete(outFilePath);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                ret = false;
            }
            //
            return ret;
        }
        /// <summary>
        /// Determines whether the 'last' signature image exists in the agent's user profile folder.
        /// </summary>
        /// <returns>Success or failure</returns>
        internal static bool SignaturePadImageExists(bool defaultSignature)
        {
            bool ret = false;
            //
            try
            {
                string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.MinoZo);
                //
                if (!Directory.Exists(baseFolder))
                {
                    Directory.CreateDirectory(baseFolder);
                }
                //
                if (Directory.Exists(baseFolder))
                {
                    string outFilePath = "";
                    //
                    if (defaultSignature)
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.DefaultSignaturePadImage);
                    }
                    else
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.LastSignaturePadImage);
                    }
                    //
                    if (File.Exists(outFilePath))
                    {
                        // Returns false both when the file is absent and when the folder could not
                        // be created or read.
                        ret = true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                ret = false;
            }
            //
            return ret;
        }
        /// <summary>
        /// Gets the 'last' signature image from the agent's user profile folder as a Bitmap object.
        /// </summary>
        /// <returns>Success or failure</returns>
        internal static Bitmap GetSignaturePadImage(bool defaultSignature)
        {
            Bitmap ret = null;
            //
            try
            {
                string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.MinoZo);
                //
                if (!Directory.Exists(baseFolder))
                {
                    Directory.CreateDirectory(baseFolder);
                }
                //
                if (Directory.Exists(baseFolder))
                {
                    string outFilePath = "";
                    //
                    if (defaultSignature)
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.DefaultSignaturePadImage);
                    }
                    else
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.LastSignaturePadImage);
                    }
                    //
                    if (File.Exists(outFilePath))
                    {
                        // Image.FromFile keeps the file locked until the bitmap is disposed, so
                        // the caller must dispose the result before the file can be deleted or
                        // replaced.
                        ret = Image.FromFile(outFilePath) as Bitmap;
                        // White pixels become transparent on every load, so images saved without
                        // transparency still display as transparent here.
                        ret.MakeTransparent(Color.White);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                ret = null;
            }
            //
            return ret;
        }
        /// <summary>
        /// Inserts the signature image (in PNG format) into the HTML body for sending digital transactions and registers the embedded image with Outlook.
        /// </summary>
        /// <returns>Success or failure</returns>
        internal static bool InsertSignaturePadImageIntoHTML(string htmlBody, out string outHTML, out string outCID)
        {
            bool ret = false;
            //
            outCID = Guid.NewGuid().ToString("N");
            outHTML = "";
            //
            try
            {
                // The resource is a format string whose {0} receives the content id, which the
                // caller must reuse when attaching the image.
                string sigPadHtml = String.Format(Resources.SignaturePadHTML, outCID);
                //
                ret = Utilities.InsertStringIntoHTMLBodyEnd(htmlBody, sigPadHtml, out outHTML);
                //
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                ret = false;
            }
            //
            return ret;
        }
        /// <summary>
        /// Saves the signature image (in PNG format) to the agent's user profile folder.
        /// </summary>
        /// <returns>Success or failure</returns>
        internal static bool SaveSignaturePadImage(Bitmap signatureImage, bool defaultSignature)
        {
            bool ret = true;
            //
            try
            {
                // This changes the caller's bitmap in place as well as the saved copy.
                signatureImage.MakeTransparent(Color.White);

                //get the standard folder
                string baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.MinoZo);
                //
                if (!Directory.Exists(baseFolder))
                {
                    Directory.CreateDirectory(baseFolder);
                }
                //
                if (Directory.Exists(baseFolder))
                {
                    // check signature file
                    string outFilePath = "";
                    //
                    if (defaultSignature)
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.DefaultSignaturePadImage);
                    }
                    else
                    {
                        outFilePath = Path.Combine(baseFolder, Resources.LastSignaturePadImage);
                    }

                    // check if the file signature exist
                    if (File.Exists(outFilePath))
                    {
                        // if there is a temporary folder, save the signature there.
                        string outFileTempPath = "";
                        //
                        if (defaultSignature)
                        {
                            // An existing file is replaced through a temp copy: the old file is
                            // deleted, the new image is written to the temp folder, copied over
                            // and the temp file removed.
                            outFileTempPath = Path.Combine(Utilities.GetTempFolder(), Resources.DefaultSignaturePadImage);
                        }
                        else
                        {
                            outFileTempPath = Path.Combine(Utilities.GetTempFolder(), Resources.LastSignaturePadImage);
                        }
                        //
                        File.Delete(outFilePath);
                        //
                        signatureImage.Save(outFileTempPath, ImageFormat.Png);
                        //
                        File.Copy(outFileTempPath, outFilePath, true);
                        //
                        File.Delete(outFileTempPath);
                    }
                    else
                    {
                        // With no existing file, the image is saved straight to its final path.
                        signatureImage.Save(outFilePath, ImageFormat.Png);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                ret = false;
            }
            //
            return ret;
        }

        /// <summary>
        /// Builds the signature image from client's DesktopAgent, and adds a watermark with the client's name and
        /// email address and a time stamp.
        /// </summary>
        /// <returns></returns>
        internal static string MakeFinalSignatureImageFile(string signatureFilePath, string senderAddy, bool useWatermark)
        {
            //get the last signature image
            string outPath = Path.Combine(Utilities.GetTempFolder(), Resources.LastSignaturePadImage);

            // The method returns the temp path on success and null when building the image fails.
            try
            {
                // get the name
                string name = MinoZoSettingsProvider.SignaturePadName;
                //
                if (string.IsNullOrEmpty(name))
                {
                    // A null name is turned into "" so it can be passed to the watermark text.
                    name = "";
                }

                //get the signature bitmap from the file
                Bitmap oldSignature = Image.FromFile(signatureFilePath) as Bitmap;
                // The source file stays locked until this bitmap is disposed further down; an
                // exception before that leaves it locked.
                oldSignature.MakeTransparent(Color.White);

                //create an image draw surface that's the signature image size
                Bitmap newSignature = new Bitmap(oldSignature.Width, oldSignature.Height);
                newSignature.MakeTransparent(Color.White);

                //create the blank image as the base of the new one
                Graphics gr = Graphics.FromImage(newSignature);
                // The canvas is filled with white, drawn on, then white is made transparent again,
                // so the saved PNG has a transparent background.
                gr.Clear(Color.White);
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                gr.InterpolationMode = InterpolationMode.HighQualityBicubic;

                //paint the old signature on top of it
                gr.DrawImage(oldSignature, 0, 0);
                gr.Flush();
                //
                newSignature.MakeTransparent(Color.White);

                //do the stuff to save the image to temp and set outPath to this new path
                if (useWatermark)
                {
                    //create the image merging the signature
                    Bitmap mergeSignature = MergeImages(newSignature, name, senderAddy);
                    mergeSignature.MakeTransparent(Color.White);
                    //
                    mergeSignature.Save(outPath, ImageFormat.Png);
                    //
                    mergeSignature.Dispose();
                }
                else
                {
                    // Without a watermark the saved image is the redrawn signature without text.
                    newSignature.Save(outPath, ImageFormat.Png);
                }

                //Dispose the memory used
                oldSignature.Dispose();
                gr.Dispose();

            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                outPath = null;
            }

            return outPath;

        }

        /// <summary>
        /// Merges the signature with the name, email address and timestamp.
        /// </summary>
        /// <param name="signature"></param>
        /// <param name="user"></param>
        /// <param name="senderAddy"></param>
        /// <returns></returns>
        private static Bitmap MergeImages(Bitmap signature, string user, string senderAddy)
        {

            // the result
            Bitmap result = new Bitmap(signature.Width, signature.Height);
            // The caller's bitmap is changed in place.
            signature.MakeTransparent(Color.White);

            Graphics gr = null;

            try
            {

                Bitmap nameTime = CreateDateTimeBitmapImage(user, senderAddy);
                nameTime.MakeTransparent(Color.White);

                //vertical position.
                int verticalOffset = Math.Abs(Convert.ToInt32((signature.Height - nameTime.Height) / 2));

                result.MakeTransparent(Color.White);
                gr = Graphics.FromImage(result);
                gr.Clear(Color.White);
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                gr.InterpolationMode = InterpolationMode.HighQualityBicubic;

                //paint the signature
                gr.DrawImageUnscaled(signature, 0, 0);
                gr.Flush();

                //paint the text
                gr.DrawImageUnscaled(nameTime, 10, verticalOffset);
                gr.Flush();

                result.MakeTransparent(Color.White);
                gr.Dispose();

            }
            catch (Exception e)
            {
                // Unlike the other methods, this one shows the error in a message box, and returns
                // the result bitmap even if it is only partly drawn.
                MessageBox.Show(e.Message);
            }

            return result;
        }

        /// <summary>
        /// Creates a bitmap with the image of the name, email address and date/time stamp
        /// that is displayed on the signture image.
        /// </summary>
        /// <returns></returns>
        private static Bitmap CreateDateTimeBitmapImage(string signerName, string signerEmailAddress)
        {
            // A 1x1 bitmap is needed only to get a Graphics object for measuring the text; it is
            // replaced once the size is known.
            Bitmap bitmapImage = new Bitmap(1, 1);

            try
            {
                DateTime dt = DateTime.Now;
                
                string time = dt.ToShortTimeString();
                string day = dt.ToShortDateString();

                // The resource is a format string with {0} for the time and {1} for the date, both
                // in the current culture's short formats.
                string textToDraw = String.Format(Resources.DesktopTime, time, day);

                // The "signed by" header is added only when there is a name or an address; each
                // line is left out when its value is empty.
                if ((!string.IsNullOrEmpty(signerName)) || (!string.IsNullOrEmpty(signerEmailAddress)))
                {
                    string nameAndEmailAddress = Resources.SignedBy + System.Environment.NewLine;
                    //
                    if (!string.IsNullOrEmpty(signerName))
                    {
                        nameAndEmailAddress += signerName + System.Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(signerEmailAddress))
                    {
                        nameAndEmailAddress += signerEmailAddress + System.Environment.NewLine;
                    }
                    //
                    textToDraw = nameAndEmailAddress + textToDraw;
                }

                //get the size of the bitmap
                int w = 0;
                int h = 0;

                // Create font and brush.
                Font drawFont = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);

                bitmapImage.MakeTransparent(Color.White);
                Graphics graphics = Graphics.FromImage(bitmapImage);

                // The measured size is truncated to int, which can cut off up to a pixel at the
                // right or bottom edge.
                w = (int)graphics.MeasureString(textToDraw, drawFont).Width;
                h = (int)graphics.MeasureString(textToDraw, drawFont).Height;

                // Scaling the 1x1 bitmap to w x h gives a canvas of the text's size; it is cleared
                // below before drawing.
                bitmapImage = new Bitmap(bitmapImage, new Size(w, h));
                bitmapImage.MakeTransparent(Color.White);
                graphics = Graphics.FromImage(bitmapImage);

                // Clearing with alpha 0 gives a transparent background, so pixels outside the text
                // do not depend on MakeTransparent.
                graphics.Clear(Color.FromArgb(0, Color.White));
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // Text is drawn in dark red.
                Color textColor = Color.FromArgb(204, 0, 0); 
                graphics.DrawString(textToDraw, drawFont, new SolidBrush(textColor), 0, 0);
                graphics.Flush();

                // free memory
                drawFont.Dispose();
                graphics.Dispose();

            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
            }

            // If an exception occurs, this may still be the 1x1 placeholder, which then draws as a
            // single pixel.
            bitmapImage.MakeTransparent(Color.White);

            return bitmapImage;
        }
    }
}
