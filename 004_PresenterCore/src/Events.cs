/*
 * Declares the handler signatures for load progress, thumbnail updates, flick gestures, layer
 * manipulation and layer-added events, plus an enum of error events whose members each carry a
 * title and message as attributes.
 */
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using System.Windows.Input;

namespace PresenterCore
{
	public delegate void LoadProgressChangedHandler(object sender, ProgressChangedEventArgs e);
	public delegate void SlideThumbnailUpdatedHandler(object sender, ThumbnailUpdatedEventArgs e);
	public delegate void FlickGestureDetectedHandler(object sender, FlickGestureEventArgs e);
	public delegate void LayerDeltaManipulationHandler(object sender, ManipulationDeltaEventArgs e);
	public delegate void LayerAddedHandler(object sender, LayerAddedEventArgs e);

	public enum PresenterErrorEvents
	{
		/// <summary>
		/// Both members share the same title, and only the message tells them apart.
		/// </summary>
		[EventTitle("Recognition error")]
		[EventMessage("Recognition library files are missing!")]
		RecognitionLibraryFilesMissing,

		[EventTitle("Recognition error")]
		[EventMessage("Text recognition failed")]
		TextRecognitionFailed
	}
}
