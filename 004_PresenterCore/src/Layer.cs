using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Windows.Markup;

namespace PresenterCore
{
	/// <summary>
	/// Represents a single layer on a Model.Slide. This is an abstract class
	/// and must be inherited to provide the derived layer any functionality.
	/// </summary>
	public abstract class Layer : Canvas, IDisposable
	{
        /// <summary>
        /// type of a layer
        /// </summary>
		LayerType _type;

        /// <summary>
        /// all the content in the canvas - childrens of the canvas
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public UIElementCollection Children
		{
			get { return base.Children; }
		}

		public int ZIndex
		{
			// The z-index is the Panel attached property and only orders the layer inside its
			// parent panel.
			get { return Panel.GetZIndex(this); }
			set { Panel.SetZIndex(this, value); }
		}
		
		/// <summary>
		/// Indicates the layer transparency.
		/// </summary>
		public double Transparency
		{
			get { return this.Opacity*100; }
			set
			{
				// The value is clamped to 0..100 and mapped onto Opacity 0..1, e.g. 150 gives
				// Opacity 1.0 and 50 gives 0.5.
				if (value > 100) value = 100;
				else if (value < 0) value = 0;
				
				this.Opacity = value / 100;
				// Parent is null until the layer sits in a Slide, so thumbnail updates are skipped
				// while constructing.
				if (this.Parent != null)
					this.Parent.UpdateThumbnail();
			}
		}
		
		// Hidden from XAML: it hides UIElement's read-only IsVisible, which XamlReader could take for
		// it; the Visibility it sets is written instead.
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public bool IsVisible
		{
			get
			{
                // Both Hidden and Collapsed count as invisible, but the setter only ever uses
                // Collapsed, so a hidden layer takes no layout space.
                if (Visibility == Visibility.Collapsed || Visibility == Visibility.Hidden)
                    return false;
                else
                    return true;
			}
			set
			{
				// Returning early keeps the visibility event from firing when nothing changed.
				// This also means constructing with isVisible true raises no event.
				if (this.IsVisible == value) return;
                if (value)
                    this.Visibility = Visibility.Visible;
                else
                    this.Visibility = Visibility.Collapsed;
                RaiseEvent(new RoutedEventArgs(Presentation.LayerVisibilityChangedEvent));
				if (this.Parent != null) this.Parent.UpdateThumbnail();
			}
		}

        bool _isVisibleInDualView = true;
        [CLSCompliant(false)]
		protected bool _isLayerLocked = false;
		public bool IsVisibleInDualView {
            get { return _isVisibleInDualView; }
            set
            {
                // Unlike IsVisible, this raises the event on every set, even when the value does
                // not change.
                _isVisibleInDualView = value;
                RaiseEvent(new RoutedEventArgs(Presentation.LayerDualScreenVisibilityChangedEvent));
            }
		}

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        private bool IsHitTestVisible
        {
            get { return base.IsHitTestVisible; }
            set { base.IsHitTestVisible = value; }
        }

		/// <summary>
		/// Indicates whether this layer is the selected layers or not.       
		/// A selected layer can respond to user interactions such as Mouse, TabletPen, etc.
		/// This interactions are locked in other layers.
		/// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual bool Selected
		{
            // Selection is the same thing as hit testing, so an unselected layer receives no mouse
            // or pen input.
            get { return IsHitTestVisible; }
            set { IsHitTestVisible = value; }
		}

		/// <summary>
		/// Gets or sets the background color of this layer instance.
		/// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Color BackColor
		{
			get
			{
				// The getter needs Background to be a SolidColorBrush, or the cast gives null and
				// the Color access throws. Every constructor sets one.
				return (this.Background as SolidColorBrush).Color;
			}
			set
			{
				this.Background = new SolidColorBrush(value);
				if (this.Parent != null) this.Parent.UpdateThumbnail();
			}
		}

        private int _layerId = 0;

