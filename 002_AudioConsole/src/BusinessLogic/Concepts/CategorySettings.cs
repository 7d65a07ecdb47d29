/*
 * Holds the hearing-loss category options: on/off flags for several category schemes, five text
 * values for a French calculation with separate print and table visibility flags for each, and a
 * default category index. AreAnyEnabled reports whether at least one of four schemes is on; the
 * NR07, Norwegian and French print/table flags don't count towards it. Fields start false, 0 or
 * null, and the properties pass values through without checks.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class CategorySettings
    {

        private bool _HSECat = false;
        private bool _kuuloluokkaCat = false;
        private bool _merluzziCat = false;
        private bool _frCalculation = false;
        private bool _NR07Cat = false;
        private bool _NorwegianHearingLoss = false;
        private bool _frCalAOnPrint = false;
        private bool _frCalBOnPrint = false;
        private bool _frCalCOnPrint = false;
        private bool _frCalDOnPrint = false;
        private bool _frCalEOnPrint = false;
        private bool _frCalAInTable = false;
        private bool _frCalBInTable = false;
        private bool _frCalCInTable = false;
        private bool _frCalDInTable = false;
        private bool _frCalEInTable = false;
        /// <summary>
        /// The five French calculation strings have no initialiser, so they are null on a new
        /// instance. String.Format in ToString prints a null argument as empty text.
        /// </summary>
        private string _frCalA;
        private string _frCalB;
        private string _frCalC;
        private string _frCalD;
        private string _frCalE;
        /// <summary>
        /// Starts at 0. Nothing here checks it against the number of categories.
        /// </summary>
        private int _defaultCategoryIndex = 0;

        /// <summary>
        /// Empty, because every default comes from a field initialiser or from the type's default
        /// value.
        /// </summary>
        public CategorySettings()
        { 
        
        }

        /// <summary>
        /// Checks HSE, Kuuloluokka, Merluzzi and French calculation in that order and returns true
        /// at the first flag that is on. With only FrenchCalculation set, it passes three checks
        /// and returns true at the fourth. NR07 and Norwegian hearing loss are not consulted, so
        /// with only those set the result is false.
        /// </summary>
        public bool AreAnyEnabled()
        {

            if (_HSECat)
                return true;

            if (_kuuloluokkaCat)
                return true;

            if (_merluzziCat)
                return true;

            if (_frCalculation)
                return true;

            return false;
        }

        public override string ToString()
        {

            // The Kuuloluokka flag is printed under the label RistoCategory. The InTable flags,
            // NR07 and the Norwegian flag are left out of the text.
            return String.Format("HSECategory: {0}, RistoCategory: {1}, MerluzziCategory: {2}, FrenchCalculation: {3}, FrenchCalculationA: {4}, FrenchCalculationB: {5}, FrenchCalculationC: {6}, FrenchCalculationD: {7}, FrenchCalculationE: {8}, FrenchCalculationAOnPrint: {9}, FrenchCalculationBOnPrint: {10}, FrenchCalculationCOnPrint: {11}, FrenchCalculationDOnPrint: {12}, FrenchCalculationEOnPrint: {13}, DefaultCategoryIndex: {14}",
                HSECategory,
                KuuloluokkaCategory,
                MerluzziCategory,
                FrenchCalculation,
                FrenchCalculationA,
                FrenchCalculationB,
                FrenchCalculationC,
                FrenchCalculationD,
                FrenchCalculationE,
                FrenchCalculationAOnPrint,
                FrenchCalculationBOnPrint,
                FrenchCalculationCOnPrint,
                FrenchCalculationDOnPrint,
                FrenchCalculationEOnPrint,
                DefaultCategoryIndex);

        }

        /// <summary>
        /// Neither this nor NorwegianHearingLossCategory affects AreAnyEnabled.
        /// </summary>
        public bool NR07Category
        {
            get { return _NR07Cat; }
            set { _NR07Cat = value; }
        }

        public bool NorwegianHearingLossCategory
        {
            get { return _NorwegianHearingLoss; }
            set { _NorwegianHearingLoss = value; }
        }

        public bool HSECategory
        {
            get { return _HSECat; }
            set { _HSECat = value; }
        }

        public bool KuuloluokkaCategory
        {
            get { return _kuuloluokkaCat; }
            set { _kuuloluokkaCat = value; }
        }



        public bool MerluzziCategory
        {
            get { return _merluzziCat; }
            set { _merluzziCat = value; }
        }

        public int DefaultCategoryIndex
        {
            get { return _defaultCategoryIndex; }
            set { _defaultCategoryIndex = value; }
        }

        /// <summary>
        /// One of the four flags AreAnyEnabled checks. It is kept separately from the A to E text
        /// values, which are not cleared when it is switched off.
        /// </summary>
        public bool FrenchCalculation
        {
            get { return _frCalculation; }
            set { _frCalculation = value; }
        }

        /// <summary>
        /// Stored as text with no parsing or validation, and null until set; the same holds for B
        /// to E.
        /// </summary>
        public string FrenchCalculationA
        {
            get { return _frCalA; }
            set { _frCalA = value; }
        }

        public string FrenchCalculationB
        {
            get { return _frCalB; }
            set { _frCalB = value; }
        }

        public string FrenchCalculationC
        {
            get { return _frCalC; }
            set { _frCalC = value; }
        }

        public string FrenchCalculationD
        {
            get { return _frCalD; }
            set { _frCalD = value; }
        }

        public string FrenchCalculationE
        {
            get { return _frCalE; }
            set { _frCalE = value; }
        }

        /// <summary>
        /// Each French value has two independent visibility flags, OnPrint and InTable, and setting
        /// one leaves the other unchanged.
        /// </summary>
        public bool FrenchCalculationAOnPrint
        {
            get { return _frCalAOnPrint; }
            set { _frCalAOnPrint = value; }
        }

        public bool FrenchCalculationBOnPrint
        {
            get { return _frCalBOnPrint; }
            set { _frCalBOnPrint = value; }
        }

        public bool FrenchCalculationCOnPrint
        {
            get { return _frCalCOnPrint; }
            set { _frCalCOnPrint = value; }
        }

        public bool FrenchCalculationDOnPrint
        {
            get { return _frCalDOnPrint; }
            set { _frCalDOnPrint = value; }
        }

        public bool FrenchCalculationEOnPrint
        {
            get { return _frCalEOnPrint; }
            set { _frCalEOnPrint = value; }
        }
        public bool FrenchCalculationAInTable
        {
            get { return _frCalAInTable; }
            set { _frCalAInTable = value; }
        }
        public bool FrenchCalculationBInTable
        {
            get { return _frCalBInTable; }
            set { _frCalBInTable = value; }
        }
        public bool FrenchCalculationCInTable
        {
            get { return _frCalCInTable; }
            set { _frCalCInTable = value; }
        }
        public bool FrenchCalculationDInTable
        {
            get { return _frCalDInTable; }
            set { _frCalDInTable = value; }
        }
        public bool FrenchCalculationEInTable
        {
            get { return _frCalEInTable; }
            set { _frCalEInTable = value; }
        }

        

    }
}
