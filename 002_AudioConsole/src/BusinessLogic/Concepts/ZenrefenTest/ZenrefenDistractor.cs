/*
 * Models a distractor word shown next to a test item, adding three contrast values to the generic
 * word's ID, text and position. Each contrast uses -1 as an unset marker: the parameterless
 * constructor sets all three to -1. ToString lists the contrasts only when none of them is -1, and
 * otherwise labels the word as the third distractor.
 */
using System;
using System.Text;

namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    public class ZenrefenDistractor : ZenrefenGenericWord
    {
        public ZenrefenDistractor() : base()
        {
            this.ID = -1;
            this.Text = "";
            this.Image = null;
            this.Position = -1;

            // Each -1 here is the marker that ToString checks; leaving even one contrast at -1
            // makes the word print as a third distractor.
            _syllabicContrast = -1;
            _phonologicalContrast = -1;
            _voiceContrast = -1;
            this.Visible = true;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not assign Image; the word starts
        /// visible.
        /// </summary>
        public ZenrefenDistractor(Int32 id, string text, Int16 position,
                                Int16 syllabicContrast, Int16 phonologicalContrast, Int16 voiceContrast)
        {
            this.ID = id;
            this.Text = text;
            this.Position = position;

            _syllabicContrast = syllabicContrast;
            _phonologicalContrast = phonologicalContrast;
            _voiceContrast = voiceContrast;
            this.Visible = true;
        }

        public Int16 SyllabicContrast
        {
            get { return _syllabicContrast; }
            set { _syllabicContrast = value; }
        }

        public Int16 PhonologicalContrast
        {
            get { return _phonologicalContrast; }
            set { _phonologicalContrast = value; }
        }

        public Int16 VoiceContrast
        {
            get { return _voiceContrast; }
            set { _voiceContrast = value; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.ToString() + " ");
            // All three contrasts must be set, so contrasts of (1, 2, -1) still print "(THIRD
            // DISTRACTOR)".
            if (_syllabicContrast != -1 && _phonologicalContrast != -1 && _voiceContrast != -1)
            {
                sb.Append("(Syllabic contrast: " + _syllabicContrast + ", ");
                sb.Append("Phonological contrast: " + _phonologicalContrast + ", ");
                sb.Append("Voice contrast: " + _voiceContrast + ")");
            }
            else
                sb.Append(" (THIRD DISTRACTOR)");

            return sb.ToString();
        }

        private Int16 _syllabicContrast;
        private Int16 _phonologicalContrast;
        private Int16 _voiceContrast;
    }
}
