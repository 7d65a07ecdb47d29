/*
 * Data contracts passed through the service calls. RemoteWindowSetup carries the viewer window's
 * position, size, state, start position, border and title. RemoteDesktopSetup carries one
 * workstation connection. Only DataMember properties are serialized, so the static test getters
 * never travel over the wire.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Raltania.Addins.RemoteDesktop
{
    [DataContract]
    public class RemoteWindowSetup
    {
        [DataMember]
        public int PositionX { get; set; }

        [DataMember]
        public int PositionY { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public FormWindowState State { get; set; }

        [DataMember]
        public FormStartPosition StartPostion { get; set; }

        [DataMember]
        public string Title { get; set; }
        
        [DataMember]
        public FormBorderStyle BorderStyle { get; set; }
    }

    [DataContract]
    public class RemoteDesktopSetup
    {
        [DataMember]
        public RemoteDesktopProtocol Protocol { get; set; }

        [DataMember]
        public string Computer { get; set; }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Port is only used for RDP, and only when the control's advanced settings expose the
        /// interface that accepts it.
        /// </summary>
        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// A disabled entry gets no tab at all in the viewer.
        /// </summary>
        [DataMember]
        public bool Disabled { get; set; }

        /// <summary>
        /// When several enabled entries are selected, the viewer opens on the last of them.
        /// </summary>
        [DataMember]
        public bool Selected { get; set; }

        /// <summary>
        /// Number, not list position, identifies the workstation in selection messages, and tab
        /// titles show Number plus one.
        /// </summary>
        [DataMember]
        public int Number { get; set; }

        /// <summary>
        /// Each getter builds a new instance, so a caller can change the result without affecting
        /// later reads.
        /// </summary>
        public static RemoteDesktopSetup Test1
        {
            get { return new RemoteDesktopSetup{Protocol = RemoteDesktopProtocol.Rdp, Computer = Properties.Settings.Default.TestWorkstation, UserName = "Test", Port = 3389, Password = "", Disabled = false};}
        }
        public static RemoteDesktopSetup Test2
        {
            get { return new RemoteDesktopSetup{Protocol = RemoteDesktopProtocol.Rdp, Computer = "Computer2", UserName = "user2", Port = 6689, Password = "", Disabled = false }; }
        }
        public static RemoteDesktopSetup Test3
        {
            get { return new RemoteDesktopSetup{Protocol = RemoteDesktopProtocol.Rdp, Computer = "Computer3", UserName = "user3", Port = 6689, Password = "", Disabled = false }; }
        }
    }
}
