/*
 * Gives the rest of the program a single shared object for reaching the database gateways and the
 * external-interface gateway, and for turning objects and custom-field lists into stored forms and
 * back. The interface gateway is chosen from the ProgramInterface value in SetupManager. Custom
 * fields are stored as one string of records, each made of ID, key and value separated by '|'.
 * Records are separated by '#', and any '#' inside a value is doubled.
 * LoadCustomFieldsForMeasurement reads such a string from a data row into a measurement, then adds
 * the fields enabled in setup.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using AudioConsole.Persistence.Gateways;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.Interface;


namespace AudioConsole.BusinessLogic
{
    public class PersistenceManager
    {
        /// <summary>
        /// Created when the type is initialized; the private constructor leaves GetInstance as the
        /// only way to reach it.
        /// </summary>
        private static PersistenceManager _instance = new PersistenceManager();
        #region Properties
        public static PersistenceManager GetInstance
        {
            get
            {
                return _instance;
            }
        }
        #endregion

        #region Constructor
        private PersistenceManager()
        {
        }
        #endregion

        #region Gateways
        public IPatientDBGateway GetPatientDBGateway()
        {
            return PatientDBGateway.GetInstance;
        }

        public IOperatorDBGateway GetOperatorDBGateway()
        {
            return OperatorDBGateway.GetInstance;
        }

        public IAudioSessionDBGateway GetAudioSessionDBGateway()
        {
            return AudioSessionDBGateway.GetInstance;
        }

        public ITympanogramDBGateway GetTympanogramDBGateway()
        {
            return TympanogramDBGateway.GetInstance;
        }

        /// <summary>
        /// XML2 and XML3 each return their own shared gateway; every other ProgramInterface value
        /// falls back to the XML2 gateway.
        /// </summary>
        public IInterfaceGateway2 GetInterfaceGateway2()
        {
            switch (SetupManager.GetInstance.ProgramInterface)
            {
                case ProgramInterfaces.XML2:
                    return XML2InterfaceGateway.GetInstance;
                case ProgramInterfaces.XML3:
                    return XML3InterfaceGateway.GetInstance;
            }
            return XML2InterfaceGateway.GetInstance;
        }

        /// <summary>
        /// Unlike GetInterfaceGateway2, a new gateway object is built on each call. Settings not
        /// listed here, such as XML2 or XML3, leave the result null, so callers must check for
        /// null.
        /// </summary>
        public IInterfaceGateway GetInterfaceGateway()
        {
            IInterfaceGateway interfaceGateway = null;

            switch (SetupManager.GetInstance.ProgramInterface)
            {
                case ProgramInterfaces.XML:
                    interfaceGateway = new XMLInterfaceGateway();
                    break;
                case ProgramInterfaces.VAL:
                    interfaceGateway = new VALInterfaceGateway();
                    break;
                case ProgramInterfaces.GDT:
                    interfaceGateway = new GDTInterfaceGateway();
                    break;
                case ProgramInterfaces.IDS:
                    interfaceGateway = new IDSInterfaceGateway();
                    break;
                case ProgramInterfaces.TXT:
                    interfaceGateway = new TXTInterfaceGateway();
                    break;
                case ProgramInterfaces.WEBAPI:
                    interfaceGateway = new WEBAPIInterfaceGateway();
                    break;
            }
            return interfaceGateway;
        }

        #endregion

        #region Methods
        public byte[] Serialize2(object data)
        {
            BinaryFormatter stream = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();
            stream.Serialize(memoryStream, data);
            byte[] binaryData = memoryStream.GetBuffer();
            memoryStream.Close();
            return binaryData;
        }

        public object DeSerialize2(byte[] binaryData)
        {
            BinaryFormatter stream = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream(binaryData);
            object data = stream.Deserialize(memoryStream);
            memoryStream.Close();
            return data;
        }

        /// <summary>
        /// Example: fields (1, "A", "x#y") and (2, "B", null) give "#1|A|x##y#2|B|#". A null value
        /// is written as empty, and an empty list gives "#".
        /// </summary>
        public string SerializeCustomFieldValues(CustomFieldObject list)
        {
            string dataString = "";

            foreach (CustomField field in list.Items)
            {
                // A '#' inside the value is written doubled, so it is not taken for the separator.
                dataString = dataString + "#" + field.ID + "|" + field.Key + "|" + (field.Value ?? "").Replace("#", "##");
            }

            return dataString + "#";
        }

        /// <summary>
        /// Reverses SerializeCustomFieldValues: "#1|A|x##y#2|B|#" splits into "", "1|A|x##y",
        /// "2|B|" and "". The blank pieces are skipped, and the others give values "x#y" and "".
        /// </summary>
        public void DeSerializeCustomFieldValues(CustomFieldObject list, string data, bool syncWithSetupManager)
        {
            // A record ends at the last '#' of an odd run; the pairs before it are a '#' of the value.
            string[] fields = Regex.Split(data, "(?<=(?:^|[^#])(?:##)*)#(?!#)");

            foreach (string field in fields)
            {
                if (field.Trim().Length > 0)
                {
                    if (field.IndexOf('|') != -1)
                    {
                        // The limit of 3 keeps any '|' inside the value in the third part. A piece
                        // that contains '|' must hold at least two of them, because fieldInfo[2]
                        // is read.
                        string[] fieldInfo = field.Split(new char[] { '|' }, 3);

                        CustomField f = new CustomField(GeneralHelper.GetInstance.ConvertFromStringToInt(fieldInfo[0]), fieldInfo[1], fieldInfo[2].Replace("##", "#"));
                        // Finds the field with the same ID in the setup; the result is used only
                        // in the sync branch.
                        CustomField systemCustomField = SetupManager.GetInstance.CustomFields.GetCustomField(f.ID);

                        // Without sync, every parsed field is added as stored. With sync, only
                        // fields that exist and are enabled in setup, and are not already in the
                        // list, are added. They take their key from setup and their value from the
                        // stored data.
                        if (!syncWithSetupManager)
                        {
                            list.AddCustomField(f);
                        }
                        else if (systemCustomField != null && systemCustomField.Enabled && !list.ContainsCustomField(f))
                        {
                            list.AddCustomField(new CustomField(f.ID, systemCustomField.Key, f.Value, f.Enabled));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the customFieldData column into the measurement without syncing, then adds every
        /// custom field enabled in setup. Any exception, such as a missing column, is swallowed,
        /// and whatever was already added stays in m.CustomFields.
        /// </summary>
        public void LoadCustomFieldsForMeasurement(Measure m, System.Data.DataRow dr)
        {
            try
            {
                CustomField oldCustomField_1 = new CustomField(1, "CustomField1", dr["CUSTOMFIELDVALUE1"].ToString().Trim());
                CustomField oldCustomField_2 = new CustomField(2, "CustomField2", dr["CUSTOMFIELDVALUE2"].ToString().Trim());

                GetInstance.DeSerializeCustomFieldValues(m.CustomFields, dr["customFieldData"].ToString(), false);

                foreach (CustomField systemCustomField in SetupManager.GetInstance.CustomFields.Items)
                {
                    if (systemCustomField.Enabled) m.CustomFields.AddCustomField(systemCustomField);
                }
            }
            catch (Exception ex) { }
        }
        #endregion
    }
}
