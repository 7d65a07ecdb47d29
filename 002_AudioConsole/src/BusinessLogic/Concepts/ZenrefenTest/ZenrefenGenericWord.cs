/*
 * Abstract word for the ZENREFEN test, carrying an ID, text, ordering position, visibility flag
 * and two images. SetImages loads a full image and a miniature from a language-specific folder
 * beside the executing assembly. DisposeImages releases those images. CompareTo orders words by
 * Position, so arrays of words can be sorted into position order.
 */
using System;

using System.Reflection;
using System.Drawing;
using System.IO;

namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    public abstract class ZenrefenGenericWord : IComparable
    {
        private int wordID;
        public int ID { get { return wordID; } set { wordID = value; } }

        private string wordText;
        public string Text { get { return wordText; } set { wordText = value; } }

        private short wordPosition;
        public short Position { get { return wordPosition; } set { wordPosition = value; } }

        private System.Drawing.Image wordImage;
        public System.Drawing.Image Image { get { return wordImage; } set { wordImage = value; } }

        private System.Drawing.Image wordMiniature;
        public System.Drawing.Image Miniature { get { return wordMiniature; } set { wordMiniature = value; } }

        private bool isVisible;
        public bool Visible { get { return isVisible; } set { isVisible = value; } }

        /// <summary>
        /// If either file is missing, both properties end up null; any other exception from
        /// Image.FromFile reaches the caller.
        /// </summary>
        public void SetImages(string testLanguage)
        {
            try
            {
                string imageExtension = ".png";
                // The system's separator: Image.FromFile hands libgdiplus its path unmapped (Mono).
                char sep = Path.DirectorySeparatorChar;
                string imagesFolderPath = sep + "ZENREFEN" + sep + string.Format("skt_{0}", testLanguage) + sep;
                string ApplicationBasePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Text is used verbatim as the file name: language "en" and text "cat" give <exe
                // folder>\ZENREFEN\skt_en\cat.png and cat_mini.png.
                string imageFullFileName = ApplicationBasePath + imagesFolderPath + this.Text + imageExtension;
                string miniatureFullFileName = ApplicationBasePath + imagesFolderPath + this.Text + "_mini" + imageExtension;

                this.Image = System.Drawing.Image.FromFile(imageFullFileName);
                this.Miniature = System.Drawing.Image.FromFile(miniatureFullFileName);
            }
            catch ( FileNotFoundException )
            {
                this.Image = null;
                this.Miniature = null;
            }
        }

        /// <summary>
        /// The references are disposed but not cleared, so Image and Miniature still point to
        /// disposed objects until SetImages runs again.
        /// </summary>
        public void DisposeImages()
        {
            if (this.Image != null) this.Image.Dispose();
            if (this.Miniature != null) this.Miniature.Dispose();
        }

        /// <summary>
        /// Only the ID is written; text, position, visibility and images are not part of the
        /// encoded form.
        /// </summary>
        public void EncodeZenrefenGenericWord( BlobWriter bw )
        {
            bw.Write( this.ID );
        }

        public override string ToString()
        {
            return Position.ToString() + ": " + Text;
        }

        /// <summary>
        /// Equal positions compare as 0, null sorts before any word, and an argument that is not a
        /// word throws ArgumentException.
        /// </summary>
        public int CompareTo( object obj )
        {
            if ( obj == null ) return 1;

            ZenrefenGenericWord w = obj as ZenrefenGenericWord;
            if ( w != null )
                return this.Position.CompareTo(w.Position);
            else
                throw new ArgumentException("The object is not a ZENREFEN word!");
        }
    }
}
