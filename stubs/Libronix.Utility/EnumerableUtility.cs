// Stand-in for the Libronix.Utility sequence and collection helpers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Libronix.Utility
{
	public static class EnumerableUtility
	{
		public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this IEnumerable<T> items) => new ReadOnlyCollection<T>(items.ToList());

		public static IReadOnlyList<T> AsReadOnlyList<T>(this IEnumerable<T> items) => items as IReadOnlyList<T> ?? items.ToList();

		public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> items) where T : class => items.Where(x => x != null);

		public static bool IsNullOrEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();

		public static string Join(this IEnumerable<string> values, string separator) => string.Join(separator, values);

		public static IEnumerable<T> Order<T>(this IEnumerable<T> items) => items.OrderBy(x => x);

		public static ReadOnlyCollection<T> AsReadOnly<T>(this T[] items) => Array.AsReadOnly(items);

		public static IReadOnlyList<T> NullIfEmpty<T>(this IReadOnlyList<T> list) => list == null || list.Count == 0 ? null : list;

		public static void AddIfNotNull<T>(this ICollection<T> collection, T item)
		{
			if (item != null)
				collection.Add(item);
		}
	}

	public static class ListUtility
	{
		public static IReadOnlyList<T> EmptyIfNull<T>(this IReadOnlyList<T> list) => list ?? Array.Empty<T>();

		public static ReadOnlyCollection<T> EmptyIfNull<T>(this ReadOnlyCollection<T> list) => list ?? new ReadOnlyCollection<T>(Array.Empty<T>());

		public static List<T> EmptyIfNull<T>(this List<T> list) => list ?? new List<T>();

		public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> items) => items ?? Enumerable.Empty<T>();

		public static ReadOnlyCollection<T> CreateReadOnlyCollection<T>(params T[] items) => new ReadOnlyCollection<T>(items);

		public static ReadOnlyCollection<T> CreateReadOnlyCollection<T>(this IEnumerable<T> items) => items.ToReadOnlyCollection();
	}

	public static class ComparisonUtility
	{
		public static IComparer<T> CreateComparer<T>(Func<T, T, int> compare) => Comparer<T>.Create((x, y) => compare(x, y));
	}

	public static class EnumUtility
	{
		public static T Parse<T>(string name) where T : struct
		{
			if (typeof(T).IsEnum)
				return (T) Enum.Parse(typeof(T), name);
			// A string-enum struct: only its defined values are accepted.
			var value = (T) Activator.CreateInstance(typeof(T), name);
			var isDefined = typeof(T).GetMethod("IsDefined");
			if (isDefined != null && !(bool) isDefined.Invoke(value, null))
				throw new ArgumentException("Unknown " + typeof(T).Name + ": " + name);
			return value;
		}
	}
}