        string _layerName = "";

        /// <summary>
        /// Constructs this layer using name given in 'name' and by fixing other attribtues - Transparency = 100;
        /// IsVisible = true; IsVisibleInDualView = true; Background = Transparent and layer id to HashCode
        /// </summary>
        /// <param name="type">Type of the layer</param>
        /// <param name="name">name given to the layer</param>
        protected Layer(LayerType type, string name)
            :
            this(type, name, 100, true, true)
        {
        }

        /// <summary>
        /// Constructs this layer for the slide given in 'parent', with a blank white content element
        /// as large as that slide; the derived layer may size it otherwise.
        /// </summary>
        /// <param name="type">Type of the layer</param>
        /// <param name="name">name given to the layer</param>
        /// <param name="parent">slide the layer is made for, or null</param>
        protected Layer(LayerType type, string name, Slide parent)
            :
            this(type, name)
        {
            Canvas page = new Canvas();
            page.Background = new SolidColorBrush(Colors.White);
            LayerContent = page;
            if (parent != null)
            {
                LayerContent.Width = parent.Width;
                LayerContent.Height = parent.Height;
            }
        }

        /// <summary>
        /// Constructs this layer using name, transparency, visibility and visibilityindual screens values and by fixing other attribtues - Background = Transparent and layer id to HashCode
        /// </summary>
        /// <param name="type">Type of the layer</param>
        /// <param name="name">name given to the layer</param>
        /// <param name="transparency">transparency of the layer</param>
        /// <param name="isVisible">boolean to indicate whether layer is visible or not</param>
        /// <param name="isVisibleInDualView">boolean to indicate whether the layer is visible in dual view or not</param>
        protected Layer(LayerType type, string name, double transparency, bool isVisible, bool isVisibleInDualView)
        {
            this.LayerType = type;
            LayerName = name;

            Transparency = transparency;
            IsVisible = isVisible;
            IsVisibleInDualView = isVisibleInDualView;

            // Layers start unselected.
            IsHitTestVisible = false;
            this.Background = new SolidColorBrush(Colors.Transparent);

            //setting ismanipulationenbled.
            this.IsManipulationEnabled = true;

            // By default the id is the hash code. setLayerId can replace it.
            _layerId = this.GetHashCode();

        }

        /// <summary>
        /// Constructs this layer using name, transparency, visibility, visibilityindual screens values and layer id and by fixing other attribtues - Background = Transparent
        /// </summary>
        /// <param name="type">Type of the layer</param>
        /// <param name="name">name given to the layer</param>
        /// <param name="transparency">transparency of the layer</param>
        /// <param name="isVisible">boolean to indicate whether layer is visible or not</param>
        /// <param name="isVisibleInDualView">boolean to indicate whether the layer is visible in dual view or not</param>
        /// <param name="layerId">Layer Id of this layer</param>
        protected Layer(LayerType type, string name, double transparency, bool isVisible, bool isVisibleInDualView, int layerId)
        {
            this.LayerType = type;
            LayerName = name;

            Transparency = transparency;
            IsVisible = isVisible;
            IsVisibleInDualView = isVisibleInDualView;

            IsHitTestVisible = false;
            this.Background = new SolidColorBrush(Colors.Transparent);

            //setting ismanipulationenbled.
            this.IsManipulationEnabled = true;

            _layerId = layerId;
        }

        protected Layer()
        {
            IsHitTestVisible = false;
            this.Background = new SolidColorBrush(Colors.Transparent);
            this.IsManipulationEnabled = true;
            _layerId = this.GetHashCode();
        }               

        public int LayerUid
        {
            get { return _layerUid; }
            set { _layerUid = value; }
        }

        private int _layerUid;

		public string LayerName
		{
			get { return _layerName; }
			set { _layerName = value; }
		}

		public LayerType LayerType
		{
			get { return _type; }
            set { _type = value; }
		}

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool _isActionInProgress
        {
            get { return _actionInProgress; }
            set { _actionInProgress = value; }
        }

