using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A detected bible reference.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class DetectedReferenceDto : ServiceDto<DetectedReferenceDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public DetectedReferenceDto() { }

		/// <summary>
		/// The reference.
		/// </summary>
		public SermonReferenceDto Reference { get; set; }
		/// <summary>
		/// The start offset in the original text.
		/// </summary>
		public int? Offset { get; set; }
		/// <summary>
		/// Length of matching text in input string.
		/// </summary>
		public int? Length { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(DetectedReferenceDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentDtos(Reference, other.Reference)
				&& Offset == other.Offset
				&& Length == other.Length;
		}
	}
}
