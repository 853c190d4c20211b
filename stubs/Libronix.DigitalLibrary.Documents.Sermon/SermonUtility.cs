// Stand-in for the sermon helpers of Libronix.DigitalLibrary.Documents.Sermon: generated display
// fields, auto-publish info, and conversion between sermon blocks and rich text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Libronix.DataTypes;
using Libronix.Globalization;
using Libronix.RichText;
using Libronix.Utility;
using Logos.SermonWriterApi.Client.Dtos;

namespace Libronix.DigitalLibrary.Documents.Sermon
{
	/// <summary>The catalog look-up and reference rendering that generated fields come from.</summary>
	public sealed class SermonDocumentFieldServices
	{
		public SermonDocumentFieldServices(Func<string, ResourceFieldSet, ResourceInfo?> getResourceInfo, Func<DataTypeReference, string> renderReference)
		{
			GetResourceInfo = getResourceInfo;
			RenderReference = renderReference;
		}

		public Func<string, ResourceFieldSet, ResourceInfo?> GetResourceInfo { get; }

		public Func<DataTypeReference, string> RenderReference { get; }
	}

	public static class SermonDtoUtility
	{
		public static void UpdateGeneratedFields(SermonDocumentDto document, SermonDocumentFieldServices services) =>
			UpdateGeneratedFields(document?.Content, services);

		/// <summary>Fills reference text from each raw reference and resource titles from the catalog.</summary>
		public static void UpdateGeneratedFields(SermonContentDto content, SermonDocumentFieldServices services)
		{
			if (content == null)
				return;
			var info = content.Info;
			foreach (var block in content.Blocks.EmptyIfNull().Concat(info?.Description.EmptyIfNull() ?? Enumerable.Empty<SermonBlockDto>()).Concat(info?.Notes.EmptyIfNull() ?? Enumerable.Empty<SermonBlockDto>()))
			{
				UpdateReference(block.Passage?.Reference, services);
				UpdateResource(block.Passage?.Resource, services);
				UpdateResource(block.Clipping?.Resource, services);
				foreach (var item in block.Content.EmptyIfNull())
					UpdateReference(item.Reference, services);
			}
			foreach (var tag in (info?.TagsInfo?.ReferenceTags).EmptyIfNull())
				UpdateReference(tag, services);
		}

		private static void UpdateReference(SermonReferenceDto reference, SermonDocumentFieldServices services)
		{
			var loaded = reference == null ? null : DataTypeUtility.TryLoadReference(reference.Raw);
			if (loaded != null)
				reference.Text = services.RenderReference(loaded);
		}

		private static void UpdateResource(SermonResourceDto resource, SermonDocumentFieldServices services)
		{
			var info = resource?.Id == null ? null : services.GetResourceInfo(resource.Id, new ResourceFieldSet(ResourceField.TitleTag));
			if (info != null)
			{
				resource.Title = info.Value.Title;
				resource.AbbreviatedTitle = info.Value.AbbreviatedTitle;
			}
		}
	}

	public static class SermonMetadataUtility
	{
		/// <summary>
		/// The sermon's auto-publish info: once it has a date and no Active flag yet, the given
		/// preferences apply, or without them auto-publish is switched on with the current user as author.
		/// </summary>
		public static AutoPublishInfoDto GetAutoPublishInfo(SermonInfoDto info, int? authorId, string authorName, bool? active, int? userId, string userName)
		{
			var autoPublish = info?.AutoPublish;
			if (autoPublish?.Date != null && autoPublish.Active == null)
			{
				autoPublish.Active = active ?? true;
				autoPublish.AuthorId = active != null ? authorId : userId;
				autoPublish.AuthorName = active != null ? authorName : userName;
			}
			return autoPublish;
		}
	}

	public enum SermonBlankRendering
	{
		RenderAsUnderscore,
		Skip,
	}

	public enum SermonHighlightRendering
	{
		SpacedHighlight,
	}

	public static class SermonBlockUtility
	{
		/// <summary>One paragraph per block.</summary>
		public static IEnumerable<RichTextElement> ConvertBlocksToRichText(IEnumerable<SermonBlockDto> blocks)
		{
			foreach (var block in blocks.EmptyIfNull())
			{
				yield return new RichTextParagraph();
				foreach (var element in ConvertContentToRichText(block.Content, SermonBlankRendering.RenderAsUnderscore, SermonHighlightRendering.SpacedHighlight, c_defaultFontSize))
					yield return element;
				yield return new RichTextEndElement();
			}
		}

		/// <summary>
		/// One run per item with its formatting; blanks as underscores or skipped; references as
		/// links; speaker highlights padded with spaces in their colors, sized relative to fontSize.
		/// </summary>
		public static IEnumerable<RichTextElement> ConvertContentToRichText(IEnumerable<SermonBlockContentItemDto> content, SermonBlankRendering blanks, SermonHighlightRendering highlights, double fontSize)
		{
			foreach (var item in content.EmptyIfNull())
			{
				if (item.Blank && blanks == SermonBlankRendering.Skip)
					continue;
				var text = item.Blank ? new string('_', Math.Max((item.Text ?? "").Length, 1)) : item.Text ?? "";
				var run = new RichTextRun { Text = text, FontBold = item.Bold ? true : default(bool?), FontItalic = item.Italic ? true : default(bool?), FontUnderline = item.Underline ? true : default(bool?) };
				if (item.Highlight != null)
				{
					run.Text = " " + run.Text + " ";
					run.FontColor = Color32.TryParse(item.Highlight.TextColor);
					run.BackgroundColor = Color32.TryParse(item.Highlight.BackgroundColor);
					if (double.TryParse(item.Highlight.TextSize, NumberStyles.Float, CultureInfo.InvariantCulture, out var scale))
						run.FontSize = fontSize * scale;
				}
				var reference = item.Reference == null ? null : DataTypeUtility.TryLoadReference(item.Reference.Raw);
				if (reference != null)
					yield return new RichTextResourceLink { Reference = reference, Language = Culture.Current.LanguageName };
				yield return run;
				if (reference != null)
					yield return new RichTextEndElement();
			}
		}

		private const double c_defaultFontSize = 12;
	}

	public static class DigitalLibrarySermonBlockUtility
	{
		/// <summary>One normal block per paragraph, its runs as content items and its tabs as "\t".</summary>
		public static IReadOnlyList<SermonBlockDto> CreateBlocksFromRichText(IEnumerable<RichTextElement> richText)
		{
			var blocks = new List<SermonBlockDto>();
			List<SermonBlockContentItemDto> items = null;
			int depth = 0;
			foreach (var element in richText.EmptyIfNull())
			{
				if (element is RichTextParagraph && items == null)
				{
					items = new List<SermonBlockContentItemDto>();
					depth = 0;
				}
				else if (items != null && element.IsStart)
					depth++;
				else if (items != null && element is RichTextEndElement && depth-- == 0)
				{
					blocks.Add(new SermonBlockDto { Kind = "normal", Content = items.AsReadOnly() });
					items = null;
				}
				else if (items != null && element is RichTextRun run)
					items.Add(new SermonBlockContentItemDto { Text = run.Text, Bold = run.FontBold == true, Italic = run.FontItalic == true, Underline = run.FontUnderline == true });
				else if (items != null && element is RichTextTab)
					items.Add(new SermonBlockContentItemDto { Text = "\t" });
			}
			if (items != null)
				blocks.Add(new SermonBlockDto { Kind = "normal", Content = items.AsReadOnly() });
			return blocks;
		}
	}
}
