/*
 * Names lap-timing message kinds and the roles of timing points.
 */
namespace VehiclePhysics.Timing.EverLaps
{
	public enum MsgType {
		Connect,
		Passing,
		Disconnect,
		DecoderTimeRequest,
		DecoderTime,
		InvalidateLap
	}

	public enum Role {
		SF,
		Sector,
		PitIn,
		PitOut,
		Trap
	}
}
