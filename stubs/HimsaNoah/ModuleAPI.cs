// Stand-in for Himsa.Noah.Modules (the Noah module SDK): the connection of a module to the Noah
// host. The host is a folder (NoahData beside the program, or the folder named by the
// environment variable NOAH_STUB_DIR): patient.xml holds the current patient and user,
// launch.xml (optional) the action the module was started for, actions/<id>.xml every action
// stored for the patient.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Himsa.Noah.Modules.Client;

namespace Himsa.Noah.Modules
{
	/// <summary>The module's answers to the host's questions.</summary>
	public interface ICallbackHandler
	{
		bool AcceptToDisconnect();
		bool CanSwitchPatient();
	}

	public class User
	{
		public string Initials { get; set; } = "";
	}

	public class LaunchInfo
	{
		/// <summary>The action the module was opened for, or null for a new measurement.</summary>
		public Action Action { get; set; }
		/// <summary>The module was started to print the action.</summary>
		public bool Print { get; set; }
	}

	/// <summary>The actions of one session; adding one stores it in the host folder.</summary>
	public class ActionCollection : List<Action>
	{
		private readonly ModuleAPI _host;

		internal ActionCollection(ModuleAPI host)
		{
			_host = host;
		}

		public new void Add(Action action)
		{
			_host.Store(action);
			base.Add(action);
		}

		internal void AddLoaded(Action action)
		{
			base.Add(action);
		}
	}

	public class Session
	{
		internal Session(ModuleAPI host)
		{
			Actions = new ActionCollection(host);
		}

		public ActionCollection Actions { get; private set; }
	}

	public class ModuleAPI : IDisposable
	{
		private ICallbackHandler _callbackHandler;
		/// <summary>The module id the connected module gave; the host stamps it on the actions the module stores.</summary>
		private int _moduleId;

		public ModuleAPI()
		{
			string folder = Environment.GetEnvironmentVariable("NOAH_STUB_DIR");
			DataFolder = string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NoahData") : folder;
		}

		public string DataFolder { get; private set; }
		public bool IsConnected { get; private set; }
		public User CurrentUser { get; private set; }
		public Client.Client CurrentPatient { get; private set; }
		public Session CurrentSession { get; private set; }

		/// <summary>Every action stored for the current patient, in all sessions.</summary>
		public List<Action> ActionCollection
		{
			get
			{
				List<Action> all = new List<Action>();
				if (CurrentPatient != null)
					foreach (Session s in CurrentPatient.Sessions)
						all.AddRange(s.Actions);
				return all;
			}
		}

		/// <summary>
		/// Connects to the host: reads the current user and patient and the stored actions. Fails
		/// (false) when the host folder holds no patient.
		/// </summary>
		public bool Connect(int manufacturerId, int manufacturerModuleId, ICallbackHandler callbackHandler)
		{
			_callbackHandler = callbackHandler;
			_moduleId = manufacturerModuleId;
			string patientFile = Path.Combine(DataFolder, "patient.xml");
			if (!File.Exists(patientFile)) return false;

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(patientFile);
			XmlElement p = doc.DocumentElement;
			CurrentUser = new User { Initials = p.GetAttribute("UserInitials") };
			Client.Client patient = new Client.Client();
			foreach (System.Reflection.PropertyInfo prop in typeof(Client.Client).GetProperties())
			{
				if (!prop.CanWrite || !p.HasAttribute(prop.Name)) continue;
				string text = p.GetAttribute(prop.Name);
				if (prop.PropertyType == typeof(string)) prop.SetValue(patient, text, null);
				else if (prop.PropertyType == typeof(int)) prop.SetValue(patient, int.Parse(text, CultureInfo.InvariantCulture), null);
				else if (prop.PropertyType == typeof(DateTime)) prop.SetValue(patient, DateTime.Parse(text, CultureInfo.InvariantCulture), null);
			}
			CurrentPatient = patient;

			// All stored actions form the earlier session; new actions go into a new session.
			Session stored = new Session(this);
			string actions = Path.Combine(DataFolder, "actions");
			if (Directory.Exists(actions))
			{
				string[] files = Directory.GetFiles(actions, "*.xml");
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
					stored.Actions.AddLoaded(Load(file));
			}
			if (stored.Actions.Count > 0) patient.Sessions.Add(stored);
			CurrentSession = new Session(this);
			patient.Sessions.Add(CurrentSession);
			IsConnected = true;
			return true;
		}

