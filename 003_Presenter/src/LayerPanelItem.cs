using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PresenterCore;

namespace Presenter
{
	/// <summary>
	/// One row of the LayerPanel: the layer's name and, on the right, the eye button that shows
	/// whether the layer appears on the audience screen.
	/// </summary>
	public class LayerPanelItem : Border
	{
		#region Variables
		private Layer _layer;
		private bool _isChecked = false;
		private Grid _grid = new Grid();
		private Label _nameLabel = new Label();
		private Image _visibilityButton = new Image();
		/// <summary>
		/// Rows are dark and translucent, the checked row is lighter, so both read on a black
		/// window and over a slide.
		/// </summary>
		private Brush _uncheckedBrush = new SolidColorBrush(Color.FromArgb(150, 0, 0, 0));
		private Brush _checkedBrush = new SolidColorBrush(Color.FromArgb(200, 90, 90, 90));
		#endregion

		#region Properties
		/// <summary>
		/// Raised with this row as sender when the eye button is pressed.
		/// </summary>
		public event MouseButtonEventHandler VisibilityButtonClicked;

		public Layer Layer
		{
			get
			{
				return _layer;
			}
		}

		/// <summary>
		/// Setting this raises no event; LayerPanel keeps one row checked.
		/// </summary>
		public bool IsChecked
		{
			get
			{
				return _isChecked;
			}
			set
			{
				_isChecked = value;
				this.Background = value ? _checkedBrush : _uncheckedBrush;
			}
		}

		public Visibility ButtonVisibility
		{
			get
			{
				return _visibilityButton.Visibility;
			}
			set
			{
				_visibilityButton.Visibility = value;
			}
		}

		public ImageSource VisibilityImage
		{
			get
			{
				return _visibilityButton.Source;
			}
			set
			{
				_visibilityButton.Source = value;
			}
		}
		#endregion

		#region Constructor
		public LayerPanelItem(Layer layer)
		{
			_layer = layer;
			InitializeComponents();
		}
		#endregion

		#region Methods
		private void InitializeComponents()
		{
			this.CornerRadius = new CornerRadius(5);
			this.BorderThickness = new Thickness(1);
			this.BorderBrush = new SolidColorBrush(Colors.Gray);
			this.Margin = new Thickness(2);
			this.Background = _uncheckedBrush;

			_grid.ColumnDefinitions.Add(new ColumnDefinition());
			_grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

			_nameLabel.Content = _layer.LayerName;
			_nameLabel.Foreground = new SolidColorBrush(Colors.White);
			_nameLabel.VerticalAlignment = VerticalAlignment.Center;
			Grid.SetColumn(_nameLabel, 0);

			// The eye starts as the layer's dual view state: green shown, red hidden.
			_visibilityButton.Width = 32;
			_visibilityButton.Height = 32;
			_visibilityButton.Margin = new Thickness(4);
			_visibilityButton.Source = new BitmapImage(new Uri(_layer.IsVisibleInDualView
				? "pack://application:,,,/Presenter;component/Images/green_eye.png"
				: "pack://application:,,,/Presenter;component/Images/red_eye.png"));
			_visibilityButton.MouseDown += new MouseButtonEventHandler(visibilityButton_MouseDown);
			Grid.SetColumn(_visibilityButton, 1);

			_grid.Children.Add(_nameLabel);
			_grid.Children.Add(_visibilityButton);
			this.Child = _grid;
		}

		private void visibilityButton_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (VisibilityButtonClicked != null)
				VisibilityButtonClicked(this, e);
		}
		#endregion
	}
}
