/// <summary>
/// What happened to the records of a <see cref="RecordStore"/>.
/// </summary>
enum RecordChangeKind {
	Added,
	Modified,
	Removed,
	Cleared
}

/// <summary>
/// Handles the record change notifications of <see cref="RecordStore"/>.
/// </summary>
delegate void RecordChangedHandler(object sender, RecordChangedEventArgs e);
