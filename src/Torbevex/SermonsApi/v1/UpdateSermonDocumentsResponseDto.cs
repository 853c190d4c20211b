namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents a response to sermon updates.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdateSermonDocumentsResponseDto : global::Facility.Core.ServiceDto<UpdateSermonDocumentsResponseDto>
	{
		/// <summary>
		/// Updates holds one response per update in the request, in the request's order, so callers
		/// can pair them by index.
		/// </summary>
		public UpdateSermonDocumentsResponseDto()
		{
		}

		/// <summary>
		/// Gets or sets the response for each update sent in the request in the same order.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SermonResponseDto>? Updates { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(UpdateSermonDocumentsResponseDto other)
		{
			if (other is null)
				return false;
			// The list is compared by content through the helper, not by reference.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Updates, other.Updates))
				return false;
			return true;
		}
	}
}
