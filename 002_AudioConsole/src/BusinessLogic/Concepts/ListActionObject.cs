/*
 * Wraps a Himsa.Noah.Modules.Action so that ToString yields its creation date, a dash and its
 * description; the Action setter swaps the wrapped object and so changes that text.
 */
using System;
using Himsa.Noah.Modules;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class ListActionObject
    {
        private Himsa.Noah.Modules.Action _action;
        public ListActionObject(Himsa.Noah.Modules.Action action)
        {
            _action = action;
        }
        public override string ToString()
        {
            return _action.CreateDate.ToString() + " - " + _action.Description;
        }
        public Himsa.Noah.Modules.Action Action
        {
            get { return _action; }
            set { _action = value; }
        }
    }
}