        #region Rotation, translation and scale

        private double _currentRotation = 0;

        private Point _currentScale = new Point(1.0, 1.0);

        private Point _currentTranslation = new Point(0, 0);

        /// <summary>
        /// Gets the current rotation or rotates the layer content to the given angle.
        /// </summary>
        public double Rotation
        {
            get { return _currentRotation; }
            // The setter passes the difference to Rotate, e.g. from 30 to 90 it rotates by 60.
            set { Rotate(value - _currentRotation); }
        }

        /// <summary>
        /// Gets the current translation or translates the layer content to the given offsets.
        /// </summary>
        public Point Translation
        {
            get { return _currentTranslation; }
            // Like Rotation, the setter passes the difference to Translate, e.g. from 10 to 30 it
            // moves by 20.
            set { Translate(value.X - _currentTranslation.X, value.Y - _currentTranslation.Y); }
        }

        /// <summary>
        /// Rotate the received LayerUI respectively
        /// </summary>
        /// <param name="angle"></param>
        public virtual void Rotate(double angle)
        {
            if (_isRotationLocked)
                return;

            if (this.LayerContent == null) return;
            _currentRotation += angle;

            // RenderTransform must be a MatrixTransform, or this cast throws InvalidCastException.
            // The matrix is a struct copy, so the edited copy is stored back as a new
            // MatrixTransform.
            Matrix matrix = ((MatrixTransform)this.LayerContent.RenderTransform).Matrix;
            // The centre is taken in the content's own coordinates and mapped through the current
            // matrix, so the turn pivots on where the content's centre is now drawn, even after
            // earlier moves or scales.
            Point center = new Point(this.LayerContent.ActualWidth / 2, this.LayerContent.ActualHeight / 2);
            center = matrix.Transform(center);
            matrix.RotateAt(angle, center.X, center.Y);
            this.LayerContent.RenderTransform = new MatrixTransform(matrix);
            if (this.Parent != null) this.Parent.UpdateThumbnail();
        }

        //Sets targeted rotation to LayerContent and updates current rotation to angle using _current rotation
        /// <summary>
        /// Rotates LayerContent to the given absolute angle.
        /// </summary>
        /// <param name="angle"></param>
        public virtual void RotateTo(double angle)
        {
            if (_isRotationLocked)
                return;
            
            if (this.LayerContent == null) return;
            double curAngle = _currentRotation;
            _currentRotation = angle;
            Matrix matrix = ((MatrixTransform)this.LayerContent.RenderTransform).Matrix;
            Point center = new Point(this.LayerContent.ActualWidth / 2, this.LayerContent.ActualHeight / 2);
            center = matrix.Transform(center);
            // Rotating by the new angle and then by minus the old one about the same centre gives
            // a net turn of angle - curAngle, e.g. from 30 to 90 it is +90 then -30, a net +60.
            matrix.RotateAt(angle, center.X, center.Y);
            matrix.RotateAt(-curAngle, center.X, center.Y);
            this.LayerContent.RenderTransform = new MatrixTransform(matrix);
            if (this.Parent != null) this.Parent.UpdateThumbnail();
        }

        /// <summary>
        /// Translates LayerContent (of an UI Point object ) with increasing X by x and increasing Y by y
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void Translate(double x, double y)
        {
            // Translation is blocked by either the layer lock or the position lock, while rotation
            // and scaling check only their own lock.
            if (_isLayerLocked || _isPositionLocked) return;
            if (this.LayerContent == null) return;
            _currentTranslation.X += x;
            _currentTranslation.Y += y;
            Matrix matrix = ((MatrixTransform)this.LayerContent.RenderTransform).Matrix;
            matrix.Translate(x, y);
            this.LayerContent.RenderTransform = new MatrixTransform(matrix);
            if (this.Parent != null) this.Parent.UpdateThumbnail();
        }

