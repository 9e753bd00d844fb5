using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Keys of the main window's localized resources.
/// </summary>
enum LokalizeItems {
	TextKey,
	bpProductLogo
}

/// <summary>
/// Localized texts and images, read through Resources2 in its culture.
/// </summary>
static class Locale {
	/// <summary>
	/// The sections that the main window hands itself as owner when it is shown.
	/// </summary>
	public static readonly List<ISectionItem> ErrorLocalizers = new List<ISectionItem>();

	public static string GetString(LokalizeItems key) {
		return Resources2.GetResourceManager().GetString(key.ToString(), Resources2.GetResourceCulture());
	}

	public static Image GetImage(LokalizeItems key) {
		return (Image)Resources2.GetResourceManager().GetObject(key.ToString(), Resources2.GetResourceCulture());
	}
}
