// Stand-ins for the native classes: each method takes a message's two register arguments.
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using Foundation;

namespace Native {
	class MacAppBridgeExtension : NSObject {
		static readonly (string Id, string Name) [] layouts = [("com.apple.keylayout.US", "U.S."), ("com.apple.keylayout.German", "German")];
		(string Id, string Name) current = layouts [0];

		public nint getKeyboardLayoutId (nint inDictionary, nint unused) => NSString.CreateNative ((int) inDictionary != 0 ? new JsonObject { ["id"] = current.Id, ["localizedName"] = current.Name }.ToJsonString () : current.Id);

		public nint trySetKeyboardLayoutId (nint codeLayoutJson, nint unused)
		{
			try {
				var id = (string) JsonNode.Parse (NSString.FromHandle (codeLayoutJson)) ["id"];
				current = layouts.First (layout => layout.Id == id);
				return 1;
			} catch {
				return 0;
			}
		}

		public nint getKeyboardLayouts (nint unused1, nint unused2) => new NSMutableArray<NSDictionary> ([.. layouts.Select (layout => new NSDictionary { ["id"] = layout.Id, ["localizedName"] = layout.Name })]).Handle;

		public nint retrieveBatteryStatus (nint unused1, nint unused2)
		{
			var path = Environment.GetEnvironmentVariable ("POWER_SUPPLY_PATH") ?? "/sys/class/power_supply";
			var batteries = Directory.Exists (path) ? Directory.GetDirectories (path).Order ().Where (folder => Read (folder, "type") == "Battery") : [];
			return new NSMutableArray<NSDictionary> ([.. batteries.Select (folder => new NSDictionary { ["Name"] = Path.GetFileName (folder), ["Current Capacity"] = Read (folder, "capacity"), ["Is Charging"] = (Read (folder, "status") == "Charging").ToString () })]).Handle;
		}

		static string Read (string folder, string file) => File.ReadAllText (Path.Combine (folder, file)).Trim ();
	}

	class Logger : NSObject {
		public nint Log (nint type, nint message)
		{
			Console.Error.WriteLine ($"[0x{(byte) type:x2}] {Marshal.PtrToStringUTF8 (message)}");
			return 0;
		}
	}
}
