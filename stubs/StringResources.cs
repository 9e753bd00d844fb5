// Stand-in: the first commit hides its strings behind these numbers and ships no table for them.
// This stand-in returns the number itself as text; it holds no table and decodes nothing.
internal static class StringResources {
	public static string GetString(int id) {
		return id.ToString();
	}
}
