// Stand-in for the passage-list documents of Libronix.DigitalLibrary.Documents.PassageList: an ordered
// list of heading and reference items.
using System.Collections.Generic;
using System.Linq;
using Libronix.DataTypes;

namespace Libronix.DigitalLibrary.Documents.PassageList
{
	public sealed class PassageListDocument : Document
	{
		private PassageListDocument(DocumentInfo info)
			: base(info)
		{
		}

		public static DocumentKind DocumentKind { get; } = new DocumentKind("PassageList", "New Passage List", info => new PassageListDocument(info));

		/// <summary>The saved parameters of the list's preview resource list.</summary>
		public string PreviewResourceListProvider { get; set; }

		public List<PassageListItem> Items { get; private set; } = new List<PassageListItem>();

		public int ItemCount => Items.Count;

		public int PassageCount => Items.Count(x => x.Kind == PassageListItemKind.Reference);

		/// <summary>Appends the items at the end, skipping nulls.</summary>
		public void AddItems(IEnumerable<PassageListItem> items) => Items.AddRange(items.ToList());

		/// <summary>Removes the items at the indexes; a repeated index removes its item once.</summary>
		public void RemoveItemsAt(IEnumerable<int> indexes)
		{
			foreach (var index in indexes.Distinct().OrderByDescending(x => x).ToList())
				Items.RemoveAt(index);
		}

		protected internal override Document Clone() =>
			CloneBase(new PassageListDocument(Info) { PreviewResourceListProvider = PreviewResourceListProvider, Items = Items.ToList() });
	}

	public enum PassageListItemKind
	{
		Reference,
		HeadingText,
	}

	/// <summary>An immutable item: a heading, or a reference.</summary>
	public sealed class PassageListItem
	{
		private PassageListItem(PassageListItemKind kind, string headingText, DataTypeReference reference)
		{
			Kind = kind;
			HeadingText = headingText;
			Reference = reference;
		}

		public static PassageListItem CreateFromReference(DataTypeReference reference) => new PassageListItem(PassageListItemKind.Reference, null, reference);

		public static PassageListItem CreateFromHeadingText(string text) => new PassageListItem(PassageListItemKind.HeadingText, text, null);

		public PassageListItemKind Kind { get; }

		public string HeadingText { get; }

		public DataTypeReference Reference { get; }
	}
}
