/*
 * Maps a method name from the bridge onto the wrapped document sharing API, passing the request
 * JSON through the shared helper and returning the JSON-encoded result.
 */
using Facility.Core;
using Torbevex.DocumentSharingApi.v1;

namespace Shared.Api.Resources
{
	public sealed class DocumentSharingApiCaller : IXamarinApiCaller
	{
		private readonly IDocumentSharingApi m_api;

		public DocumentSharingApiCaller(IDocumentSharingApi api)
		{
			m_api = api;
		}

		public string ExecuteMethod(string name, string requestJson)
		{
			switch (name)
			{
				case "getGroupReadingPlans":
					return XamarinApiUtility.ExecuteMethod<GetGroupReadingPlansRequestDto, GetGroupReadingPlansResponseDto>(m_api.GetGroupReadingPlansAsync, requestJson);
				case "connect":
					return XamarinApiUtility.ExecuteMethod<ConnectRequestDto, ConnectResponseDto>(m_api.ConnectAsync, requestJson);
				// Names match exactly and case-sensitively; anything not listed throws here.
				default:
					throw new System.InvalidOperationException("Missing DocumentSharingApi method: " + name);
			}
		}
	}
}