        /// <summary>
        /// Returns the current X,Y translation of layer so that there is no need of computating  again to get translated coordinates.
        /// </summary>
        /// <returns></returns>
        public Point getCurrentTranslation()
        {
            return _currentTranslation;
        }                       

        public virtual void TranslateToPoint(double x, double y)
        {
            if (_isLayerLocked || _isPositionLocked) return;
            if (this.LayerContent == null) return;
            _currentTranslation.X = x;
            _currentTranslation.Y = y;
            Matrix matrix = ((MatrixTransform)this.LayerContent.RenderTransform).Matrix;

            // This sets the absolute offset, replacing any offset that earlier rotations or scales
            // about the centre added to the matrix.
            matrix.OffsetX = x;
            matrix.OffsetY = y;
            this.LayerContent.RenderTransform = new MatrixTransform(matrix);
            if (this.Parent != null) this.Parent.UpdateThumbnail();
        }

        /// <summary>
        /// Resets the Scale, Rotation and Translation to initial values - Scale = new Point(1,1)
        /// Rotation = 0
        /// TranslateCoordinates = new Point(0,0)
        /// </summary>
        public void ResetTransformation()
        {
            _currentScale = new Point(1.0, 1.0);
            _currentRotation = 0;
            _currentTranslation = new Point(0, 0);
            // There is no null check here, so the caller must make sure LayerContent is set.
            this.LayerContent.RenderTransform = new MatrixTransform();
            if (this.Parent != null) this.Parent.UpdateThumbnail();

        }
        #endregion
        /// <summary>
        /// Returns the render transform of LayerContent as a MatrixTransform, or null if there is no content; sets the render transform of LayerContent otherwise.
        /// </summary>
        public MatrixTransform ContentRenderTransform
        {
            get
            {
                if (this.LayerContent == null) return null;
                return this.LayerContent.RenderTransform as MatrixTransform;
            }
            set
            {
                if (this.LayerContent == null) return;
                this.LayerContent.RenderTransform = value;
            }
        }

        public int getLayerId()
        {
            return _layerId;
        }

        public void setLayerId(int id)
        {
            _layerId = id;
        }

        public void setScale(Point point)
        {
            _currentScale = point;
        }

        public Point CurrentScale
        {
            get
            {
                return _currentScale;
            }
            set
            {
                // The target is divided by the current scale to get the relative factor, e.g. from
                // 2 to 3 this calls Scale(1.5). A current component of 0 gives an infinite or NaN
                // factor.
                Scale(new Point(value.X / _currentScale.X, value.Y / _currentScale.Y));
            }
        }

        //This function scales the LayerContent from the center position of it.
        public virtual void Scale(Point point)
        {
            if (_isResizeLocked) return;
            if (this.LayerContent == null) return;
            _currentScale.X *= point.X;
            _currentScale.Y *= point.Y;

            Matrix matrix = ((MatrixTransform)this.LayerContent.RenderTransform).Matrix;

            Point center = new Point(this.LayerContent.ActualWidth / 2, this.LayerContent.ActualHeight / 2);
            center = matrix.Transform(center);
            matrix.ScaleAt(point.X, point.Y, center.X, center.Y);
            this.LayerContent.RenderTransform = new MatrixTransform(matrix);
            if (this.Parent != null) this.Parent.UpdateThumbnail();
        }

