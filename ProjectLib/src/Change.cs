using System;

namespace ProjectLib
{
	/// <summary>
	/// A change held by a Packet
	/// </summary>
	[Serializable]
	public class Change : ProjectObject
	{
	}
}
