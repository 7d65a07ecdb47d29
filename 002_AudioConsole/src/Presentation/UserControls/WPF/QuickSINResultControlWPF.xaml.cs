/*
 * Draws a table of QuickSIN test results on a WPF canvas. It draws grid lines, a shaded header row
 * and column titles, then one text row for each test in an attached AudioSession. Attaching a
 * session, the session's test-changed event and a resize all lead to DrawTable, which clears the
 * canvas and rebuilds everything from scratch. GetRowDataFromQuickSINTest turns one test into
 * seven column strings and grades its SNR loss into a degree. When the test's note is one of the
 * stock recommendations for a different grade, it writes the matching note back onto the test.
 * Column positions are fractions of the canvas's ActualWidth, so the layout follows the measured
 * width of the control.
 */
using AudioConsole.BusinessLogic.Concepts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// Interaction logic for QuickSINResultControlWPF.xaml
    /// </summary>
    public partial class QuickSINResultControlWPF : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Session whose QuickSINTests fill the table; while it is null only the empty grid and
        /// headers are drawn.
        /// </summary>
        private AudioSession _SA0;
        /// <summary>
        /// Number of row heights covered by the frame; with a row height of 25 the frame is 150
        /// units tall.
        /// </summary>
        private int _numberOfRows;
        private double _rowHeight;
        /// <summary>
        /// Left 5, top 5, right 15, bottom 0, shared by header and data cells.
        /// </summary>
        private Thickness _cellPadding;
        /// <summary>
        /// Fraction of the canvas width for each column, indexed in step with _columnHeaders and
        /// with each row array from GetRowDataFromQuickSINTest.
        /// </summary>
        private double[] _columnWidths;
        private String[] _columnHeaders;
        public QuickSINResultControlWPF()
        {
            InitializeComponent();
            _numberOfRows = 6;
            _rowHeight = 25;
            _cellPadding = new Thickness(5,5,15,0);
            _columnWidths = new double[7] {0.05, 0.05, 0.08, 0.10, 0.18, 0.25, 0.30 };
            _columnHeaders = new String[7] { "Test #", "Ear", "Signal output", "SNR loss", "Degree", "List(s)", "Notes" };
        }

        /// <summary>
        /// Stores the session, subscribes to its change event and draws at once, so later redraws
        /// always read the session's current test list.
        /// </summary>
        public void SetAudioSession(ref AudioSession sa)
        {
            _SA0 = sa;
            _SA0.OnQuickSINTestChanged += _SA0_OnQuickSINTestChanged;
            DrawTable();
        }

        /// <summary>
        /// Returns seven strings in header order. A test whose lists are all practice lists, or
        /// that has no lists at all, yields seven empty strings.
        /// </summary>
        public String[] GetRowDataFromQuickSINTest(QuickSINTest qsTest)
        {
            String[] rowData = new String[7] { "", "", "", "", "", "", "" };
            String test = "";
            String ear = "";
            String outputMode = "";
            String snrLoss = "";
            String degree = "";
            String lists = "";
            String notes = "";
            bool isPracticeTest = true;

            // One non-practice list is enough for the test to count as a real result.
            foreach (QuickSINList l in qsTest.QuickSINLists)
                if (l.Practice == false)
                {
                    isPracticeTest = false;
                    break;
                }

            if (isPracticeTest)
                return rowData;

            notes = qsTest.Note;
            test = qsTest.FriendlyName;
            switch (qsTest.EarIndex)
            {
                case 0: ear = "Left"; break;
                case 1: ear = "Right"; break;
                case 2: ear = "Binaural"; break;
                default: ear = ""; break;
            }
            // Groups of signal-output codes map to one of three transducer labels; any other code
            // is shown as its raw number.
            switch (qsTest.SignalOutput)
            {
                case 2:
                case 3:
                case 4:
                    outputMode = "Headphones (AC)";
                    break;
                case 8:
                case 9:
                case 10:
                    outputMode = "Free Field (FF)";
                    break;
                case 11:
                case 12:
                case 13:
                    outputMode = "Insert Phone (IP)";
                    break;
                default: outputMode = qsTest.SignalOutput.ToString(); break;
            }
            // The same SNRLoss() value picks the grade: for example 5.5 is above 3 and at most 7,
            // so it reads "5.5 dB" with "Mild SNR loss".
            snrLoss = qsTest.SNRLoss().ToString() + " dB";
            if (qsTest.SNRLoss()<=3f)
            {
                degree = "Normal/near normal.";
                // The note is replaced only when it equals a recommendation for another grade, so
                // free text entered by the user is kept. The new note is also written to
                // qsTest.Note, so building a row changes the session's data.
                if (notes == "May hear almost as well as normals hear in noise." || notes == "Directional microphones help. Consider array mic." || notes == "Maximum SNR improvement is needed. Consider FM system.")
                {
                    notes = "May hear better than normals hear in noise.";
                    qsTest.Note = notes;
                }
            }
            else if (qsTest.SNRLoss() > 3f && qsTest.SNRLoss() <= 7f)
            {
                degree = "Mild SNR loss";
                if (notes == "May hear better than normals hear in noise." || notes == "Directional microphones help. Consider array mic." || notes == "Maximum SNR improvement is needed. Consider FM system.")
                {
                    notes = "May hear almost as well as normals hear in noise.";
                    qsTest.Note = notes;
                }
            }   
            else if (qsTest.SNRLoss() > 7f && qsTest.SNRLoss() <= 15f)
            {
                degree = "Moderate SNR loss.";
                if (notes == "May hear better than normals hear in noise." || notes == "May hear almost as well as normals hear in noise." || notes == "Maximum SNR improvement is needed. Consider FM system.")
                {
                    notes = "Directional microphones help. Consider array mic.";
                    qsTest.Note = notes;
                }

            }
            else if (qsTest.SNRLoss() > 15f)
            {
                degree = "Severe SNR loss";
                if (notes == "May hear better than normals hear in noise." || notes == "May hear almost as well as normals hear in noise." || notes == "Directional microphones help. Consider array mic.")
                {
                    notes = "Maximum SNR improvement is needed. Consider FM system.";
                    qsTest.Note = notes;
                }
            }

            // Joins list names with ", " and no trailing separator, for example lists A and B give
            // "A, B".
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < qsTest.QuickSINLists.Count; i++)
            {
                if (i < qsTest.QuickSINLists.Count - 1)
                    sb.Append(qsTest.QuickSINLists[i].ListName + ", ");
                else
                    sb.Append(qsTest.QuickSINLists[i].ListName);
            }
            lists = sb.ToString();

            rowData[0] = test;
            rowData[1] = ear;
            rowData[2] = outputMode;
            rowData[3] = snrLoss;
            rowData[4] = degree;
            rowData[5] = lists;
            rowData[6] = notes;

            return rowData;
        }

        /// <summary>
        /// Order matters: the header background drawn by DrawRows must come before the lines, text
        /// and frame that sit on top of it. The canvas is fixed at six row heights, which holds the
        /// header and five data rows.
        /// </summary>
        private void DrawTable()
        {
            Canvas.Children.Clear();
            Canvas.Height = _rowHeight * 6;
            DrawRows();
            DrawColumns();
            DrawFrame();
            if(_SA0 != null && _SA0.QuickSINTests.Count>0)
                FillTable();
        }

        private void DrawFrame()
        {
            Rectangle frame = new Rectangle();
            frame.Width = Canvas.ActualWidth;
            frame.Height = _rowHeight * _numberOfRows;
            frame.Stroke = Brushes.Gray;
            Canvas.Children.Add(frame);
        }

        /// <summary>
        /// Draws six horizontal lines at y = 0, 25, …, 125. The gray header rectangle is added
        /// before the first line so that the line stays visible over it.
        /// </summary>
        private void DrawRows()
        {
            List<String[]> rowData = new List<String[]>();
            if (_SA0 != null)
            {
                foreach (QuickSINTest test in _SA0.QuickSINTests)
                    rowData.Add(GetRowDataFromQuickSINTest(test));
            }
            for (int i = 0; i < 6; i++)
            {
                Line line = new Line();
                line.Stroke = Brushes.Gray;
                line.X2 = this.Canvas.ActualWidth;
                line.Y1 = _rowHeight * i;
                line.Y2 = _rowHeight * i;
                if (i == 0)
                {
                    Rectangle rect = new Rectangle();
                    rect.Height = _rowHeight;
                    rect.Width = this.Canvas.ActualWidth;
                    rect.Fill = Brushes.Gainsboro;
                    Canvas.SetLeft(rect, line.X1);
                    Canvas.SetTop(rect, line.Y1);
                    Canvas.Children.Add(rect);
                }
                Canvas.Children.Add(line);
            }
        }

        /// <summary>
        /// Places each header text at the running x position and draws a divider after every column
        /// except the last. For example, with a width of 1000 the dividers fall at 50, 100, 180 and
        /// so on.
        /// </summary>
        private void DrawColumns()
        {
            double currentX = 0;
            for (int i = 0; i < _columnWidths.Length; i++)
            {
                TextBlock textBlock = new TextBlock();
                textBlock.Foreground = Brushes.Black;
                textBlock.TextAlignment = TextAlignment.Left;
                textBlock.FontSize = 13;
                textBlock.Padding = _cellPadding;
                textBlock.Height = _rowHeight;
                textBlock.Width = _columnWidths[i] * Canvas.ActualWidth;
                textBlock.Text = _columnHeaders[i];
                textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
                textBlock.TextWrapping = TextWrapping.Wrap;
                
                Canvas.SetTop(textBlock, 0);
                Canvas.SetLeft(textBlock, currentX);
                Canvas.Children.Add(textBlock);

                currentX += _columnWidths[i] * Canvas.ActualWidth;

                if (i < _columnWidths.Length - 1)
                {
                    Line newLine = new Line();
                    newLine.Stroke = Brushes.Gray;
                    newLine.X1 = currentX;
                    newLine.X2 = currentX;
                    // Dividers run the full six-row height, through the data rows as well as the
                    // header.
                    newLine.Y2 = _rowHeight*6;
                    Canvas.Children.Add(newLine);
                }
                
            }
        }

        /// <summary>
        /// Rebuilds the row strings on each redraw, so any note rewrite in
        /// GetRowDataFromQuickSINTest runs again on each redraw.
        /// </summary>
        private void FillTable()
        {
            List<String[]> rowData = new List<String[]>();


            foreach (QuickSINTest test in _SA0.QuickSINTests)
                rowData.Add(GetRowDataFromQuickSINTest(test));

            // Data starts one row below the header: the first test sits at y = 25, the second at
            // 50.
            double currentY = _rowHeight;
            double currentX = 0;
            for (int i = 0; i < rowData.Count; i++)
            {
                // x resets for each row so columns line up with the header positions computed in
                // DrawColumns.
                currentX = 0;
                for (int j = 0; j < _columnWidths.Length; j++)
                {
                    
                    TextBlock textBlock = new TextBlock();
                    textBlock.Foreground = Brushes.Black;
                    textBlock.TextAlignment = TextAlignment.Left;
                    textBlock.FontSize = 12;
                    textBlock.Padding = _cellPadding;
                    textBlock.Height = _rowHeight;
                    textBlock.Width = _columnWidths[j] * Canvas.ActualWidth;
                    textBlock.Text = rowData[i][j];
                    textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
                    Canvas.SetTop(textBlock, currentY);
                    Canvas.SetLeft(textBlock, currentX);
                    Canvas.Children.Add(textBlock);

                    currentX += _columnWidths[j] * Canvas.ActualWidth;
                    
                }
                currentY += _rowHeight;
            }
        }

        /// <summary>
        /// Read-only access to the attached session; null until SetAudioSession is called.
        /// </summary>
        public AudioSession SA0 { get => _SA0; }

        /// <summary>
        /// Redraws whenever the session reports a QuickSIN test change, so new or edited tests show
        /// up at once.
        /// </summary>
        private void _SA0_OnQuickSINTestChanged(object sender, EventArgs e)
        {
            DrawTable();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Canvas.Background = Brushes.White;
        }

        /// <summary>
        /// Column widths and line lengths come from ActualWidth, so the whole table is rebuilt
        /// whenever the control is resized.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawTable();
        }
    }
}
