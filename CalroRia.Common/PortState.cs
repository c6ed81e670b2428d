/*
 * Request outcome: Closed port, Open but unanswered, or Connected after a reply.
 */
namespace CalroRia.Common
{
	public enum PortState
	{
		Closed = 0,
		Open,
		Connected,
	}
}
