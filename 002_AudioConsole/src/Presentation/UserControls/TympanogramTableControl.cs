/*
 * Draws a two-box table of tympanogram values for a UserControl, one bitmap per ear, with labels
 * from the language manager and values from a static Tympanogram shared by all instances.
 * SetTymapnogram0 stores that tympanogram, subscribes to its change event and redraws. Change
 * events and resizes both go through refresh_TympanogramTable, which rebuilds both PictureBox
 * bitmaps and disposes the ones they replace. DrawTympTableBitmap picks margins and fonts from the
 * panel width and sizes the table from the widest label. It then lays the four rows out either
 * stacked in one box or split over two side-by-side boxes; the layout fields it writes are read
 * back by the Resize handler.
 */
#region

using System;
using AudioConsole.Interfaces;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;

#endregion

namespace AudioConsole.Presentation.UserControls
{
    public class TympanogramTableControl : UserControl, IMultiLanguage
    {
        #region Properties
        /// <summary>
        /// Returns the single static instance created when the type is initialised, which is
        /// separate from any instance the designer or a form creates.
        /// </summary>
        public static TympanogramTableControl GetInstance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        #region Constructor
        public TympanogramTableControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Starting layout values in DPI-corrected pixels; DrawTympTableBitmap overwrites
        /// TopMargen, LeftMargen and TextToBoxSpace per width bracket, and recomputes TableWidth
        /// and TableHeight on every draw.
        /// </summary>
        private int TopMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
        private int LeftMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
        private int TableWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(50);
        private int TableHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(50);
        private int TextToBoxSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);

        /// <summary>
        /// Holds the four row labels, each ending in a colon; SetLanguage fills it and the draw
        /// code reads indices 0 to 3.
        /// </summary>
        string[] TxtStringArray = new string[4];

        /// <summary>
        /// Static, so every instance of this control draws the same tympanogram and shares the last
        /// one set.
        /// </summary>
        public static Tympanogram Tymapnogram0;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Private Methode Calls
        /// <summary>
        /// Subscribes to the change event so later edits redraw automatically; passing null only
        /// clears the field, and the existing bitmaps stay until the next refresh.
        /// </summary>
        public void SetTymapnogram0(Tympanogram obj)
        {
            if (obj != null)
            {
                Tymapnogram0 = obj;
                Tymapnogram0.OnTympanogramChanged += Tymapnogram0_OnTympanogramChanged;
                refresh_TympanogramTable();
            }
            else
            {
                Tymapnogram0 = null;
            }
        }
        /// <summary>
        /// Fetches four items from the language manager and appends a colon to each, so labels
        /// follow the current language whenever it is called.
        /// </summary>
        public void SetLanguage()
        {
            TxtStringArray[0] = BusinessLogic.LanguageManager.GetInstance.GetItem(600) + ":";
            TxtStringArray[1] = BusinessLogic.LanguageManager.GetInstance.GetItem(601) + ":";
            TxtStringArray[2] = BusinessLogic.LanguageManager.GetInstance.GetItem(602) + ":";
            TxtStringArray[3] = BusinessLogic.LanguageManager.GetInstance.GetItem(603) + ":";
        }

        /// <summary>
        /// Calls SetLanguage first so a language change shows up on the next redraw without a
        /// separate call.
        /// </summary>
        public void refresh_TympanogramTable()
        {
            SetLanguage();
            // Keeps the current images so they can be disposed only after the new bitmaps are
            // assigned; disposing first would leave the PictureBoxes pointing at disposed images.
            Image oldImage1 = pictureBox1.Image;
            Image oldImage2 = pictureBox2.Image;
            // Without swapping, pictureBox1 (the left half) shows the left ear and pictureBox2 the
            // right; SwapLeftRight exchanges them.
            if (!BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight)
            {
                pictureBox1.Image = DrawTympTableBitmap(pictureBox1.Width, pictureBox1.Height, true, false);
                pictureBox2.Image = DrawTympTableBitmap(pictureBox2.Width, pictureBox2.Height, false, true);
            }
            else
            {
                pictureBox1.Image = DrawTympTableBitmap(pictureBox1.Width, pictureBox1.Height, false, true);
                pictureBox2.Image = DrawTympTableBitmap(pictureBox2.Width, pictureBox2.Height, true, false);
            }
            if (oldImage1 != null)
                oldImage1.Dispose();
            if (oldImage2 != null)
                oldImage2.Dispose();
        }

