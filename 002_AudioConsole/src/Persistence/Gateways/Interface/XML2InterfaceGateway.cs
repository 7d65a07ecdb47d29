using System;
using System.IO;
using System.Xml;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways.Interface
{
    /// <summary>
    /// The XML2 exchange file: a root element "XML2" holding the action (CREATE starts a test,
    /// anything else opens the data read-only), the test kind (AUDIOGRAM or TYMPANOGRAM), the
    /// patient, and optionally the audiogram, a shadow audiogram, the tympanogram and a shadow
    /// tympanogram, in the XML3 renderings. GetData fills SessionManager.XML2InterfaceData by the
    /// slots MainForm reads: [0] action, [1] kind, [2] patient, [3] audiogram, [4] shadow
    /// audiogram, [7] tympanogram, [8] shadow tympanogram. ExportData writes the same layout from
    /// the given slots ([2] patient, [3] audiogram, [7] tympanogram). The root may also hold the
    /// start's parameters, as in XML3.
    /// </summary>
    public class XML2InterfaceGateway : IInterfaceGateway2
    {
        private static XML2InterfaceGateway _instance = new XML2InterfaceGateway();

        private XML2InterfaceGateway() { }

        public static XML2InterfaceGateway GetInstance
        {
            get { return _instance; }
        }

        public bool GetData(string filename)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                XmlElement root = doc.DocumentElement;
                if (root == null || root.Name != "XML2")
                    return false;

                XML3InterfaceGateway xml3 = XML3InterfaceGateway.GetInstance;
                object[] data = SessionManager.GetInstance.XML2InterfaceData;
                Array.Clear(data, 0, data.Length);

                XmlNode patientNode = root.SelectSingleNode("Patient");
                if (patientNode == null)
                    return false;
                Patient p = xml3.ParsePatient(patientNode);

                data[0] = XML3InterfaceGateway.ChildText(root, "Action");
                data[1] = XML3InterfaceGateway.ChildText(root, "Type");
                XML3InterfaceGateway.ReadParameters(root);
                data[2] = p;
                data[3] = ReadAudioSession(root, "Audiogram", p);
                data[4] = ReadAudioSession(root, "ShadowAudiogram", p);
                data[7] = ReadTympanogram(root, "Tympanogram", p);
                data[8] = ReadTympanogram(root, "ShadowTympanogram", p);
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error reading XML2 file " + filename, e);
                return false;
            }
        }

        public bool ExportData(string filename, object[] data)
        {
            try
            {
                XML3InterfaceGateway xml3 = XML3InterfaceGateway.GetInstance;
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
                XmlElement root = doc.CreateElement("XML2");
                doc.AppendChild(root);

                XML3InterfaceGateway.AppendText(doc, root, "Action", data[0] == null ? "" : data[0].ToString());
                XML3InterfaceGateway.AppendText(doc, root, "Type", data[1] == null ? "" : data[1].ToString());

                // The patient block is written through the XML3 writer, which reads the current
                // patient.
                Patient current = SessionManager.GetInstance.CurrentPatient;
                SessionManager.GetInstance.CurrentPatient = (data[2] as Patient) ?? current;
                XmlDocument patientDoc = new XmlDocument();
                patientDoc.AppendChild(patientDoc.CreateElement("Data"));
                xml3.ExportPatient(patientDoc, new object[3]);
                SessionManager.GetInstance.CurrentPatient = current;
                root.AppendChild(doc.ImportNode(patientDoc.DocumentElement.FirstChild, true));

                string type = data[1] == null ? "" : data[1].ToString().Trim().ToUpperInvariant();
                if (type == "TYMPANOGRAM")
                    xml3.ExportTympanogram(doc, root, data[7] as Tympanogram);
                else
                    xml3.ExportAudioSession(doc, root, data[3] as AudioSession);

                string directory = Path.GetDirectoryName(filename);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                doc.Save(filename);
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error writing XML2 file " + filename, e);
                return false;
            }
        }

        private AudioSession ReadAudioSession(XmlElement root, string name, Patient p)
        {
            XmlNode node = root.SelectSingleNode(name);
            if (node == null) return null;
            AudioSession a = XML3InterfaceGateway.GetInstance.ParseAudioSession(node);
            a.Patient = p;
            return a;
        }

        private Tympanogram ReadTympanogram(XmlElement root, string name, Patient p)
        {
            XmlNode node = root.SelectSingleNode(name);
            if (node == null) return null;
            Tympanogram t = XML3InterfaceGateway.GetInstance.ParseTympanogram(node);
            t.Patient = p;
            return t;
        }
    }
}
