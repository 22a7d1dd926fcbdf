/*
 * Loads ribbon images and ribbon XML text from the project's resource manager. Images are turned
 * into COM IPictureDisp objects through MyAxHost. Both methods log any failure and return null or
 * an empty string instead of throwing.
 */
using System;
using System.Resources;
using System.Drawing;
using System.IO;

namespace MinoZo
{
	internal class CustomRibbonCreator
	{
		internal static stdole.IPictureDisp GetCustomImage(string imageName)
		{
			stdole.IPictureDisp returnValue = null;
			try
			{

				Image imageToConvert = (Image)Properties.Resources.ResourceManager.GetObject(imageName);
				if(imageToConvert == null)
				{
					// A missing image resource becomes an exception, so it goes through the same
					// logging path and ends in a null result.
					throw new FileNotFoundException(string.Format(Properties.Resources.ImageNotFound, imageName));
				}

				MyAxHost imageConvert = new MyAxHost();
				returnValue = (stdole.IPictureDisp)imageConvert.IPictureDispFromImage(imageToConvert);
				imageConvert.Dispose();
				imageToConvert.Dispose();

			}

			catch(Exception ex)
			{

				Logger.LogException(ex, ex.Message);
				returnValue = null;
			}

			return returnValue;
		}
		internal static string GetRibbonXMLFile(string fileName)
		{
			string xmldata = "";
			try
			{
				xmldata = Properties.Resources.ResourceManager.GetString(fileName);
			}

			catch(Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				xmldata = string.Empty;
			}
			return xmldata;
		}


	}
}
