/*
 * Lets the bridge reach the prayers API by name. ExecuteMethod matches one of nine operation names
 * and hands the matching async method, together with the raw request JSON, to the shared helper,
 * which returns the serialized service result.
 */
using Facility.Core;
using Torbevex.PrayersApi.v1;

namespace Shared.Api.Resources
{
	/// <summary>
	/// Keeps only the API reference. The dispatcher creates it once, on first use, and then reuses
	/// it.
	/// </summary>
	public sealed class PrayersApiCaller : IXamarinApiCaller
	{
		private readonly IPrayersApi m_api;

		public PrayersApiCaller(IPrayersApi api)
		{
			m_api = api;
		}

		public string ExecuteMethod(string name, string requestJson)
		{
			switch (name)
			{
				case "getPrayerLists":
					return XamarinApiUtility.ExecuteMethod<GetPrayerListsRequestDto, GetPrayerListsResponseDto>(m_api.GetPrayerListsAsync, requestJson);
				case "getPrayerList":
					return XamarinApiUtility.ExecuteMethod<GetPrayerListRequestDto, GetPrayerListResponseDto>(m_api.GetPrayerListAsync, requestJson);
				case "createPrayerList":
					return XamarinApiUtility.ExecuteMethod<CreatePrayerListRequestDto, CreatePrayerListResponseDto>(m_api.CreatePrayerListAsync, requestJson);
				case "updatePrayerList":
					return XamarinApiUtility.ExecuteMethod<UpdatePrayerListRequestDto, UpdatePrayerListResponseDto>(m_api.UpdatePrayerListAsync, requestJson);
				case "deletePrayerList":
					return XamarinApiUtility.ExecuteMethod<DeletePrayerListRequestDto, DeletePrayerListResponseDto>(m_api.DeletePrayerListAsync, requestJson);
				// The name here is generateUniqueTitle, not the longer form that the passage lists
				// caller uses.
				case "generateUniqueTitle":
					return XamarinApiUtility.ExecuteMethod<GenerateUniqueTitleRequestDto, GenerateUniqueTitleResponseDto>(m_api.GenerateUniqueTitleAsync, requestJson);
				case "addPrayer":
					return XamarinApiUtility.ExecuteMethod<AddPrayerRequestDto, AddPrayerResponseDto>(m_api.AddPrayerAsync, requestJson);
				case "updatePrayer":
					return XamarinApiUtility.ExecuteMethod<UpdatePrayerRequestDto, UpdatePrayerResponseDto>(m_api.UpdatePrayerAsync, requestJson);
				case "deletePrayer":
					return XamarinApiUtility.ExecuteMethod<DeletePrayerRequestDto, DeletePrayerResponseDto>(m_api.DeletePrayerAsync, requestJson);
				// Any other name throws; the dispatcher logs the request and rethrows.
				default:
					throw new System.InvalidOperationException("Missing PrayersApi method: " + name);
			}
		}
	}
}
