using System;

/// <summary>
/// Thrown when a record is refused because the store is full for an unlicensed program.
/// </summary>
sealed class RecordLimitException : Exception {
	public RecordLimitException() {
	}
}
