/*
 * Builds a form for one calculation at runtime and moves its values between that form and two
 * stores: the calculation definitions held by FR_calculations and the per-calculation report flags
 * in the category settings. The constructor fills FactorGrid with the frequency headings and the ÷
 * heading, then one box per factor and the divider box. Setting Index reads both stores into the
 * fields and sets the header text. OK checks the fields, writes them back into both stores and
 * saves each, and only then raises CalcEditClosed.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Categories;
using AudioConsole.Interfaces;
#endregion

namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// Editor of one user calculation (A to E, by Index): its name, the factor of each of the 11
    /// frequencies, the divider and whether it shows on the printed report and in the table.
    /// OK stores the calculation in the settings; both OK and Cancel raise CalcEditClosed, OK
    /// with the calculation's index (to redraw its panel), Cancel with -1.
    /// </summary>
    public partial class CalculationEditControlWPF : UserControl, IMultiLanguage
    {
        /// <summary>
        /// 0 to 4 select A to E in every switch below; any other value makes LoadCalculation return
        /// without touching the fields and leaves SetLanguage's calculation name empty.
        /// </summary>
        private int _index;
        private readonly FR_calculations _cal;
        /// <summary>
        /// One box per entry of _frequencies; _factors.Length is used as the column count when
        /// reading and writing a row of CalFaktore.
        /// </summary>
        private readonly TextBox[] _factors = new TextBox[11];
        private TextBox _divider;
        string[] _frequencies = { "125", "250", "500", "750", "1K", "1K5", "2K", "3K", "4K", "6K", "8K" };

        public event EventHandler<CalculationArgs> CalcEditClosed;

        public CalculationEditControlWPF()
        {
            _cal = new FR_calculations("FR");
            InitializeComponent();
            // All twelve headings, including the ÷ heading, go in before any box, so heading i and
            // box i sit at the same place in their group of twelve children.
            for (int i = 0; i < _frequencies.Length; i++)
                FactorGrid.Children.Add(new Label { Content = _frequencies[i], HorizontalContentAlignment = HorizontalAlignment.Center });
            FactorGrid.Children.Add(new Label { Content = "÷", HorizontalContentAlignment = HorizontalAlignment.Center });
            for (int i = 0; i < _factors.Length; i++)
            {
                _factors[i] = new TextBox { Margin = new Thickness(1), HorizontalContentAlignment = HorizontalAlignment.Center };
                FactorGrid.Children.Add(_factors[i]);
            }
            _divider = new TextBox { Margin = new Thickness(1), HorizontalContentAlignment = HorizontalAlignment.Center };
            FactorGrid.Children.Add(_divider);
        }

        /// <summary>The calculation edited, 0 to 4; setting it loads that calculation into the fields.</summary>
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                // Both calls read _index, so it has to be stored first; the header is rebuilt here
                // because it names the chosen calculation.
                LoadCalculation();
                SetLanguage();
            }
        }

        private void LoadCalculation()
        {
            if (_index < 0 || _index > 4)
                return;
            // Reloads the definitions, so the fields show what is stored rather than text left
            // over from an earlier, cancelled edit.
            _cal.InitControl();
            TxtName.Text = _cal.CalNames[_index];
            for (int i = 0; i < _factors.Length; i++)
                _factors[i].Text = _cal.CalFaktore[_index, i].ToString();
            _divider.Text = _cal.DividerFaktore[_index].ToString();
            bool onPrint, inTable;
            // The two check boxes come from the category settings, not from _cal.
            GetReportFlags(out onPrint, out inTable);
            ChkOnPrint.IsChecked = onPrint;
            ChkInTable.IsChecked = inTable;
        }

        private void GetReportFlags(out bool onPrint, out bool inTable)
        {
            onPrint = false;
            inTable = false;
            var settings = UserSettingsManager.GetInstance.CategorySettings;
            switch (_index)
            {
                case 0: onPrint = settings.FrenchCalculationAOnPrint; inTable = settings.FrenchCalculationAInTable; break;
                case 1: onPrint = settings.FrenchCalculationBOnPrint; inTable = settings.FrenchCalculationBInTable; break;
                case 2: onPrint = settings.FrenchCalculationCOnPrint; inTable = settings.FrenchCalculationCInTable; break;
                case 3: onPrint = settings.FrenchCalculationDOnPrint; inTable = settings.FrenchCalculationDInTable; break;
                case 4: onPrint = settings.FrenchCalculationEOnPrint; inTable = settings.FrenchCalculationEInTable; break;
            }
        }

        private void SetReportFlags(bool onPrint, bool inTable)
        {
            var settings = UserSettingsManager.GetInstance.CategorySettings;
            switch (_index)
            {
                case 0: settings.FrenchCalculationAOnPrint = onPrint; settings.FrenchCalculationAInTable = inTable; break;
                case 1: settings.FrenchCalculationBOnPrint = onPrint; settings.FrenchCalculationBInTable = inTable; break;
                case 2: settings.FrenchCalculationCOnPrint = onPrint; settings.FrenchCalculationCInTable = inTable; break;
                case 3: settings.FrenchCalculationDOnPrint = onPrint; settings.FrenchCalculationDInTable = inTable; break;
                case 4: settings.FrenchCalculationEOnPrint = onPrint; settings.FrenchCalculationEInTable = inTable; break;
            }
        }

        public void SetLanguage()
        {
            // If _index is out of range this stays empty, and the header is just the Edit text
            // followed by a space.
            string calName = string.Empty;
            switch (_index)
            {
                case 0: calName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_A); break;
                case 1: calName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_B); break;
                case 2: calName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_C); break;
                case 3: calName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_D); break;
                case 4: calName = LanguageManager.GetInstance.GetItem(Symbols.FORMEL_CALCULATION_E); break;
            }
            GroupBoxEdit.Header = LanguageManager.GetInstance.GetItem(Symbols.EDIT) + " " + calName;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            int divider;
            // The divider must be a nonzero integer: " 3 " trims to 3 and passes, while "0" or "x"
            // focuses the divider box and returns without saving anything.
            if (!int.TryParse(_divider.Text.Trim(), out divider) || divider == 0)
            {
                _divider.Focus();
                return;
            }
            int[] factors = new int[_factors.Length];
            for (int i = 0; i < _factors.Length; i++)
            {
                string text = _factors[i].Text.Trim();
                // An empty factor box counts as 0. The first box that does not parse gets focus
                // and nothing is saved, including boxes that parsed before it.
                if (text.Length == 0)
                    text = "0";
                if (!int.TryParse(text, out factors[i]))
                {
                    _factors[i].Focus();
                    return;
                }
            }
            // The definitions are read again first, so only this calculation's row changes.
            _cal.InitControl();
            for (int i = 0; i < factors.Length; i++)
                _cal.CalFaktore[_index, i] = factors[i];
            _cal.DividerFaktore[_index] = divider;
            _cal.CalNames[_index] = TxtName.Text.Replace("#", "");
            // Two separate saves: the definitions through _cal and the flags through the settings
            // file. The event is raised only after both have been saved.
            _cal.SaveCalculationsToConfigFile();
            SetReportFlags(ChkOnPrint.IsChecked == true, ChkInTable.IsChecked == true);
            UserSettingsManager.GetInstance.SaveConfigFile();
            CalcEditClosed?.Invoke(this, new CalculationArgs(_index));
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written and the fields keep their text; the next Index assignment reloads
            // them from the stores.
            CalcEditClosed?.Invoke(this, new CalculationArgs(-1));
        }
    }
}