		/// <summary>Asks the module whether it may be disconnected; disconnects when it agrees.</summary>
		public bool RequestDisconnect()
		{
			if (_callbackHandler != null && !_callbackHandler.AcceptToDisconnect()) return false;
			Disconnect();
			return true;
		}

		public void Disconnect()
		{
			IsConnected = false;
		}

		public LaunchInfo GetLaunchInfo()
		{
			LaunchInfo info = new LaunchInfo();
			string launchFile = Path.Combine(DataFolder, "launch.xml");
			if (!File.Exists(launchFile)) return info;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(launchFile);
			info.Print = doc.DocumentElement.GetAttribute("Print") == "1";
			int id;
			if (int.TryParse(doc.DocumentElement.GetAttribute("ActionId"), out id))
				foreach (Action a in ActionCollection)
					if (a.Id == id) info.Action = a;
			return info;
		}

		internal void Store(Action action)
		{
			if (!IsConnected) throw new InvalidOperationException("Not connected to Noah.");
			string folder = Path.Combine(DataFolder, "actions");
			Directory.CreateDirectory(folder);
			if (action.ModuleId == 0) action.ModuleId = _moduleId;
			if (action.Id == 0)
			{
				int max = 0;
				foreach (Action a in ActionCollection) max = Math.Max(max, a.Id);
				action.Id = max + 1;
			}
			XmlDocument doc = new XmlDocument();
			XmlElement e = doc.CreateElement("Action");
			doc.AppendChild(e);
			e.SetAttribute("Id", action.Id.ToString(CultureInfo.InvariantCulture));
			e.SetAttribute("CreateDate", action.CreateDate.ToString("o", CultureInfo.InvariantCulture));
			e.SetAttribute("ActionGroup", action.ActionGroup.ToString("o", CultureInfo.InvariantCulture));
			e.SetAttribute("Description", action.Description);
			e.SetAttribute("UserInitials", action.UserInitials);
			e.SetAttribute("DeviceType", action.DeviceType.ToString(CultureInfo.InvariantCulture));
			e.SetAttribute("ModuleId", action.ModuleId.ToString(CultureInfo.InvariantCulture));
			e.SetAttribute("Code", action.DataType.Code.ToString(CultureInfo.InvariantCulture));
			e.SetAttribute("Format", action.DataType.Format.ToString(CultureInfo.InvariantCulture));
			e.SetAttribute("FormatExt", action.DataType.FormatExt.ToString(CultureInfo.InvariantCulture));
			e.SetAttribute("PublicData", Convert.ToBase64String(action.GetPublicData()));
			e.SetAttribute("PrivateData", Convert.ToBase64String(action.GetPrivateData()));
			doc.Save(Path.Combine(folder, action.Id.ToString("D6", CultureInfo.InvariantCulture) + ".xml"));
		}

		private static Action Load(string file)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(file);
			XmlElement e = doc.DocumentElement;
			Action action = new Action
			{
				Id = int.Parse(e.GetAttribute("Id"), CultureInfo.InvariantCulture),
				CreateDate = DateTime.Parse(e.GetAttribute("CreateDate"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
				ActionGroup = DateTime.Parse(e.GetAttribute("ActionGroup"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
				Description = e.GetAttribute("Description"),
				UserInitials = e.GetAttribute("UserInitials"),
				DeviceType = int.Parse(e.GetAttribute("DeviceType"), CultureInfo.InvariantCulture),
				ModuleId = e.HasAttribute("ModuleId") ? int.Parse(e.GetAttribute("ModuleId"), CultureInfo.InvariantCulture) : 0,
			};
			action.DataType.Code = int.Parse(e.GetAttribute("Code"), CultureInfo.InvariantCulture);
			action.DataType.Format = int.Parse(e.GetAttribute("Format"), CultureInfo.InvariantCulture);
			action.DataType.FormatExt = int.Parse(e.GetAttribute("FormatExt"), CultureInfo.InvariantCulture);
			action.SetPublicData(Convert.FromBase64String(e.GetAttribute("PublicData")));
			action.SetPrivateData(Convert.FromBase64String(e.GetAttribute("PrivateData")));
			return action;
		}

		public void Dispose()
		{
			Disconnect();
		}
	}
}
