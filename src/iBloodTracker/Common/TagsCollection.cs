using System.ComponentModel;

namespace iBloodTracker.Common
{
	/// <summary>
	/// The tags of a record, or the tags in use in a store.
	/// </summary>
	class TagsCollection : BindingList<string>
	{
		public TagsCollection()
		{
		}

		public TagsCollection(string[] tags)
		{
			foreach (string tag in tags)
				Add(tag);
		}

		/// <summary>
		/// Joins the tags with the separator the record form splits them on.
		/// </summary>
		public string ToStrings()
		{
			return string.Join(StringResources.GetString(332919682), this);
		}

		public override string ToString()
		{
			return ToStrings();
		}
	}
}
