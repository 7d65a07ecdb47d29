/*
 * Represents an impedance-type measure whose base is always given MeasureTypes.ImpedanceSession,
 * with or without a stored ID. It holds a raw data buffer and a private data buffer, and orders
 * sessions by ID.
 */
using System;
using AudioConsole.BusinessLogic.Concepts;
using System.Data.SQLite;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class ImpedanceSession : Measure
    {
        /// <summary>
        /// Allocated zero-filled at fixed sizes; the setters accept arrays of any length in their
        /// place.
        /// </summary>
        private byte[] _data = new byte[22694];
        private byte[] _privateData = new byte[2600];
        private TympanogramTest[] _tympanogramTests = new TympanogramTest[3];

        public ImpedanceSession()
            : base(MeasureTypes.ImpedanceSession)
        { }

        public ImpedanceSession(int ID)
            : base(ID, MeasureTypes.ImpedanceSession)
        { }
        
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public byte[] PrivateData
        {
            get { return _privateData; }
            set { _privateData = value; }
        }
        /// <summary>
        /// Compares by ID only. Any argument that is not an ImpedanceSession, including null,
        /// raises ArgumentException.
        /// </summary>
        public int CompareTo(object right)
        {
            if (right is ImpedanceSession == false)
                throw new ArgumentException("Argument is not an ImpedanceSession", "right");
            ImpedanceSession rightSession = right as ImpedanceSession;
            return ID . CompareTo(rightSession . ID) ;
        }
        
    }

    
}
