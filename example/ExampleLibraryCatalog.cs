/*
 * Answers the app's library questions from a fixed table of two Bible resources keyed by id. Every
 * lookup turns a null id into an empty key, so a null id finds nothing instead of throwing. Info,
 * titles and versions come only from that table, while the reader URI is built from its arguments
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Libronix.DigitalLibrary;
using Shared.Api;

namespace Example
{
	/// <summary>The app's library: two Bibles with a Bible milestone index; only the first has text here.</summary>
	public sealed class ExampleLibraryCatalog : IPlatformLibraryCatalog
	{
		/// <summary>
		/// Only the King James Version has verses in ExampleXamarinApiNative, which checks this
		/// before reading its table. A request for "bible-asv" text therefore yields no verses,
		/// even though the catalog lists it as local.
		/// </summary>
		public static bool HasText(string resourceId) => resourceId == KingJamesVersion;

		public bool IsLocal(string resourceId) => s_resources.ContainsKey(resourceId ?? "");

		/// <summary>
		/// An unknown id comes back as the title itself; a null id comes back as null.
		/// </summary>
		public string GetUserAbbreviatedTitleOrDefault(string resourceId) => s_resources.TryGetValue(resourceId ?? "", out var info) ? info.AbbreviatedTitle : resourceId;

		/// <summary>
		/// Both parts are escaped, so a slash inside an id or position stays inside its own
		/// segment. A null position gives an empty last segment, as in "reader:res/bible-kjv/".
		/// </summary>
		public Uri GetUriForResourcePosition(string resourceId, string savedResourcePosition) =>
			new Uri("reader:res/" + Uri.EscapeDataString(resourceId) + "/" + Uri.EscapeDataString(savedResourcePosition ?? ""));

		public ResourceInfo? GetResourceInfo(string strResourceId, ResourceFieldSet fields) =>
			s_resources.TryGetValue(strResourceId ?? "", out var info) ? info : default(ResourceInfo?);

		/// <summary>
		/// Ids not in the table are dropped; the rest keep their input order, and a repeated id
		/// gives repeated entries.
		/// </summary>
		public ReadOnlyCollection<ResourceInfo> GetResourceInfos(IEnumerable<string> seqResourceIds, ResourceFieldSet fields) =>
			seqResourceIds.Select(x => GetResourceInfo(x, fields)).Where(x => x != null).Select(x => x.Value).ToList().AsReadOnly();

		/// <summary>
		/// Each local resource reports version "1"; unknown ids are left out.
		/// </summary>
		public IReadOnlyList<(string, string)> GetResourceIdsAndVersions(List<string> resourceIds) =>
			resourceIds.Where(IsLocal).Select(x => (x, "1")).ToList();

		public const string KingJamesVersion = "bible-kjv";

		private static readonly Dictionary<string, ResourceInfo> s_resources = new Dictionary<string, ResourceInfo>
		{
			{ KingJamesVersion, new ResourceInfo(KingJamesVersion, "King James Version", "KJV", new[] { new MilestoneIndexInfo("bible") }) },
			{ "bible-asv", new ResourceInfo("bible-asv", "American Standard Version", "ASV", new[] { new MilestoneIndexInfo("bible") }) },
		};
	}
}
