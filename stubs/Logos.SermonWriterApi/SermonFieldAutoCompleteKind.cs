// Stand-in for Logos.SermonWriterApi: the sermon fields the service suggests values for.
namespace Logos.SermonWriterApi
{
	public enum SermonFieldAutoCompleteKind
	{
		Series,
		Service,
		Venue,
		Speaker,
		LiturgicalSeason,
	}
}
