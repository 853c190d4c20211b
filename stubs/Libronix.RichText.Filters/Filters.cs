// Stand-in for the Libronix.RichText.Filters: each filter rewrites a flat rich-text sequence.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Libronix.RichText.Filters
{
	public abstract class RichTextFilter
	{
		public abstract IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements);

		/// <summary>Drops each start element the predicate picks together with everything up to its matching end.</summary>
		protected static IEnumerable<RichTextElement> DropScopes(IEnumerable<RichTextElement> elements, Func<RichTextElement, bool> drop)
		{
			int skipDepth = 0;
			foreach (var element in elements)
			{
				if (skipDepth > 0)
					skipDepth += element.IsStart ? 1 : element is RichTextEndElement ? -1 : 0;
				else if (element.IsStart && drop(element))
					skipDepth = 1;
				else
					yield return element;
			}
		}

		/// <summary>Drops each start element the predicate picks and its matching end, keeping what is between.</summary>
		protected static IEnumerable<RichTextElement> DropStartsAndEnds(IEnumerable<RichTextElement> elements, Func<RichTextElement, bool> drop)
		{
			var dropped = new Stack<bool>();
			foreach (var element in elements)
			{
				if (element is RichTextEndElement)
				{
					if (dropped.Count == 0 || !dropped.Pop())
						yield return element;
				}
				else if (element.IsStart)
				{
					dropped.Push(drop(element));
					if (!dropped.Peek())
						yield return element;
				}
				else if (!drop(element))
					yield return element;
			}
		}
	}

	public sealed class RichTextFilterChain
	{
		public List<RichTextFilter> Filters { get; } = new List<RichTextFilter>();

		/// <summary>Runs the filters in list order.</summary>
		public IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements) =>
			Filters.Aggregate(elements, (current, filter) => filter.Execute(current).ToList());
	}

	/// <summary>Drops the content of the named fields.</summary>
	public sealed class RichTextExcludeFieldsFilter : RichTextFilter
	{
		public List<string> Fields { get; } = new List<string>();

		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements) =>
			DropScopes(elements, x => x is RichTextField field && Fields.Contains(field.Name, StringComparer.OrdinalIgnoreCase));
	}

	/// <summary>Keeps only the top line of interlinear text.</summary>
	public sealed class RichTextInterlinearTopLineFilter : RichTextFilter
	{
		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements) =>
			DropScopes(elements, x => x is RichTextInterlinearLine line && line.Line != 0);
	}

	/// <summary>Removes the start and leaf elements the callback picks; a removed container's content stays.</summary>
	public sealed class RichTextRemoveElementsFilter : RichTextFilter
	{
		public Func<RichTextElement, bool> RemoveElementCallback { get; set; }

		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements) =>
			DropStartsAndEnds(elements, x => RemoveElementCallback?.Invoke(x) ?? false);
	}

	/// <summary>Removes each T start element and its matching end, keeping what is between.</summary>
	public sealed class RichTextStripStartAndMatchingEndFilter<T> : RichTextFilter where T : RichTextElement
	{
		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements) => DropStartsAndEnds(elements, x => x is T && x.IsStart);
	}

	/// <summary>Joins neighbouring runs that have the same formatting.</summary>
	public sealed class RichTextMergeRunsFilter : RichTextFilter
	{
		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements)
		{
			RichTextRun pending = null;
			foreach (var element in elements)
			{
				if (element is RichTextRun run)
				{
					if (pending != null && RichTextFormatting.AreEqual(pending, run))
					{
						pending = RichTextFormatting.CopyRun(pending, pending.Text + run.Text);
						continue;
					}
					if (pending != null)
						yield return pending;
					pending = run;
					continue;
				}
				if (pending != null)
					yield return pending;
				pending = null;
				yield return element;
			}
			if (pending != null)
				yield return pending;
		}
	}

	/// <summary>Collapses runs of spaces and line breaks to one space, and trims leading spaces of each paragraph if asked.</summary>
	public sealed class RichTextWhitespaceFilter : RichTextFilter
	{
		public bool TrimLeadingSpaces { get; set; }

		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements)
		{
			bool atSpace = false;
			foreach (var element in elements)
			{
				if (element is RichTextParagraph)
					atSpace = TrimLeadingSpaces;
				if (element is RichTextTab)
					atSpace = false;
				if (element is RichTextRun run && run.Text != null)
				{
					var text = s_whitespace.Replace(run.Text, " ");
					if (atSpace)
						text = text.TrimStart(' ');
					if (text.Length != 0)
						atSpace = text[text.Length - 1] == ' ';
					yield return RichTextFormatting.CopyRun(run, text);
				}
				else
					yield return element;
			}
		}

		private static readonly Regex s_whitespace = new Regex(@"[ \r\n]+");
	}

	/// <summary>Drops paragraphs that hold no text.</summary>
	public sealed class RichTextStripEmptyParagraphsFilter : RichTextFilter
	{
		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements)
		{
			var list = elements.ToList();
			var result = new List<RichTextElement>();
			for (int index = 0; index < list.Count; index++)
			{
				if (list[index] is RichTextParagraph)
				{
					int end = FindEnd(list, index);
					if (!list.Skip(index).Take(end - index).OfType<RichTextRun>().Any(x => !string.IsNullOrWhiteSpace(x.Text)))
					{
						index = end;
						continue;
					}
				}
				result.Add(list[index]);
			}
			return result;
		}

		private static int FindEnd(List<RichTextElement> list, int start)
		{
			int depth = 0;
			for (int index = start; index < list.Count; index++)
			{
				depth += list[index].IsStart ? 1 : list[index] is RichTextEndElement ? -1 : 0;
				if (depth == 0)
					return index;
			}
			return list.Count - 1;
		}
	}

	/// <summary>Pushes the formatting of spans onto the runs inside them; a run's own formatting wins.</summary>
	public sealed class RichTextDistributeFormattingFilter : RichTextFilter
	{
		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements)
		{
			var scopes = new Stack<RichTextFormattedElement>();
			foreach (var element in elements)
			{
				if (element.IsStart)
					scopes.Push(element as RichTextSpan);
				else if (element is RichTextEndElement && scopes.Count != 0)
					scopes.Pop();
				if (element is RichTextRun run)
				{
					var copy = RichTextFormatting.CopyRun(run, run.Text);
					foreach (var span in scopes.Where(x => x != null))
						RichTextFormatting.FillFrom(copy, span);
					yield return copy;
				}
				else
					yield return element;
			}
		}
	}

	/// <summary>Drops formatting values that equal the defaults (not bold, not italic, not underlined).</summary>
	public sealed class RichTextDefaultFormattingFilter : RichTextFilter
	{
		public override IEnumerable<RichTextElement> Execute(IEnumerable<RichTextElement> elements) =>
			elements.Select(element =>
			{
				if (!(element is RichTextRun run))
					return element;
				var copy = RichTextFormatting.CopyRun(run, run.Text);
				copy.FontBold = copy.FontBold == true ? true : default(bool?);
				copy.FontItalic = copy.FontItalic == true ? true : default(bool?);
				copy.FontUnderline = copy.FontUnderline == true ? true : default(bool?);
				return copy;
			});
	}

	internal static class RichTextFormatting
	{
		public static bool AreEqual(RichTextFormattedElement a, RichTextFormattedElement b) =>
			a.FontBold == b.FontBold && a.FontItalic == b.FontItalic && a.FontUnderline == b.FontUnderline &&
			a.FontSize == b.FontSize && Nullable.Equals(a.FontColor, b.FontColor) && Nullable.Equals(a.BackgroundColor, b.BackgroundColor);

		public static RichTextRun CopyRun(RichTextRun run, string text)
		{
			var copy = new RichTextRun { Text = text };
			FillFrom(copy, run);
			return copy;
		}

		public static void FillFrom(RichTextFormattedElement target, RichTextFormattedElement source)
		{
			target.FontBold ??= source.FontBold;
			target.FontItalic ??= source.FontItalic;
			target.FontUnderline ??= source.FontUnderline;
			target.FontSize ??= source.FontSize;
			target.FontColor ??= source.FontColor;
			target.BackgroundColor ??= source.BackgroundColor;
		}
	}
}
