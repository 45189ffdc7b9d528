using System;
using System.IO;
using System.Windows.Documents;
using System.Windows.Xps.Packaging;
using System.Windows;

namespace PresenterCore
{
    /// <summary>
    /// Loads every page of an XPS file into the presentation, one slide per page, filling slides as
    /// the paginator reports each page.
    /// </summary>
    class XPSLoader
    {
        private Presentation _presentation;
        private int _totalPages;
        // The pages are read from the document after LoadAsync returns, so the last page to come
        // in closes it.
        private XpsDocument _xpsDocument;
        private int _loadedPages;

        public void LoadAsync(Uri xpsFilePath, Presentation presentation)
        {
            _presentation = presentation;

            // load xps
            try
            {
                XpsDocument xpsDocument = new XpsDocument(xpsFilePath.LocalPath, FileAccess.Read);
                _xpsDocument = xpsDocument;
                {
                    // get fixed document sequence and document paginator from xps
                    FixedDocumentSequence fixedDoc = xpsDocument.GetFixedDocumentSequence();
                    DocumentPaginator paginator = fixedDoc.DocumentPaginator;

                    // capture the event
                    paginator.GetPageCompleted += new GetPageCompletedEventHandler(paginator_GetPageCompleted);

                    // get total pages and start loading
                    _totalPages = paginator.PageCount;
                    // Slides for all pages are created before any completion handler indexes them
                    // by page number.
                    for (int i = 0; i < _totalPages; i++)
                    {
                        Slide newSlide = null;

                        // create a new slides if it is not yet available
                        if (!_presentation.Slides.Exist(i))
                        {
                            newSlide = _presentation.AddSlide(false);
                            // The new slide gets a thumbnail while still empty; it is refreshed
                            // again when its page arrives.
                            newSlide.UpdateThumbnail();
                        }
                        else
                        {
                            newSlide = presentation[i];
                        }

                        // start the loading which will return by the "GetPageCompleted" event
                        paginator.GetPageAsync(i, i);
                    }
                    // No page comes in for a file without pages.
                    if (_totalPages == 0)
                        xpsDocument.Close();
                }
            }
            catch (Exception ex)
            {
                // A document opened before the failure is closed, as no page may come in.
                if (_xpsDocument != null)
                    _xpsDocument.Close();
                // Only malformed files get a message box; every other exception propagates.
                if (ex is FileFormatException)
                {
                    MessageBox.Show("Error loading XPS file", "Loading error", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    throw;
                }
            }
        }

        private void paginator_GetPageCompleted(object sender, GetPageCompletedEventArgs e)
        {
            _presentation[e.PageNumber].AddXpsLayer("XPS layer", e.DocumentPage);

            // raise the ChangedEvent which will be captured by the presentation
            double progress = ((double)(e.PageNumber + 1) / _totalPages) * 100; 
            ProgressChangedEventArgs args = new ProgressChangedEventArgs(
                        Presentation.ProgressChangedEvent, Math.Round(progress));
            _presentation.RaiseEvent(args); 
            
            // raise the GenerateThumbnailEvent
            ThumbnailUpdatedEventArgs thumbnailArgs = new ThumbnailUpdatedEventArgs(
                Presentation.SlideThumbnailUpdatedEvent, _presentation[e.PageNumber].SlideId);
            _presentation.RaiseEvent(thumbnailArgs); 

            _loadedPages++;
            if (_loadedPages == _totalPages)
                _xpsDocument.Close();
        }
    }
}
