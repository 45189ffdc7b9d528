/*
 * Draws a button as a Border with 5-pixel rounded corners whose background follows the mouse:
 * clear when idle, half-transparent white on hover, solid white while pressed. With CheckOnClick
 * set, each press toggles a checked state that keeps the solid white background through hover and
 * leave. IsChecked sets that state from code and repaints both brushes at once.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;

namespace Presenter
{
	public class RoundedButton : Border
	{
		#region Variables
		/// <summary>
		/// Alpha 0 makes the idle background fully clear; 150 of 255 gives the hover tint.
		/// </summary>
		private Brush _mouseLeaveBrush = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
		private Brush _mouseOverBrush = new SolidColorBrush(Color.FromArgb(150, 255, 255, 255));
		private Brush _mouseDownBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
		/// <summary>
		/// Both border brushes are gray, so the checked state shows only through the background.
		/// </summary>
		private Brush _uncheckedBorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Gray);
		private Brush _checkedBorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Gray);
		private bool _checkOnClick = false;
		private bool _isChecked = false;
		/// <summary>
		/// Gray like the border, so the caption reads on the clear idle and the white pressed
		/// background alike.
		/// </summary>
		private Label _contentLabel = new Label() { Foreground = new SolidColorBrush(System.Windows.Media.Colors.Gray) };
		#endregion
		
		#region Properties

		/// <summary>
		/// The caption, shown in a label that becomes the button's child once set.
		/// </summary>
		public object Content
		{
			get
			{
				return _contentLabel.Content;
			}
			set
			{
				_contentLabel.Content = value;
				this.Child = _contentLabel;
			}
		}

        /// <summary>
        /// When false, presses only flash the background and never change the checked state.
        /// </summary>
        public bool CheckOnClick
        {
            get
            {
                return _checkOnClick;
            }
            set
            {
                _checkOnClick = value;
            }
        }

		public bool IsChecked
		{
			get
			{
				return _isChecked;
			}
			set
			{
                _isChecked = value;

				// Unchecking drops to the clear idle background, not the hover tint, even with the
				// pointer over the button.
				if (value)
				{
					BorderBrush = _checkedBorderBrush;
					this.Background = _mouseDownBrush;
				}
				else
                {
                    BorderBrush = _uncheckedBorderBrush;
					this.Background = _mouseLeaveBrush;
                }
			}
		}
		#endregion
		
		#region Constructor
		public RoundedButton()
		{			
			InitializeComponents();
		}
		#endregion

		#region Methods
		private void InitializeComponents()
		{
			this.CornerRadius = new CornerRadius(5);
			this.BorderThickness = new Thickness(1);
			BorderBrush = _uncheckedBorderBrush;
			Background = _mouseLeaveBrush;
		}

		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);

			if (!_isChecked)
				Background = _mouseLeaveBrush;
		}

		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);
			Background = _mouseDownBrush;
            // The toggle writes the field and border directly and leaves the white background up;
            // OnMouseUp then tints it for hover only if this press unchecked the button.
            if (_isChecked && _checkOnClick)
            {
                BorderBrush = _uncheckedBorderBrush;
                _isChecked = false;
            }
            else if (_checkOnClick)
            {
                BorderBrush = _checkedBorderBrush;
                _isChecked = true;
            }
		}

		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			base.OnMouseUp(e);
			if (!_isChecked)
				Background = _mouseOverBrush;
		}

		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);
			if (!_isChecked)
				Background = _mouseOverBrush;
		}
		#endregion
	}
}
