/*
 * Draws one of several French calculation formulas onto a canvas as a fraction: the weighted
 * frequency terms sit over a divider, and short branch lines lead to the A and B result values. If
 * every factor for the formula is zero, a prompt is drawn instead. Index selects the row read from
 * the FR_calculations arrays and the user settings consulted, so it must be set before drawing or
 * calling SetLanguage. Each draw recomputes the calculations and rebuilds the canvas, and a canvas
 * resize triggers a redraw because all positions derive from ActualHeight. SetLanguage labels the
 * group box and button, and the edit button raises EditCalc with the index.
 */
#region

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Categories;
using AudioConsole.Interfaces;
#endregion

namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// Interaction logic for CalculationControlWPF.xaml
    /// </summary>
    public partial class CalculationControlWPF : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Row selector shared by DrawCalculation, SetLanguage and BtnEdit_Click; only values 0 to
        /// 4 have a header label and settings mapping.
        /// </summary>
        private int _index;
        /// <summary>
        /// Numerator text, rebuilt from scratch on every draw.
        /// </summary>
        private string _strCal = String.Empty;
        /// <summary>
        /// Column labels for the eleven factor columns: CalFaktore[_index, i] is printed as a
        /// multiple of _frequencies[i].
        /// </summary>
        string[] _frequencies = { "125", "250", "500", "750", "1K", "1K5", "2K", "3K", "4K", "6K", "8K" };

        /// <summary>
        /// Created once with "FR" and recalculated at the start of every draw.
        /// </summary>
        private readonly FR_calculations _cal;

        /// <summary>
        /// Carries the index of this formula to whoever handles editing.
        /// </summary>
        public event EventHandler<CalculationArgs> EditCalc;

        public CalculationControlWPF()
        {
            _cal = new FR_calculations("FR");
            InitializeComponent();
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public void DrawCalculation()
        {
            _strCal = "";
            Typeface typeface = new Typeface(new FontFamily("Segoe UI"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);

            int x1 = 10;
            bool cal_empty = true;

            // Recalculates before any array is read, so names, factors, divider and results
            // reflect the current state.
            _cal.Caculate_Calculations();

            CanvasCalc.Background = Brushes.White;
            // Clearing first keeps repeated redraws, such as those from resizing, from stacking
            // duplicate shapes.
            CanvasCalc.Children.Clear();

            CalcName.Content = _cal.CalNames[_index] + ":";

            // Scans all eleven factors; a single non-zero factor is enough to draw the formula
            // instead of the prompt.
            for (int i = 0; i <= 10; i++)
                if (_cal.CalFaktore[_index, i] != 0)
                    cal_empty = false;


            if (!cal_empty)
            {
                for (int i = 0; i <= 10; i++)
                {
                    // Appends only non-zero terms. For example, factor 2 at index 2 and factor 1
                    // at index 4 give "2x500  +  1x1K  +  ".
                    if (_cal.CalFaktore[_index, i] != 0) _strCal += (_cal.CalFaktore[_index, i] + "x" + _frequencies[i] + "  +  ");
                }
                // Drops the last three characters of the trailing separator, so the example
                // becomes "2x500  +  1x1K  ".
                if (_strCal.Length > 3) _strCal = _strCal.Substring(0, _strCal.Length - 3);
                // These FormattedText objects serve only to measure width and height for layout;
                // the TextBlocks below receive just their Text.
                var strCal = new FormattedText(_strCal, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 14, Brushes.Black);
                var strDivider = new FormattedText(_cal.DividerFaktore[_index].ToString(), CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 14, Brushes.Black);

                // Localized labels joined with the preformatted results in columns 0 (A) and 1 (B)
                // of StrCalValArray.
                string strCal2 = LanguageManager.GetInstance.GetItem(Symbols.CALCULATION_A) + " = " + _cal.StrCalValArray[_index, 0];
                string strCal3 = LanguageManager.GetInstance.GetItem(Symbols.CALCULATION_B) + " = " + _cal.StrCalValArray[_index, 1];

                var strCal2_f = new FormattedText(strCal2, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 14, Brushes.Blue);
                var strCal3_f = new FormattedText(strCal3, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 14, Brushes.Red);


                // Devider Line
                var line1 = new Line();
                // The fraction bar starts at x = 10 and ends at numerator width + 20, one
                // numerator height below the top third of the canvas.
                line1.X1 = x1;
                line1.X2 = strCal.Width + x1 * 2;
                line1.Y1 = CanvasCalc.ActualHeight / 3 + strCal.Height;
                line1.Y2 = line1.Y1;
                line1.Stroke = Brushes.Black;
                line1.StrokeThickness = 1;
                CanvasCalc.Children.Add(line1);

                // Formel A Calculation
                var strCals = new TextBlock();
                strCals.Text = strCal.Text;
                strCals.FontSize = 14;
                strCals.Height = strCal.Height;
                // Numerator is centered within a width equal to the bar's end coordinate, starting
                // at the bar's left edge.
                strCals.Width = line1.X2;
                strCals.TextAlignment = TextAlignment.Center;
                strCals.Foreground = Brushes.Black;

                Canvas.SetLeft(strCals, x1);
                Canvas.SetTop(strCals, CanvasCalc.ActualHeight / 3);
                CanvasCalc.Children.Add(strCals);

                // Formel Devider
                var strDivider1 = new TextBlock();
                strDivider1.Text = strDivider.Text;
                strDivider1.FontSize = 14;
                strDivider1.Height = strDivider.Height;
                strDivider1.Width = line1.X2;
                strDivider1.TextAlignment = TextAlignment.Center;
                strDivider1.Foreground = Brushes.Black;

                Canvas.SetLeft(strDivider1, x1);
                // Denominator is placed directly under the bar, offset by the bar's stroke
                // thickness.
                Canvas.SetTop(strDivider1, CanvasCalc.ActualHeight / 3 + strCal.Height + line1.StrokeThickness);
                CanvasCalc.Children.Add(strDivider1);

                // Line for VAR A
                var line2 = new Line();
                // Branch to A starts 10 right of the bar, runs 20 right and rises 20 from the
                // numerator's mid-height.
                line2.X1 = line1.X2 + x1;
                line2.X2 = line2.X1 + x1 * 2;
                line2.Y1 = CanvasCalc.ActualHeight / 3 + strCal.Height / 2;
                line2.Y2 = line2.Y1 - x1 * 2;
                line2.Stroke = Brushes.Black;
                line2.StrokeThickness = 1;
                line2.StrokeDashCap = PenLineCap.Round;
                line2.StrokeEndLineCap = PenLineCap.Round;
                CanvasCalc.Children.Add(line2);

                var strCals2 = new TextBlock();
                strCals2.Text = strCal2_f.Text;
                strCals2.FontSize = 14;
                strCals2.TextAlignment = TextAlignment.Left;
                strCals2.Foreground = Brushes.Blue;

                // A fixed 90-wide Viewbox with DownOnly shrinks long A text to fit but never
                // enlarges short text.
                var strCal2_anim = new Viewbox();
                strCal2_anim.Child = strCals2;
                strCal2_anim.Width = 90;
                strCal2_anim.StretchDirection = StretchDirection.DownOnly;

                Canvas.SetLeft(strCal2_anim, line2.X2 + x1);
                // Label sits 10 right of the branch tip and 10 above it.
                Canvas.SetTop(strCal2_anim, line2.Y2 - x1);
                CanvasCalc.Children.Add(strCal2_anim);

                // Line for VAR B
                var line3 = new Line();
                line3.X1 = line1.X2 + x1;
                line3.X2 = line3.X1 + x1 * 2;
                // Branch to B starts at the denominator's mid-height and falls 20, mirroring the A
                // branch.
                line3.Y1 = CanvasCalc.ActualHeight / 3 + strCal.Height + strDivider.Height / 2;
                line3.Y2 = line3.Y1 + x1 * 2;
                line3.Stroke = Brushes.Black;
                line3.StrokeThickness = 1;
                line3.StrokeDashCap = PenLineCap.Round;
                line3.StrokeEndLineCap = PenLineCap.Round;
                CanvasCalc.Children.Add(line3);

                var strCals3 = new TextBlock();
                strCals3.Text = strCal3_f.Text;
                strCals3.FontSize = 14;
                strCals3.TextAlignment = TextAlignment.Left;
                strCals3.Foreground = Brushes.Red;

                var strCal3_anim = new Viewbox();
                strCal3_anim.Child = strCals3;
                strCal3_anim.Width = 90;
                // Unlike A, StretchDirection.Both lets short B text be scaled up to the 90 width
                // as well.
                strCal3_anim.StretchDirection = StretchDirection.Both;

                Canvas.SetLeft(strCal3_anim, line3.X2 + x1);
                Canvas.SetTop(strCal3_anim, line3.Y2 - x1);
                CanvasCalc.Children.Add(strCal3_anim);

                // An "N/A*" marker in either result adds an italic note near the bottom; the
                // non-short-circuit | evaluates both comparisons.
                if (_cal.StrCalValArray[_index, 0] == "N/A*" | _cal.StrCalValArray[_index, 1] == "N/A*")
                {
                    var strCalsNA = new TextBlock();
                    strCalsNA.Text = _cal.TextNotAllselectedFrequenciesAvailable;
                    strCalsNA.FontSize = 11;
                    strCalsNA.FontStyle = FontStyles.Italic;
                    strCalsNA.TextAlignment = TextAlignment.Left;
                    strCalsNA.Foreground = Brushes.Black;

                    Canvas.SetLeft(strCalsNA, line1.X1);
                    // Placed 20 above the bottom edge of the canvas.
                    Canvas.SetTop(strCalsNA, CanvasCalc.ActualHeight - x1 * 2);
                    CanvasCalc.Children.Add(strCalsNA);

                }
            }
            else
            {
                // No active factors: only the localized prompt at size 26 is drawn, measured the
                // same way as the formula text.
                var strCal1 = new FormattedText(LanguageManager.GetInstance.GetItem(Symbols.SELECT_FREQUENCIES_TO_SHOW_CALCULATION), CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 26, Brushes.WhiteSmoke);

                TextBlock strCals = new TextBlock();
                strCals.Text = strCal1.Text;
                strCals.FontSize = 26;
                strCals.TextAlignment = TextAlignment.Center;
                strCals.Foreground = Brushes.WhiteSmoke;
                strCals.Width = strCal1.Width;
                strCals.Height = strCal1.Height;

                Canvas.SetLeft(strCals, x1);
                // Vertical position is height/1.75 minus the text height, placing the prompt's
                // bottom just above the middle.
                Canvas.SetTop(strCals, CanvasCalc.ActualHeight/1.75 - strCal1.Height);
                CanvasCalc.Children.Add(strCals);
                

            }

            var reportFine = false;
            var reportTable = false;

            // Maps the index to its print and table flags; any other index leaves both false.
            switch (_index)
            {
                case 0:
                    reportFine = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationAOnPrint;
                    reportTable = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationAInTable;
                    break;
                case 1:
                    reportFine = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationBOnPrint;
                    reportTable = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationBInTable;
                    break;
                case 2:
                    reportFine = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationCOnPrint;
                    reportTable = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationCInTable;
                    break;
                case 3:
                    reportFine = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationDOnPrint;
                    reportTable = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationDInTable;
                    break;
                case 4:
                    reportFine = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationEOnPrint;
                    reportTable = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationEInTable;
                    break;
            }

            // Full opacity marks an enabled option and 0.15 a disabled one; both indicators are
            // refreshed on every draw.
            if (reportFine) VisibleOnPrintReport.Opacity = 1.0; else VisibleOnPrintReport.Opacity = 0.15;
            if (reportTable) VisibleInTable.Opacity = 1.0; else VisibleInTable.Opacity = 0.15;

        }

        public void SetLanguage()
        {
            string CalName = string.Empty;

            // Header text follows the same index mapping as the settings; an index outside 0 to 4
            // leaves the header empty.
            switch (_index)
            {
                case 0:
                    CalName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_A);
                    break;
                case 1:
                    CalName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_B);
                    break;
                case 2:
                    CalName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_C);
                    break;
                case 3:
                    CalName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_D);
                    break;
                case 4:
                    CalName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_E);
                    break;
            }

            GroupBoxCalc.Header = CalName;
            // Button caption is localized independently of the index.
            BtnEdit.Content = LanguageManager.GetInstance.GetItem(Symbols.EDIT);

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void CanvasCalc_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Layout depends on ActualHeight, so every size change must rebuild the drawing.
            DrawCalculation();
        }

        private void BtnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Passes the index so the handler knows which formula to edit.
            EditCalc(this, new CalculationArgs(_index)); 
        }

    }

}
