// Stand-in for OpenWire, the pin wiring library: outside code that can't be had here.
// Pin keeps the registry of pins open for wiring; nothing is wired.
using System.Collections.Generic;

namespace OpenWire.Attributes {}

namespace OpenWire.Proxy
{
	public class Pin
	{
		static readonly HashSet<Pin> s_Registered = new HashSet<Pin>();

		public static void OWPinRegister( Pin pin ) { s_Registered.Add( pin ); }
		public static void OWPinDeleted( Pin pin ) { s_Registered.Remove( pin ); }
		public static bool IsRegistered( Pin pin ) { return s_Registered.Contains( pin ); }
	}

	public class SinkPin : Pin
	{
		public SinkPin( object owner, string name ) {}
		public SinkPin( object owner, string name, SinkPin value ) {}
	}
}
