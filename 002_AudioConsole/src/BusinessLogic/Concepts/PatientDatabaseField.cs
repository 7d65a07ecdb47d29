/*
 * Holds the settings for one display column: its column name, header text, enabled flag, sort
 * position and stored width, with a DPI-scaled width worked out from the stored width each time it
 * is read. Sorting a list of these orders it by column name, not by SortOrder.
 */
using Quadetor.Common;
using System;
namespace AudioConsole.BusinessLogic.Concepts
{
    public class PatientDatabaseField : IComparable
    {
        private int _sortOrder;
        private int _width;
        private string _columnName = "";
        private string _columnHeaderText = "";
        private bool _enabled = false;

        public PatientDatabaseField(string columnName, string columnHeaderText, bool enabled, int sortOrder, int width)
        {
            this._columnName = columnName;
            this._columnHeaderText = columnHeaderText;
            this._enabled = enabled;
            this._sortOrder = sortOrder;
            this._width = width;
        }

        public int Width
        {
            get { return this._width; }
            set { this._width = value; }
        }

        /// <summary>
        /// Recomputed from the stored width on every read, so a change to Width shows up here;
        /// Width itself always keeps the unscaled value.
        /// </summary>
        public int DPICorrectedWidth
        {
            get { return GeneralHelper.GetInstance.GetDPICorrectedVal(this._width); }
        }

        public string ColumnName
        {
            get { return this._columnName; }
            set { this._columnName = value; }
        }

        public string ColumnHeaderText
        {
            get { return this._columnHeaderText; }
            set { this._columnHeaderText = value; }
        }

        public bool Enabled
        {
            get { return this._enabled; }
            set { this._enabled = value; }
        }

        public int SortOrder
        {
            get { return this._sortOrder; }
            set { this._sortOrder = value; }
        }

        public override string ToString()
        {
            return String.Format("{0} {1} {2} {3} {4}", _columnName, _columnHeaderText, _enabled, _sortOrder, _width);
        }

        /// <summary>
        /// Uses the string's culture-aware CompareTo, so sorted order is alphabetical by
        /// ColumnName. Any argument that is not a PatientDatabaseField, including null, throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(Object right)
        {
            if (!(right is PatientDatabaseField)) throw new ArgumentException("Argument is not a PatientDatabaseField", "right");
            PatientDatabaseField p = (right as PatientDatabaseField);
            return this.ColumnName.ToString().CompareTo(p.ColumnName.ToString());
        }
    }
}
