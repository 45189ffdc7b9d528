/*
 * Lists layers as 40-pixel rows in the spContent stack panel and keeps at most one row checked as
 * the selection. AddLayer builds a LayerPanelItem per Layer and sends mouse, stylus and touch
 * presses to SelectItem. SelectItem unchecks the previous row, checks the new one and raises the
 * bubbling SelectionChanged event. A row's optional eye button selects that row, then flips its
 * layer's IsVisibleInDualView flag and swaps the icon to match.
 */
using System;
using System.Windows.Controls;
using PresenterCore;
using System.Windows;
using System.Windows.Input;
using System.Collections;

namespace Presenter
{
	public partial class LayerPanel : UserControl
	{
		#region Variables
		/// <summary>
		/// The row currently checked; null until the first selection and again after Clear.
		/// </summary>
		private LayerPanelItem _selectedItem = null;
		#endregion

		#region Properties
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

		public LayerPanelItem SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				SelectItem(value);
			}
		}

		public static RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble,
			typeof(SelectionChangedEventHandler), typeof(LayerPanel));
		#endregion
		
		#region Constructor
		public LayerPanel()
		{
			InitializeComponent();
		}
		#endregion

		#region Methods
		public void AddLayer(Layer layer, bool showButton)
		{
			LayerPanelItem item = new LayerPanelItem(layer);
			item.Height = 40;
			spContent.Children.Add(item);
			// Mouse, stylus and touch all select; when one press arrives by more than one of these
			// paths, the later calls find the row already checked and do nothing.
			item.MouseDown += new MouseButtonEventHandler(item_MouseDown);
            item.StylusDown += new StylusDownEventHandler(item_StylusDown);
            item.TouchDown += new EventHandler<TouchEventArgs>(item_TouchDown);

			if (showButton)
			{
				item.VisibilityButtonClicked += new MouseButtonEventHandler(item_VisibilityButtonClicked);
			}
			else
			{
				item.ButtonVisibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Selecting first makes _selectedItem the clicked row before its flag is flipped; a red
		/// eye means hidden in the dual view, a green eye means shown.
		/// </summary>
		private void item_VisibilityButtonClicked(object sender, MouseButtonEventArgs e)
		{
			SelectItem(sender as LayerPanelItem);
			if (_selectedItem.Layer.IsVisibleInDualView)
			{
				_selectedItem.Layer.IsVisibleInDualView = false;
				_selectedItem.VisibilityImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Presenter;component/Images/red_eye.png"));
			}
			else
			{
				_selectedItem.Layer.IsVisibleInDualView = true;
				_selectedItem.VisibilityImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Presenter;component/Images/green_eye.png"));
			}
		}

		private void SelectItem(LayerPanelItem item)
		{
			// Pressing the row that is already checked raises no event.
			if (!item.IsChecked)
			{
				if (SelectedItem != null)
				{
					SelectedItem.IsChecked = false;
				}

				item.IsChecked = true;
				_selectedItem = item;
				// The added and removed lists are empty; handlers read SelectedItem instead.
				SelectionChangedEventArgs args = new SelectionChangedEventArgs(SelectionChangedEvent, new ArrayList(), new ArrayList());
				this.RaiseEvent(args);
			}
		}

        private void item_TouchDown(object sender, TouchEventArgs e)
        {
            SelectItem(sender as LayerPanelItem);
        }

        private void item_StylusDown(object sender, StylusDownEventArgs e)
        {
            SelectItem(sender as LayerPanelItem);
        }

		private void item_MouseDown(object sender, MouseButtonEventArgs e)
		{
			SelectItem(sender as LayerPanelItem);
		}       

		public UIElementCollection Children
		{
			get
			{
				return spContent.Children;
			}
		}

		/// <summary>
		/// Rows are dropped without raising SelectionChanged.
		/// </summary>
		public void Clear()
		{
			spContent.Children.Clear();
			_selectedItem = null;
		}
		#endregion
	}
}