        /// <summary>
        /// Callers here pass exactly one of DrawLeft and DrawRight as true; if both were true, the
        /// DrawLeft branches run last and their values win.
        /// </summary>
        public Bitmap DrawTympTableBitmap(int width, int height, bool DrawLeft, bool DrawRight)
        {
            Color CBackgroundGradiantColor = BusinessLogic.UserSettingsManager.GetInstance.TympanogramLayout.BackgroundGradiantColor;
            SolidBrush boxbackground = new SolidBrush( BusinessLogic.UserSettingsManager.GetInstance.TympanogramLayout.NormalBoxColor);
            Font drawFont = new Font("Arial", 7, FontStyle.Regular);
            Font drawFontBold = new Font("Arial", 7, FontStyle.Bold);

            // Width brackets (DPI-corrected): up to 350, 350–530, 530–940 and above 940; wider
            // panels get a larger bold font, more padding, and above 940 a 60-pixel left margin.
            // With the 585 minimum control width each half is at least 292, so the first bracket
            // applies at that size.
            if (width <= Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(350))
            {
                TopMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                LeftMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                TextToBoxSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                drawFont = new Font("Arial", 7, FontStyle.Regular);
                drawFontBold = new Font("Arial", 7, FontStyle.Bold);
            }
            if ((width > Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(350))&(width <= Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(530)))
            {
                TopMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                LeftMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                TextToBoxSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                drawFont = new Font("Arial", 7, FontStyle.Regular);
                drawFontBold = new Font("Arial", 8, FontStyle.Bold);
            }
            if ((width > Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(530))&(width <= Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(940)))
            {
                TopMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                LeftMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                TextToBoxSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                drawFont = new Font("Arial", 7, FontStyle.Regular);
                drawFontBold = new Font("Arial", 10, FontStyle.Bold);
            }
            if (width > Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(940))
            {
                TopMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                LeftMargen = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(60);
                TextToBoxSpace = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(5);
                drawFont = new Font("Arial", 5, FontStyle.Regular);
                drawFontBold = new Font("Arial", 10, FontStyle.Bold);
            }

            // The caller owns the returned bitmap; refresh_TympanogramTable disposes it on the
            // following refresh.
            Bitmap map = new Bitmap(width, height);
            Graphics graph = Graphics.FromImage(map);
            // backround
            graph.FillRectangle(Brushes.White, 0, 0, width, height);
            System.Drawing.Pen DrawPenBlackBordor = new System.Drawing.Pen(Brushes.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            System.Drawing.Pen DrawPenBlackDashed = new System.Drawing.Pen(Brushes.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            System.Drawing.Pen DrawPenOrangeGraph = new System.Drawing.Pen(Brushes.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            if (DrawLeft)
                DrawPenOrangeGraph = new System.Drawing.Pen(new SolidBrush(BusinessLogic.UserSettingsManager.GetInstance.TympanogramLayout.LeftIpsiReflexColor),
                    Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            if (DrawRight)
                DrawPenOrangeGraph = new System.Drawing.Pen(new SolidBrush(BusinessLogic.UserSettingsManager.GetInstance.TympanogramLayout.RightIpsiReflexColor),
                    Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            System.Drawing.Pen DrawPenAxis = new System.Drawing.Pen(Brushes.Black, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            DrawPenBlackDashed.DashStyle = DashStyle.Dash;

            SizeF stringSize;
            int mostrightposition = 0;

            // Measures each label with a "_____daPa" placeholder appended so the box reserves room
            // for the right-aligned value. Example at 100% scale: if the widest label measures 120
            // px, TableWidth becomes 130.
            for (int i = 0; i <= 3; i++)
            {
                string ivalue = TxtStringArray[i]+"_____daPa";
                stringSize = graph.MeasureString(ivalue, drawFontBold);
                if (stringSize.Width > mostrightposition)
                    mostrightposition = (int)stringSize.Width;
            }

            TableWidth = mostrightposition+Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10);

                // Row height is taken from the bold font's line height; every row is placed at a
                // multiple of it.
                stringSize = graph.MeasureString("Test", drawFontBold);
            int row1ytext = (int)stringSize.Height;

                LinearGradientBrush g;
                // If one box is wider than half the space left after the margin and a 15-pixel
                // gap, all four rows stack in one box. Example: width 400, LeftMargen 30 gives
                // (400 − 45) / 2 = 177; a TableWidth of 190 stacks, 130 splits into two boxes of
                // two rows each.
                if ((TableWidth>((width- (LeftMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15)))/2)))
                {
                    TableHeight = row1ytext * 4 + 2 * TextToBoxSpace;
                }
                else
                {
                    TableHeight = row1ytext * 2 + 2 * TextToBoxSpace;

                // The brush is defined on the first box's rectangle but also fills the second;
                // because the gradient is vertical and both boxes share top and height, both get
                // the same shading.
                g = new LinearGradientBrush(
                    new Rectangle(LeftMargen, TopMargen, TableWidth, TableHeight),
                    Color.White, CBackgroundGradiantColor, LinearGradientMode.Vertical);
                graph.FillRectangle(g, LeftMargen + TableWidth, TopMargen, TableWidth, TableHeight);
                graph.DrawRectangle(DrawPenBlackBordor, LeftMargen + TableWidth, TopMargen, TableWidth, TableHeight);
            }

                // The first box is drawn in both layouts; the second exists only in the split
                // layout.
                g = new LinearGradientBrush(
                    new Rectangle(LeftMargen, TopMargen, TableWidth, TableHeight),
                    Color.White, CBackgroundGradiantColor, LinearGradientMode.Vertical);
                graph.FillRectangle(g, LeftMargen, TopMargen, TableWidth, TableHeight);
                graph.DrawRectangle(DrawPenBlackBordor, LeftMargen, TopMargen, TableWidth, TableHeight);



            // texts
            graph.DrawString(TxtStringArray[0], drawFontBold, Brushes.Black, LeftMargen + TextToBoxSpace, TopMargen + TextToBoxSpace);
            // Labels 0 and 1 always sit in the first box's first two rows; labels 2 and 3 go
            // either below them or into the second box.
            graph.DrawString(TxtStringArray[1], drawFontBold, Brushes.Black, LeftMargen + TextToBoxSpace, TopMargen + row1ytext + TextToBoxSpace);

            if ((TableWidth > ((width - (LeftMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15))) / 2)))
            {
                graph.DrawString(TxtStringArray[2], drawFontBold, Brushes.Black, LeftMargen + TextToBoxSpace, TopMargen + 2 * row1ytext + TextToBoxSpace);
                graph.DrawString(TxtStringArray[3], drawFontBold, Brushes.Black, LeftMargen + TextToBoxSpace, TopMargen + 3 * row1ytext + TextToBoxSpace);
            }
            else
            {
                graph.DrawString(TxtStringArray[2], drawFontBold, Brushes.Black, LeftMargen + TextToBoxSpace + TableWidth, TopMargen + TextToBoxSpace);
                graph.DrawString(TxtStringArray[3], drawFontBold, Brushes.Black, LeftMargen + TextToBoxSpace + TableWidth, TopMargen + row1ytext + TextToBoxSpace);
            }

            // Without a tympanogram only the empty boxes and labels are drawn.
            if (Tymapnogram0 != null)
            {
                string Value = "";

                if (DrawRight)
                    Value = Tymapnogram0.RightCompl.Pressure.ToString();
                if (DrawLeft)
                    Value = Tymapnogram0.LeftCompl.Pressure.ToString();

                // Values are right-aligned by measuring the text and placing its left edge at the
                // box's right edge minus the text width and TextToBoxSpace.
                if (Value != "")
                {
                    // Each raw value is passed through the report manager's CheckDisplayData
                    // before its unit suffix is appended.
                    Value = BusinessLogic.ReportManager.GetInstance.CheckDisplayData(Value) + " daPa";
                    stringSize = graph.MeasureString(Value, drawFontBold);
                graph.DrawString(Value, drawFontBold, Brushes.Black, LeftMargen + TableWidth - ((stringSize.Width) + (TextToBoxSpace)), TopMargen + TextToBoxSpace);
                    }

                if (DrawRight)
                    Value = Tymapnogram0.RightCompl.TympWidth.ToString();
                if (DrawLeft)
                    Value = Tymapnogram0.LeftCompl.TympWidth.ToString();

                if (Value != "")
                {
                    Value = BusinessLogic.ReportManager.GetInstance.CheckDisplayData(Value) + " daPa";
                    stringSize = graph.MeasureString(Value, drawFontBold);
                    graph.DrawString(Value, drawFontBold, Brushes.Black, LeftMargen + TableWidth - ((stringSize.Width) + (TextToBoxSpace)), TopMargen + row1ytext + TextToBoxSpace);
                }

                if (DrawRight)
                    Value = Tymapnogram0.RightCompl.Compliance.ToString();
                if (DrawLeft)
                    Value = Tymapnogram0.LeftCompl.Compliance.ToString();

                if (Value != "")
                {
                    Value = BusinessLogic.ReportManager.GetInstance.CheckDisplayData(Value) + " ml";
                    stringSize = graph.MeasureString(Value, drawFontBold);
                    // In the split layout the x offset reduces to LeftMargen + 2 × TableWidth −
                    // text width, so the value ends at the second box's right border. Compliance
                    // goes on the second box's second row there, and on the fourth row when
                    // stacked.
                    if ((TableWidth > ((width - (LeftMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15))) / 2)))
                    {
                        graph.DrawString(Value, drawFontBold, Brushes.Black, LeftMargen + TableWidth - ((stringSize.Width) + (TextToBoxSpace)), TopMargen + 3 * row1ytext + TextToBoxSpace);
                    }
                    else
                    {
                        graph.DrawString(Value, drawFontBold, Brushes.Black, LeftMargen + TableWidth+TextToBoxSpace+TableWidth - ((stringSize.Width) + (TextToBoxSpace)), TopMargen + row1ytext + TextToBoxSpace);
                    }
                }

                if (DrawRight)
                    Value = Tymapnogram0.RightCompl.EarVolume.ToString();
                if (DrawLeft)
                    Value = Tymapnogram0.LeftCompl.EarVolume.ToString();

                if (Value != "")
                {
                    Value = BusinessLogic.ReportManager.GetInstance.CheckDisplayData(Value) + " ml";
                    stringSize = graph.MeasureString(Value, drawFontBold);

                    // Ear volume takes the third row when stacked, or the second box's first row
                    // when split, matching where label 2 is placed.
                    if ((TableWidth > ((width - (LeftMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(15))) / 2)))
                    {
                        graph.DrawString(Value, drawFontBold, Brushes.Black, LeftMargen + TableWidth - ((stringSize.Width) + (TextToBoxSpace)), TopMargen + 2 * row1ytext + TextToBoxSpace);
                    }
                    else
                    {
                    graph.DrawString(Value, drawFontBold, Brushes.Black, LeftMargen + TableWidth + TextToBoxSpace + TableWidth - ((stringSize.Width) + (TextToBoxSpace)), TopMargen + TextToBoxSpace);
                    }
                }
                Value = TxtStringArray[1];
            }

            // Releases the Graphics only; the bitmap it drew into stays valid for the caller.
            graph.Dispose();

            return map;
        }
        #endregion

        #region Events
        /// <summary>
        /// Fills the labels once when the control loads, so a draw before any refresh has text to
        /// measure.
        /// </summary>
        private void TympanogramTableControl_Load(object sender, EventArgs e)
        {
            SetLanguage();

        }
        /// <summary>
        /// Runs whenever the subscribed tympanogram raises its change event, rebuilding both
        /// bitmaps from its current values.
        /// </summary>
        private void Tymapnogram0_OnTympanogramChanged(object sender, EventArgs e)
        {
            refresh_TympanogramTable();
        }

        #endregion

        private void TympanogramTableControl_Resize(object sender, EventArgs e)
        {
            Size Size;
            Size = new Size();
            // Height comes from TableHeight as last computed by DrawTympTableBitmap, plus the top
            // margin and a 10-pixel allowance. So the height tracks the previous draw, and the
            // refresh at the end of this handler recomputes TableHeight for the new width.
            this.Height = TableHeight+ TopMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10);
            if (this.Height < TableHeight + TopMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10))
                this.Height = TableHeight + TopMargen + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(10);

            // Enforces a minimum width of 585 DPI-corrected pixels.
            if (this.Width < Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(585))
                this.Width = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(585);

            // Each PictureBox gets half the control width and the full height; with an odd width
            // the rightmost pixel column is not covered.
            Size.Width = this.Width / 2;
            Size.Height= this.Height;

            pictureBox1.Top = 0;
            pictureBox1.Left = 0;
            pictureBox1.Width =Size.Width;
            pictureBox1.Height=Size.Height;


            pictureBox2.Top = 0;
            pictureBox2.Left = Size.Width;
            pictureBox2.Width = Size.Width;
            pictureBox2.Height = Size.Height;


            // Redraws at the new PictureBox sizes, since each bitmap is created at exactly its
            // box's width and height.
            refresh_TympanogramTable();

        }

        /// <summary>
        /// Disposes the designer component container when disposing; the PictureBoxes are released
        /// through the base class as child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the PictureBox positions and sizes set here are replaced by the Resize
        /// handler. The Load and Resize handlers are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
            pictureBox2.Location = new System.Drawing.Point(223, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(160, 88);
            pictureBox2.TabIndex = 1;
            pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(207, 88);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // TympanogramTableControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox1);
            Name = "TympanogramTableControl";
            Size = new System.Drawing.Size(438, 122);
            Load += TympanogramTableControl_Load;
            Resize += TympanogramTableControl_Resize;
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// Creating this instance runs the constructor, and with it InitializeComponent, during
        /// type initialisation, before GetInstance is first read.
        /// </summary>
        private static TympanogramTableControl _instance = new TympanogramTableControl();
    }
}
