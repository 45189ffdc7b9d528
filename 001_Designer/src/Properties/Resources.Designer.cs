namespace Designer.Properties {
    
    
    /// <summary>
    /// The images of the Designer, in the shape of a generated resource class. Written by hand: the
    /// images are the PNG files of src\Resources, embedded as plain resources (named
    /// Designer.Resources.&lt;file&gt;), so the project builds with the dotnet SDK anywhere.
    /// </summary>
    internal class Resources {
        
        internal Resources() {
        }
        
        /// <summary>
        /// Reads the embedded image of that name; each call gives a new Bitmap.
        /// </summary>
        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            using (global::System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Designer.Resources." + name + ".png")) {
                // Bitmap keeps reading its stream, so the image is copied before the stream closes.
                using (global::System.Drawing.Bitmap image = new global::System.Drawing.Bitmap(stream)) {
                    return new global::System.Drawing.Bitmap(image);
                }
            }
        }
        
        /// <summary>
        /// The remove icon of the selected layer's row.
        /// </summary>
        internal static global::System.Drawing.Bitmap delete {
            get {
                return GetBitmap("delete");
            }
        }
        
        /// <summary>
        /// The icon of rows whose layer came from the presenter.
        /// </summary>
        internal static global::System.Drawing.Bitmap minus {
            get {
                return GetBitmap("minus");
            }
        }
        
        /// <summary>
        /// The icon of a layer shown in the dual view.
        /// </summary>
        internal static global::System.Drawing.Bitmap dualviewon {
            get {
                return GetBitmap("dualviewon");
            }
        }
        
        /// <summary>
        /// The icon of a layer hidden in the dual view.
        /// </summary>
        internal static global::System.Drawing.Bitmap dualviewoff {
            get {
                return GetBitmap("dualviewoff");
            }
        }
    }
}
