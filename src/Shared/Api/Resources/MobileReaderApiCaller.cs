/*
 * Dispatches bridge calls for the mobile reader API by exact method name. Each case deserializes
 * the request JSON, waits synchronously on the named interface method and returns the serialized
 * result.
 */
using Facility.Core;
using Torbevex.MobileReaderApi.v1;

namespace Shared.Api.Resources
{
	public sealed class MobileReaderApiCaller : IXamarinApiCaller
	{
		/// <summary>
		/// In the shared dispatcher this is a new instance made when the caller is first used, not
		/// one taken from the shared app object.
		/// </summary>
		private readonly IMobileReaderApi m_api;

		public MobileReaderApiCaller(IMobileReaderApi api)
		{
			m_api = api;
		}

		public string ExecuteMethod(string name, string requestJson)
		{
			switch (name)
			{
				case "convertReflyToLogosProtocol":
					return XamarinApiUtility.ExecuteMethod<ConvertReflyToLogosProtocolRequestDto, ConvertReflyToLogosProtocolResponseDto>(m_api.ConvertReflyToLogosProtocolAsync, requestJson);
				case "convertLogosToReflyProtocol":
					return XamarinApiUtility.ExecuteMethod<ConvertLogosToReflyProtocolRequestDto, ConvertLogosToReflyProtocolResponseDto>(m_api.ConvertLogosToReflyProtocolAsync, requestJson);
				case "removeStopWords":
					return XamarinApiUtility.ExecuteMethod<RemoveStopWordsRequestDto, RemoveStopWordsResponseDto>(m_api.RemoveStopWordsAsync, requestJson);
				case "forceCrash":
					return XamarinApiUtility.ExecuteMethod<ForceCrashRequestDto, ForceCrashResponseDto>(m_api.ForceCrashAsync, requestJson);
				// Unlisted names throw InvalidOperationException, which the dispatcher logs
				// together with the request before rethrowing.
				default:
					throw new System.InvalidOperationException("Missing MobileReaderApi method: " + name);
			}
		}
	}
}
