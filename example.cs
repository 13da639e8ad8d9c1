/*
 * Lists the bridge's keyboard layouts, switches to the layout given as JSON in the first argument
 * or else German, prints the current id plain and as JSON, then each battery, then logs "done".
 */
#:project MacAppBridgeExtensionBinding
#:project OSLog
using MacAppBridgeExtensionBinding;
using OSLog;

var bridge = new MacAppBridgeExtension ();
foreach (var layout in bridge.KeyBoardLayouts)
	Console.WriteLine (layout ["id"] + " " + layout ["localizedName"]);
Console.WriteLine (bridge.TrySetKeyboardLayoutId (args.FirstOrDefault ("{\"id\":\"com.apple.keylayout.German\"}")));
Console.WriteLine (bridge.GetKeyboardLayoutId (false) + "\n" + bridge.GetKeyboardLayoutId (true));
foreach (var battery in bridge.RetrieveBatteryStatus)
	Console.WriteLine (battery ["Name"] + " " + battery ["Current Capacity"] + "% " + battery ["Is Charging"]);
new Logger ().Log (LogType.Error, "done");
