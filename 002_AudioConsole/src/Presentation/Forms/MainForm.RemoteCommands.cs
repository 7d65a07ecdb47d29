/*
 * Takes a remote command whose text starts with "LIVE " followed by XML, parses that XML and
 * applies each command element to the form in document order. The elements can change visibility,
 * start or abort an automatic test, reload settings or the patient, move and resize the window, or
 * quit. The XML text is released once every element has been handled; any other text is ignored.
 */
using System.Windows.Forms;
using System.Xml;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.UserControls;
using Himsa.Noah.Modules;
using Patient = AudioConsole.BusinessLogic.Concepts.Patient;
using System.Collections.Generic;
using AudioConsole.Persistence.Gateways.Interface;
using NAudio.CoreAudioApi;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Security;
using System.Runtime.ExceptionServices;

namespace AudioConsole.Presentation.Forms
{
	/// <summary>
	/// Hauptfenster des Audiogeräts.
	/// </summary>
	public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
	{
        delegate void EnableDisableButtonsStartStopButtonCallback(bool flag);

		// ** PUBLIC METHODS **********************************************

		#region HandleRemoteCommand()...
		public void HandleRemoteCommand(string command, string result, string param, string id, string token, string httpResponse)
		{
			// The text comes from param for an XMLLIVE command with a non-empty param, otherwise
			// from a non-empty token, otherwise from command itself. For example, command
			// "XMLLIVE" with param null and token "" falls back to "XMLLIVE", which has no LIVE
			// prefix.
			string str = command == "XMLLIVE" && param != null && param.Length > 0 ? param : (token != null && token.Length > 0 ? token : command);
			// Length > 4 means at least five characters, so Substring(0, 5) cannot run past the
			// end.
			if (str.Length > 4 && str.Substring(0, 5) == "LIVE ")
			{
				// The XML payload is everything after the five-character "LIVE " prefix.
				string str2 = str.Substring(5);
				// Only the child elements of direct Command children of a Live root are handled;
				// each is dispatched by its element name, and unknown names are skipped.
				foreach (XmlNode xmlNode in Utils.XmlLoadFromString(str2).SelectNodes("Live/Command/*"))
				{
					string name = xmlNode.Name;
					if (name != null)
					{
						switch (name)
						{
							case "SetVis":
								// Visibility is switched through opacity while the form stays
								// open; any text other than "0" or "1" is ignored.
								switch (xmlNode.InnerText)
								{
									case "0":
										Opacity = 0.0;
										continue;
									case "1":
										Opacity = 1.0;
										continue;
									default:
										continue;
								}
							case "AbortTest":
								AbortAutoTest();
								continue;
							case "StartTest":
								// Only panel 1 (PTAControlPanel) and panel 3 (PTA200ControlPanel)
								// can start a test, and only while no automatic test runs; any
								// other active panel ignores the command.
								if (RightControl.OperationControlContainer.GetActiveControlPanel == 1)
								{
									if (!((PTAControlPanel)RightControl.OperationControlContainer.ControlPanels[1]).AutTestRun)
									{
										((PTAControlPanel)RightControl.OperationControlContainer.ControlPanels[1]).Keypress_StartAutTest();
										continue;
									}
									continue;
								}
								else
								{
									if (RightControl.OperationControlContainer.GetActiveControlPanel == 3 && !((PTA200ControlPanel)RightControl.OperationControlContainer.ControlPanels[3]).AutTestRun)
									{
										((PTA200ControlPanel)RightControl.OperationControlContainer.ControlPanels[3]).Keypress_Start_AutoTest();
										continue;
									}
									continue;
								}
							case "ReloadSettings":
								SetupManager.GetInstance.LoadSetup();
								UserSettingsManager.GetInstance.LoadSetup();
								continue;
							case "ReloadPatient":
								// Reads the XML2/XML3 input file, then takes the patient of the
								// first Measure in slot 2 of the session's interface data. With an
								// empty list or no patient, the current patient is kept.
								XML3InterfaceGateway.GetInstance.GetData(((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).InputFilename);
								List<Measure> list = SessionManager.GetInstance.XML3InterfaceData[2] as List<Measure>;
								if (list.Count > 0 && list[0].Patient != null)
								{
									SessionManager.GetInstance.CurrentPatient = list[0].Patient;
								}
								// The patient is written to the local database and read back by
								// ID, so the session then holds the stored copy.
								if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).StoreDataInLocalDB)
								{
									XML3InterfaceGateway.GetInstance.CreatePatientInLocalDatabase(SessionManager.GetInstance.CurrentPatient);
									Patient patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(SessionManager.GetInstance.CurrentPatient.ID);
									SessionManager.GetInstance.CurrentPatient = patient;
								}
								// Pushes the patient to the left panel, to A1 and to the window
								// title so all three show the same patient.
								LeftControl.SetPatientData(SessionManager.GetInstance.CurrentPatient, true);
								SessionManager.GetInstance.A1.Patient = SessionManager.GetInstance.CurrentPatient;
								Text = Patient.GetFormattedPatientNameStringForFormTitle(SessionManager.GetInstance.CurrentPatient);
								continue;
							case "SetWindowRect":
								// Exactly four children are needed. Values start from the current
								// geometry, so an unrecognised child name leaves its value
								// unchanged, but a failed parse sets it to 0. flag keeps only the
								// last parse result, and the geometry is applied only when that
								// parse succeeded.
								if (xmlNode.HasChildNodes && xmlNode.ChildNodes.Count == 4)
								{
									bool flag = false;
									int num = Top;
									int num2 = Left;
									int num3 = Width;
									int num4 = Height;
									foreach (XmlNode xmlNode2 in xmlNode.ChildNodes)
									{
										string name2 = xmlNode2.Name;
										if (name2 != null)
										{
											switch (name2)
											{
												case "Top":
													flag = int.TryParse(xmlNode2.InnerText, out num);
													continue;
												case "Left":
													flag = int.TryParse(xmlNode2.InnerText, out num2);
													continue;
												case "Width":
													flag = int.TryParse(xmlNode2.InnerText, out num3);
													if (!flag)
													{
														continue;
													}
													// Width is clamped between MinimumSize and maxSize.
													// For example, with MinimumSize.Width at 400, the
													// text "200" gives 400.
													if (num3 < MinimumSize.Width)
													{
														num3 = MinimumSize.Width;
														continue;
													}
													if (num3 > maxSize.Width)
													{
														num3 = maxSize.Width;
														continue;
													}
													continue;
												case "Height":
													flag = int.TryParse(xmlNode2.InnerText, out num4);
													if (!flag)
													{
														continue;
													}
													if (num4 < MinimumSize.Height)
													{
														num4 = MinimumSize.Height;
														continue;
													}
													if (num4 > maxSize.Height)
													{
														num4 = maxSize.Height;
														continue;
													}
													continue;
												default:
													continue;
											}
										}
									}
									if (flag)
									{
										// The normal window state is restored before the new size
										// and location are set, and then UpdateSize runs.
										WindowState = FormWindowState.Normal;
										Size = new Size(num3, num4);
										Location = new Point(num2, num);
										UpdateSize();
										continue;
									}
									continue;
								}
								continue;
							case "QuitProgram":
								// Any running automatic test is aborted before the form closes.
								AbortAutoTest();
								Close();
								continue;
							default:
								continue;
						}
					}
				}
				// The XML string is freed by reference only after the loop has finished with it.
				Utils.XmlFreeNode(ref str2);
			}
		}
		#endregion
	}
}
