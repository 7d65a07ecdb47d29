/*
 * Exchanges commands with another process through a command.xml file placed next to the input file
 * configured for the XML2/XML3 interface. GetLiveCommands reads the file and returns the children
 * of its Commands element. The Send methods load the file, write one command element into it and
 * save it under a new UUID. Every UUID read or written is recorded in existingUniqueIds, so a file
 * version already seen, including one this handler saved itself, yields no commands. Sending is
 * skipped until SetPollForLiveCommands(true) has been called.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Linq;
using AudioConsole.BusinessLogic.Concepts;
using System.Collections;

namespace AudioConsole.BusinessLogic
{
    public class CommandXmlHandler
    {
        public const string SaveCommand = "SaveCommand";
        public const string AbortTest = "AbortTest";
        public const string SetVis = "SetVis";
        public const string StartTest = "StartTest";
        public const string ReloadSettings = "ReloadSettings";
        public const string ReloadPatient = "ReloadPatient";
        public const string SetWindowRect = "SetWindowRect";
        public const string QuitProgram = "QuitProgram";

        /// <summary>
        /// UUIDs of file versions already read or written; entries are only ever added.
        /// </summary>
        private readonly List<Guid> existingUniqueIds = new List<Guid>();

        private string _cmdFilePath;

        private static CommandXmlHandler _instance;
        private static bool _isCreating;
        private bool _pollForLiveCommands;

        /// <summary>
        /// Creates the single instance on first use. _isCreating makes a nested call during
        /// construction return null instead of starting a second construction.
        /// </summary>
        public static CommandXmlHandler GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    if (!_isCreating)
                    {
                        _isCreating = true;
                        _instance = new CommandXmlHandler();
                        _isCreating = false;
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Reads the interface settings, so SetupManager must already hold the XML2/XML3 entry when
        /// the instance is first requested.
        /// </summary>
        private CommandXmlHandler()
        {
            _cmdFilePath = (new FileInfo(((GenericInterfaceSettings)
                SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).InputFilename)).
                DirectoryName + "\\command.xml";
        }

        public void SetPollForLiveCommands(bool value)
        {
            _pollForLiveCommands = value;
        }

        /// <summary>
        /// Records uuid as a side effect. The first call with a given value returns false, and
        /// later calls return true.
        /// </summary>
        public bool CheckIfExistsInIdList(Guid uuid)
        {
            if (!existingUniqueIds.Contains(uuid))
            {
                existingUniqueIds.Add(uuid);
                return false;
            }
            return true;
        }

        public void SendQuitProgram()
        {
            if (!_pollForLiveCommands)
                return;
            XmlDocument cmdDoc = GetDocument();
            bool sendOk = SendCommand(cmdDoc, QuitProgram);
            if (sendOk)
            {
                SaveDocument(cmdDoc, existingUniqueIds);
            }
        }
        
        public void SendSaveCommand()
        {
            if (!_pollForLiveCommands)
                return;
            XmlDocument cmdDoc = GetDocument();
            bool sendOk = SendCommand(cmdDoc, SaveCommand);
            if (LogManager.GetInstance.LoggingEnabled)
                LogManager.GetInstance.AppendLineToLog("Sending SaveCommand");
            if (sendOk)
            {
                SaveDocument(cmdDoc, existingUniqueIds);
                if (LogManager.GetInstance.LoggingEnabled)
                    LogManager.GetInstance.AppendLineToLog("Document saved");
            }
        }

        /// <summary>
        /// Sends AbortTest with the value 0.
        /// </summary>
        public void SendAbortTestCommand()
        {
            if (!_pollForLiveCommands)
                return;
            XmlDocument cmdDoc = GetDocument();
            bool sendOk = SendCommand(cmdDoc, AbortTest, 0.ToString());
            if (sendOk)
            {
                SaveDocument(cmdDoc, existingUniqueIds);
            }
        }

        #region HelperMethods
        /// <summary>
        /// Clears the given bits: ReadOnly | Archive with ReadOnly removed leaves Archive.
        /// </summary>
        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
        {
            return attributes & ~attributesToRemove;
        }

        /// <summary>
        /// Returns null when the file's UUID was seen before, when there is not exactly one
        /// Commands element, or when that element has no children. A missing UUID element or
        /// unparsable GUID text throws.
        /// </summary>
        public XmlNodeList GetLiveCommands()
        {

            // A missing file is created from the installed XML3 template. The copy keeps the
            // template's attributes, so ReadOnly is cleared to let the Send methods save over it.
            if (!File.Exists(_cmdFilePath))
            {
                string install_path = System.Windows.Forms.Application.StartupPath + @"\Help\Interfaces\" + "XML3" + @"\command.xml";

                File.Copy(install_path, _cmdFilePath);

                FileAttributes attributes = File.GetAttributes(_cmdFilePath);
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
                    File.SetAttributes(_cmdFilePath, attributes);
                }
            }
            
            XmlDocument cmdDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            cmdDoc.XmlResolver = null;
            cmdDoc.Load(_cmdFilePath);
            Guid uuid = Guid.Parse(cmdDoc.GetElementsByTagName("UUID")[0].InnerText);
            if (!CheckIfExistsInIdList(uuid))
            {
                XmlNodeList cNodes = cmdDoc.GetElementsByTagName("Commands");
                if (cNodes.Count == 1)
                {
                    if (cNodes[0].HasChildNodes)
                    {
                        return cNodes[0].ChildNodes;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// An element with the same name replaces the existing one, so each command appears at most
        /// once. Otherwise the element replaces the first comment anywhere in the document whose
        /// text mentions the name, or failing that it is appended to the first Commands element.
        /// Returns false only when there is no Commands element; errors are logged and the method
        /// still returns true.
        /// </summary>
        private bool SendCommand(XmlDocument cmdDocument, string commandName, string value = null)
        {
            if (LogManager.GetInstance.LoggingEnabled)
                LogManager.GetInstance.AppendLineToLog("Sending command...: " + commandName);
            try
            {
                XmlNodeList cNodes = cmdDocument.GetElementsByTagName("Commands");
                if (cNodes.Count == 0)
                {
                    return false;
                }
                XmlNode newChild = cmdDocument.CreateNode(XmlNodeType.Element, commandName, null);
                if (value != null)
                {
                    newChild.InnerText = value;
                    if (LogManager.GetInstance.LoggingEnabled)
                        LogManager.GetInstance.AppendLineToLog("Adding value: " + value);
                }

                XmlNode exitstingNode = cNodes[0].ChildNodes.Cast<XmlNode>().FirstOrDefault(p => p.Name.Equals(commandName));
                if (exitstingNode != null)
                {
                    exitstingNode.ParentNode.ReplaceChild(newChild, exitstingNode);
                    if (LogManager.GetInstance.LoggingEnabled)
                        LogManager.GetInstance.AppendLineToLog("Node already exists, replacing");
                }
                else
                {
                    XmlNodeList commentedNodes = cmdDocument.SelectNodes("//comment()");
                    if (commentedNodes != null)
                    {
                        XmlNode commentedNode = commentedNodes.Cast<XmlNode>().FirstOrDefault(c => c.InnerText.Contains(commandName));
                        if (commentedNode != null)
                        {
                            commentedNode.ParentNode.ReplaceChild(newChild, commentedNode);
                            if (LogManager.GetInstance.LoggingEnabled)
                                LogManager.GetInstance.AppendLineToLog("There is a commented node");
                        }
                        else
                        {
                            cNodes[0].AppendChild(newChild);
                            if (LogManager.GetInstance.LoggingEnabled)
                                LogManager.GetInstance.AppendLineToLog("No commentedNode");
                        }
                    }
                    else
                    {
                        if (LogManager.GetInstance.LoggingEnabled)
                            LogManager.GetInstance.AppendLineToLog("NoCommentedNodes");
                    }
                }
                if (LogManager.GetInstance.LoggingEnabled)
                    LogManager.GetInstance.AppendLineToLog("Command sent");

            }
            catch(Exception ex)
            {
                if (LogManager.GetInstance.LoggingEnabled)
                        LogManager.GetInstance.AppendLineToLog("Error sending message: " + ex.Message);
            }

            return true;
        }

        private XmlDocument GetDocument()
        {
            XmlDocument cmdDoc = new XmlDocument();
            cmdDoc.XmlResolver = null;
            cmdDoc.Load(_cmdFilePath);
            return cmdDoc;
        }

        /// <summary>
        /// Writes a fresh UUID that is not in existingIds into the text of the root's direct UUID
        /// child, records it so GetLiveCommands ignores this version, and saves. If that element
        /// has no text node, the old UUID stays but the new one is still recorded.
        /// </summary>
        private void SaveDocument(XmlDocument cmdDoc, ICollection<Guid> existingIds)
        {
            if (LogManager.GetInstance.LoggingEnabled)
                LogManager.GetInstance.AppendLineToLog("Saving document...");
            try
            {
                XmlNode rootNode = cmdDoc.DocumentElement;
                Guid uuid = Guid.NewGuid();
                while (existingIds.Contains(uuid))
                {
                    uuid = Guid.NewGuid();
                }
                try
                {
                    XmlNode uuidNode = rootNode.SelectSingleNode("UUID");
                    XmlNode textNode = uuidNode.FirstChild;
                    if (textNode != null) textNode.Value = uuid.ToString();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                    if (LogManager.GetInstance.LoggingEnabled)
                        LogManager.GetInstance.AppendLineToLog(ex.Message);
                }

                existingIds.Add(uuid);
                cmdDoc.Save(_cmdFilePath);
            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex);
                if (LogManager.GetInstance.LoggingEnabled)
                    LogManager.GetInstance.AppendLineToLog(ex.Message);
            }
        }
        #endregion

    }
}
