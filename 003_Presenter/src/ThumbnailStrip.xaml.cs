/*
 * Lays out slide thumbnails side by side in the spThumbnails panel, which sits in the second
 * column of grid grBase and scrolls by shifting its left margin. Thumbnails are found by ID, not
 * by position, and the selected one is drawn with the selection brush. Styling setters store a
 * value and apply it to the existing thumbnails, and AddThumbnail copies the stored values to new
 * ones. Thumbnails take the panel height at a 4:3 aspect, and the panel's width is kept as their
 * total width plus margins for scrolling.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Collections;
using System;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Presenter
{
	public partial class ThumbnailStrip : UserControl
	{
		#region Variables
		/// <summary>
		/// -1 means nothing is selected; FindById then returns null.
		/// </summary>
		private int _selectedId = -1;
		private double _fontSize = 12;
		private Brush _thumbnailBorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Black);
		private Brush _thumbnailSelectionBrush = new SolidColorBrush(System.Windows.Media.Colors.Red);
		private CornerRadius _thumbnailCornerRadius = new CornerRadius();
		private Thickness _thumbnailBorderThickness = new Thickness(1);
		private Thickness _thumbnailMargin = new Thickness(3);
		private HorizontalAlignment _horizontalTextAlignment = HorizontalAlignment.Center;
		private VerticalAlignment _verticalTextAlignment = VerticalAlignment.Center;
		#endregion

		#region Properties
		public Brush ThumbnailBorderBrush
		{
			get
			{
				return _thumbnailBorderBrush;
			}
			set
			{
				_thumbnailBorderBrush = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.BorderBrush = value;
				}				
				// The selected thumbnail keeps its selection brush.
				if (SelectedItem != null)
					SelectedItem.BorderBrush = _thumbnailSelectionBrush;
			}
		}

		public event SelectionChangedEventHandler SelectionChanged
		{
			add
			{
				this.AddHandler(SelectionChangedEvent, value);
			}
			remove
			{
				this.RemoveHandler(SelectionChangedEvent, value);
			}
		}

		public static readonly RoutedEvent ThumbnailMouseClickEvent = EventManager.RegisterRoutedEvent("ThumbnailMouseClick", RoutingStrategy.Bubble, typeof(ThumbnailMouseClickEventHandler), typeof(ThumbnailStrip));
		
		public event ThumbnailMouseClickEventHandler ThumbnailMouseClick
		{
			add
			{
				this.AddHandler(ThumbnailMouseClickEvent, value);
			}
			remove
			{
				this.RemoveHandler(ThumbnailMouseClickEvent, value);
			}
		}

		public Thumbnail SelectedItem
		{
			get
			{
				return FindById(_selectedId);
			}

			set
			{
				if (SelectedItem != null)
				{
					// With zero thickness the selection adds its own border, so the outgoing
					// thumbnail goes back to zero.
					if (_thumbnailBorderThickness == new Thickness(0))
					{
						SelectedItem.BorderThickness = _thumbnailBorderThickness;
					}

					SelectedItem.BorderBrush = _thumbnailBorderBrush;
				}

				// The new item is looked up again by this ID, so value must have an ID present in
				// the strip.
				_selectedId = value.ID;

				if (_thumbnailBorderThickness == new Thickness(0))
				{				
					SelectedItem.BorderThickness = new Thickness(3);
				}
					
				SelectedItem.BorderBrush = _thumbnailSelectionBrush;
				// Raised on every set, even when the same thumbnail is chosen again.
				SelectionChangedEventArgs eargs = new SelectionChangedEventArgs(SelectionChangedEvent, new ArrayList(), new ArrayList());

				this.RaiseEvent(eargs);
			}
		}

		public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble,
			typeof(SelectionChangedEventHandler), typeof(ThumbnailStrip));

		/// <summary>
		/// The index is an ID, not a position: after ID 2 is removed, strip[2] returns null.
		/// </summary>
		public Thumbnail this[int index]
		{
			get
			{
				return FindById(index);
			}
		}

		/// <summary>
		/// Linear scan; the first match wins if IDs repeat.
		/// </summary>
		public Thumbnail FindById(int id)
		{
			foreach (Thumbnail t in spThumbnails.Children)
			{
				if (t.ID == id)
					return t;
			}

			return null;
		}

		/// <summary>
		/// This setter leaves the current selection's border as it is; the new brush shows on the
		/// next selection.
		/// </summary>
		public Brush SelectionBrush
		{
			get
			{
				return _thumbnailSelectionBrush;
			}
			set
			{
				_thumbnailSelectionBrush = value;
			}
		}

		public double LabelFontSize
		{
			get
			{
				return _fontSize;
			}
			set
			{
				_fontSize = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.FontSize = value;
				}
			}
		}

		public CornerRadius ThumbnailCornerRadius
		{
			get
			{
				return _thumbnailCornerRadius;
			}
			set
			{
				_thumbnailCornerRadius = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.CornerRadius = value;
				}
			}
		}

		public Thickness ThumbnailMargin
		{
			get
			{
				return _thumbnailMargin;
			}
			set
			{
				_thumbnailMargin = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.Margin = value;
				}
			}
		}

		/// <summary>
		/// The selected thumbnail is included, so with zero thickness its 3-pixel selection border
		/// is replaced until the next selection.
		/// </summary>
		public Thickness ThumbnailBorderThickness
		{
			get
			{
				return _thumbnailBorderThickness;
			}
			set
			{
				_thumbnailBorderThickness = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.BorderThickness = value;
				}
			}
		}

		public HorizontalAlignment HorizontalTextAlignment
		{
			get
			{
				return _horizontalTextAlignment;
			}
			set
			{
				_horizontalTextAlignment = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.HorizontalTextAlignment = value;
				}
			}
		}

		public VerticalAlignment VerticalTextAlignment
		{
			get
			{
				return _verticalTextAlignment;
			}
			set
			{
				_verticalTextAlignment = value;

				foreach (Thumbnail child in this.spThumbnails.Children)
				{
					child.VerticalTextAlignment = value;
				}
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Counts labels down by one for consecutive IDs from startID until an ID is missing,
		/// leaving the IDs themselves unchanged. For example after ID 2 is removed from IDs 0 to 4,
		/// thumbnails 3 and 4 go from labels 4 and 5 to 3 and 4.
		/// </summary>
		private void UpdateNumbers(int startID)
		{
			Thumbnail thumb;

			while ((thumb = FindById(startID)) != null)
			{
				int number = Convert.ToInt32(thumb.ThumbnailText);
				thumb.ThumbnailText = (--number).ToString();
				startID++;
			}
		}
		#endregion

		#region Constructor
		public ThumbnailStrip()
		{
			InitializeComponent();
		}
		#endregion

		public bool RemoveThumbnail(int id)
		{
			Thumbnail thumb = FindById(id);

			if (thumb != null)
			{
				this.spThumbnails.Children.Remove(thumb);
				// The strip gives back the width the thumbnail took when it was sized.
				spThumbnails.Width -= thumb.Width + ThumbnailMargin.Left + ThumbnailMargin.Right;
				// If the removed thumbnail was selected, SelectedItem becomes null, since its ID
				// is no longer found.
				UpdateNumbers(thumb.ID + 1);

				return true;
			}
			else
			{
				return false;
			}
		}

		public void AddThumbnail(int id, BitmapSource source)
		{
			Thumbnail thumb = new Thumbnail(id, source);

			thumb.Margin = _thumbnailMargin;
			thumb.BorderBrush = _thumbnailBorderBrush;
			thumb.BorderThickness = _thumbnailBorderThickness;
			thumb.HorizontalTextAlignment = _horizontalTextAlignment;
			thumb.VerticalTextAlignment = _verticalTextAlignment;
			thumb.CornerRadius = _thumbnailCornerRadius;
			thumb.FontSize = _fontSize;

			thumb.MouseUp += new MouseButtonEventHandler(thumb_MouseUp);
			
			this.spThumbnails.Children.Add(thumb);

			// Before the first layout ActualHeight is 0, so the thumbnail stays unsized until
			// OnRenderSizeChanged. Example: a 96-pixel panel with 3-pixel margins gives 90 by 120,
			// and the panel grows by 126.
			if (this.spThumbnails.ActualHeight != 0)
			{
				thumb.Height = this.spThumbnails.ActualHeight - ThumbnailMargin.Top - ThumbnailMargin.Bottom;
				thumb.Width = (this.spThumbnails.ActualHeight - ThumbnailMargin.Top - ThumbnailMargin.Bottom) / 3 * 4;
				spThumbnails.Width += thumb.Width + ThumbnailMargin.Left + ThumbnailMargin.Right;
			}
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			// Width is rebuilt from zero because every thumbnail is resized to the new height.
			spThumbnails.Width = 0;

			foreach (Thumbnail t in spThumbnails.Children)
			{
				t.Height = this.spThumbnails.ActualHeight - ThumbnailMargin.Top - ThumbnailMargin.Bottom;
				t.Width = (this.spThumbnails.ActualHeight - ThumbnailMargin.Top - ThumbnailMargin.Bottom) / 3 * 4;
				spThumbnails.Width += t.Width + ThumbnailMargin.Left + ThumbnailMargin.Right;
			}
		}

		private void thumb_MouseUp(object sender, MouseButtonEventArgs e)
		{
			// Only a left-button release selects, but every button raises ThumbnailMouseClick with
			// the thumbnail's ID.
			if (e.ChangedButton == MouseButton.Left)
				this.SelectedItem = (sender as Thumbnail);

			ThumbnailMouseButtonEventArgs eargs = new ThumbnailMouseButtonEventArgs(ThumbnailMouseClickEvent, e, (sender as Thumbnail).ID);
			this.RaiseEvent(eargs);
		}

		/// <summary>
		/// When the strip is scrolled and the column has grown past the panel's visible end, the
		/// margin moves right by the gap so no empty space opens after the last thumbnail.
		/// </summary>
		private void grBase_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (this.spThumbnails.Margin.Left < 0)
			{
				double totalWidth = this.spThumbnails.ActualWidth + this.spThumbnails.Margin.Left;
				double diff = grBase.ColumnDefinitions[1].ActualWidth - totalWidth;

				if (diff > 0)
				{
					this.spThumbnails.Margin = new Thickness(this.spThumbnails.Margin.Left + diff, 0, 0, 0);
				}
			}

		}

		/// <summary>
		/// Scrolls by one thumbnail width, or by less when fewer pixels remain hidden. A 1000-wide
		/// panel at margin -200 in a 600-wide column gives diff 200, so a 120 step moves the margin
		/// to -320, and the next press moves it by the remaining 80.
		/// </summary>
		private void btnNext_MouseDown(object sender, RoutedEventArgs e)
		{
			if (this.spThumbnails.Children.Count == 0)
				return;

			if (grBase.ColumnDefinitions[1].ActualWidth < this.spThumbnails.ActualWidth)
			{
				double step = (this.spThumbnails.Children[0] as Thumbnail).ActualWidth;
				double diff = this.spThumbnails.ActualWidth - grBase.ColumnDefinitions[1].ActualWidth + this.spThumbnails.Margin.Left;

				if (diff > step)
				{
					this.spThumbnails.Margin = new Thickness(this.spThumbnails.Margin.Left - step, 0, 0, 0);
				}
				else
				{
					this.spThumbnails.Margin = new Thickness(this.spThumbnails.Margin.Left - diff, 0, 0, 0);
				}
			}
		}

		/// <summary>
		/// Scrolls back by one thumbnail width, stopping at margin 0; diff is how far the panel is
		/// already shifted.
		/// </summary>
		private void btnPrev_MouseDown(object sender, RoutedEventArgs e)
		{
			if (this.spThumbnails.Children.Count == 0)
				return;

			if (grBase.ColumnDefinitions[1].ActualWidth < this.spThumbnails.ActualWidth)
			{
				double step = (this.spThumbnails.Children[0] as Thumbnail).ActualWidth;
				double diff = -1 * this.spThumbnails.Margin.Left;

				if (diff > step)
				{					
					this.spThumbnails.Margin = new Thickness(this.spThumbnails.Margin.Left + step, 0, 0, 0);
				}
				else
				{					
					this.spThumbnails.Margin = new Thickness(0, 0, 0, 0);
				}
			}
		}
	}
}
