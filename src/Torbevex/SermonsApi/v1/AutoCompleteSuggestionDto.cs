using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A suggestion of an auto-complete option.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class AutoCompleteSuggestionDto : ServiceDto<AutoCompleteSuggestionDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public AutoCompleteSuggestionDto() { }

		/// <summary>
		/// The title of the list item.
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// The subtitle of the list item.
		/// </summary>
		public string Subtitle { get; set; }
		/// <summary>
		/// The kind of reference.
		/// </summary>
		public string Kind { get; set; }
		/// <summary>
		/// How this is formatted and can be parsed as a reference.
		/// </summary>
		public string Reference { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(AutoCompleteSuggestionDto other)
		{
			return other != null
				&& Title == other.Title
				&& Subtitle == other.Subtitle
				&& Kind == other.Kind
				&& Reference == other.Reference;
		}
	}
}
