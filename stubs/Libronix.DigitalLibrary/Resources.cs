// Stand-in for the resource info of Libronix.DigitalLibrary: what the library catalog says about a resource.
using System.Collections.Generic;
using System.Linq;

namespace Libronix.DigitalLibrary
{
	public struct ResourceInfo
	{
		public ResourceInfo(string resourceId, string title, string abbreviatedTitle, IEnumerable<MilestoneIndexInfo> milestoneIndexes)
		{
			ResourceId = resourceId;
			Title = title;
			AbbreviatedTitle = abbreviatedTitle;
			MilestoneIndexes = milestoneIndexes?.ToList() ?? new List<MilestoneIndexInfo>();
		}

		public string ResourceId { get; }

		public string Title { get; }

		public string AbbreviatedTitle { get; }

		public IReadOnlyList<MilestoneIndexInfo> MilestoneIndexes { get; }
	}

	/// <summary>A milestone index of a resource, named by the data type it indexes (such as "bible").</summary>
	public sealed class MilestoneIndexInfo
	{
		public MilestoneIndexInfo(string dataTypeName) => DataTypeName = dataTypeName;

		public string DataTypeName { get; }
	}

	public enum ResourceField
	{
		None,
		MilestoneIndexes,
		TitleTag,
	}

	/// <summary>The fields a catalog look-up fills.</summary>
	public sealed class ResourceFieldSet
	{
		public ResourceFieldSet(params ResourceField[] fields) => Fields = fields.Distinct().ToList();

		public IReadOnlyList<ResourceField> Fields { get; }
	}
}
