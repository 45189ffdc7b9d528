/*
 * Wraps one PdfSharp page as a slide layer of type PdfLayer, locked against rotation and sized to
 * the default presentation width and height.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xaml;

using PdfSharp.Pdf;

using PresenterCore.Properties;

namespace PresenterCore
{
	public class PdfLayer : Layer
	{
		private PdfPage _page;
		public PdfPage Page
		{
			get
			{
				return _page;
			}
		}

		/// <summary>
		/// Gives an empty name, no page and no parent slide.
		/// </summary>
		public PdfLayer() : this("", null, null)
		{
		}

		public PdfLayer(string name, PdfPage page, Slide parent)
			: base(LayerType.PdfLayer, name, parent)
		{
			IsRotationLocked = true;
			_page = page;
			Width = PresentationCore.Default.DefaultPresentationWidth;
			Height = PresentationCore.Default.DefaultPresentationHeight;
			LayerContent.Width = Width;
			LayerContent.Height = Height;
		}

	}
}
