/*
 * Classifies file paths by extension against fixed static lists of image, media, presentation and
 * import formats, and builds file dialog filter strings from those same lists. The three public
 * checks pull the extension out through GetExtension, which turns a few path failures into an
 * empty string so that the check returns false. LayerFromExtension maps a bare extension to the
 * kind of layer that shows it.
 */
using System;
using System.IO;
using System.Linq;

namespace PresenterCore
{
    public static class SupportedFiles
    {
        #region "Public Methods"
        /// <summary>
        /// Matches only the import list, tpr and xps, so a pdf path gives false here even though
        /// LayerFromExtension maps pdf to an XPS layer.
        /// </summary>
        public static bool IsSupportedPresentationFile(Uri path)
        {
            string extension = GetExtension(path);
            if (string.IsNullOrEmpty(extension))
                return false;

            // Contains compares with exact case, so "slides.XPS" yields "XPS" and is rejected.
            return _supportedImportFormats.Contains(extension);
        }

        public static bool IsSupportedImageFile(Uri path)
        {
            string extension = GetExtension(path);
            if (string.IsNullOrEmpty(extension))
                return false;

            return _supportedImageFiles.Contains(extension);
        }

        public static bool IsSupportedMediaFile(Uri path)
        {
            string extension = GetExtension(path);
            if (string.IsNullOrEmpty(extension))
                return false;

            return _supportedMediaFiles.Contains(extension);
        }

        #endregion

        #region "Properties"
        public static string ImagesFilter
        {
            get
            {
                string filter = "";
                // Each extension adds "*.ext; ", giving "Image files|*.jpg; *.jpeg; ... *.ico; "
                // in the description|pattern form used by file dialog filters.
                foreach (var format in _supportedImageFiles)
                    filter += "*." + format + "; ";
                return "Image files|" + filter;
            }
        }

        public static string MediaFilter
        {
            get
            {
                string filter = "";
                foreach (var format in _supportedMediaFiles)
                    filter += "*." + format + "; ";
                return "Media files|" + filter;
            }
        }

        public static string ImportFilter
        {
            get
            {
                return "Tablet presenter files|*.tpr|XPS files|*.xps";
            }
        }

        public static string ExportFilter
        {
            get
            {
                return "Tablet presenter files|*.tpr|XPS files|*.xps|PDF files|*.pdf|PowerPoint 2007 files|*.pptx";
            }
        }

        #endregion

        #region "Private Members"
        private static string GetExtension(Uri path)
        {
            string extension;
            try
            {
                // AbsolutePath is the URI path part, still percent-escaped, such as
                // "/C:/pics/a.png"; Extension then gives ".png" and the dot is trimmed to "png". A
                // name without an extension gives "", so callers return false.
                FileInfo fileInfo = new FileInfo(path.AbsolutePath);
                extension = fileInfo.Extension.TrimStart('.');
            }
            catch (Exception ex)
            {
                // These three failures become an empty extension so callers report the file as
                // unsupported; any other exception propagates to the caller.
                if (ex is PathTooLongException || ex is ArgumentNullException || ex is System.Security.SecurityException)
                {
                    extension = string.Empty;
                }
                else
                {
                    throw;
                }
            }
            return extension;
        }

        /// <summary>
        /// Takes the extension with or without its leading dot, so ".png" and "png" both give
        /// ImageLayer. The lists are tried image, then media, then presentation, and an extension
        /// found in none gives NotSupported.
        /// </summary>
        public static LayerType LayerFromExtension(string extension)
        {
            extension = extension.TrimStart('.');
            if (_supportedImageFiles.Contains(extension))
                return LayerType.ImageLayer;
            else if (_supportedMediaFiles.Contains(extension))
                return LayerType.MediaLayer;
            else if (_supportedPresentationFiles.Contains(extension))
                return LayerType.XpsLayer;
            else
                return LayerType.NotSupported;
        }

        #endregion

        #region "Data Members"
        private static string[] _supportedImageFiles =
        {
            "jpg",
            "jpeg",
            "gif",
            "png",
            "bmp",
            "ico"
        };

        private static string[] _supportedMediaFiles =
        {
            "asf",
            "wma",
            "wmv",
            "wm",
            "asx",
            "wax",
            "wvx",
            "wmx",
            "wpl",
            "dvr-ms",
            "wmd",
            "avi",
            "mpg",
            "mpeg",
            "m1v",
            "mp2",
            "mp3",
            "mpa",
            "mpe",
            "mpv2",
            "mid",
            "midi",
            "rmi",
            "aif",
            "iafc",
            "aiff",
            "au",
            "snd",
            "cda"
        };
        private static string[] _supportedPresentationFiles = 
        {
            "tpr",
            "xps",
            "pdf"
        };
        /// <summary>
        /// Subset of the presentation formats, used by IsSupportedPresentationFile and matching the
        /// patterns in ImportFilter.
        /// </summary>
        private static string[] _supportedImportFormats =
        {
            "tpr",
            "xps"
        };
        #endregion
    }
}
