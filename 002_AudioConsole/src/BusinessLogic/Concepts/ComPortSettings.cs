/*
 * Holds settings for two serial ports, A and B, each with an enabled flag and an integer port
 * number. By default A is enabled on port 1 and B is disabled on port 2. The properties pass
 * values through without checks, so both ports can hold the same number.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class ComPortSettings
    {
        private bool _comAEnabled = true;
        private bool _comBEnabled = false;
        private int _comAPort = 1;
        private int _comBPort = 2;


        public bool ComAEnabled
        {
            get { return _comAEnabled; }
            set { _comAEnabled = value; }
        }

        public bool ComBEnabled
        {
            get { return _comBEnabled; }
            set { _comBEnabled = value; }
        }

        public int ComAPort
        {
            get { return _comAPort; }
            set { _comAPort = value; }
        }
        public int ComBPort
        {
            get { return _comBPort; }
            set { _comBPort = value; }
        }

        public override string ToString()
        {
            return String.Format("ComPortSettings: ComAEnabled: {0}, ComAPort: {1}, ComBEnabled: {2}, ComBPort: {3}", _comAEnabled, _comAPort, _comBEnabled, _comBPort);
        }

    }
}
