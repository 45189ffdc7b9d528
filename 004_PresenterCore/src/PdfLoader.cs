using System;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace PresenterCore
{
	class PdfLoader
	{

		public void LoadAsync(Uri xpsFilePath, Presentation presentation)
		{
			// The document is disposed when the block ends, so the pages are only usable inside
			// it.
			using (PdfDocument doc = PdfReader.Open(xpsFilePath.AbsolutePath))
			{
				foreach (PdfPage page in doc.Pages)
				{
				}
			}
		}
	}
}
