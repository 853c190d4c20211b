/*
 * Exposes the passage lists API to the bridge. ExecuteMethod picks one of eight operations by its
 * camel-case name, and the shared helper turns the JSON request into the typed DTO, blocks on the
 * async call and serializes the whole service result. A failed result therefore comes back as JSON
 * rather than as an exception.
 */
using Facility.Core;
using Torbevex.PassageListsApi.v1;

namespace Shared.Api.Resources
{
	public sealed class PassageListsApiCaller : IXamarinApiCaller
	{
		/// <summary>
		/// In the shared dispatcher this wraps an API built from the DocumentManager of the same
		/// shared app object that backs the prayers and sermons APIs.
		/// </summary>
		private readonly IPassageListsApi m_api;

		public PassageListsApiCaller(IPassageListsApi api)
		{
			m_api = api;
		}

		public string ExecuteMethod(string name, string requestJson)
		{
			switch (name)
			{
				// The singular and plural list names are separate cases, and each must match
				// exactly.
				case "getPassageLists":
					return XamarinApiUtility.ExecuteMethod<GetPassageListsRequestDto, GetPassageListsResponseDto>(m_api.GetPassageListsAsync, requestJson);
				case "getPassageList":
					return XamarinApiUtility.ExecuteMethod<GetPassageListRequestDto, GetPassageListResponseDto>(m_api.GetPassageListAsync, requestJson);
				case "createPassageList":
					return XamarinApiUtility.ExecuteMethod<CreatePassageListRequestDto, CreatePassageListResponseDto>(m_api.CreatePassageListAsync, requestJson);
				case "updatePassageList":
					return XamarinApiUtility.ExecuteMethod<UpdatePassageListRequestDto, UpdatePassageListResponseDto>(m_api.UpdatePassageListAsync, requestJson);
				case "deletePassageList":
					return XamarinApiUtility.ExecuteMethod<DeletePassageListRequestDto, DeletePassageListResponseDto>(m_api.DeletePassageListAsync, requestJson);
				case "addPassageListItems":
					return XamarinApiUtility.ExecuteMethod<AddPassageListItemsRequestDto, AddPassageListItemsResponseDto>(m_api.AddPassageListItemsAsync, requestJson);
				case "removePassageListItems":
					return XamarinApiUtility.ExecuteMethod<RemovePassageListItemsRequestDto, RemovePassageListItemsResponseDto>(m_api.RemovePassageListItemsAsync, requestJson);
				case "generateUniquePassageListTitle":
					return XamarinApiUtility.ExecuteMethod<GenerateUniquePassageListTitleRequestDto, GenerateUniquePassageListTitleResponseDto>(m_api.GenerateUniquePassageListTitleAsync, requestJson);
				// Falling through here means no case matched, which includes a name with the wrong
				// letter case.
				default:
					throw new System.InvalidOperationException("Missing PassageListsApi method: " + name);
			}
		}
	}
}
