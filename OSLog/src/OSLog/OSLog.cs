/*
 * Binds a native logger whose Log selector takes a byte-sized severity and message.
 */
using Foundation;
using ObjCRuntime;

namespace OSLog {
	public enum LogType : byte {
		Default,
		Info,
		Debug,
		Error = 0x10,
		Fault
	}

	[BaseType (typeof (NSObject))]
	interface Logger {

		[Export ("Log:message:")]
		void Log (LogType type, string msg);
	}

}
