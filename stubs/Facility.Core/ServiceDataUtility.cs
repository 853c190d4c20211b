// Stand-in for the Facility.Core DTO comparison helpers.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Facility.Core
{
	public static class ServiceDataUtility
	{
		public static bool AreEquivalentDtos<T>(T a, T b) where T : ServiceDto<T> =>
			a == null ? b == null : b != null && a.IsEquivalentTo(b);

		public static bool AreEquivalentFieldValues<T>(IReadOnlyList<T> a, IReadOnlyList<T> b)
		{
			if (a == null || b == null)
				return a == null && b == null;
			if (a.Count != b.Count)
				return false;
			for (int i = 0; i < a.Count; i++)
			{
				if (!AreEquivalentValues(a[i], b[i]))
					return false;
			}
			return true;
		}

		public static bool AreEquivalentObjects(JObject a, JObject b) => JToken.DeepEquals(a, b);

		private static bool AreEquivalentValues<T>(T a, T b)
		{
			if (a == null || b == null)
				return a == null && b == null;
			var method = typeof(T).GetMethod("IsEquivalentTo", new[] { typeof(T) });
			return method != null ? (bool) method.Invoke(a, new object[] { b }) : a.Equals(b);
		}
	}
}
