using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Torbevex.SermonsApi.v1;
using Facility.Core;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Generated service interface for the sermons service.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public interface ISermonsApi
	{
		/// <summary>
		/// Gets text for a sermon's content.
		/// </summary>
		Task<ServiceResult<GetSermonRichTextContentResponseDto>> GetSermonRichTextContentAsync(GetSermonRichTextContentRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Gets the type and content for a sermon's content for playing in a presenter.
		/// </summary>
		Task<ServiceResult<GetPresenterContentResponseDto>> GetPresenterContentAsync(GetPresenterContentRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Gets the XML document for a sermon.
		/// </summary>
		Task<ServiceResult<GetSermonDocumentResponseDto>> GetSermonDocumentAsync(GetSermonDocumentRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Sets a sermon's content from rich text.
		/// </summary>
		Task<ServiceResult<SetSermonContentResponseDto>> SetSermonContentAsync(SetSermonContentRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Sets a sermon's title.
		/// </summary>
		Task<ServiceResult<SetSermonTitleResponseDto>> SetSermonTitleAsync(SetSermonTitleRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Extracts references from a raw string.
		/// </summary>
		/// <remarks>
		/// Scripture can be provided by either a reference set string or a passage list key type (e.g. a search key).
		/// Multiple scripture sources can be specified in one request and results will be returned based
		/// on the array index of sequence also included in the request. Examples of scripture sources include the
		/// actual scripture of a sermon document and any rich text scripture included in a sermon document body.
		///
		/// Sequence also supports an -1 to leave the current references unchanged for that index. This is useful
		/// in use cases where sermon content may not be available and the client still wants results from other
		/// scripture sources. Sequence array indexes cannot contain a gap of positions. An array index must
		/// be filled exactly once. For example there cannot be a result at index 2 without a result
		/// at index 1.
		/// </remarks>
		Task<ServiceResult<ScanForReferencesResponseDto>> ScanForReferencesAsync(ScanForReferencesRequestDto request, CancellationToken cancellationToken);

		Task<ServiceResult<GetTextForReferenceResponseDto>> GetTextForReferenceAsync(GetTextForReferenceRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Gets sermon documents.
		/// </summary>
		Task<ServiceResult<GetSermonDocumentsResponseDto>> GetSermonDocumentsAsync(GetSermonDocumentsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Creates sermon documents.
		/// </summary>
		Task<ServiceResult<CreateSermonDocumentsResponseDto>> CreateSermonDocumentsAsync(CreateSermonDocumentsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Updates a sermon's properties.
		/// </summary>
		Task<ServiceResult<UpdateSermonDocumentsResponseDto>> UpdateSermonDocumentsAsync(UpdateSermonDocumentsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Gets a list of calendars.
		/// </summary>
		Task<ServiceResult<GetCalendarsResponseDto>> GetCalendarsAsync(GetCalendarsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Gets a list of calendars events.
		/// </summary>
		Task<ServiceResult<GetCalendarEventsResponseDto>> GetCalendarEventsAsync(GetCalendarEventsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Gets auto suggestions for a partial sermon field value.
		/// </summary>
		/// <remarks>
		/// Collection order of the results will be most recently used first.
		/// It is the client's responsibility to filter matches by partial input.
		/// </remarks>
		Task<ServiceResult<GetSermonFieldAutoSuggestionsResponseDto>> GetSermonFieldAutoSuggestionsAsync(GetSermonFieldAutoSuggestionsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Duplicate sermons.
		/// </summary>
		Task<ServiceResult<DuplicateSermonsResponseDto>> DuplicateSermonsAsync(DuplicateSermonsRequestDto request, CancellationToken cancellationToken);
	}
}
