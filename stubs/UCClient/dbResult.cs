// Stand-in for the UCClient library's call result (see README).
namespace UCClient
{
	public class dbResult
	{
		public bool Success { get; private set; }
		public dbPacket Packet { get; private set; }

		public dbResult(bool success, dbPacket packet)
		{
			Success = success;
			Packet = packet;
		}
	}
}
