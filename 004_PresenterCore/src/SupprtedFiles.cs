/*
 * Classifies file paths and extensions by matching them against three fixed lists of image, media
 * and presentation extensions, and builds open-dialog filter strings from those lists. Matching is
 * exact and case-sensitive, so "JPG" is not recognised.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO;

namespace PresenterCore
{
	public static class SupprtedFiles
	{
		private static string[] _supportedImageFiles = { "jpg", "jpeg", "gif", "png", "bmp", "ico" };
		private static string[] _supportedMediaFiles = { "asf", "wma", "wmv", "wm", "asx", "wax", "wvx", "wmx", "wpl", "dvr-ms", "wmd", "avi", "mpg", "mpeg", "m1v", "mp2", "mp3", "mpa", "mpe", "mpv2", "mid", "midi", "rmi", "aif", "iafc", "aiff", "au", "snd", "cda" };
		private static string[] _supportedPresentationFiles = { "tpr", "xps", "pdf" };

		private static string GetExtension(Uri path)
		{
			try
			{
				FileInfo file = new FileInfo(path.AbsolutePath);
				return file.Extension.TrimStart('.');
			}
			catch (Exception)
			{
				return "";
			}
		}
		public static bool IsSupportedPresentationFile(Uri path)
		{
			string extension = GetExtension(path);
			if (extension == "")
				return false;
			if (_supportedPresentationFiles.Contains(extension))
				return true;
			return false;
		}
		public static bool IsSupportedImageFile(Uri path)
		{
			string extension = GetExtension(path);
			if (extension == "")
				return false;
			if (_supportedImageFiles.Contains(extension))
				return true;
			return false;
		}
		public static bool IsSupportedMediaFile(Uri path)
		{
			string extension = GetExtension(path);
			if (extension == "")
				return false;
			if (_supportedMediaFiles.Contains(extension))
				return true;
			return false;
		}

		public static string ImagesFilter
		{
			get
			{
				string filter = "";
				foreach (string extension in _supportedImageFiles)
				{
					// Each extension adds "*.ext; ", so the pattern keeps a trailing "; ", as in
					// "*.jpg; *.jpeg; ... *.ico; ".
					filter += "*." + extension + "; ";
				}
				return "Image files|" + filter;
			}
		}

		public static string MediaFilter
		{
			get
			{
				string filter = "";
				foreach (string extension in _supportedMediaFiles)
				{
					filter += "*." + extension + "; ";
				}
				return "Media files|" + filter;
			}
		}

		public static string PresentationFilter
		{
			get
			{
				return "Tablet presenter files|*.tpr|XPS files|*.xps|PDF files|*.pdf";
			}
		}


		public static LayerType LayerFromExtension(string extension)
		{
			// Unlike GetExtension, this accepts the extension with or without a leading dot.
			extension = extension.TrimStart('.');
			if (_supportedImageFiles.Contains(extension))
				return LayerType.ImageLayer;
			if (_supportedMediaFiles.Contains(extension))
				return LayerType.MediaLayer;
			// Every presentation extension, pdf and tpr included, maps to XpsLayer.
			if (_supportedPresentationFiles.Contains(extension))
				return LayerType.XpsLayer;
			return LayerType.NotSupported;
		}
	}

}
