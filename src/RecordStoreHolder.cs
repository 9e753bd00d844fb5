/// <summary>
/// Adds no members; its inherited GetInstance returns the RecordStore shared through
/// Singleton&lt;RecordStore&gt;.
/// </summary>
internal sealed class RecordStoreHolder: Singleton<RecordStore> {
	public RecordStoreHolder() {
	}
}
