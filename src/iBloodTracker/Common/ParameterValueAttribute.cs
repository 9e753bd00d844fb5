using System;
namespace iBloodTracker.Common
{
    /// <summary>
    /// Attribute class mark property as parameter value.
    /// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	sealed class ParameterValueAttribute : Attribute
	{
		/// <summary>
		/// Marker only; it carries no data.
		/// </summary>
		public ParameterValueAttribute()
		{	}
	}
}
