/*
 * Describes the usual audiometric test frequencies. Each Frequency value pairs a list index and a
 * numeric frequency with up to three display strings. FrequencyList builds eleven such values,
 * from 125 to 8000, in its constructor. Its indexer maps a position to an entry and falls back to
 * the first entry for any out-of-range position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Stellt eine Frequenz mit Index und entsprechenden lokalisierten Beschreibungen dar.
    /// </summary>
    public struct Frequency
    {
        #region Konstruktoren
        /// <summary>
        /// A struct, so each copy handed out by the list or indexer is independent; changing a
        /// property on a copy leaves the stored entry unchanged.
        /// </summary>
        public Frequency(int index, int frequency, string description1, string description2, string description3)
        {
            this._index = index;
            this._frequency = frequency;
            this._description1 = description1;
            this._description2 = description2;
            this._description3 = description3;
        }
        #endregion Konstrustoren

        #region Public properties

        public string Description3
        {
            get { return _description3; }
            set { _description3 = value; }
        }
        public string Description2
        {
            get { return _description2; }
            set { _description2 = value; }
        }
        public string Description1
        {
            get { return _description1; }
            set { _description1 = value; }
        }
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public int Frequency1
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        #endregion Public properties

        #region Private data

        private string _description1;
        private string _description2;
        private string _description3;
        private int _index;
        private int _frequency;
        #endregion
    }

    /// <summary>
    /// Wrapper für eine Liste von Frequencies. Hält die gängigsten Frequenzen in der Audiometrie.
    /// </summary>
    public class FrequencyList
    {

        #region Konstruktoren
        /// <summary>
        /// Fills the list at once, so a new instance always starts with the eleven standard
        /// entries.
        /// </summary>
        public FrequencyList()
        {
            InitFrequencies();
        }
        #endregion Konstruktoren

        #region Private methods
        /// <summary>
        /// Initialisiere Frequenzen.
        /// </summary>
        private void InitFrequencies()
        {

            // Each Index equals the list position, which the indexer relies on. Description1 is
            // the full number, Description2 a short form such as "1.5K", and Description3 is empty
            // for every entry.
            _frequencies.Add(new Frequency(0, 125, "125", "125", ""));
            _frequencies.Add(new Frequency(1, 250, "250", "250", ""));
            _frequencies.Add(new Frequency(2, 500, "500", "500", ""));
            _frequencies.Add(new Frequency(3, 750, "750", "750", ""));
            _frequencies.Add(new Frequency(4, 1000, "1000", "1K", ""));
            _frequencies.Add(new Frequency(5, 1500, "1500", "1.5K", ""));
            _frequencies.Add(new Frequency(6, 2000, "2000", "2K", ""));
            _frequencies.Add(new Frequency(7, 3000, "3000", "3K", ""));
            _frequencies.Add(new Frequency(8, 4000, "4000", "4K", ""));
            _frequencies.Add(new Frequency(9, 6000, "6000", "6K", ""));
            _frequencies.Add(new Frequency(10, 8000, "8000", "8K", ""));


        }

        #endregion Private methods
        #region Public properties
        /// <summary>
        /// For a position below 0 or at least Count, returns entry 0 instead of throwing. For
        /// example, this[11] or this[-1] yields the 125 entry. If the list has been replaced by an
        /// empty one, the fallback itself throws ArgumentOutOfRangeException.
        /// </summary>
        public Frequency this[int index]
        {
            get 
            {
                if (index < 0 || index >= _frequencies.Count)
                    return _frequencies[0];
                else
                    return _frequencies[index];
            }
        }
        /// <summary>
        /// The setter swaps the whole backing list, and the indexer then reads from the new list.
        /// </summary>
        public List<Frequency> Frequencies
        {
            get { return _frequencies; }
            set { _frequencies = value; }
        }
        #endregion Public properties

        #region Privates
        private List<Frequency> _frequencies = new List<Frequency>();

       
        #endregion Privates

    }
}
