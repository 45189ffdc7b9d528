/*
 * Shows a slide's layers as a vertical list of LayerPanelItem rows, and SelectItem keeps at most
 * one of them checked. Mouse, stylus and touch presses on a row all go through SelectItem. It
 * unchecks the previous row, records the new one and raises the bubbling SelectionChanged routed
 * event with empty added and removed lists, so listeners read SelectedItem rather than the event
 * data. The eye button on a row also selects it, then toggles the layer's dual-view visibility and
 * its icon.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Presenter;

namespace Viewer
{
    /// <summary>
    /// Interaction logic for LayerPanel.xaml
    /// </summary>
    public partial class LayerPanel
    {
        /// <summary>
        /// Registered with Bubble routing, so handlers on the panel or any ancestor receive it. The
        /// CLR event below only forwards to AddHandler and RemoveHandler.
        /// </summary>
        public static RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged",
                                                            RoutingStrategy.Bubble,
                                                            typeof(SelectionChangedEventHandler),
                                                            typeof(LayerPanel));

        public event SelectionChangedEventHandler SelectionChanged
        {
            add { this.AddHandler(LayerPanel.SelectionChangedEvent, value); }
            remove { this.RemoveHandler(LayerPanel.SelectionChangedEvent, value); }
        }

        /// <summary>
        /// Backs SelectedItem. Only SelectItem sets it, and Clear resets it to null.
        /// </summary>
        private LayerPanelItem _selectedItem;

        public LayerPanelItem SelectedItem
        {
            get { return _selectedItem; }

            // Assigning takes the same path as a click: an item that is already checked is ignored
            // and raises nothing.
            set { this.SelectItem(value); }
        }

        public LayerPanel()
        {
            InitializeComponent();
        }

        public void AddLayer(PresenterCore.Layer layer)
        {
            // Each row is 40 units tall and gets its four handlers once, when added. Rows live in
            // spContent, whose order is the visual order.
            LayerPanelItem item = new LayerPanelItem(layer);
            item.Height = 40;
            spContent.Children.Add(item);

            item.MouseDown += new MouseButtonEventHandler(item_MouseDown);
            item.StylusDown += new StylusDownEventHandler(item_StylusDown);
            item.TouchDown += new EventHandler<TouchEventArgs>(item_TouchDown);
            item.VisibilityButtonClicked += new MouseButtonEventHandler(item_VisibilityButtonClicked);
        }

        void item_VisibilityButtonClicked(object sender, MouseButtonEventArgs e)
        {
            // Selects the row first, so _selectedItem is the clicked row (and SelectionChanged may
            // already have fired) before its visibility flips. Example: a visible layer becomes
            // hidden and shows the red eye, and a second click restores it with the green eye.
            SelectItem(sender as LayerPanelItem);
            if (_selectedItem.Layer.IsVisibleInDualView)
            {
                _selectedItem.Layer.IsVisibleInDualView = false;
                _selectedItem.VisibilityImage = new BitmapImage(new Uri("pack://application:,,,/Viewer;component/Images/red_eye.png"));
            }
            else
            {
                _selectedItem.Layer.IsVisibleInDualView = true;
                _selectedItem.VisibilityImage = new BitmapImage(new Uri("pack://application:,,,/Viewer;component/Images/green_eye.png"));
            }
        }

        private void SelectItem(LayerPanelItem item)
        {
            // item must be non-null. A row that is already checked returns without raising the
            // event, so clicking the current row again does nothing.
            if (!item.IsChecked)
            {
                if (this.SelectedItem != null)
                {
                    this.SelectedItem.IsChecked = false;
                }

                item.IsChecked = true;
                // The field is set before RaiseEvent so that handlers reading SelectedItem see the
                // new row.
                _selectedItem = item;

                SelectionChangedEventArgs eArgs = new SelectionChangedEventArgs(LayerPanel.SelectionChangedEvent,
                                                                        new ArrayList(),
                                                                        new ArrayList());
                this.RaiseEvent(eArgs);
            }
        }

        void item_TouchDown(object sender, TouchEventArgs e)
        {
            SelectItem(sender as LayerPanelItem);
        }

        void item_StylusDown(object sender, StylusDownEventArgs e)
        {
            SelectItem(sender as LayerPanelItem);
        }

        void item_MouseDown(object sender, MouseButtonEventArgs e)
        {
            SelectItem(sender as LayerPanelItem);
        }

        public UIElementCollection Children
        {
            get { return spContent.Children; }
        }

        /// <summary>
        /// Removes the rows and the selection, so SelectedItem reads null, not a removed
        /// item until the next selection.
        /// </summary>
        public void Clear()
        {
            spContent.Children.Clear();
            _selectedItem = null;
        }
    }
}
