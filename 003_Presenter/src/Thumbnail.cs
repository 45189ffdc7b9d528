/*
 * Shows one slide image as the background of a Border, with a label on top that starts out as the
 * one-based number of its zero-based ID.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Presenter
{
	public sealed class Thumbnail : Border
	{
		#region Variables
		private Label _thumbnailLabel = new Label();
		/// <summary>
		/// -1 marks no slide; the parameterless constructor keeps it, so that label reads 0.
		/// </summary>
		private int _id = -1;
		#endregion
		
		#region Properties

		public BitmapSource ThumbnailImage
		{
			get
			{
				return (this.Background as ImageBrush).ImageSource as BitmapSource;
			}
			set
			{
				this.Background = new ImageBrush(value);
			}
		}

		/// <summary>
		/// ThumbnailStrip renumbers by parsing this text as an integer, so it must stay a whole
		/// number.
		/// </summary>
		public string ThumbnailText
		{
			get
			{
				return _thumbnailLabel.Content as string;
			}
			set
			{
				_thumbnailLabel.Content = value;
			}
		}

		public double FontSize
		{
			get
			{
				return _thumbnailLabel.FontSize;
			}
			set
			{
				_thumbnailLabel.FontSize = value;
			}
		}

		public HorizontalAlignment HorizontalTextAlignment
		{
			get
			{
				return _thumbnailLabel.HorizontalAlignment;
			}
			set
			{
				_thumbnailLabel.HorizontalAlignment = value;
			}
		}

		public VerticalAlignment VerticalTextAlignment
		{
			get
			{
				return _thumbnailLabel.VerticalAlignment;
			}
			set
			{
				_thumbnailLabel.VerticalAlignment = value;
			}
		}

		public int ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		#endregion
		
		#region Constructor
		public Thumbnail() : this(-1, null)
		{
		}


		public Thumbnail(int id, BitmapSource source)
		{
			_id = id;
			this.Background = new ImageBrush(source);
			this.Child = _thumbnailLabel;			
			// For example ID 4 is labeled 5; changing ID afterwards leaves the label as it was.
			_thumbnailLabel.Content = (id+1).ToString();
		}
		#endregion
	}
}
