/*
 * Shows a Zenrefen test as a table with one row per screen: a pretest label, a navigation arrow,
 * the screen number, four word thumbnails, the presentation level in dB and a right/wrong icon.
 * LoadZenrefenTest fills every row from the test passed in and calls AddNewRow when the table has
 * fewer rows than screens. UpdateCursor, HandleAnswer and UpdateCurrentRowPretest then change
 * single rows, reading the test from SessionManager's A1 instead. Cells are always found by the
 * COL_ constants and a row index, so the column order in InitializeComponent and AddNewRow must
 * match those constants. ProcessWordMiniature draws each thumbnail from a copy of the word's
 * miniature, using the shared _layoutRectangle and _stringFormat.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System.Drawing;
using System.Security;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Control de usuario para mostrar el estado del test Zenrefen.
    /// </summary>
    public class ZenrefenResultControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Valor del alpha del fondo de las celdas de los campos
        /// </summary>
        private const int ALPHA = 75;
        /// <summary>
        /// Columna de la tablelayout con el label "Pretest"
        /// </summary>
        private const int COL_PRETEST = 0;
        /// <summary>
        /// Columna de la tablelayout con el cursor de navegación
        /// </summary>
        private const int COL_CURSOR = 1;
        /// <summary>
        /// Columna de la tablelayout con el nº del campo
        /// </summary>
        private const int COL_SCREEN_NUM = 2;
        /// <summary>
        /// Columna de la tablelayout con la imagen del campo
        /// </summary>
        private const int COL_WORD_PANEL = 3;
        /// <summary>
        /// Columna de la tablelayout con el valor en dB del campo
        /// </summary>
        private const int COL_DB_LEVEL = 4;
        /// <summary>
        /// Columna de la tablelayout con el indicador
        /// </summary>
        private const int COL_ANSWER_INDICATOR = 5;
        /// <summary>
        /// Dimensiones del ancho y del alto de la imagen del campo
        /// </summary>
        private int WORD_IMAGE_WH = GeneralHelper.GetInstance.GetDPICorrectedVal(100);
        /// <summary>
        /// Dimensiones del indicador de la posición del cursor
        /// </summary>
        private int INDICATOR_WH = GeneralHelper.GetInstance.GetDPICorrectedVal(35);
        /// <summary>
        /// Fuente utilizada para mostrar los iconos
        /// </summary>
        private Font _labelFont;
        /// <summary>
        /// Rectangle para posicionar el texto dentro del pannel
        /// </summary>
        private Rectangle _layoutRectangle;
        /// <summary>
        /// Formato del campo
        /// </summary>
        private StringFormat _stringFormat;

        /// <summary>
        /// Six columns indexed by the COL_ constants; the designer builds row 0 and AddNewRow
        /// appends the rest.
        /// </summary>
        private TableLayoutPanel tableLayoutPanelMain;
        /// <summary>
        /// Word panel of row 0 only; each row added later gets its own four-column panel in the
        /// same column.
        /// </summary>
        private TableLayoutPanel tableLayoutPanelWords;
        /// <summary>
        /// word1..word4 are row 0's thumbnails, but the code reaches them by grid position, never
        /// through these fields.
        /// </summary>
        private PictureBox word1;
        private PictureBox word4;
        private PictureBox word3;
        private PictureBox word2;
        private PictureBox indicator;
        private System.Windows.Forms.Label lblPresentationLvl;
        private System.Windows.Forms.Label lblPretest;
        private System.Windows.Forms.PictureBox picBoxCursor;
        private System.Windows.Forms.Label lblWordNum;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ZenrefenResultControl()
        {
            // Must run first: it creates row 0, which LoadZenrefenTest fills before adding any
            // rows.
            InitializeComponent();
            if (_labelFont != null)
                _labelFont.Dispose();
            // One font shared by every label AddNewRow creates, so it must live as long as those
            // rows.
            _labelFont = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold);
            // Shared by the tint fill and the caption box in ProcessWordMiniature, in pixels of
            // the miniature; it covers the whole thumbnail only when the miniature is at most 100
            // x 100.
            _layoutRectangle = new Rectangle(0, 0, 100, 100);
            _stringFormat = new StringFormat();
            // Centre horizontally and put the text at the bottom of the box (Far is the bottom
            // edge for line alignment).
            _stringFormat.Alignment = StringAlignment.Center;
            _stringFormat.LineAlignment = StringAlignment.Far;
        }

        /// <summary>
        /// Método público para cargar un test de tipo Zenrefen en el control.
        /// </summary>
        /// <param name="zenrefenTest">Test ZENREFEN que se va a cargar</param>
        public void LoadZenrefenTest(ZenrefenTestClass zenrefenTest)
        {
            // Declared outside the loop, so a screen whose answer passes neither type test below
            // keeps the colour and icon of the screen before it.
            Color colorAlpha = Color.Transparent;
            Image answerIcon = null;
            // Paired with ResumeLayout after the loop so the table lays out once, not after every
            // cell change.
            SuspendLayout();
            for (int i = 0; i < zenrefenTest.Screens.Count ; i++)
            {
                // -1 here means no answer, which decides below whether the dB text and icon are
                // shown.
                int selectedWordNum = zenrefenTest.Screens[i].RetrieveIndexOfPatientAnswer();
                // The cast throws InvalidCastException if ScreenTestItem is not a
                // ZenrefenGenericWord, which stops the whole load.
                int wordNum = zenrefenTest.Screens[i].Words.IndexOf((ZenrefenGenericWord)zenrefenTest.Screens[i].ScreenTestItem);
                // Screen numbers start at 1: i = 0 is shown as "1:".
                int screenNum = i + 1;
                //Pinta verde o rojo en función de si la pantalla está correcta o fallada
                if (zenrefenTest.Screens[i].PatientAnswer is ZenrefenTestItem && ((ZenrefenTestItem)zenrefenTest.Screens[i].PatientAnswer).ID != -1)
                {
                    // Alpha 75 out of 255 leaves the word image visible through the green tint.
                    colorAlpha = Color.FromArgb(ALPHA, Color.LawnGreen);
                    answerIcon = Properties.Resources.accepted;
                }
                else if (zenrefenTest.Screens[i].PatientAnswer is ZenrefenDistractor)
                {
                    colorAlpha = Color.FromArgb(ALPHA, Color.Red);
                    answerIcon = Properties.Resources.cross;
                }
                // i grows by one, so a missing row is always exactly row i. Rows are never
                // removed, so a shorter test leaves the extra rows with their old content.
                if (i >= tableLayoutPanelMain.RowCount)
                {
                    AddNewRow();
                }
                
                // Column 3 holds tableLayoutPanelWords in row 0 and AddNewRow's panel1 in later
                // rows.
                TableLayoutPanel p1 = (TableLayoutPanel)tableLayoutPanelMain.GetControlFromPosition(COL_WORD_PANEL, i);
                // Assumes at least four Words per screen. Hidden words get no image, but the
                // correct word is painted gold whenever it was not the choice, even with no answer
                // and even if hidden: wordNum 2 and selectedWordNum 0 give cell 2 gold, and cell 0
                // is then painted by the block below.
                for (int j = 0; j < 4; j++)
                {
                    if(((PictureBox)p1.GetControlFromPosition(j, 0)).Image!=null)
                        ((PictureBox)p1.GetControlFromPosition(j, 0)).Image = null;
                    ((PictureBox)p1.GetControlFromPosition(j, 0)).Image =
                        (zenrefenTest.Screens[i].Words[j].Visible) ? ProcessWordMiniature(zenrefenTest.Screens[i].Words[j], System.Drawing.Color.Transparent) : null;
                    //Si contestó diferente a lo correcto coloreo del amarillo la respuesta correcta
                    if (j == wordNum && j != selectedWordNum)
                    {
                        ((PictureBox)p1.GetControlFromPosition(j, 0)).Image = ProcessWordMiniature(zenrefenTest.Screens[i].Words[j], System.Drawing.Color.FromArgb(ALPHA, Color.Gold));
                    }
                }

                // The chosen cell is redrawn last, so its tint replaces the plain or gold image
                // from the loop; PresentationLevel 40 is shown as "40 dB".
                if (selectedWordNum != -1)
                {
                    ((PictureBox)p1.GetControlFromPosition(selectedWordNum, 0)).Image = ProcessWordMiniature(zenrefenTest.Screens[i].Words[selectedWordNum], colorAlpha);
                    ((PictureBox)tableLayoutPanelMain.GetControlFromPosition(COL_ANSWER_INDICATOR, i)).Image = answerIcon;
                    ((Label)tableLayoutPanelMain.GetControlFromPosition(COL_DB_LEVEL, i)).Text = zenrefenTest.Screens[i].PresentationLevel + " dB";
                }
                else
                {
                    ((PictureBox)tableLayoutPanelMain.GetControlFromPosition(COL_ANSWER_INDICATOR, i)).Image = null;
                    ((Label)tableLayoutPanelMain.GetControlFromPosition(COL_DB_LEVEL, i)).Text = string.Empty;
                }
                ((Label)tableLayoutPanelMain.GetControlFromPosition(COL_SCREEN_NUM, i)).Text = String.Format("{0}:",screenNum);
                ((Label)tableLayoutPanelMain.GetControlFromPosition(COL_PRETEST, i)).Visible = zenrefenTest.Screens[i].Pretest;
                // Runs for every row, and each call clears the row above, so after the loop only
                // the last row can keep the arrow.
                UpdateCursor(i);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Método público para actualizar los iconos en pantalla
        /// </summary>
        /// <param name="cursor">Posición actual del cursor de navegación</param>
        public void UpdateCursor(int cursor)
        {
            // The arrow is shown only while the session test is RUNNING or PAUSED, whatever test
            // was loaded; cursor must be an existing row or GetControlFromPosition gives null.
            PictureBox p = (PictureBox)tableLayoutPanelMain.GetControlFromPosition(COL_CURSOR, cursor);
            if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTestState.RUNNING ||
                SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTestState.PAUSED)
            {
                p.Image = AudioConsole.Properties.Resources.SmalArowRight;
            }
            else
            {
                p.Image = null;
            }

            // Only the row just above is cleared, which moves the arrow correctly when the cursor
            // advances one row at a time; the check on cursor > 0 keeps row -1 from being asked
            // for.
            if (cursor > 0 && ((PictureBox)tableLayoutPanelMain.GetControlFromPosition(COL_CURSOR, cursor - 1)).Image != null)
                ((PictureBox)tableLayoutPanelMain.GetControlFromPosition(COL_CURSOR, cursor - 1)).Image = null;
        }

        /// <summary>
        /// Método para insertar indicadores visuales en función de si se ha respondido correctamente o no
        /// y del nivel de presentación que estaba seteado cuando se ha contestado.
        /// </summary>
        /// <param name="cursor">Posición actual del cursor de navegación</param>
        public void HandleAnswer(int cursor)
        {
            // The screen comes from the session's test, not from the one given to LoadZenrefenTest,
            // so cursor has to be valid for both the session list and the table rows.
            ZenrefenScreen zenrefenScreen = SessionManager.GetInstance.A1.ZenrefenTest.Screens[cursor];
            // Stay transparent with no icon when the answer is neither a test item nor a
            // distractor.
            Color colorAlpha = Color.Transparent;
            Image answerIcon = null;
            // Without an answer nothing changes, so the row keeps what LoadZenrefenTest painted.
            if (zenrefenScreen.PatientAnswer != null)
            {
                // Index of the answer among the screen's Words; it picks which of the four cells
                // is repainted.
                int selectedWordNum = zenrefenScreen.Words.IndexOf(zenrefenScreen.PatientAnswer);
                // Unlike LoadZenrefenTest, the item's ID is not checked, so any ZenrefenTestItem
                // answer counts as right here.
                if (zenrefenScreen.PatientAnswer is ZenrefenTestItem)
                {
                    colorAlpha = Color.FromArgb(ALPHA, Color.LawnGreen);
                    answerIcon = AudioConsole.Properties.Resources.accepted;
                }
                else if (zenrefenScreen.PatientAnswer is ZenrefenDistractor)
                {
                    colorAlpha = Color.FromArgb(ALPHA, Color.Red);                    
                    answerIcon = AudioConsole.Properties.Resources.cross;
                }
                //Solo se elige mostrar el indicador de respuesta correcta mientras la prueba esté en curso (si pausamos seguimos contestando)
                if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTestState.RUNNING)
                {
                    // Paints the answer word itself, not Words[selectedWordNum], with the tint
                    // from above.
                    TableLayoutPanel p = (TableLayoutPanel)tableLayoutPanelMain.GetControlFromPosition(COL_WORD_PANEL, cursor);
                    ((PictureBox)p.GetControlFromPosition(selectedWordNum, 0)).Image = ProcessWordMiniature(zenrefenScreen.PatientAnswer, colorAlpha);
                    ((PictureBox)tableLayoutPanelMain.GetControlFromPosition(COL_ANSWER_INDICATOR, cursor)).Image = answerIcon;
                    ((Label)tableLayoutPanelMain.GetControlFromPosition(COL_DB_LEVEL, cursor)).Text = SessionManager.GetInstance.A1.ZenrefenTest.Screens[cursor].PresentationLevel + " dB";
                }
            }
        }
        /// <summary>
        /// Clears the thumbnail of each word that is not Visible on the session test's screen at
        /// cursor; visible words keep the image already in their cell, so this only hides and never
        /// draws.
        /// </summary>
        public void UpdateCurrentRowPretest(int cursor)
        {
            ZenrefenScreen zenrefenScreen = SessionManager.GetInstance.A1.ZenrefenTest.Screens[cursor];
            TableLayoutPanel panel = (TableLayoutPanel)tableLayoutPanelMain.GetControlFromPosition(COL_WORD_PANEL, cursor);
            for (int i = 0; i < 4; i++)
            {
                if (!zenrefenScreen.Words[i].Visible)
                    ((PictureBox)panel.GetControlFromPosition(i, 0)).Image=null;

            }
        }

        /// <summary>
        /// Método auxiliar para añadir una nueva fila en la lista de respuestas del paciente.
        /// </summary>
        private void AddNewRow()
        {
            // Rows are 0-based, so the count before growing is the new row's index: RowCount 1
            // gives row 1.
            int row = this.tableLayoutPanelMain.RowCount;

            // 25 x 25 before DPI correction, large enough for the arrow UpdateCursor sets.
            PictureBox cursorIcon = new PictureBox();
            cursorIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            cursorIcon.Anchor = AnchorStyles.None;
            cursorIcon.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(25), GeneralHelper.GetInstance.GetDPICorrectedVal(25));
            cursorIcon.Image = null;

            Label numero = new Label();
            numero.TextAlign = ContentAlignment.MiddleCenter;
            numero.Dock = DockStyle.Fill;
            numero.Font = _labelFont;

            // Always says "PRE"; LoadZenrefenTest only toggles Visible from the screen's Pretest
            // flag.
            Label pretest = new Label();
            pretest.TextAlign = ContentAlignment.MiddleCenter;
            pretest.Dock = DockStyle.Fill;
            pretest.Font = _labelFont;
            pretest.ForeColor = Color.Red;
            pretest.Text = "PRE";

            // Receives the screen number, right-aligned next to the thumbnails.
            Label anteLabel = new Label();
            anteLabel.TextAlign = ContentAlignment.MiddleRight;
            anteLabel.Dock = DockStyle.Fill;

            // Boxes 0 to 3 are the word cells, square and bordered; box 4 is the smaller answer
            // indicator.
            PictureBox[] pbs = new PictureBox[5];
            for (int i = 0; i < 5; i++)
            {
                pbs[i] = new PictureBox();
                pbs[i].SizeMode = PictureBoxSizeMode.Zoom;
                pbs[i].Anchor = AnchorStyles.None;
                if (i<4)
                {
                    pbs[i].BorderStyle = BorderStyle.FixedSingle;
                    pbs[i].Size = new Size(WORD_IMAGE_WH, WORD_IMAGE_WH);
                }else
                    pbs[i].Size = new Size(INDICATOR_WH, INDICATOR_WH);
            }                

            TableLayoutPanel panel1 = new TableLayoutPanel();
            panel1.RowCount = 1;
            panel1.ColumnCount = 4;
            // One row and four 25 % columns, matching tableLayoutPanelWords, so column j in
            // LoadZenrefenTest and HandleAnswer is word j.
            panel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            panel1.Dock = DockStyle.Fill;
            panel1.AutoSize = true;
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.Controls.Add(pbs[0], 0, 0);
            panel1.Controls.Add(pbs[1], 1, 0);
            panel1.Controls.Add(pbs[2], 2, 0);
            panel1.Controls.Add(pbs[3], 3, 0);

            // The row count is raised before the controls are placed in the new row.
            this.tableLayoutPanelMain.RowCount += 1;
            this.tableLayoutPanelMain.Controls.Add(cursorIcon, COL_CURSOR, row);
            this.tableLayoutPanelMain.Controls.Add(panel1, COL_WORD_PANEL, row);
            this.tableLayoutPanelMain.Controls.Add(anteLabel, COL_SCREEN_NUM, row);
            // The Label named numero goes into the dB column and anteLabel into the screen number
            // column; LoadZenrefenTest fills them by column, not by name.
            this.tableLayoutPanelMain.Controls.Add(numero, COL_DB_LEVEL, row);
            this.tableLayoutPanelMain.Controls.Add(pbs[4], COL_ANSWER_INDICATOR, row);
            this.tableLayoutPanelMain.Controls.Add(pretest, COL_PRETEST, row);
        }

        /// <summary>
        /// Añade un fondo a las imágenes en miniatura de los campos en función de si ha sido respondida correcta o incorrectamente
        /// </summary>
        private Image ProcessWordMiniature(ZenrefenGenericWord word, Color colour)
        {
            Image theImage = null;
            // Reading Height is only a probe: GDI+ throws ArgumentException when the image has
            // been disposed.
            try
            {
                if (word.Miniature != null)
                {
                    int h = word.Miniature.Height;
                }
            }
            catch (ArgumentException ae)
            {
                //Si la imagen está dispuesta porque se haya cerrado el archivo o algo la generamos de nuevo
                word.SetImages(SessionManager.GetInstance.A1.ZenrefenTest.Language);
            }
            finally
            {
                // Cloning gives a separate bitmap, so the tint and caption never touch the word's
                // own miniature.
                theImage = (Image)word.Miniature.Clone();
            }
            if (theImage != null)
            {
                using (Graphics g = Graphics.FromImage(theImage))
                {
                    //En el alpha pasamos el color y la opacidad
                    if (colour != Color.Transparent)
                    {
                        using (Brush theBrush = new SolidBrush(colour))
                        {
                            g.FillRectangle(theBrush, _layoutRectangle);
                        }
                    }
                    // A tiny font, created and disposed on every call; its size is scaled by the
                    // resolution of the image being drawn on.
                    using (Font f = new Font(FontFamily.GenericSansSerif, 2.75F, FontStyle.Regular))
                    {
                        // Draws the word's text in black, centred at the bottom of the 100 x 100
                        // box.
                        g.DrawString(word.Text, f, Brushes.Black, _layoutRectangle, _stringFormat);
                    }
                }
            }
            return theImage;
        }

        /// <summary>
        /// Obtiene todos los controles de un control padre
        /// </summary>
        /// <param name="container">Control padre, suele ser un form, con todos los hijos que queremos obtener</param>
        /// <param name="list">Lista de controles donde se añaden los controles</param>
        /// <returns>Lista con todos los controles incrustados del control padre</returns>
        private List<Control> GetAllControls(Control container, List<Control> list)
        {
            // Depth first, each parent added before its children; the same list is filled and
            // returned through every level.
            foreach (Control c in container.Controls)
            {

                list.Add(c);

                if (c.Controls.Count > 0)
                    list = GetAllControls(c, list);
            }

            return list;
        }

        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; base.Dispose disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of row 0, with columns in the order of the COL_ constants: pretest,
        /// cursor, number, words, level, indicator.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblPretest = new System.Windows.Forms.Label();
            this.tableLayoutPanelWords = new System.Windows.Forms.TableLayoutPanel();
            this.word4 = new System.Windows.Forms.PictureBox();
            this.word3 = new System.Windows.Forms.PictureBox();
            this.word2 = new System.Windows.Forms.PictureBox();
            this.word1 = new System.Windows.Forms.PictureBox();
            this.lblPresentationLvl = new System.Windows.Forms.Label();
            this.indicator = new System.Windows.Forms.PictureBox();
            this.picBoxCursor = new System.Windows.Forms.PictureBox();
            this.lblWordNum = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.word4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.word3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.word2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.word1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCursor)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 6;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.774436F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.388471F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.43401F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.42781F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.79006F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.02873F));
            this.tableLayoutPanelMain.Controls.Add(this.lblPretest, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelWords, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.lblPresentationLvl, 4, 0);
            this.tableLayoutPanelMain.Controls.Add(this.indicator, 5, 0);
            this.tableLayoutPanelMain.Controls.Add(this.picBoxCursor, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.lblWordNum, 2, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanelMain.MaximumSize = new System.Drawing.Size(1200, 13846);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1197, 173);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // lblPretest
            // 
            this.lblPretest.AutoSize = true;
            this.lblPretest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPretest.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPretest.ForeColor = System.Drawing.Color.Red;
            this.lblPretest.Location = new System.Drawing.Point(4, 0);
            this.lblPretest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPretest.Name = "lblPretest";
            this.lblPretest.Size = new System.Drawing.Size(109, 173);
            this.lblPretest.TabIndex = 7;
            this.lblPretest.Text = "PRE";
            this.lblPretest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelWords
            // 
            this.tableLayoutPanelWords.AutoSize = true;
            this.tableLayoutPanelWords.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelWords.ColumnCount = 4;
            this.tableLayoutPanelWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelWords.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelWords.Controls.Add(this.word4, 3, 0);
            this.tableLayoutPanelWords.Controls.Add(this.word3, 2, 0);
            this.tableLayoutPanelWords.Controls.Add(this.word2, 1, 0);
            this.tableLayoutPanelWords.Controls.Add(this.word1, 0, 0);
            this.tableLayoutPanelWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWords.Location = new System.Drawing.Point(274, 5);
            this.tableLayoutPanelWords.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanelWords.Name = "tableLayoutPanelWords";
            this.tableLayoutPanelWords.RowCount = 1;
            this.tableLayoutPanelWords.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWords.Size = new System.Drawing.Size(704, 163);
            this.tableLayoutPanelWords.TabIndex = 1;
            // 
            // word4
            // 
            this.word4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.word4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.word4.Location = new System.Drawing.Point(541, 5);
            this.word4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.word4.Name = "word4";
            this.word4.Size = new System.Drawing.Size(149, 153);
            this.word4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.word4.TabIndex = 3;
            this.word4.TabStop = false;
            // 
            // word3
            // 
            this.word3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.word3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.word3.Location = new System.Drawing.Point(366, 5);
            this.word3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.word3.Name = "word3";
            this.word3.Size = new System.Drawing.Size(148, 153);
            this.word3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.word3.TabIndex = 2;
            this.word3.TabStop = false;
            // 
            // word2
            // 
            this.word2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.word2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.word2.Location = new System.Drawing.Point(190, 5);
            this.word2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.word2.Name = "word2";
            this.word2.Size = new System.Drawing.Size(148, 153);
            this.word2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.word2.TabIndex = 1;
            this.word2.TabStop = false;
            // 
            // word1
            // 
            this.word1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.word1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.word1.Location = new System.Drawing.Point(14, 5);
            this.word1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.word1.Name = "word1";
            this.word1.Size = new System.Drawing.Size(148, 153);
            this.word1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.word1.TabIndex = 0;
            this.word1.TabStop = false;
            // 
            // lblPresentationLvl
            // 
            this.lblPresentationLvl.AutoSize = true;
            this.lblPresentationLvl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPresentationLvl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresentationLvl.Location = new System.Drawing.Point(986, 0);
            this.lblPresentationLvl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPresentationLvl.Name = "lblPresentationLvl";
            this.lblPresentationLvl.Size = new System.Drawing.Size(109, 173);
            this.lblPresentationLvl.TabIndex = 4;
            this.lblPresentationLvl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // indicator
            // 
            this.indicator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.indicator.Location = new System.Drawing.Point(1122, 59);
            this.indicator.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.indicator.Name = "indicator";
            this.indicator.Size = new System.Drawing.Size(52, 54);
            this.indicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.indicator.TabIndex = 2;
            this.indicator.TabStop = false;
            // 
            // picBoxCursor
            // 
            this.picBoxCursor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBoxCursor.Location = new System.Drawing.Point(130, 67);
            this.picBoxCursor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBoxCursor.Name = "picBoxCursor";
            this.picBoxCursor.Size = new System.Drawing.Size(38, 38);
            this.picBoxCursor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxCursor.TabIndex = 6;
            this.picBoxCursor.TabStop = false;
            // 
            // lblWordNum
            // 
            this.lblWordNum.AutoSize = true;
            this.lblWordNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWordNum.Location = new System.Drawing.Point(185, 0);
            this.lblWordNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWordNum.Name = "lblWordNum";
            this.lblWordNum.Size = new System.Drawing.Size(81, 173);
            this.lblWordNum.TabIndex = 8;
            this.lblWordNum.Text = "1:";
            this.lblWordNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ZenrefenResultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ZenrefenResultControl";
            this.Size = new System.Drawing.Size(1197, 173);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.word4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.word3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.word2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.word1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCursor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
