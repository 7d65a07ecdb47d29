/*
 * Holds one Larm_storage_class value behind a plain get/set property; serialize_class writes and
 * reads this class as XML.
 */
using System.Windows.Forms;
using Quadetor.Common;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Presentation;

namespace AudioConsole.BusinessLogic
{
    public class Anamnese_class
    {
        private Larm_storage_class _larm;
        public Larm_storage_class Larm
        {
            get
            {
                return _larm;
            }
            set
            {
                _larm = value;
            }
        }

    }
}
