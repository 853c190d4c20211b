using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Sermon scheduler preference value accessed by top level key.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonSchedulerPreferenceDto : ServiceDto<SermonSchedulerPreferenceDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonSchedulerPreferenceDto"/>.
		/// </summary>
		public SermonSchedulerPreferenceDto()
		{
		}

		/// <summary>
		/// The key to identify the value.
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		/// Generic JSON value.
		/// </summary>
		public Newtonsoft.Json.Linq.JObject Val { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonSchedulerPreferenceDto other)
		{
			return other != null &&
				Key == other.Key &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentObjects(Val, other.Val);
		}
	}
}
