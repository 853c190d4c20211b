/*
 * Routes a bridge request, given as an API name, a method name and JSON, to the caller registered
 * for that API. The constructor wires each caller and its implementation behind Lazy wrappers, so
 * nothing, including the shared app object, is created until a request for that API arrives. Each
 * one is then built once per instance. HandleRequest looks up the caller, lets it dispatch by
 * method name, and logs any exception with the request before rethrowing it.
 */
using System;
using System.Collections.Generic;
using Torbevex.SermonsApi.v1;
using Libronix.Utility.Logging;
using Shared.Api.Resources;
using ISermonsApi=Torbevex.SermonsApi.v1.ISermonsApi;

namespace Shared.Api
{
	public sealed class SharedXamarinApi
	{
		public SharedXamarinApi(IXamarinApiNative xamarinApiNative)
		{
			m_callers = new Dictionary<string, Lazy<IXamarinApiCaller>>();

			// Api implementations
			var lazyMobileReaderAppApi = new Lazy<MobileReaderAppApi>(() => MobileReaderAppApi.Shared);
			var lazyDocumentSharingApi = new Lazy<DocumentSharingApi>(() => new DocumentSharingApi(lazyMobileReaderAppApi.Value.DocumentSharingClient));
			var lazyPassageListsApi = new Lazy<PassageListsApi>(() => new PassageListsApi(lazyMobileReaderAppApi.Value.DocumentManager));
			var lazyPrayersApi = new Lazy<PrayersApi>(() => new PrayersApi(lazyMobileReaderAppApi.Value.DocumentManager));
			var lazySermonsApi = new Lazy<ISermonsApi>(() => new SermonsApi(lazyMobileReaderAppApi.Value.DocumentManager, lazyMobileReaderAppApi.Value.ReferenceMapper, lazyMobileReaderAppApi.Value.LibraryCatalog, xamarinApiNative, lazyMobileReaderAppApi.Value.SermonWriterClient));

			// callers
			RegisterApi("DocumentSharingApi", () => new DocumentSharingApiCaller(lazyDocumentSharingApi.Value));
			RegisterApi("MobileReaderApi", () => new MobileReaderApiCaller(new MobileReaderApi()));
			RegisterApi("PassageListsApi", () => new PassageListsApiCaller(lazyPassageListsApi.Value));
			RegisterApi("PrayersApi", () => new PrayersApiCaller(lazyPrayersApi.Value));
			RegisterApi("SermonsApi", () => new SermonsApiCaller(lazySermonsApi.Value));
		}

		public string HandleRequest(string api, string method, string request)
		{
			Lazy<IXamarinApiCaller> caller;
			// An unknown API name throws before the try block, so it is not logged here.
			if (!m_callers.TryGetValue(api, out caller))
				throw new ArgumentException("Unhandled XamarinApi call to " + api + " method " + method + ".");

			try
			{
				return caller.Value.ExecuteMethod(method, request);
			}
			catch (Exception x)
			{
				Log.Error(x, "Unhandled exception in XamarinApi call to " + api + " method " + method + " with request: " + (request ?? "<no request>") + ".");
				throw;
			}
		}

		private void RegisterApi(string name, Func<IXamarinApiCaller> createCaller)
		{
			// Dictionary.Add throws on a repeated name. A Lazy made from a factory keeps the first
			// exception it hits, so a caller whose construction fails rethrows that exception on
			// every later request.
			m_callers.Add(name, new Lazy<IXamarinApiCaller>(createCaller));
		}

		private static Logger Log { get; } = LogManager.GetLogger("SharedXamarinApi");
		private readonly Dictionary<string, Lazy<IXamarinApiCaller>> m_callers;
	}
}
