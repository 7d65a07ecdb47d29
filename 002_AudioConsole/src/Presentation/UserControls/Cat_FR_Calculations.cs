/*
 * Stacks five calculation panels, with indices 0 to 4, in ElementHosts, plus an editor host that
 * starts hidden. When a panel raises EditCalc, OpenCalculationEditor gives the editor that index,
 * hides the five panels and shows the editor in the top slot. The editor's CalcEditClosed event
 * reverses this and redraws only the edited panel. Both handlers move the reminder label 18 pixels
 * below the visible block and reset the main form's TabCategories scroll to the top.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using System.Windows.Forms.Integration;
using AudioConsole.Presentation.UserControls.WPF;


namespace AudioConsole.Presentation.UserControls
{
    public partial class Cat_FR_Calculations : UserControl, IMultiLanguage
    {
        public Cat_FR_Calculations()
        {
            InitializeComponent();
            // Indices 0 to 4 match the cases in CloseCalculationEditor's switch, which picks the
            // panel to redraw.
            calculationControlWPF1.Index = 0;
            calculationControlWPF1.EditCalc += new EventHandler<CalculationArgs>(OpenCalculationEditor);
            calculationControlWPF2.Index = 1;
            calculationControlWPF2.EditCalc += new EventHandler<CalculationArgs>(OpenCalculationEditor);
            calculationControlWPF3.Index = 2;
            calculationControlWPF3.EditCalc += new EventHandler<CalculationArgs>(OpenCalculationEditor);
            calculationControlWPF4.Index = 3;
            calculationControlWPF4.EditCalc += new EventHandler<CalculationArgs>(OpenCalculationEditor);
            calculationControlWPF5.Index = 4;
            calculationControlWPF5.EditCalc += new EventHandler<CalculationArgs>(OpenCalculationEditor);
            // The designer places the editor host at y 1050; moving it to the first panel's
            // location puts it in the top slot while the five panels are hidden.
            elementHost6.Location = elementHost1.Location;

            calculationEditControlWPF1.CalcEditClosed += new EventHandler<CalculationArgs>(CloseCalculationEditor);
        }

        public void SetLanguage()
        {
            // Item 435 from LanguageManager replaces the designer's reminder text.
            lblReportReminder.Text = LanguageManager.GetInstance.GetItem(435);
            calculationControlWPF1.SetLanguage();
            calculationControlWPF2.SetLanguage();
            calculationControlWPF3.SetLanguage();
            calculationControlWPF4.SetLanguage();
            calculationControlWPF5.SetLanguage();
            calculationEditControlWPF1.SetLanguage();
        }

        public void RefreshControl()
        {
            // Closing with index -1 restores the panels without a single redraw, because all five
            // are redrawn right after.
            if (this.elementHost6.Visible)
                CloseCalculationEditor(this, new CalculationArgs(-1));
            calculationControlWPF1.DrawCalculation();
            calculationControlWPF2.DrawCalculation();
            calculationControlWPF3.DrawCalculation();
            calculationControlWPF4.DrawCalculation();
            calculationControlWPF5.DrawCalculation();
        }
        private void Cat_Calculations_Load(object sender, EventArgs e)
        {
            SetLanguage();
        }

        private void OpenCalculationEditor(object sender, CalculationArgs e)
        {
            calculationEditControlWPF1.Index = e.Index;
            
            elementHost6.Visible = true;
            // The label goes just below a block the height of elementHost1 at the top; with
            // designer values that is 0 + 197 + 18 = 215, which is also directly under the equally
            // tall editor host.
            int newy = elementHost1.Location.Y + elementHost1.Height + 18;
            lblReportReminder.Location = new System.Drawing.Point(elementHost1.Location.X, newy);

            elementHost1.Visible = false;
            elementHost2.Visible = false;
            elementHost3.Visible = false;
            elementHost4.Visible = false;
            elementHost5.Visible = false;

            // Scrolls the hosting TabCategories back to the top and re-lays it out, because the
            // visible content has changed height.
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabCategories.VerticalScroll.Value = 0;
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabCategories.PerformLayout();
        }

        private void CloseCalculationEditor(object sender, CalculationArgs e)
        {
            elementHost6.Visible = false;
            // The label goes back under the fifth panel; with designer values that is 812 + 197 +
            // 18 = 1027.
            int newy = elementHost5.Location.Y + elementHost5.Height + 18;
            lblReportReminder.Location = new System.Drawing.Point(elementHost5.Location.X, newy);
            elementHost1.Visible = true;
            elementHost2.Visible = true;
            elementHost3.Visible = true;
            elementHost4.Visible = true;
            elementHost5.Visible = true;

            // -1 means no single calculation to refresh; any index outside 0 to 4 reaches the
            // default case and redraws nothing.
            if (e.Index > -1)
            {
                switch (e.Index)
                {
                    case 0:
                        calculationControlWPF1.DrawCalculation();
                        break;
                    case 1:
                        calculationControlWPF2.DrawCalculation();
                        break;
                    case 2:
                        calculationControlWPF3.DrawCalculation();
                        break;
                    case 3:
                        calculationControlWPF4.DrawCalculation();
                        break;
                    case 4:
                        calculationControlWPF5.DrawCalculation();
                        break;
                    default:
                        break;
                }
            }

            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabCategories.VerticalScroll.Value = 0;
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabCategories.PerformLayout();
        }
    }
}
