/*
 * Declares delegate types for text recognition, load progress and thumbnail updates, along with
 * the error events whose titles and messages PresenterLog reads from their attributes.
 */
using System.Windows;
using System.ComponentModel;
namespace PresenterCore
{
    public delegate void TextRecognizedHandler(string text);

    public delegate void LoadProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
    public delegate void SlideThumbnailUpdatedEventHandler(object sender, ThumbnailUpdatedEventArgs e);

    //Add events here
    public enum PresenterErrorEvent
    {
        /// <summary>
        /// Both members share one title and each gives its own message.
        /// </summary>
        [EventTitle("Recognition error")]
        [EventMessage("Recognition library files are missing!")]
        RecognitionLibraryFilesMissing,
        [EventTitle("Recognition error")]
        [EventMessage("Text recognition failed")]
        TextRecognitionFailed
    }

}
