/*
 * Shows the words of the current speech material group, colored by each word's test status.
 * UpdateWordList rebuilds a list view from SpeechMaterialManager's CurrentSpeechMaterialGroup and
 * scrolls it to keep the latest tested or in-test word in view. ResetWordList sets every word in
 * that group back to NotTested and then calls UpdateWordList. SpeechTestSekvensImg draws the
 * manager's SpeechWordsArrayList as a bitmap of up to three ten-word columns. The Resize handler
 * stretches the list view to fill the control, and a click on the list moves focus to button1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using AudioConsole.BusinessLogic.Concepts;


namespace AudioConsole.Presentation.UserControls
{
    public class WordListControl : UserControl
    {
        private Button button1;
        private PictureBox pictureBox1;
        private ListView listView1;
        private ColumnHeader columnHeader1;

        /// <summary>
        /// Bold font used only for the words drawn into the bitmap; the list view gets its own font
        /// on Load.
        /// </summary>
        private Font f1 = new Font("Arial", 8, FontStyle.Bold);

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private IContainer components = null;


        public WordListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Besides returning a bitmap, this has side effects: it turns off multi-select and resizes
        /// and repaints the control. Words 1-10 go at x 15, words 11-20 at x 80 and words 21-30 at
        /// x 145. y restarts at 2 for the 11th and 21st word and moves down 12 after each word. For
        /// example, word 13 lands at x 80 and y 2 plus two 12-steps. All values pass through
        /// GetDPICorrectedVal.
        /// </summary>
        private Image SpeechTestSekvensImg()
        {
            listView1.MultiSelect = false;

            Bitmap pic = new Bitmap(pictureBox1.Width, pictureBox1.Height);

            Graphics g = Graphics.FromImage(pic);
            g.FillRectangle(Brushes.Black, 0, 0, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(180), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(130));

            int posY = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
            int posX = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5);
            int counter = 1;

            // The width fits one column for up to 10 words and two columns for 11-20 words. With
            // more than 20 words, the width is left unchanged.
            if (BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count <= 10)
               this.Width = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(75);

            if ((BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count > 10) & (BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count <= 20))
                this.Width = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(150);

            this.Refresh();

            Brush brush;

            foreach (BusinessLogic.Concepts.WordsControlStruct word in BusinessLogic.SpeechMaterialManager.GetInstance.SpeechWordsArrayList)
            {
                if (counter < 11)
                {
                    posX = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15);
                }
                if (counter == 11)
                {
                    posY = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);                    
                }
                if (counter == 21)
                {
                    posY = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                }

                if (counter > 10 && counter <= 20)
                {
                    posX = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(80);
                }

                if (counter >= 21 && counter <= 30)
                {
                    posX = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(145);
                }

                // Stays white if the status matches none of the four known values.
                brush = Brushes.White;
                if (word.Status == BusinessLogic.Concepts.SpeechWordStatus.NotTested)
                    brush = Brushes.Gray;
                if (word.Status == BusinessLogic.Concepts.SpeechWordStatus.InTest)
                    brush = Brushes.Yellow;
                if (word.Status == BusinessLogic.Concepts.SpeechWordStatus.NotHeard)
                    brush = Brushes.Red;
                if (word.Status == BusinessLogic.Concepts.SpeechWordStatus.HeardOk)
                    brush = Brushes.LawnGreen;

                g.DrawString(word.word, f1, brush, posX, posY);

                // Draws the arrow 12 units to the left of the word's x position, on the same line.
                if (word.Status == BusinessLogic.Concepts.SpeechWordStatus.InTest)
                {
                    Rectangle srcRect = new Rectangle(0, 0, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.yellowArrow.Width), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.yellowArrow.Height));
                    g.DrawImage(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.yellowArrow, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.yellowArrow.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic), posX - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12), posY, srcRect, GraphicsUnit.Pixel);
                }

                posY = posY + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12);
                counter++;
            }


            return pic;
        }

        /// <summary>
        /// Prints the elapsed time to the debug output. BeginUpdate and EndUpdate stop the list
        /// from redrawing for each item while it is rebuilt.
        /// </summary>
        public void UpdateWordList()
        {
            Debug.WriteLine("Time_UpdateWordList start");
            Stopwatch sw = new Stopwatch(); sw.Start();

            SpeechMaterialGroup _speechGroup = BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup;

            listView1.BeginUpdate();

            listView1.Items.Clear();

            // counter is the 1-based word number shown in the text. row holds the counter of the
            // last word that is HeardOk, NotHeard or InTest, and stays 0 if there is none.
            int counter = 1;
            int row = 0;

            if (_speechGroup != null)
            {
                foreach (WordsControlStruct word in _speechGroup.SpeechWords)
                {
                    if (word.Status == SpeechWordStatus.NotTested)
                    {
                        listView1.Items.Add(new ListViewItem(new string[] { counter.ToString() + ":     " + '"' + word.word + '"' }, -1, Color.Gray, Color.Empty, null));
                    }
                    if (word.Status == SpeechWordStatus.HeardOk)
                    {
                        listView1.Items.Add(new ListViewItem(new string[] { counter.ToString() + ":     " + '"' + word.word + '"' }, -1, Color.Green, Color.Empty, null));
                        row = counter;
                    }
                    if (word.Status == SpeechWordStatus.NotHeard)
                    {
                        listView1.Items.Add(new ListViewItem(new string[] { counter.ToString() + ":     " + '"' + word.word + '"' }, -1, Color.Red, Color.Empty, null));
                        row = counter;
                    }

                    if (word.Status == SpeechWordStatus.InTest)
                    {
                        listView1.Items.Add(new ListViewItem(new string[] { counter.ToString() + ":     " + '"' + word.word + '"' + " <-" }, -1, Color.Yellow, Color.Empty, null));
                        row = counter;
                    }

                    counter++;
                }

                // Item index row+1 is two words past the last marked word, so one word of
                // look-ahead stays visible. For example, with 20 words and row 5, index 6 (the 7th
                // word) is scrolled into view.
                if ((row + 2) < (_speechGroup.SpeechWords.Count))
                {
                    listView1.Items[row + 1].EnsureVisible();
                }
                else
                {
                    // Here row+2 is at least Count. Both branches below land on index Count-1,
                    // because row+diff equals Count-1. For example, with Count 20 and row 18, item
                    // 19 (the last one) is made visible.
                    int diff;

                    diff = _speechGroup.SpeechWords.Count - row - 1;

                    if(row == _speechGroup.SpeechWords.Count)
                    { listView1.Items[_speechGroup.SpeechWords.Count - 1].EnsureVisible(); }
                    else
                    { listView1.Items[row + diff].EnsureVisible(); }
                }
            }

            listView1.EndUpdate();

            sw.Stop();
            Debug.WriteLine("Time_UpdateWordList end " + sw.ElapsedMilliseconds.ToString() + "ms");
        }

        /// <summary>
        /// Assigning Status inside foreach compiles only if WordsControlStruct is a reference type,
        /// so the group's own word objects are changed.
        /// </summary>
        public void ResetWordList()
        {
            BusinessLogic.Concepts.SpeechMaterialGroup _speechGroup = BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup;

            if (_speechGroup != null)
            {
                foreach (WordsControlStruct word in _speechGroup.SpeechWords)
                    word.Status = SpeechWordStatus.NotTested;
            }

            UpdateWordList();
        }

        private void WordListControl_Resize(object sender, EventArgs e)
        {
            // Leaves the column 25 units narrower than the control. The list fills the full width
            // and all but 2 units of the height.
            listView1.Columns[0].Width = this.Width - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(25);
            listView1.Width = this.Width;
            listView1.Height = this.Height - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2);
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            // a fast or wrong answer could upset the selection -> keep focus on button1
            button1.Focus();
        }

        private void WordListControl_Load(object sender, EventArgs e)
        {
            // Replaces the font set by the designer once the control loads.
            listView1.Font = ATlib.SpecialFont.GetInstance.Font_Oswald_Bold_10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pictureBox1 is placed at x 314, which is beyond the control's default
        /// width of 184. The Resize handler later lets listView1 grow over button1's area.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(25, 162);
            this.button1.Name = "button1";
            this.button1.Size = new Size(104, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.BackColor = Color.Black;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.listView1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.listView1.HeaderStyle = ColumnHeaderStyle.None;
            this.listView1.Location = new Point(0, 3);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(181, 109);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.Click += new EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 174;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Black;
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Location = new Point(314, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(275, 135);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // WordListControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "WordListControl";
            this.Size = new Size(184, 224);
            this.Load += new EventHandler(this.WordListControl_Load);
            this.Resize += new EventHandler(this.WordListControl_Resize);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
