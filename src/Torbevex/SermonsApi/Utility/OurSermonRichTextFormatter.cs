/*
 * Turns a sermon document DTO into a flat list of rich-text elements: a header of metadata
 * paragraphs closed off by a gray rule, then one styled paragraph per content block.
 * ExportToRichText appends start elements, runs and end elements to one list in reading order. It
 * uses RichTextUtility scopes so that whatever a using block adds falls inside the element that
 * block opened. Numbered blocks share a per-indent counter list that RenderBlockNumber formats by
 * depth, and headings take size and weight from a fixed five-entry style table. Scripture
 * references in tags and passages become resource links through RenderRichTextLink.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Libronix.DataTypes;
using Libronix.DigitalLibrary;
using Libronix.DigitalLibrary.Documents.Sermon;
using Libronix.DigitalLibrary.RichText;
using Libronix.Globalization;
using Libronix.RichText;
using Libronix.Utility;
using Libronix.Utility.Invariant;
using Libronix.Utility.Numerals;
using Logos.SermonWriterApi.Client;
using Logos.SermonWriterApi.Client.Dtos;
using Shared.Api;

namespace Torbevex.SermonsApi.Utility
{
	public static class OurSermonRichTextFormatter
	{
		public static ReadOnlyCollection<RichTextElement> ExportToRichText(SermonDocumentDto documentDto)
		{
			// Both flags are fixed, so headings always start a new paragraph and blanks in block
			// content are drawn as underscores rather than skipped.
			bool condensed = true;
			bool condensedQuestions = false;

			var title = documentDto.Title;
			// Null Content or Info are replaced with empty DTOs, so every later read can skip null
			// checks on them; a document with no metadata and no blocks yields an empty list.
			var content = documentDto.Content ?? new SermonContentDto();
			var meta = content.Info ?? new SermonInfoDto();

			var result = new List<RichTextElement>();

			var author = meta.Author?.Name;
			var church = meta.Church?.Title;
			var audiences = ListUtility.EmptyIfNull(meta.Audiences);
			// The header has a paragraph each for author, church and audiences, for series and tags,
			// for the description and for the notes; the gray rule follows when any was written.
			if ((!string.IsNullOrWhiteSpace(author)) || (!string.IsNullOrWhiteSpace(church)) || (audiences.Count != 0))
			{
				using (RichTextUtility.AddScopedElement(result, new RichTextParagraph { Margin = s_baseFrameThickness, FontSize = c_baseFontSize }))
				{
					// Tracks whether anything precedes the next item, so the " / " separator is
					// written only between items and never leads the paragraph.
					bool wroteAuthorOrChurch = false;
					if (!string.IsNullOrWhiteSpace(author))
					{
						result.Add(new RichTextRun { Text = author });
						wroteAuthorOrChurch = true;
					}
					if (!string.IsNullOrWhiteSpace(church))
					{
						if (wroteAuthorOrChurch)
							result.Add(new RichTextRun { Text = " / " });
						result.Add(new RichTextRun { Text = church });
						wroteAuthorOrChurch = true;
					}
					if (audiences.Count != 0)
					{
						if (wroteAuthorOrChurch)
							result.Add(new RichTextRun { Text = " / " });
						for (int i = 0; i < audiences.Count; i++)
						{
							if (i != 0)
								result.Add(new RichTextRun { Text = "; " });
							// Audiences are separated by "; " within their group, while " / "
							// separates the groups.
							result.Add(new RichTextRun { Text = SermonDocument.GetAudienceText(audiences[i]) });
						}
					}
				}
			}

			var series = meta.Series;
			var topicTags = ListUtility.EmptyIfNull(meta.TagsInfo?.TopicTags);
			var referenceTags = ListUtility.EmptyIfNull(meta.TagsInfo?.ReferenceTags);
			if ((!string.IsNullOrWhiteSpace(series)) || (topicTags.Count != 0) || (referenceTags.Count != 0))
			{
				using (RichTextUtility.AddScopedElement(result, new RichTextParagraph { Margin = s_baseFrameThickness, FontSize = c_baseFontSize }))
				{
					bool wroteSeriesOrTopics = false;
					if (!string.IsNullOrWhiteSpace(series))
					{
						result.Add(new RichTextRun { Text = series });
						wroteSeriesOrTopics = true;
					}
					if (topicTags.Count != 0)
					{
						if (wroteSeriesOrTopics)
							result.Add(new RichTextRun { Text = " / " });
						// Topic tags go into one joined run; reference tags below get a run each
						// because each one may become a link.
						result.Add(new RichTextRun { Text = string.Join("; ", topicTags.Select(x => x.Text)) });
						wroteSeriesOrTopics = true;
					}
					if (referenceTags.Count != 0)
					{
						if (wroteSeriesOrTopics)
							result.Add(new RichTextRun { Text = " / " });
						for (int i = 0; i < referenceTags.Count; i++)
						{
							if (i != 0)
								result.Add(new RichTextRun { Text = "; " });
							// A tag whose Raw value does not load as a reference is written as
							// plain text instead of a link.
							var reference = DataTypeUtility.TryLoadReference(referenceTags[i].Raw);
							if (reference != null)
								result.AddRange(RenderRichTextLink(referenceTags[i].Text, reference));
							else
								result.Add(new RichTextRun { Text = referenceTags[i].Text });
						}
					}
				}
			}

			var description = meta.Description;
			// The section is written only if at least one description block has content, so a list
			// of empty blocks adds nothing.
			if (ListUtility.EmptyIfNull(description).SelectMany(x => x.Content).Any())
			{
				using (RichTextUtility.AddScopedElement(result, new RichTextSection { Margin = s_baseFrameThickness, FontSize = c_baseFontSize }))
					result.AddRange(SermonBlockUtility.ConvertBlocksToRichText(description));
			}

			var notes = meta.Notes;
			if (ListUtility.EmptyIfNull(notes).SelectMany(x => x.Content).Any())
			{
				using (RichTextUtility.AddScopedElement(result, new RichTextSection { Margin = s_baseFrameThickness, FontSize = c_baseFontSize }))
				{
					// The gray heading paragraph is opened and closed by hand so it ends before
					// the note blocks begin.
					result.Add(new RichTextParagraph { FontColor = Color32.FromRgb(160, 160, 160) });
					result.Add(new RichTextRun { Text = OurResources.SermonNotesHeading });
					result.Add(new RichTextEndElement());
					result.AddRange(SermonBlockUtility.ConvertBlocksToRichText(notes));
				}
			}

			// Count is non-zero only if one of the header paragraphs or sections above was added,
			// so a document without metadata starts directly with its blocks and has no rule.
			if (result.Count != 0)
			{
				// separate the header from the body with a gray rule
				using (RichTextUtility.AddScopedElement(result, new RichTextParagraph
				{
					FontColor = Color32.FromRgb(150, 150, 150),
					Margin = new RichTextFrameThickness(20, c_baseFontSize, 20, 0),
					FontSize = c_baseFontSize,
					BorderThickness = new RichTextFrameThickness(0, 2, 0, 0),
				}))
				{
					result.Add(new RichTextRun { Text = "\u00a0" });
				}
				// delightfully, a nbsp is what allows the paragraph formatting to "stick" even if we don't add any other content
			}

			// Holds one counter per indent level, from level 0 up to the current block's indent,
			// for the numbered-list markers.
			var currentNumbers = new List<int>();

			foreach (var b in ListUtility.EmptyIfNull(content.Blocks))
			{
				int? parStyle = null;
				double fontSize = c_baseFontSize;

				// Each indent level shifts the paragraph 34 units right, e.g. indent 2 gives 68,
				// or 79 once a passage reference adds its 11.
				int indent = b.Indent;
				double indentBase = 34 * indent;
				var topMargin = 8.0;
				var indentMargin = 0.0;
				var bottomMargin = 8.0;
				var indentText = 0.0;
				string numberText = null;
				Color32? fontColor = null;
				Color32? boxForeground = null;

				bool bold = false;
				bool newParagraph = true;

				// A block flagged as both question and handout gets neither shading.
				bool question = b.Question && !b.Handout;
				bool handout = b.Handout && !b.Question;

				// Pads the counters with zeros up to this indent or drops deeper ones. E.g. number
				// blocks at indents 0, 1, 1, 0 give [1], [1,1], [1,2], then [1] trimmed and raised
				// to [2], so returning to a level resumes its count and discards the nested one.
				if (indent >= currentNumbers.Count)
					currentNumbers.AddRange(Enumerable.Repeat(0, indent - currentNumbers.Count + 1));
				else if (indent < currentNumbers.Count - 1)
					currentNumbers.RemoveRange(indent + 1, currentNumbers.Count - 1 - indent);
				// Any non-number block resets its level to 0, so the next numbered block at that
				// level restarts at 1.
				currentNumbers[indent] = (b.Kind == "number") ? currentNumbers[indent] + 1 : 0;

				switch (b.Kind)
				{
					// newParagraph is already true, so the OR with condensed changes nothing for
					// headings.
					case "heading1": parStyle = 1; newParagraph |= condensed; break;
					case "heading2": parStyle = 2; newParagraph |= condensed; break;
					case "heading3": parStyle = 3; newParagraph |= condensed; break;
					case "heading4": parStyle = 4; newParagraph |= condensed; break;
					case "heading5": parStyle = 5; newParagraph |= condensed; break;

					case "bullet": numberText = "•\t"; break;
					// The marker reflects only this level's counter, e.g. the third item at indent
					// 0 renders "3." followed by a tab.
					case "number": numberText = RenderBlockNumber(currentNumbers, indent) + ".\t"; break;

					case "prompt":
						numberText = "›\t";
						boxForeground = Color32.FromRgb(226, 95, 43);
						break;

					case "blockquote":
						numberText = "❘\t";
						fontColor = Color32.FromRgb(160, 160, 160);
						boxForeground = Color32.FromRgb(102, 102, 102);
						break;

					case "illustration":
						numberText = "❘\t";
						fontColor = Color32.FromRgb(153, 204, 51);
						boxForeground = Color32.FromRgb(102, 102, 102);
						break;

					case "passage":
						break;

					case "clipping":
						break;

					case "normal":
						break;
				}
				// Heading levels 1 to 5 map to table entries 0 to 4. They take its top margin of
				// 10, its font size and, for levels 3 to 5, bold; bottomMargin stays 8.
				if (parStyle != null)
				{
					var s = s_richTextToRtfParagraphStyles[parStyle.Value - 1];
					topMargin = s.Margin.GetValueOrDefault().Top;
					fontSize = s.FontSize ?? fontSize;
					bold = s.FontBold ?? bold;
				}

				if (newParagraph)
				{
					var bibleReferenceText = b.Passage?.Reference?.Text;
					var hasReference = !string.IsNullOrWhiteSpace(bibleReferenceText);
					// The reference label is a paragraph bordered on top and both sides; the block
					// paragraph below has side and bottom borders, so together they draw one box.
					if (hasReference)
					{
						// labels spill outside the border so we need to add a bit of padding
						indentBase += 11;
						indentText = 11;

						using (RichTextUtility.AddScopedElement(result, new RichTextParagraph
						{
							BorderThickness = new RichTextFrameThickness(1, 1, 1, 0),
							Margin = new RichTextFrameThickness(indentBase, 0, indentText, 0),
							FontSize = c_baseReferenceFontSize,
							FontBold = true,
							Padding = new RichTextFrameThickness(c_baseReferenceFontSize),
						}))
						{
							// A loadable reference becomes a link that carries the passage's
							// resource id; otherwise the text is plain, with the resource title in
							// gray.
							var bibleReference = DataTypeUtility.TryLoadReference(b.Passage.Reference.Raw);
							var bibleResourceTitle = b.Passage.Resource?.AbbreviatedTitle;
							if (bibleReference != null)
							{
								var linkText = bibleReferenceText;
								if (!string.IsNullOrWhiteSpace(bibleResourceTitle))
									linkText += " " + bibleResourceTitle;
								var tags = RenderRichTextLink(linkText, bibleReference, b.Passage.Resource?.Id);
								result.AddRange(tags);
							}
							else
							{
								result.Add(new RichTextRun { Text = bibleReferenceText });
								if (!string.IsNullOrWhiteSpace(bibleResourceTitle))
									result.Add(new RichTextRun { Text = " " + bibleResourceTitle, FontColor = Color32.FromRgb(160, 160, 160) });
							}
						}
						// Zeroing the top margin keeps the following clipping title or block
						// paragraph flush against the label.
						topMargin = 0.0;
					}

					// A clipping's resource title is written as a bold line above the block, with
					// the clipping's own title in gray after it.
					var clippingTitle = b.Clipping?.Resource?.Title;
					if (!string.IsNullOrWhiteSpace(clippingTitle))
					{
						using (RichTextUtility.AddScopedElement(result, new RichTextParagraph
						{
							Margin = new RichTextFrameThickness(indentBase, topMargin, 0, 0),
							FontSize = c_baseFontSize,
							FontBold = true,
						}))
						{
							result.Add(new RichTextRun { Text = clippingTitle });
							var clippingVersion = b.Clipping.Title;
							if (!string.IsNullOrWhiteSpace(clippingVersion))
								result.Add(new RichTextRun { Text = " " + clippingVersion, FontColor = Color32.FromRgb(160, 160, 160) });
						}
						topMargin = 0.0;
					}

					var paragraphStyle = new RichTextParagraph();

					// Question and handout blocks get a colored background and an 8-unit
					// first-line indent.
					if (handout || question)
					{
						indentMargin += 8.0;
						paragraphStyle.BackgroundColor = (question ? Color32.FromRgb(231, 250, 237) : (handout ? Color32.FromRgb(237, 246, 255) : new Color32()));
					}

					// The padding and borders here match the reference label above, so the box
					// closes only when a reference was written.
					paragraphStyle.Padding = hasReference ? new RichTextFrameThickness(c_baseReferenceFontSize, c_baseReferenceFontSize, c_baseReferenceFontSize, c_baseReferenceFontSize) : new RichTextFrameThickness(0, 0, 0, 0);
					paragraphStyle.BorderThickness = hasReference ? new RichTextFrameThickness(1, 0, 1, 1) : new RichTextFrameThickness(0, 0, 0, 0);
					paragraphStyle.Margin = new RichTextFrameThickness(indentBase, topMargin, indentText, bottomMargin);
					paragraphStyle.FontSize = fontSize;
					paragraphStyle.FontBold = bold ? true : (bool?)null;
					// Paragraph text takes boxForeground, while the marker run prefers fontColor.
					// A blockquote thus has a light gray marker and dark gray text, and a prompt
					// has both in orange.
					paragraphStyle.FontColor = boxForeground;
					paragraphStyle.TextIndent = indentMargin > 0 ? indentMargin : (double?)null;

					using (RichTextUtility.AddScopedElement(result, paragraphStyle))
					{
						if (numberText != null)
							result.Add(new RichTextRun { FontColor = fontColor ?? boxForeground, Text = numberText });
						// Headings have no marker, so their indent is shown as one tab per level.
						if (parStyle != null && indent > 0)
							result.Add(new RichTextRun { Text = new string('\t', indent) });
						// Block content is converted at this block's font size, so inline elements
						// scale with heading sizes.
						result.AddRange(SermonBlockUtility.ConvertContentToRichText(b.Content, condensedQuestions ? SermonBlankRendering.Skip : SermonBlankRendering.RenderAsUnderscore, SermonHighlightRendering.SpacedHighlight, fontSize));
					}

					if (question || handout)
					{
						// A 1-unit empty paragraph is added after each shaded question or handout
						// block.
						result.Add(new RichTextParagraph { FontSize = (condensed ? 1 : 1.0) });
						result.Add(new RichTextEndElement());
					}
				}
			}

			return result.AsReadOnly();
		}

		/// <summary>
		/// Chooses the numeral style by depth in a repeating cycle of three: levels 0, 3, 6 use
		/// decimal, levels 1, 4 lowercase letters, and levels 2, 5 lowercase Roman numerals.
		/// </summary>
		private static string RenderBlockNumber(IReadOnlyList<int> currentNumbers, int indent)
		{
			switch (indent % 3)
			{
				case 1: return AlphabeticNumerals.ToLowerCaseString(currentNumbers[indent]);
				case 2: return RomanNumerals.ToLowerCaseString(currentNumbers[indent]);
				default: return InvariantConvert.ToInvariantString(currentNumbers[indent]);
			}
		}

		/// <summary>
		/// Lazily yields a complete link: the start element tagged with the current culture's
		/// language, the text runs, then the end element; callers add all four with AddRange.
		/// </summary>
		private static IEnumerable<RichTextElement> RenderRichTextLink(string linkText, DataTypeReference reference, string resourceId = null)
		{
			yield return new RichTextResourceLink { Reference = reference, ResourceId = resourceId, Language = Culture.Current.LanguageName };
			// A left-to-right mark precedes the text so the reference keeps left-to-right
			// direction even in a right-to-left context.
			yield return new RichTextRun { Text = "\u200E" };
			yield return new RichTextRun { Text = linkText };
			yield return new RichTextEndElement();
		}

		private const double c_baseFontSize = 12;
		private const double c_baseReferenceFontSize = 10;
		/// <summary>
		/// Gives header paragraphs a top margin equal to the base font size, 12, and no other
		/// margins.
		/// </summary>
		private static readonly RichTextFrameThickness s_baseFrameThickness = new RichTextFrameThickness(0, c_baseFontSize, 0, 0);

		/// <summary>
		/// Heading styles for levels 1 to 5, in that order: sizes 24, 20, 16, 15 and 12, where only
		/// the last three are bold. Each has a top margin of 10 and a bottom margin of 8.
		/// </summary>
		private static readonly ReadOnlyCollection<RichTextParagraph> s_richTextToRtfParagraphStyles = (new[]
		{
			new RichTextParagraph { Margin = new RichTextFrameThickness(0, c_baseReferenceFontSize, 0, 8), FontSize = 24 },
			new RichTextParagraph { Margin = new RichTextFrameThickness(0, c_baseReferenceFontSize, 0, 8), FontSize = 20 },
			new RichTextParagraph { Margin = new RichTextFrameThickness(0, c_baseReferenceFontSize, 0, 8), FontSize = 16, FontBold = true },
			new RichTextParagraph { Margin = new RichTextFrameThickness(0, c_baseReferenceFontSize, 0, 8), FontSize = 15, FontBold = true },
			new RichTextParagraph { Margin = new RichTextFrameThickness(0, c_baseReferenceFontSize, 0, 8), FontSize = 12, FontBold = true },
		}).AsReadOnly();
	}
}
