/*
 * Describes one AutoCAD command: its name, command string, description, whether a ribbon button
 * should be created, and an icon stored as BMP bytes. The constructors differ in whether name and
 * description default to the command string and whether a bitmap is supplied. Two of the three
 * overloads without a bitmap load the default icon through SetEmptyImage.
 */
using System.Linq;
using QuaroZo.Properties;

namespace QuaroZo.ToolMain
{
    class CommandInfo
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Command;
        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Built from the current fields on every read. Example: description Export and command
        /// QEXP give -&gt; Export: "QEXP".
        /// </summary>
        public string LoadMessage
        {
            get
            {
                return "-> " + _Description + ": \"" + _Command + "\"";
            }
        }

        private bool _CreateRibbonButton = false;
        public bool CreateRibbonButton
        {
            get { return _CreateRibbonButton; }
            set { _CreateRibbonButton = value; }
        }

        /// <summary>
        /// The constructors always store BMP-encoded bytes here, whatever format the source bitmap
        /// had.
        /// </summary>
        private byte[] _ImageData;
        public byte[] ImageData
        {
            get { return _ImageData; }
            set { _ImageData = value; }
        }

        #region Konstruktoren
        //ohne Beschreibung und Name
        public CommandInfo(string _cmd, bool _CreateButton)
        {
            // Command, description and name all take the command string. This overload leaves
            // ImageData null because it gets no bitmap and does not call SetEmptyImage.
            _Command = _cmd;
            _Description = _cmd;
            _Name = _cmd;
            _CreateRibbonButton = _CreateButton;
        }

        //ohne Beschreibung und Name, aber mit Bild
        public CommandInfo(string _cmd, bool _CreateButton, System.Drawing.Bitmap _img)
        {
            _Command = _cmd;
            _Description = _cmd;
            _Name = _cmd;
            _CreateRibbonButton = _CreateButton;

            System.IO.MemoryStream _stream = new System.IO.MemoryStream();
            // The bitmap is re-encoded as BMP into memory and its bytes are copied out with
            // ToArray, so the stored data no longer depends on the Bitmap object.
            _img.Save(_stream, System.Drawing.Imaging.ImageFormat.Bmp);
            _ImageData = _stream.ToArray();
        }

        //ohne Name
        public CommandInfo(string _cmd, string _beschreibung, bool _CreateButton)
        {
            // Name falls back to the command string, and only the description is supplied
            // separately.
            _Name = _cmd;
            _Command = _cmd;
            _Description = _beschreibung;
            _CreateRibbonButton = _CreateButton;
            SetEmptyImage();
        }

        //ohne Name mit Bild
        public CommandInfo(string _cmd, string _beschreibung, bool _CreateButton, System.Drawing.Bitmap _img)
        {
            _Name = _cmd;
            _Command = _cmd;
            _Description = _beschreibung;
            _CreateRibbonButton = _CreateButton;

            System.IO.MemoryStream _stream = new System.IO.MemoryStream();
            _img.Save(_stream, System.Drawing.Imaging.ImageFormat.Bmp);
            _ImageData = _stream.ToArray();
        }

        //voll
        public CommandInfo(string _cmd, string _beschreibung, string _name, bool _CreateButton)
        {
            _Name = _name;
            _Command = _cmd;
            _Description = _beschreibung;
            _CreateRibbonButton = _CreateButton;
            SetEmptyImage();
        }

        //voll mit Bild
        public CommandInfo(string _cmd, string _beschreibung, string _name, bool _CreateButton, System.Drawing.Bitmap _img)
        {
            _Name = _name;
            _Command = _cmd;
            _Description = _beschreibung;
            _CreateRibbonButton = _CreateButton;

            System.IO.MemoryStream _stream = new System.IO.MemoryStream();
            _img.Save(_stream, System.Drawing.Imaging.ImageFormat.Bmp);
            _ImageData = _stream.ToArray();
        }
        #endregion

        //Bild auf blanko setzen
        private void SetEmptyImage()
        {
            // The default icon comes from the project resources and is encoded the same way as a
            // supplied bitmap, so consumers always see one format.
            System.Drawing.Bitmap _defaultImage = Properties.Resources.cmdIcon;
            System.IO.MemoryStream _stream = new System.IO.MemoryStream();
            _defaultImage.Save(_stream, System.Drawing.Imaging.ImageFormat.Bmp);
            _ImageData = _stream.ToArray();
        }
    }
}
