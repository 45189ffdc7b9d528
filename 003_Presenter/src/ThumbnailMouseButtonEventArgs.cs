/*
 * Carries a thumbnail click through WPF event routing: the clicked Thumbnail's ID and the original
 * mouse arguments, so handlers can read which button was released.
 */
using System.Windows;
using System.Windows.Input;

namespace Presenter
{
	public class ThumbnailMouseButtonEventArgs : RoutedEventArgs
	{
		#region Variables
		private int _id = -1;
		private MouseButtonEventArgs _args;
		#endregion

		#region Properties
		public MouseButtonEventArgs MouseButtonArgs
		{
			get
			{
				return _args;
			}
			set
			{
				_args = value;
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
		/// <summary>
		/// The routed event passed in becomes the RoutedEvent of these arguments.
		/// </summary>
		public ThumbnailMouseButtonEventArgs(RoutedEvent evnt, MouseButtonEventArgs args, int id) : base(evnt)
		{
			_id = id;
			_args = args;
		}
		#endregion	
	}

	/// <summary>
	/// Handler of ThumbnailStrip.ThumbnailMouseClick.
	/// </summary>
	public delegate void ThumbnailMouseClickEventHandler(object sender, ThumbnailMouseButtonEventArgs e);
}
