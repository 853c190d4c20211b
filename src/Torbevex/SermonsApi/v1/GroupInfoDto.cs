using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Facility.Core;

namespace Torbevex.SermonsApi.v1 {
	/// <summary>
	/// Group Information.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public sealed class GroupInfoDto
		: ServiceDto<GroupInfoDto> {
		/// <summary>
		/// Initializes a new instance of the <see cref="GroupInfoDto" /> class.
		/// </summary>
		public GroupInfoDto() {
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Gets or sets the unique group identifier.
		/// </summary>
		public int? GroupId { get; set; }

		/// <summary>
		/// Determines whether this instance is equivalent to the specified <see cref="GroupInfoDto" />.
		/// </summary>
		public override bool IsEquivalentTo(GroupInfoDto other) {
			// Title is an ordinal string match. GroupId is a nullable int, so null matches only
			// null and never 0.
			return other != null && Title == other.Title && GroupId == other.GroupId;
		}
	}
}
