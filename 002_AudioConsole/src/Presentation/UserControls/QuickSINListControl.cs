/*
 * Shows one QuickSIN list as a heading label above six sentence controls. The constructor creates,
 * stacks and names these controls, and fills the public QSSentenceControl array. Init then uses
 * that array to give each control its sentence from the material list. User changes in any
 * sentence control are re-raised as this control's OnChangedByUser.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.UserControls;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class QuickSINListControl : UserControl
    {
        private QuickSINSentenceControl[] _QSSentenceControl;
        public event EventHandler OnChangedByUser;
        public QuickSINSentenceControl[] QSSentenceControl = new QuickSINSentenceControl[6];
        /// <summary>
        /// Reads and writes the heading label rather than the control's own text.
        /// </summary>
        public String Text
        {
            get { return listLabel.Text; }
            set { listLabel.Text = value; }
        }

        /// <summary>
        /// Each of these properties finds its child by the name set in the constructor. If no child
        /// has that name, the lookup returns null.
        /// </summary>
        public QuickSINSentenceControl QSSentenceControl1
        {
            get { return (QuickSINSentenceControl)Controls["QuickSINSentenceControl1"]; }
        }
        public QuickSINSentenceControl QSSentenceControl2
        {
            get { return (QuickSINSentenceControl)Controls["QuickSINSentenceControl2"]; }
        }
        public QuickSINSentenceControl QSSentenceControl3
        {
            get { return (QuickSINSentenceControl)Controls["QuickSINSentenceControl3"]; }
        }
        public QuickSINSentenceControl QSSentenceControl4
        {
            get { return (QuickSINSentenceControl)Controls["QuickSINSentenceControl4"]; }
        }
        public QuickSINSentenceControl QSSentenceControl5
        {
            get { return (QuickSINSentenceControl)Controls["QuickSINSentenceControl5"]; }
        }
        public QuickSINSentenceControl QSSentenceControl6
        {
            get { return (QuickSINSentenceControl)Controls["QuickSINSentenceControl6"]; }
        }

        public void Init(QuickSINMaterialList qSMaterialList)
        {
            string type = "";
            // Lists A, B and C are labelled Practice, and any other list number is labelled
            // Standard. For example, list B with description X gives "List B X - Practice".
            switch (qSMaterialList.Listnumber)
            {
                case "A":
                case "B":
                case "C": type = "Practice"; break;
                default: type = "Standard"; break;
            }
            Text = "List " + qSMaterialList.Listnumber + " " + qSMaterialList.Description + " - " + type;

            //sentences
            for (int i = 0; i <= 5; i++)
            {
                // Sentences are read at indexes 1 to 6, so sentence i+1 goes to control i.
                QSSentenceControl[i].Init(qSMaterialList.QSMSentence[i + 1]);
            }
        }

        public QuickSINListControl()
        {
            InitializeComponent();

            short[] distractorsList = new short[] { 1, 3, 4, 99, 99 };

            _QSSentenceControl = new QuickSINSentenceControl[6];
            for (int j = 0; j < _QSSentenceControl.Length; j++)
            {
                _QSSentenceControl[j] = new QuickSINSentenceControl();
                // Test numbers run 1 to 6, and the last argument falls by 50, from 250 to 0.
                if (j == 0) _QSSentenceControl[j].Init(1, "", distractorsList, 250);
                if (j == 1) _QSSentenceControl[j].Init(2, "", distractorsList, 200);
                if (j == 2) _QSSentenceControl[j].Init(3, "", distractorsList, 150);
                if (j == 3) _QSSentenceControl[j].Init(4, "", distractorsList, 100);
                if (j == 4) _QSSentenceControl[j].Init(5, "", distractorsList, 50);
                if (j == 5) _QSSentenceControl[j].Init(6, "", distractorsList, 0);

                _QSSentenceControl[j].OnChangedByUser += QuickSINListControl_OnChangedByUser;
                // The first control sits 20 DPI-scaled units down, below the heading. Each later
                // control starts 5 scaled units below the previous control's next position, so the
                // creation order sets the layout.
                if (j == 0) { _QSSentenceControl[j].Top = GeneralHelper.GetInstance.GetDPICorrectedVal(20); }
                else { _QSSentenceControl[j].Top = _QSSentenceControl[j - 1].GetNextYpos + GeneralHelper.GetInstance.GetDPICorrectedVal(5); }
                // Appending TestNr gives each name the suffix that the name-based properties look
                // up.
                _QSSentenceControl[j].Name = _QSSentenceControl[j].Name + _QSSentenceControl[j].TestNr.ToString();
                Controls.Add(_QSSentenceControl[j]); 
            }

            // This must run after all six children are added to Controls.
            QSSentenceControl[0] = QSSentenceControl1;
            QSSentenceControl[1] = QSSentenceControl2;
            QSSentenceControl[2] = QSSentenceControl3;
            QSSentenceControl[3] = QSSentenceControl4;
            QSSentenceControl[4] = QSSentenceControl5;
            QSSentenceControl[5] = QSSentenceControl6;
        }

        /// <summary>
        /// Re-raises the event with this control as sender and empty arguments. Nothing happens if
        /// there are no subscribers.
        /// </summary>
        private void QuickSINListControl_OnChangedByUser(object sender, EventArgs e)
        {
            if (OnChangedByUser != null)
                OnChangedByUser(this, EventArgs.Empty);
        }
    }
}
