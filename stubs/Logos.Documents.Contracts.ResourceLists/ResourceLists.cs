// Stand-in for Logos.Documents.Contracts.ResourceLists: lists of resources saved as parameter strings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Logos.Documents.Contracts.ResourceLists
{
	public enum ResourceListKind
	{
		All,
		ByDataType,
		Collection,
		Composite,
		GroupedText,
		Multiple,
		MyContent,
		Open,
		Single,
		Top,
	}

	/// <summary>
	/// Ordered names and values saved as "name=value&amp;name=value", each part escaped; parsing
	/// null, empty or malformed text throws.
	/// </summary>
	public sealed class ParametersDictionary : List<KeyValuePair<string, string>>
	{
		public ParametersDictionary()
		{
		}

		public ParametersDictionary(string text)
		{
			if (string.IsNullOrEmpty(text))
				throw new FormatException("No resource list parameters.");
			foreach (var part in text.Split('&'))
			{
				var pair = part.Split('=');
				if (pair.Length != 2 || pair[0].Length == 0)
					throw new FormatException("Malformed resource list parameter: " + part);
				Add(Uri.UnescapeDataString(pair[0]), Uri.UnescapeDataString(pair[1]));
			}
		}

		public void Add(string name, string value) => Add(new KeyValuePair<string, string>(name, value ?? ""));

		public string this[string name] => this.Where(x => x.Key == name).Select(x => x.Value).FirstOrDefault();

		public IEnumerable<string> GetAll(string name) => this.Where(x => x.Key == name).Select(x => x.Value);

		public override string ToString() => string.Join("&", this.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value)));
	}

	public abstract class ResourceList
	{
		public abstract ResourceListKind Kind { get; }

		public ParametersDictionary ToParametersDictionary()
		{
			var parameters = new ParametersDictionary { { "kind", Kind.ToString() } };
			WriteParameters(parameters);
			return parameters;
		}

		/// <summary>The list the parameters describe; throws on an unknown kind or malformed parameters.</summary>
		public static ResourceList LoadFromParametersDictionary(ParametersDictionary parameters)
		{
			var kind = (ResourceListKind) Enum.Parse(typeof(ResourceListKind), parameters["kind"] ?? throw new FormatException("Resource list has no kind."));
			ResourceList list = kind switch
			{
				ResourceListKind.All => new AllResourceList(),
				ResourceListKind.ByDataType => new ByDataTypeResourceList(),
				ResourceListKind.Collection => new CollectionResourceList(),
				ResourceListKind.Composite => new CompositeResourceList(),
				ResourceListKind.GroupedText => new GroupedTextResourceList(),
				ResourceListKind.Multiple => new MultipleResourceList(),
				ResourceListKind.MyContent => new MyContentResourceList(),
				ResourceListKind.Open => new OpenResourceList(),
				ResourceListKind.Single => new SingleResourceList(),
				ResourceListKind.Top => new TopResourceList(),
				_ => throw new FormatException("Unknown resource list kind: " + kind),
			};
			list.ReadParameters(parameters);
			return list;
		}

		protected abstract void WriteParameters(ParametersDictionary parameters);

		protected abstract void ReadParameters(ParametersDictionary parameters);

		protected static ReadOnlyCollection<string> ReadIds(ParametersDictionary parameters) => parameters.GetAll("resourceId").ToList().AsReadOnly();

		protected static void WriteIds(ParametersDictionary parameters, IEnumerable<string> ids)
		{
			foreach (var id in ids ?? Enumerable.Empty<string>())
				parameters.Add("resourceId", id);
		}
	}

	public sealed class SingleResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.Single;

		public string ResourceId { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters) => parameters.Add("resourceId", ResourceId);

		protected override void ReadParameters(ParametersDictionary parameters) => ResourceId = parameters["resourceId"];
	}

	public sealed class MultipleResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.Multiple;

		public ReadOnlyCollection<string> ResourceIds { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters) => WriteIds(parameters, ResourceIds);

		protected override void ReadParameters(ParametersDictionary parameters) => ResourceIds = ReadIds(parameters);
	}

	public sealed class GroupedTextResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.GroupedText;

		public string Title { get; set; }

		public ReadOnlyCollection<string> ResourceIds { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters)
		{
			parameters.Add("title", Title);
			WriteIds(parameters, ResourceIds);
		}

		protected override void ReadParameters(ParametersDictionary parameters)
		{
			Title = parameters["title"];
			ResourceIds = ReadIds(parameters);
		}
	}

	/// <summary>Base of the lists that hold a title and a resource type.</summary>
	public abstract class TypedResourceList : ResourceList
	{
		public string Title { get; set; }

		public string ResourceType { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters)
		{
			parameters.Add("title", Title);
			parameters.Add("resourceType", ResourceType);
		}

		protected override void ReadParameters(ParametersDictionary parameters)
		{
			Title = parameters["title"];
			ResourceType = parameters["resourceType"];
		}
	}

	public sealed class AllResourceList : TypedResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.All;
	}

	public sealed class OpenResourceList : TypedResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.Open;
	}

	public sealed class TopResourceList : TypedResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.Top;

		public int? ResultLimit { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters)
		{
			base.WriteParameters(parameters);
			if (ResultLimit != null)
				parameters.Add("resultLimit", ResultLimit.Value.ToString(CultureInfo.InvariantCulture));
		}

		protected override void ReadParameters(ParametersDictionary parameters)
		{
			base.ReadParameters(parameters);
			var limit = parameters["resultLimit"];
			ResultLimit = limit == null ? default(int?) : int.Parse(limit, CultureInfo.InvariantCulture);
		}
	}

	public sealed class ByDataTypeResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.ByDataType;

		public string Title { get; set; }

		public string DataType { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters)
		{
			parameters.Add("title", Title);
			parameters.Add("dataType", DataType);
		}

		protected override void ReadParameters(ParametersDictionary parameters)
		{
			Title = parameters["title"];
			DataType = parameters["dataType"];
		}
	}

	public sealed class CollectionResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.Collection;

		public string CollectionName { get; set; }

		public string ResourceType { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters)
		{
			parameters.Add("collectionName", CollectionName);
			parameters.Add("resourceType", ResourceType);
		}

		protected override void ReadParameters(ParametersDictionary parameters)
		{
			CollectionName = parameters["collectionName"];
			ResourceType = parameters["resourceType"];
		}
	}

	public sealed class MyContentResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.MyContent;

		public string Title { get; set; }

		protected override void WriteParameters(ParametersDictionary parameters) => parameters.Add("title", Title);

		protected override void ReadParameters(ParametersDictionary parameters) => Title = parameters["title"];
	}

	/// <summary>A list made of other lists, each saved as its own escaped parameter string.</summary>
	public sealed class CompositeResourceList : ResourceList
	{
		public override ResourceListKind Kind => ResourceListKind.Composite;

		public IEnumerable<ResourceList> Providers { get; set; } = Array.Empty<ResourceList>();

		protected override void WriteParameters(ParametersDictionary parameters)
		{
			foreach (var provider in Providers)
				parameters.Add("provider", provider.ToParametersDictionary().ToString());
		}

		protected override void ReadParameters(ParametersDictionary parameters) =>
			Providers = parameters.GetAll("provider").Select(x => LoadFromParametersDictionary(new ParametersDictionary(x))).ToList().AsReadOnly();
	}
}
