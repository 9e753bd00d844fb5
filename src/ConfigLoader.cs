using System;
using System.IO;
using System.Xml;
using iBloodTracker.Common;

/// <summary>
/// Keeps SettingsHolder in an XML file in the user's application-data folder.
/// </summary>
sealed class ConfigLoader {
	string mFileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(ConfigLoader).Assembly.GetName().Name), "Settings.xml");

	/// <summary>
	/// A missing file leaves the settings as they are.
	/// </summary>
	public void Load() {
		if (!File.Exists(mFileName))
			return;

		XmlDocument document = new XmlDocument();
		document.XmlResolver = null;
		document.Load(mFileName);

		SettingsHolder.Instance.BeginChanges();
		ValueConverter.LoadWithCaching(SettingsHolder.Instance, document.DocumentElement);
		SettingsHolder.Instance.EndChanges();
	}

	public void Save() {
		XmlDocument document = new XmlDocument();
		XmlElement settings = document.CreateElement("Settings");
		document.AppendChild(settings);
		ValueConverter.SaveWithCaching(SettingsHolder.Instance, settings);

		Directory.CreateDirectory(Path.GetDirectoryName(mFileName));
		document.Save(mFileName);
	}
}
