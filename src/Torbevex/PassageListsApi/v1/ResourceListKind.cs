/*
 * Names ten resource list kinds, numbered 0 to 9 in declaration order.
 */
namespace Torbevex.PassageListsApi.v1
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
}
