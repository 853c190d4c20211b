// Stand-in for the sermon documents of Libronix.DigitalLibrary.Documents.Sermon: a sermon holds its
// content as the sermon-writer client's SermonContentDto, stored with the document on Save.
using System;
using System.Collections.Generic;
using Logos.SermonWriterApi.Client.Dtos;
using Newtonsoft.Json;

namespace Libronix.DigitalLibrary.Documents.Sermon
{
	public sealed class SermonDocument : Document
	{
		private SermonDocument(DocumentInfo info)
			: base(info)
		{
		}

		public static DocumentKind DocumentKind { get; } = new DocumentKind("Sermon", "Untitled Sermon", info => new SermonDocument(info), manager => new SermonManager());

		/// <summary>The date a sermon publishes on by default: the coming Sunday.</summary>
		public static DateTime? GetDefaultAutoPublishDate()
		{
			var today = DateTime.UtcNow.Date;
			return DateTime.SpecifyKind(today.AddDays(((int) DayOfWeek.Sunday - (int) today.DayOfWeek + 7) % 7), DateTimeKind.Utc);
		}

		/// <summary>The header text of a stored audience value; unknown values come back unchanged.</summary>
		public static string GetAudienceText(string audience) =>
			audience != null && s_audiences.TryGetValue(audience, out var text) ? text : audience;

		/// <summary>A fresh copy of the content; change it and hand it back with SetContent.</summary>
		public SermonContentDto GetContent() => JsonConvert.DeserializeObject<SermonContentDto>(m_content);

		/// <summary>Replaces the content; Save stores it.</summary>
		public void SetContent(SermonContentDto content, bool showIncrementWarning = false) =>
			m_content = JsonConvert.SerializeObject(content ?? new SermonContentDto());

		protected internal override Document Clone() => CloneBase(new SermonDocument(Info) { m_content = m_content });

		private string m_content = JsonConvert.SerializeObject(new SermonContentDto());

		private static readonly Dictionary<string, string> s_audiences = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "adults", "Adults" },
			{ "children", "Children" },
			{ "youth", "Youth" },
			{ "students", "Students" },
			{ "seniors", "Seniors" },
			{ "families", "Families" },
		};
	}

	/// <summary>The kind manager of sermons.</summary>
	public sealed class SermonManager : DocumentKindManager
	{
	}
}
