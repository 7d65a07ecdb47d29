/*
 * Computes five configurable weighted averages of hearing levels for each ear of the current
 * session, and keeps their factor sets in user settings. Each set is stored as one
 * marker-delimited string per row A to E. It holds eleven integer factors (one per point index of
 * the unaided air-conduction curve), a divider and a name. GetCalculationsFromConfigFile parses
 * those strings into the arrays, and SaveCalculationsToConfigFile writes the arrays back.
 * Caculate_Calculations reloads the sets, sums level times factor over the points with a nonzero
 * factor, divides by the row's divider, and stores either the rounded result or a language text in
 * the string grid that the Cal_ properties read. Because every calculation reloads the sets from
 * settings, changes made through CalFaktore, DividerFaktore or CalNames take effect only after
 * SaveCalculationsToConfigFile.
 */
using System;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic.Categories
{
  public class FR_calculations:Cat
  {
        /// <summary>
        /// Built when the class is first used, with type "FR"; its constructor already loads the
        /// language texts.
        /// </summary>
        private static FR_calculations _instance = new FR_calculations("FR");
        /// <summary>
        /// Set from SessionManager at the start of each calculation; holds the session whose curves
        /// are read.
        /// </summary>
        AudioConsole.BusinessLogic.Concepts.AudioSession Audiogram0 = null;

        /// <summary>
        /// Rows 0 to 4 are calculations A to E; column 0 is the left ear and column 1 the right.
        /// Holds the numeric result, which stays 0 until a calculation runs.
        /// </summary>
        Single[,] CalValues = new Single[5,2];
        /// <summary>
        /// Same layout as CalValues. Each cell holds the result with a "dB" suffix, the
        /// not-available text, or an empty string after the sets are reloaded.
        /// </summary>
        String[,] StrCalValues = new String[5,2];

        /// <summary>
        /// Each of the ten Cal_ properties reads one cell of StrCalValues: the letter picks the
        /// row, and Left or Right picks the column.
        /// </summary>
        public  String Cal_A_Left 
        {
            get {return StrCalValues[0,0];}
        }
        public String Cal_A_Right 
        {
            get { return StrCalValues[0, 1]; }
        }
        public String Cal_B_Left 
        {
            get {return StrCalValues[1,0];}
        }
        public String Cal_B_Right
        {
            get { return StrCalValues[1, 1]; }
        }
        public String Cal_C_Left
        {
            get { return StrCalValues[2, 0]; }
        }
        public String Cal_C_Right
        {
            get { return StrCalValues[2, 1]; }
        }
        public String Cal_D_Left
        {
            get { return StrCalValues[3, 0]; }
        }
        public String Cal_D_Right
        {
            get { return StrCalValues[3, 1]; }
        }
        public String Cal_E_Left
        {
            get { return StrCalValues[4, 0]; }
        }
        public String Cal_E_Right
        {
            get { return StrCalValues[4, 1]; }
        }

        /// <summary>
        /// Row is the calculation and column is the point index 0 to 10 in HeaderList order. A
        /// factor of 0 leaves that point out of both the sum and the availability check.
        /// </summary>
        private int[,] _CalFaktore = new Int32[5,11];
        /// <summary>
        /// One divider per row, applied to the weighted sum of that row.
        /// </summary>
        private int[] _DividerFaktore = new Int32[5];
        private String[] _CalNames = new String[5];
        private String[] _CalVisibleOnPrint = new String[5];
        
        

        /// <summary>
        /// Markers of the stored string, in order: eleven point markers, then the divider, name and
        /// end markers. A stored row looks like #0125_0#0250_0...#8000_0#DIVH_3#NAME_text#ENDH_#.
        /// Entry 5 has only five characters, but SaveCalculationsToConfigFile writes #1500_, so a
        /// search for the shorter marker finds the same position and the parser's six-character
        /// skip also passes the underscore.
        /// </summary>
        private String[] HeaderList =
        {
            "#0125_",
            "#0250_",
            "#0500_",
            "#0750_",
            "#1000_",
            "#1500",
            "#2000_",
            "#3000_",
            "#4000_",
            "#6000_",
            "#8000_",
            "#DIVH_",
            "#NAME_",
            "#ENDH_"  
        };
        private String _TextNotAllselectedFrequenciesAvailable; 
        private String _TextNotAllselectedFrequenciesAvailableNote;
        public int[,] CalFaktore
        {
            get { return this._CalFaktore; }
            set { this._CalFaktore = value; }
        }
        public int[] DividerFaktore
        {
            get { return this._DividerFaktore; }
            set { this._DividerFaktore = value; }
        }

        public String[] CalNames
        {
            get { return this._CalNames; }
            set {  this._CalNames = value; }
        }

        public String[,] StrCalValArray
        {
            get{return this.StrCalValues; }
        }       

        /// <summary>
        /// Returns the text of item 271, while cells with missing points show the text of item 272.
        /// </summary>
        public String TextNotAllselectedFrequenciesAvailable
        {
            get { return this._TextNotAllselectedFrequenciesAvailableNote; }
        }

        private String _TextFR_Calculations;
        public FR_calculations(String type)
            : base(type)
        {
            this.SetupLanguage();
        }

        public void SetupLanguage()
        {
            this._TextNotAllselectedFrequenciesAvailable = LanguageManager.GetInstance.GetItem(272);
            this._TextNotAllselectedFrequenciesAvailableNote = LanguageManager.GetInstance.GetItem(271);
            this._TextFR_Calculations = LanguageManager.GetInstance.GetItem(246);
        }

        public String TextFR_Calculations
        {
            get { return this._TextFR_Calculations; }
        }

        /// <summary>
        /// Reloads the texts and factor sets; a later Caculate_Calculations reloads the sets again
        /// anyway.
        /// </summary>
        public void InitControl()
        {
            this.SetupLanguage();
            this.GetCalculationsFromConfigFile();
        }
        

        public void Caculate_Calculations()
        {
            // Audiogram0 is dereferenced right after this, so a null session throws here.
            this.Audiogram0 = SessionManager.GetInstance.A1;

            AudioConsole.BusinessLogic.Concepts.PureToneAudiogram left = Audiogram0.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorLeft, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);
            AudioConsole.BusinessLogic.Concepts.PureToneAudiogram right = Audiogram0.GetPureToneAudiogram(AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorRight, AudioConsole.BusinessLogic.Concepts.CurveType.HL_UnAided);
            
            // A missing curve is replaced by a new one so the loop below can index it without null
            // checks.
            if (left == null)
                    left = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

            if (right == null)
                right = new AudioConsole.BusinessLogic.Concepts.PureToneAudiogram((byte)24, "PureToneAudiogram");

          // Reloads factors, dividers and names and clears both result grids, so every row is
          // recomputed from the stored sets.
          this.GetCalculationsFromConfigFile();

          for (int row = 0;row<=4;row++)//HEADFREQUENCY SETS
          {
            CalValues[row,0] = 0;
            CalValues[row,1] = 0;
            
            bool AllFrequiensChossenIsFound_LeftEar = true;
            bool AllFrequiensChossenIsFound_RightEar = true;
            for (int col = 0; col <= 10; col++)//Frequensies all
            {
                // Point index col is used both for the factor and for the audiogram point, so
                // factor column k weights point k. Example: factors of 1 at points 2, 4 and 6 with
                // a divider of 3, and left levels 20, 30 and 40, give 90 / 3 = 30, shown as 30dB.
                if (this._CalFaktore[row, col] != 0)//Only calculates the numbers contains values (this means it dont calculates all30 CalValues)
                {
                    // A selected point that is not Heard, or a curve without data, marks that ear
                    // unavailable for this row. Other points still add to the sum, but the sum is
                    // not shown.
                    if ((left.HasData) && (left[col].Status == AudioPointStatus.Heard))
                    {
                        CalValues[row, 0] += left[col].dBLevel * _CalFaktore[row, col];
                    }
                    else
                    {
                        AllFrequiensChossenIsFound_LeftEar = false;
                    }

                    if (right.HasData && right[col].Status == AudioPointStatus.Heard)
                    {
                        CalValues[row, 1] += right[col].dBLevel * _CalFaktore[row, col];
                    }
                    else
                    {
                        AllFrequiensChossenIsFound_RightEar = false;
                    }

                }
            }
              
            // A row whose factors are all 0 never clears the flag, so it shows 0 divided by its
            // divider. The division is floating point, so a divider of 0 gives NaN instead of
            // throwing.
            if (AllFrequiensChossenIsFound_LeftEar == true)
            {
              this.CalValues[row, 0] = this.CalValues[row, 0] / _DividerFaktore[row];
              // Rounded to two decimals; ToString uses the current culture, so the decimal
              // separator follows it.
              this.CalValues[row, 0] = (Single)Math.Round((Double)CalValues[row, 0], 2);
              this.StrCalValues[row, 0] = this.CalValues[row, 0].ToString() + "dB";
            }
            else
            {
              this.StrCalValues[row, 0] = this._TextNotAllselectedFrequenciesAvailable;
            }
            if (AllFrequiensChossenIsFound_RightEar == true)
            {
              this.CalValues[row, 1] = this.CalValues[row, 1] / _DividerFaktore[row];
              this.CalValues[row, 1] = (Single)Math.Round((Double)this.CalValues[row, 1], 2);
              this.StrCalValues[row, 1] = this.CalValues[row, 1].ToString() + "dB";
            }
            else
            {
              this.StrCalValues[row, 1] = this._TextNotAllselectedFrequenciesAvailable;
            }
          }
      }

        public void SaveCalculationsToConfigFile()
        {
            // Each row is written in the marker order that Read_calstr_parser expects: eleven
            // factors, the divider, the name, the end marker and a closing #.
            String AddString = "";
            for (int CalIndex = 0; CalIndex <= 4; CalIndex++)
            {
                AddString = HeaderList[0] + _CalFaktore[CalIndex, 0].ToString() +
                             HeaderList[1] + _CalFaktore[CalIndex, 1].ToString() +
                             HeaderList[2] + _CalFaktore[CalIndex, 2].ToString() +
                             HeaderList[3] + _CalFaktore[CalIndex, 3].ToString() +
                             HeaderList[4] + _CalFaktore[CalIndex, 4].ToString() +
                             "#1500_" + _CalFaktore[CalIndex, 5].ToString() +
                             HeaderList[6] + _CalFaktore[CalIndex, 6].ToString() +
                             HeaderList[7] + _CalFaktore[CalIndex, 7].ToString() +
                             HeaderList[8] + _CalFaktore[CalIndex, 8].ToString() +
                             HeaderList[9] + _CalFaktore[CalIndex, 9].ToString() +
                             HeaderList[10] + _CalFaktore[CalIndex, 10].ToString() +
                             HeaderList[11] + _DividerFaktore[CalIndex] +
                             HeaderList[12] + _CalNames[CalIndex] +
                             HeaderList[13] + "#";
                // Row index 0 to 4 maps to settings A to E, the same mapping
                // GetCalCalStringFromConfig uses when reading.
                switch (CalIndex)
                {
                    case 0:
                        UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationA = AddString;
                        break;
                    case 1:
                        UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationB = AddString;
                        break;
                    case 2:
                        UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationC = AddString;
                        break;
                    case 3:
                        UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationD = AddString;
                        break;
                    case 4:
                        UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationE = AddString;
                        break;
                    default:
                        break;
                }
            }
            // Persists once, after all five rows have been assigned.
            UserSettingsManager.GetInstance.UpdateCategorySettings();
        }

        private void GetCalculationsFromConfigFile()
        {
            for (int index = 0; index <= 4; index++)
            {
                // The divider is the value between #DIVH_ and #NAME_, read through header index 11
                // and the header after it.
                this._DividerFaktore[index] = Read_calstr_parser(index, 11);
                this._CalNames[index] = ReadCalName(index);

                for (int sets = 0; sets <= 1; sets++)
                {
                    this.CalValues[index, sets] = 0;
                    this.StrCalValues[index, sets] = "";
                }

                for (int sets = 0; sets <= 10; sets++)
                {
                    this._CalFaktore[index, sets] = Read_calstr_parser(index, sets);

                }
            }
        }

        private String ReadCalName(int CalIndex)//Read the names of the Calculation
        {
            String ResultString = GetCalStringFromConfig(CalIndex);

            // Takes the text between the last #NAME_ and the last #ENDH_; adding 6 skips the
            // six-character marker. A missing marker leaves an index of -1, and Substring then
            // throws ArgumentOutOfRangeException.
            int s = ResultString.LastIndexOf(this.HeaderList[12]);
            s += 6;
            int n = ResultString.LastIndexOf(this.HeaderList[13]);

            return ResultString.Substring(s,n-s);
        }

        private int Read_calstr_parser(int CalIndex, int HeaderIndex)
        {
            String ResultString = "";

            ResultString = GetCalStringFromConfig(CalIndex);

            // The value for header k runs from just after the last match of marker k to the last
            // match of marker k+1, so HeaderIndex must be 0 to 11. Example: in
            // ...#0500_10#0750_0..., index 2 finds #0500_, skips six characters and reads "10". A
            // missing marker makes Substring throw, as in ReadCalName.
            int s = ResultString.LastIndexOf(this.HeaderList[HeaderIndex]);
            s += 6;
            int n = ResultString.LastIndexOf(this.HeaderList[HeaderIndex + 1]);

            return GeneralHelper.GetInstance.ConvertFromStringToInt(ResultString.Substring(s, n - s));
        }

        private String GetCalStringFromConfig(int CalIndex)
        {
            String ResultString = "";
            // An index outside 0 to 4 returns an empty string, on which the parsers' Substring
            // throws.
            switch (CalIndex)
            {
                case 0:
                    ResultString = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationA;
                    break;
                case 1:
                    ResultString = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationB;
                    break;
                case 2:
                    ResultString = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationC;
                    break;
                case 3:
                    ResultString = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationD;
                    break;
                case 4:
                    ResultString = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationE;
                    break;
                default:
                    break;
            }
            return ResultString;
        }
    }
}
