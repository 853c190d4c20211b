using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A term in a facet along with count.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class FacetTermDto : ServiceDto<FacetTermDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public FacetTermDto() { }

		/// <summary>
		/// The value of the facet term.
		/// </summary>
		public string Value { get; set; }
		/// <summary>
		/// The localized label of the facet term.
		/// </summary>
		public string Label { get; set; }
		/// <summary>
		/// The number of occurrences of this facet term.
		/// </summary>
		public int? Count { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(FacetTermDto other)
		{
			return other != null
				&& Value == other.Value
				&& Label == other.Label
				&& Count == other.Count;
		}
	}
}
