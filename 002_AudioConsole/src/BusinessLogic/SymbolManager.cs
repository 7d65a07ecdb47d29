/*
 * Keeps the program's symbol sets, a list of custom letter strings, a symbol count and a
 * four-dimensional index table in one shared instance, exposed through read-write properties.
 * Callers reach it through GetInstance, so they all read and change the same lists and table. The
 * setters replace whole references rather than copying them.
 */
using System.Collections.Generic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic{
    public class SymbolManager
    {
        /// <summary>
        /// Created eagerly when the class is first used, and the private constructor keeps other
        /// classes from making another.
        /// </summary>
        private static SymbolManager _instance = new SymbolManager();  // singleton
        int numberOfSymbols = 54;
        private List<SymbolSet> _symbolSets = new List<SymbolSet>();
        private List<string> _customLetters = new List<string>();

        /// <summary>
        /// Holds 25*23*2*6 = 6900 entries, each zero until assigned.
        /// </summary>
        private int[,,,] _symbolSetIndexArray = new int[25, 23, 2, 6]; // (4 * 6) + 1, 2 for left/right;
        //--------------------------------------------------------------
        
        private SymbolManager(){
           
        }
        //--------------------------------------------------------------
        public SymbolSet GetCurrentSymbolSet(){
            // Returns the first set whose Current is true, so if several are flagged, list order
            // decides which one wins.
            foreach (SymbolSet symbolSet in _symbolSets){
                if (symbolSet.Current){
                    return symbolSet;
                }
            }
            // Also reached when the list is empty, so callers must handle null.
            return null;     // didn't find any current set...
        }
        //------------------------------ GETTERS, SETTERS ------------------------------
        public static SymbolManager GetInstance{
            get { return _instance; }
        }
        public List<string> CustomLetters{
            get { return _customLetters; }
            set { _customLetters = value; }
        }
        public List<SymbolSet> SymbolSets{
            get { return _symbolSets; }
            set { _symbolSets = value; }
        }
        public int NumberOfSymbols{
            // Starts at 54 and is not derived from the sizes of the lists here.
            get { return numberOfSymbols; }
            set { numberOfSymbols = value; }
        }
        public int[,,,] SymbolSetIndexArray{
            get { return _symbolSetIndexArray; }
            set { _symbolSetIndexArray = value; }
        }
    }
}
