/// <summary>
/// The window that owns the sections.
/// </summary>
public interface IViewHost {
}

/// <summary>
/// A part of the main window that is handed the window owning it.
/// </summary>
public interface ISectionItem {
	void SetOwner(IViewHost owner);
}
