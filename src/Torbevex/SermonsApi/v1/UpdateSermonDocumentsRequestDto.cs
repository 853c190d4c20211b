namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents a request to update sermons.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdateSermonDocumentsRequestDto : global::Facility.Core.ServiceDto<UpdateSermonDocumentsRequestDto>
	{
		public UpdateSermonDocumentsRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the fields that are to be updated (required).
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SermonSchedulerField>? UpdatedFields { get; set; }

		/// <summary>
		/// Gets or sets the updates to the sermons (required).
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<SermonDto>? Updates { get; set; }

		/// <summary>
		/// Gets or sets whether to delete the sermon document.
		/// </summary>
		public bool? DeleteDocuments { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(UpdateSermonDocumentsRequestDto other)
		{
			if (other is null)
				return false;
			// Both lists use the library's field-value helper, because != on an IReadOnlyList
			// compares references, not contents.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(UpdatedFields, other.UpdatedFields))
				return false;
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Updates, other.Updates))
				return false;
			// An unset DeleteDocuments differs from false.
			if (DeleteDocuments != other.DeleteDocuments)
				return false;
			return true;
		}
	}
}
