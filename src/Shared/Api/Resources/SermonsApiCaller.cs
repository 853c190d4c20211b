/*
 * Routes bridge calls for the sermons API, the largest set here with fourteen operations, from a
 * method name to the typed interface method. Every case follows one pattern: the shared helper
 * deserializes the request JSON into that operation's request DTO, runs the call to completion on
 * the calling thread and returns the serialized service result. Adding an operation means adding a
 * case whose name, DTO pair and interface method all line up.
 */
using Facility.Core;
using Torbevex.SermonsApi.v1;

namespace Shared.Api.Resources
{
	public sealed class SermonsApiCaller : IXamarinApiCaller
	{
		/// <summary>
		/// In the shared dispatcher this is built with the document manager, reference mapper,
		/// library catalog, native bridge and sermon writer client, so its first use also forces
		/// the shared app object to be read.
		/// </summary>
		private readonly ISermonsApi m_api;

		public SermonsApiCaller(ISermonsApi api)
		{
			m_api = api;
		}

		public string ExecuteMethod(string name, string requestJson)
		{
			switch (name)
			{
				case "getSermonRichTextContent":
					return XamarinApiUtility.ExecuteMethod<GetSermonRichTextContentRequestDto, GetSermonRichTextContentResponseDto>(m_api.GetSermonRichTextContentAsync, requestJson);
				case "getPresenterContent":
					return XamarinApiUtility.ExecuteMethod<GetPresenterContentRequestDto, GetPresenterContentResponseDto>(m_api.GetPresenterContentAsync, requestJson);
				case "getSermonDocument":
					return XamarinApiUtility.ExecuteMethod<GetSermonDocumentRequestDto, GetSermonDocumentResponseDto>(m_api.GetSermonDocumentAsync, requestJson);
				case "setSermonContent":
					return XamarinApiUtility.ExecuteMethod<SetSermonContentRequestDto, SetSermonContentResponseDto>(m_api.SetSermonContentAsync, requestJson);
				case "setSermonTitle":
					return XamarinApiUtility.ExecuteMethod<SetSermonTitleRequestDto, SetSermonTitleResponseDto>(m_api.SetSermonTitleAsync, requestJson);
				case "scanForReferences":
					return XamarinApiUtility.ExecuteMethod<ScanForReferencesRequestDto, ScanForReferencesResponseDto>(m_api.ScanForReferencesAsync, requestJson);
				case "getTextForReference":
					return XamarinApiUtility.ExecuteMethod<GetTextForReferenceRequestDto, GetTextForReferenceResponseDto>(m_api.GetTextForReferenceAsync, requestJson);
				// These plural document cases are distinct from getSermonDocument above, because
				// matching is exact.
				case "getSermonDocuments":
					return XamarinApiUtility.ExecuteMethod<GetSermonDocumentsRequestDto, GetSermonDocumentsResponseDto>(m_api.GetSermonDocumentsAsync, requestJson);
				case "createSermonDocuments":
					return XamarinApiUtility.ExecuteMethod<CreateSermonDocumentsRequestDto, CreateSermonDocumentsResponseDto>(m_api.CreateSermonDocumentsAsync, requestJson);
				case "updateSermonDocuments":
					return XamarinApiUtility.ExecuteMethod<UpdateSermonDocumentsRequestDto, UpdateSermonDocumentsResponseDto>(m_api.UpdateSermonDocumentsAsync, requestJson);
				case "getCalendars":
					return XamarinApiUtility.ExecuteMethod<GetCalendarsRequestDto, GetCalendarsResponseDto>(m_api.GetCalendarsAsync, requestJson);
				case "getCalendarEvents":
					return XamarinApiUtility.ExecuteMethod<GetCalendarEventsRequestDto, GetCalendarEventsResponseDto>(m_api.GetCalendarEventsAsync, requestJson);
				case "getSermonFieldAutoSuggestions":
					return XamarinApiUtility.ExecuteMethod<GetSermonFieldAutoSuggestionsRequestDto, GetSermonFieldAutoSuggestionsResponseDto>(m_api.GetSermonFieldAutoSuggestionsAsync, requestJson);
				case "duplicateSermons":
					return XamarinApiUtility.ExecuteMethod<DuplicateSermonsRequestDto, DuplicateSermonsResponseDto>(m_api.DuplicateSermonsAsync, requestJson);
				// Unknown names throw before any JSON is parsed.
				default:
					throw new System.InvalidOperationException("Missing SermonsApi method: " + name);
			}
		}
	}
}
