using System.Xml;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>XML helpers of the remote-command handling (MainForm.HandleRemoteCommand).</summary>
    internal static class Utils
    {
        public static XmlDocument XmlLoadFromString(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>Lets go of the command text once it is handled.</summary>
        public static void XmlFreeNode(ref string xml)
        {
            xml = null;
        }
    }
}
