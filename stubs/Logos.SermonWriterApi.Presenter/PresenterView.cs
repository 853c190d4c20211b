// Stand-in for the sermon presenter of Logos.SermonWriterApi.Presenter: it writes a plain,
// self-contained HTML page of the sermon's title and blocks in a light or dark theme.
using System.Linq;
using System.Net;
using System.Text;
using Libronix.Utility;
using Logos.SermonWriterApi.Client.Dtos;

namespace Logos.SermonWriterApi.Presenter
{
	public enum PresenterTheme
	{
		Light,
		Dark,
	}

	public sealed class PresenterConfig
	{
		public string ApiBaseUrl { get; set; }
		public string ProclaimServicesBaseUrl { get; set; }
		public PresenterTheme Theme { get; set; }
		public string UserIdHint { get; set; }
	}

	public static class PresenterView
	{
		public static string CreatePresenterViewHtml(SermonContentDto content, string title, string sermonId, PresenterConfig config)
		{
			var dark = config.Theme == PresenterTheme.Dark;
			var html = new StringBuilder();
			html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>").Append(Encode(title)).Append("</title>");
			html.Append("<style>body{font-family:sans-serif;margin:2em;background:").Append(dark ? "#1e1e1e;color:#f0f0f0" : "#ffffff;color:#202020").Append("}</style></head>");
			html.Append("<body class=\"").Append(dark ? "dark" : "light").Append("\" data-sermon-id=\"").Append(Encode(sermonId))
				.Append("\" data-api-base-url=\"").Append(Encode(config.ApiBaseUrl))
				.Append("\" data-services-base-url=\"").Append(Encode(config.ProclaimServicesBaseUrl))
				.Append("\" data-user-id=\"").Append(Encode(config.UserIdHint)).Append("\">");
			html.Append("<h1>").Append(Encode(title)).Append("</h1>");
			foreach (var block in (content?.Blocks).EmptyIfNull())
			{
				var text = Encode(string.Concat(block.Content.EmptyIfNull().Select(x => x.Text)));
				var kind = block.Kind ?? "normal";
				if (kind.StartsWith("heading") && kind.Length == 8 && char.IsDigit(kind[7]))
					html.Append("<h").Append((char) (kind[7] + 1)).Append('>').Append(text).Append("</h").Append((char) (kind[7] + 1)).Append('>');
				else
				{
					if (block.Passage?.Reference?.Text != null)
						html.Append("<div class=\"reference\">").Append(Encode(block.Passage.Reference.Text)).Append("</div>");
					html.Append("<p class=\"").Append(Encode(kind)).Append("\">").Append(text).Append("</p>");
				}
			}
			return html.Append("</body></html>").ToString();
		}

		private static string Encode(string text) => WebUtility.HtmlEncode(text ?? "");
	}
}
