/*
 * Shows one test sentence as a single row of child controls: a hidden arrowhead picture, a number
 * label, one toggle button per word and a score box on the right. Init clears the row and rebuilds
 * it from the sentence text, its keyword positions and an SN value, and subscribes to every
 * button's CheckedChanged. Toggling a word recounts the checked keyword buttons into Score,
 * refreshes the score box and raises OnChangedByUser. Clicking the score box checks every keyword
 * button at once. ActiveTesting recolours the row and shows or hides the arrowhead, and it reads
 * the button array that only Init creates.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public class QuickSINSentenceControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One button per space-separated word of the sentence, in sentence order, so an index here
        /// is a word position.
        /// </summary>
        private QuickSINButton[] _qsButtonArray;
        private QuickSINButton _scoreBox;
        /// <summary>
        /// Count of word buttons that are both checked and marked as keywords; recomputed from
        /// scratch on every word toggle.
        /// </summary>
        private int _score;
        private int _SN_value;
        private int _TestNr;
        private bool _ActiveTesting;

        /// <summary>
        /// Correctly score changed event by user
        /// </summary>
        public event System.EventHandler OnChangedByUser;

        internal QuickSINButton[] QSButtonArray
        {
            get { return _qsButtonArray; }
            set { _qsButtonArray = value; }
        }

        internal QuickSINButton ScoreBox
        {
            get { return _scoreBox; }
            set { _scoreBox = value; }
        }

        string _sentence;
        public string Sentence
        {
            get
            {
                return _sentence;
            }
            set
            {
                _sentence = value;
            }
        }

        public bool ActiveTesting
        {
            get
            {
                return _ActiveTesting;
            }
            set
            {
                _ActiveTesting = value;
                // Controls are looked up by the Names Init gives them, so this styling only
                // reaches the arrowhead, number and score box if Init has built the row; before
                // Init, _qsButtonArray is null and this throws.
                if (_ActiveTesting)
                {
                    for (int i = 0; i < _qsButtonArray.Length; i++)
                    {
                        _qsButtonArray[i].ForeColor = System.Drawing.Color.Yellow;
                        _qsButtonArray[i].LineBrush = System.Drawing.Brushes.Yellow;
                        foreach (Control control in Controls)
                        {
                            if (control.Name == "pictureBox") ((PictureBox)Controls["pictureBox"]).Visible = true;
                            if (control.Name == "number") ((QuickSINButton)Controls["number"]).ForeColor = System.Drawing.Color.Yellow;
                            if (control.Name == "scoreBox") ((QuickSINButton)Controls["scoreBox"]).ForeColor = System.Drawing.Color.Yellow;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < _qsButtonArray.Length; i++)
                    {
                        _qsButtonArray[i].ForeColor = System.Drawing.Color.White;
                        _qsButtonArray[i].LineBrush = System.Drawing.Brushes.White;
                        foreach (Control control in Controls)
                        {
                            if (control.Name == "pictureBox") ((PictureBox)Controls["pictureBox"]).Visible = false;
                            if (control.Name == "number") ((QuickSINButton)Controls["number"]).ForeColor = System.Drawing.Color.White;
                            if (control.Name == "scoreBox") ((QuickSINButton)Controls["scoreBox"]).ForeColor = System.Drawing.Color.White;
                        }

                    }
                }
            }
        }

        public int TestNr
        {
            get
            {
                return _TestNr;
            }
        }

        public int GetNextYpos
        {
            get
            {
                // Bottom edge of this row in parent coordinates, i.e. the Y at which a row placed
                // directly below would start.
                return this.Top + this.Height;
            }
        }


        public int SN_value
        {
            get
            {
                return _SN_value;
            }
        }

        public string SN_friendlyString
        {
            get
            {
                // Integer division truncates toward zero: 25 gives "2" and -15 gives "-1".
                return (_SN_value / 10).ToString();
            }
        }

        public int Score
        {
            get { return _score; }
            // Setting Score directly does not update the score box text or colour; only the word
            // toggle handler does that.
            set { _score = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public QuickSINSentenceControl()
        {
            InitializeComponent();
        }

        public void ClearAllControls()
        {
            // The children are copied to a fixed array first, so the disposal loop does not run
            // over the live Controls collection it is emptying.
            Control[] oldControls = new Control[this.Controls.Count];
            this.Controls.CopyTo(oldControls, 0);
            this.Controls.Clear();
            foreach (Control c in oldControls)
            {
                c.Dispose();
            }
        }

        public void Init(QuickSINMaterialSentence qSMSentence)
        {
            // Adapter for material sentences: Nr and SNR are cast to int and passed on with the
            // text and keyword indices.
            Init((int)qSMSentence.Nr, qSMSentence.Text, qSMSentence.Keywords, (int)qSMSentence.SNR);
        }

        /// <summary>
        /// Initializes control with sentence info
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="sentence"></param>
        /// <param name="keywords"></param>
        /// <param name="SN_value">value of SN ratio times 10</param>
        public void Init(int nr, string sentence, Int16[] keywords, int SN_value)
        {
            // Everything from a previous Init is removed and disposed, so calling Init again
            // replaces the row rather than adding to it.
            ClearAllControls();
            this.Refresh();
            // arrowhead
            PictureBox pictureBox = new PictureBox();
            pictureBox.Name = "pictureBox";
            Controls.Add(pictureBox);
            pictureBox.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(22);
            pictureBox.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(22);
            pictureBox.Visible = false;
            pictureBox.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(3);
            pictureBox.Left = GeneralHelper.GetInstance.GetDPICorrectedVal(5);
            _sentence = sentence;

            int width = pictureBox.Width;
            int height = pictureBox.Height;
            System.Drawing.Bitmap finishedImage = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graphicsObject = System.Drawing.Graphics.FromImage(finishedImage);
            // Right-pointing triangle inside the picture box; with an unscaled 22 by 22 box the
            // points are (2,2), (20,11) and (2,18), and FillPath closes the figure back to the
            // first point.
            System.Drawing.PointF[] myPolygon1 = {
                                                     new System.Drawing.PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(2)),
                                                     new System.Drawing.PointF(width - GeneralHelper.GetInstance.GetDPICorrectedVal(2), height/2),
                                                     new System.Drawing.PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(2), height - GeneralHelper.GetInstance.GetDPICorrectedVal(4))
                                                 };

            graphicsObject.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            p.AddLines(myPolygon1);

            System.Drawing.SolidBrush sBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
            graphicsObject.FillPath(sBrush, p);
            graphicsObject.Dispose();

            pictureBox.Image = finishedImage;

            _SN_value = SN_value;

            _TestNr = nr;
            // Splitting on single spaces means two adjacent spaces produce an empty word and
            // therefore an empty button.
            string[] words = _sentence.Split(' ');
            QuickSINButton nrBox = new QuickSINButton();
            nrBox.Name = "number";
            nrBox.Text = _TestNr.ToString() + ": ";
            nrBox.Top = 0;
            nrBox.Left = GeneralHelper.GetInstance.GetDPICorrectedVal(25);
            Controls.Add(nrBox);
            // The row height follows the number label, so all word buttons and the score box share
            // that single line height.
            this.Height = nrBox.Height;

            _qsButtonArray = new QuickSINButton[words.Length];
            for (int i = 0; i < _qsButtonArray.Length; i++)
            {
                _qsButtonArray[i] = new QuickSINButton();
                words[i].Trim();
                _qsButtonArray[i].Text = words[i];
                _qsButtonArray[i].Top = 0;
                // Buttons are chained left to right: the first starts where the number label's
                // NextLeftPos says, each later one at its predecessor's NextLeftPos.
                if (i == 0) _qsButtonArray[0].Left = nrBox.NextLeftPos;
                else _qsButtonArray[i].Left = _qsButtonArray[i - 1].NextLeftPos;
                _qsButtonArray[i].Keyword = false;
                // Keyword entries are zero-based word indices; with "The cat sat down" and
                // keywords {1, 3}, "cat" and "down" become keywords. Duplicate or out-of-range
                // indices have no extra effect.
                for (int j = 0; j < keywords.Length; j++)
                    if (keywords[j] == i) _qsButtonArray[i].Keyword = true;
                Controls.Add(_qsButtonArray[i]);
                _qsButtonArray[i].CheckedChanged += new EventHandler(QuickSINSentenceControl_CheckedChanged);
            }

            _score = 0;
            _scoreBox = new QuickSINButton();
            _scoreBox.Name = "scoreBox";
            _scoreBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // Text shows the keyword count and SN_friendlyString, e.g. score 3 with SN_value 25
            // gives "  = 3  (2)".
            _scoreBox.Text = "  = " + Score.ToString() + "  (" + SN_friendlyString + ")";
            _scoreBox.AutoSize = false;
            _scoreBox.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(90);
            _scoreBox.Height = nrBox.Height;
            // Right-aligned against the control's current width, which is the designer size of 730
            // unless the parent resized it before Init.
            _scoreBox.Left = this.Width - _scoreBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(1);
            Controls.Add(_scoreBox);
            _scoreBox.CheckedChanged += new EventHandler(_scoreBox_CheckedChanged);
            this.Refresh();
        }

        public void QuickSINSentenceControl_CheckedChanged(object sender, System.EventArgs e)
        {
            // Score is rebuilt from all buttons instead of adjusted by the one that changed, so
            // the sender and the direction of the change do not matter.
            Score = 0;
            for (int i = 0; i < _qsButtonArray.Length; i++)
            {
                if (_qsButtonArray[i].Checked && _qsButtonArray[i].Keyword) Score += 1;
            }
            _scoreBox.Text = "  = " + Score.ToString() + "  (" + SN_friendlyString + ")";
            // Five or more checked keywords switch the score box to a black background; below that
            // it stays dark grey.
            if (Score >= 5) _scoreBox.BackColor = System.Drawing.Color.Black;
            else _scoreBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // Raised after the score box is updated, so handlers reading Score see the new count.
            if (OnChangedByUser != null) this.OnChangedByUser(this, System.EventArgs.Empty);
        }

        void _scoreBox_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < _qsButtonArray.Length; i++)
            {
                // Only keyword buttons are checked; non-keyword words keep whatever state they
                // had.
                if (_qsButtonArray[i].Keyword) _qsButtonArray[i].Checked = true;
            }
            // The score box is reset to unchecked and styled black, so it acts as a one-shot "all
            // keywords" trigger rather than a lasting toggle.
            _scoreBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
            _scoreBox.BackColor = System.Drawing.Color.Black;
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // QuickSINSentenceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.DoubleBuffered = true;
            this.Name = "QuickSINSentenceControl";
            this.Size = new System.Drawing.Size(730, 34);
            this.ResumeLayout(false);

        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls that Init creates
            // belong to Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
