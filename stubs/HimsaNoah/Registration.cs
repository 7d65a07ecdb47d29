// Stand-in for Himsa.Noah.Modules (the Noah module SDK): registration of a module with the Noah
// host. The registration is written to registration.xml in the host folder (see ModuleAPI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Himsa.Noah.Modules
{
	public class RegistrationData : IDisposable
	{
		public string ModuleName { get; set; }
		public int ModuleCategory { get; set; }
		public string Version { get; set; }
		public string ExePath { get; set; }
		public int ManufacturerId { get; set; }
		public int ManufacturerModuleId { get; set; }
		public string ButtonDLLPath { get; set; }
		public string HelpPath { get; set; }
		public string PrintHandler { get; set; }
		public bool Show { get; set; }
		public List<Registration.DataType> ActionMake { get; set; }
		public List<Registration.DataType> ActionShow { get; set; }
		public List<string> Protocols { get; set; }
		public List<Registration.ModuleAlias> ModuleAlias { get; set; }
		public string IMCServer { get; set; }
		public string UninstallCmd { get; set; }

		public void Dispose()
		{
		}
	}

	public class Registration : IDisposable
	{
		public class DataType
		{
			public int DataTypeCode { get; set; }
			public int DataFmtStd { get; set; }
		}

		public class ModuleAlias
		{
			public int ManufacturerId { get; set; }
			public int ModuleId { get; set; }
		}

		/// <summary>
		/// Unlike the Noah SDK, which registers the module with the Noah host itself, this stub
		/// writes only name, version, exe path, manufacturer ids and ActionMake to
		/// registration.xml; every other field is ignored.
		/// </summary>
		public void RegisterModule(RegistrationData data)
		{
			string folder = new ModuleAPI().DataFolder;
			Directory.CreateDirectory(folder);
			XmlDocument doc = new XmlDocument();
			XmlElement e = doc.CreateElement("Module");
			doc.AppendChild(e);
			e.SetAttribute("Name", data.ModuleName ?? "");
			e.SetAttribute("Version", data.Version ?? "");
			e.SetAttribute("ExePath", data.ExePath ?? "");
			e.SetAttribute("ManufacturerId", data.ManufacturerId.ToString());
			e.SetAttribute("ManufacturerModuleId", data.ManufacturerModuleId.ToString());
			if (data.ActionMake != null)
				foreach (DataType t in data.ActionMake)
				{
					XmlElement m = doc.CreateElement("Makes");
					m.SetAttribute("Code", t.DataTypeCode.ToString());
					m.SetAttribute("Format", t.DataFmtStd.ToString());
					e.AppendChild(m);
				}
			doc.Save(Path.Combine(folder, "registration.xml"));
		}

		public void Dispose()
		{
		}
	}
}