        //This function scales the LayerContent from the center position of it.
        public virtual void ScaleTo(Point point)
        {
            if (_isResizeLocked) return;
            if (this.LayerContent == null) return;

            double curScalingX = 1.0 / _currentScale.X;
            double curScalingY = 1.0 / _currentScale.Y;

            _currentScale.X = point.X;
            _currentScale.Y = point.Y;

            Matrix matrix = ((MatrixTransform)this.LayerContent.RenderTransform).Matrix;

            Point center = new Point(this.LayerContent.ActualWidth / 2, this.LayerContent.ActualHeight / 2);
            center = matrix.Transform(center);
            // Scaling by the target and then by the inverse of the current scale gives a net
            // factor of target / current, e.g. from 2 to 3 it is 3 * 0.5 = 1.5. A current scale of
            // 0 makes the inverse infinite.
            matrix.ScaleAt(point.X, point.Y, center.X, center.Y);

            matrix.ScaleAt(curScalingX, curScalingY, center.X, center.Y);

            this.LayerContent.RenderTransform = new MatrixTransform(matrix);
            if (this.Parent != null) this.Parent.UpdateThumbnail();
        }

        public void Dispose()
        {
            // No unmanaged resources yet, no need of finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                // Setting the content to null takes the content child off the canvas.
                this.LayerContent = null;
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public FrameworkElement LayerContent
        {
            get
            {
                // The layer keeps its content as its first child. The setter removes index 0 and
                // appends, so the content stays first only while the layer has a single child.
                // Setting null just removes the content.
                if (Children.Count == 0) return null;
                return Children[0] as FrameworkElement;
            }
            set
            {
                if (Children.Count > 0)
                {
                    Children.RemoveAt(0);
                }

                if (value != null)
                    Children.Add(value);
            }
        }

        /// <summary>
        /// flag to indicate whether layer is created locally or through communication
        /// </summary>
        bool _isCreatedLocally = true;

        bool _isPositionLocked = false;
        bool _isRotationLocked = false;
        bool _isResizeLocked = false;

        /// <summary>
        /// boolean to identify if the action started locally or through communication
        /// true - action started locally
        /// false - action started through communication.
        /// </summary>
        bool _actionInProgress = false;
        public bool CreatedLocally
        {
            get
            {
                return _isCreatedLocally;
            }
        }

        public void setCreatedLocally(bool value)
        {
            _isCreatedLocally = value;
        }

        public bool IsPositionLocked
        {
            get
            {
                return _isPositionLocked;
            }
            set
            {
                _isPositionLocked = value;
            }
        }

        public bool IsRotationLocked
        {
            get
            {
                return _isRotationLocked;
            }
            set
            {
                _isRotationLocked = value;
            }
        }

        public bool IsResizeLocked
        {
            get
            {
                return _isResizeLocked;
            }
            set
            {
                _isResizeLocked = value;
            }
        }

        /// <summary>
        /// retrieve the parent of the Layer i.e. the slide where layer is used
        /// </summary>
        public Slide Parent
        {
            get
            {
                // This uses the visual parent, so it returns null when the layer is not directly
                // inside a Slide. It hides the inherited logical Parent.
                return VisualTreeHelper.GetParent(this) as Slide;
            }
        }
        /// <summary>
        /// indicates whether the layer is locked so that its co-ordinates won't change.
        /// </summary>
        public bool Locked
        {
            get
            {
                return _isLayerLocked;
            }
        }

        public Layer Clone()
        {
            // XamlWriter serializes the layer together with its children, so the copy gets its own
            // content element. XamlReader can only load it back if the concrete type has a public
            // parameterless constructor.
            string serializeXAML = XamlWriter.Save(this);  // This object serialized      
            // To create a "deep" copy
            using (StringReader stringReader = new StringReader(serializeXAML))
            {
                using (XmlReader xmlReader = XmlReader.Create(stringReader))
                {
                    // The id is set through methods rather than a property, so it is not in the
                    // XAML. The copy gets whatever id its constructor assigns, and it has no
                    // parent until it is added to a slide.
                    Layer copiedLayer = (Layer)XamlReader.Load(xmlReader);
                    // Rotation, Translation and CurrentScale, set by XamlReader, turn, move and
                    // scale the copy's content once more; it takes this content's matrix again.
                    copiedLayer.ContentRenderTransform = ContentRenderTransform;
                    return copiedLayer;
                }
            }
        }

    }
}
