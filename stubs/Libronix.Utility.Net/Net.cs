// Stand-in for Libronix.Utility.Net: web-service errors and the app's custom-protocol links.
// The custom protocol is "reader:" followed by the ref.ly path and query, so "https://ref.ly/John3.16"
// and "reader:John3.16" name the same link; a resource link is "reader:res/{id}" with "/{offset}" when known.
using System;

namespace Libronix.Utility.Net
{
	public class WebServiceException : Exception
	{
		public WebServiceException(string message)
			: base(message)
		{
		}
	}

	public static class UriUtility
	{
		public static bool MatchesDomain(this Uri uri, string domain) =>
			string.Equals(uri.Host, domain, StringComparison.OrdinalIgnoreCase) || uri.Host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase);
	}

	public static class LogosUriUtility
	{
		public const string CustomScheme = "reader";

		public static Uri ConvertCustomProtocolToHttp(Uri uri)
		{
			if (uri.Scheme != CustomScheme)
				throw new ArgumentException("Not a " + CustomScheme + ": link: " + uri.OriginalString, nameof(uri));
			return new Uri("https://ref.ly/" + uri.AbsoluteUri.Substring(CustomScheme.Length + 1).TrimStart('/'));
		}

		public static Uri ConvertHttpToCustomProtocol(Uri uri)
		{
			if ((uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) || !uri.MatchesDomain("ref.ly"))
				throw new ArgumentException("Not a ref.ly link: " + uri.OriginalString, nameof(uri));
			return new Uri(CustomScheme + ":" + uri.PathAndQuery.TrimStart('/') + uri.Fragment);
		}
	}

	public sealed class LogosResUriData
	{
		public string ResourceId { get; set; }

		public int? Offset { get; set; }
	}

	public sealed class LogosResUri
	{
		public LogosResUri(LogosResUriData data) => m_data = data;

		public override string ToString() =>
			LogosUriUtility.CustomScheme + ":res/" + Uri.EscapeDataString(m_data.ResourceId) + (m_data.Offset == null ? "" : "/" + m_data.Offset.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

		private readonly LogosResUriData m_data;
	}
}
