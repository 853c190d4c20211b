using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request for auto-suggestions for a sermon metadata field.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonFieldAutoSuggestionsRequestDto : ServiceDto<GetSermonFieldAutoSuggestionsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetSermonFieldAutoSuggestionsRequestDto() { }

		/// <summary>
		/// The Field to get auto-complete suggestions for.
		/// </summary>
		public SermonFieldAutoCompleteKind? Field { get; set; }
		/// <summary>
		/// The user input.
		/// </summary>
		public string UserInput { get; set; }
		/// <summary>
		/// The language of the contextual data.
		/// </summary>
		public string Language { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetSermonFieldAutoSuggestionsRequestDto other)
		{
			return other != null
				&& Field == other.Field
				&& UserInput == other.UserInput
				&& Language == other.Language;
		}
	}
}
