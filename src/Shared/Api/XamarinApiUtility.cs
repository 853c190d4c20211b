/*
 * Turns a JSON string into a typed async service call and back, blocking until the call completes.
 * A failed ServiceResult is serialized just like a success.
 */
using System;
using System.Threading;
using Facility.Core;

namespace Shared.Api
{
	internal static class XamarinApiUtility
	{
		public static string ExecuteMethod<TRequestDto, TResponseDto>(Func<TRequestDto, CancellationToken, System.Threading.Tasks.Task<ServiceResult<TResponseDto>>> executeAsync, string requestJson)
		{
			var request = ServiceJsonUtility.FromJson<TRequestDto>(requestJson);
			var response = executeAsync(request, CancellationToken.None).GetAwaiter().GetResult();
			return ServiceJsonUtility.ToJson(response);
		}
	}
}
