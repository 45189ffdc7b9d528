using System;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace PresenterCore
{
	class PdfLoader
	{

		public void Load(Uri pdfFilePath, Presentation presentation)
		{
			// The document is disposed when the block ends, so the pages are only usable inside
			// it.
			using (PdfDocument doc = PdfReader.Open(pdfFilePath.LocalPath))
			{
				int pageNumber = 0;
				foreach (PdfPage page in doc.Pages)
				{
					// Each page goes onto the slide at its position, made when it is not there yet,
					// as XPSLoader does.
					Slide slide = presentation.Slides.Exist(pageNumber) ? presentation[pageNumber] : presentation.AddSlide(false);
					slide.AddPageLayer(new PdfLayer("PDF layer", page, slide));
					pageNumber++;

					double progress = ((double)pageNumber / doc.PageCount) * 100;
					presentation.RaiseEvent(new ProgressChangedEventArgs(Presentation.ProgressChangedEvent, Math.Round(progress)));
					presentation.RaiseEvent(new ThumbnailUpdatedEventArgs(Presentation.SlideThumbnailUpdatedEvent, slide.SlideId));
				}
			}
		}
	}
}
