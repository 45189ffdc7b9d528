/*
 * Holds form-wide static state and small helper objects that carry data into handlers run later.
 * LoadPresentation starts a fresh presentation, loads a .tpr into it, then hooks the loaded
 * layers. JoinHandler listens to the chosen presenter, may open the presentation, hides the join
 * form and restarts the received count before sending a message. ImageLayerReceiver adds an image
 * layer to the selected slide, but only for files under a fixed base directory.
 */
using NetworkingCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Designer
{
    public partial class Main : Form
    {        
        
        /// <summary>
        /// Static, so every Main instance and the nested helpers read and change the same list.
        /// </summary>
        public static List<Poll> pollList = new List<Poll>();
        public static Boolean createMore = true;
        public static List<List<string>> answerToPollList = new List<List<string>>();
        /*
         * REGIONS
         */
        #region VARIABLES

        private delegate void addNewSlideWithId();
        private delegate void changeThread();
        private delegate void removeSlideFromOtherThread();
        private delegate void cht_addNewLayer();
        private delegate void cht_textLayer();
        private delegate void cht_transformLayer();
        private delegate void cht_newPresentation();
        private delegate void ch_removeStroke();
        private delegate void ch_changeTextOfLayer();
        private delegate void ch_deleteLayer();
        private delegate void cht_layerProperties();


        #endregion

        #region DesignerEvents

        /// <summary>
        /// Load needs owner and fInfo set; it replaces the current presentation with a new one
        /// before reading the file into it by its full path.
        /// </summary>
        private sealed class PresentationLoader
        {
            public FileInfo fInfo;
            public Main owner;

            public PresentationLoader()
            {
            }

            public void Load()
            {
                owner.NewPresentation();
                presentationWindow.Presentation.Load(fInfo.FullName);
            }
        }

        /// <summary>
        /// Opens a .tpr into a new presentation and hooks this form's handlers to its layers, as a
        /// dropped .tpr gets them (Main_DragDrop).
        /// </summary>
        private void LoadPresentation(FileInfo fInfo)
        {
            new PresentationLoader { fInfo = fInfo, owner = this }.Load();
            HookLoadedLayers();
        }

        private sealed class JoinHandler
        {
            public Main owner;
            public object sender;
            public EventArgs e;
            public JoinHandler()
            {
            }
            public void OnJoin(object see, EventArgs ea)
            {
                // The selected presenter item is read twice, so it must stay selected until this
                // returns; the open handler gets the sender and args stored on this object.
                owner.r.listenToIP(owner.joinForm.lbPresenters.SelectedItem.ToString());
                if (owner.joinForm.serversContain(owner.joinForm.lbPresenters.SelectedItem.ToString()))
                    owner.btnOpenPresentation_Click(sender, e);
                owner.joinForm.Hide();
                // The presenter resends from its first message on, so the count of the messages
                // passed by before the join (dropped unapplied) starts again.
                owner.r.setLastReceived(-1);
                owner.s.send("0|3|-1");
            }
        }

        private sealed class ImageLayerReceiver
        {
            public List<string> parsedReceivedData;
            public Main owner;

            public ImageLayerReceiver()
            {
            }

            public void AddImageLayer()
            {
                // A name at index 5 such as ..\x.png resolves to C:\x.png, which fails the prefix
                // check, so the method returns without adding a layer.
                string baseDir = Path.GetFullPath("C:\\Test\\");
                string imagePath = Path.GetFullPath(Path.Combine(baseDir, parsedReceivedData[5]));
                if (!imagePath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    return;
                // Index 6 is passed with the image, so the list needs at least seven entries.
                presentationWindow.Presentation.SelectedSlide.AddImageLayer(parsedReceivedData[6], new System.Windows.Media.Imaging.BitmapImage(new Uri(imagePath)));               
            }
        }
        #endregion

    }
}
