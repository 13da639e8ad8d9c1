/*
 * Checks the generated binding classes end to end against the Native stubs: the layout list,
 * switching layouts by JSON, reading batteries from a folder tree, and the format of the log line.
 */
using MacAppBridgeExtensionBinding;
using OSLog;
using Xunit;

public class BindingTests {
	[Fact]
	public void ListsTheInstalledLayouts () => Assert.Equal (["com.apple.keylayout.US U.S.", "com.apple.keylayout.German German"], new MacAppBridgeExtension ().KeyBoardLayouts.Select (layout => layout ["id"] + " " + layout ["localizedName"]));

	[Fact]
	public void SelectsALayoutFromJsonAndRefusesAnyOther ()
	{
		var bridge = new MacAppBridgeExtension ();
		// The JSON form of the starting layout, which is US in the stub, is kept so that it can be
		// passed back later: setting a layout reads only its "id", so passing it back restores US.
		var us = bridge.GetKeyboardLayoutId (true);
		Assert.True (bridge.TrySetKeyboardLayoutId ("{\"id\":\"com.apple.keylayout.German\"}"));
		// French is not among the stub's layouts, so the lookup throws, the stub returns 0 and the
		// layout stays German.
		Assert.False (bridge.TrySetKeyboardLayoutId ("{\"id\":\"com.apple.keylayout.French\"}"));
		Assert.Equal ("com.apple.keylayout.German", bridge.GetKeyboardLayoutId (false));
		Assert.Equal ("{\"id\":\"com.apple.keylayout.German\",\"localizedName\":\"German\"}", bridge.GetKeyboardLayoutId (true));
		Assert.True (bridge.TrySetKeyboardLayoutId (us));
		Assert.Equal ("com.apple.keylayout.US", bridge.GetKeyboardLayoutId (false));
	}

	[Fact]
	public void ReadsEachBattery ()
	{
		// Points the stub at a folder beside the test binaries, set for the whole process; its
		// subfolders are read in name order, and only those whose "type" file says Battery count.
		Environment.SetEnvironmentVariable ("POWER_SUPPLY_PATH", AppContext.BaseDirectory + "power_supply");
		Assert.Equal (["BAT0 87 True", "BAT1 40 False"], new MacAppBridgeExtension ().RetrieveBatteryStatus.Select (battery => battery ["Name"] + " " + battery ["Current Capacity"] + " " + battery ["Is Charging"]));
	}

	[Fact]
	public void LogsTheTypeValueUnchanged ()
	{
		var log = new StringWriter ();
		Console.SetError (log);
		new Logger ().Log (LogType.Error, "disk full");
		// 0x10 is LogType.Error as the stub prints it, cast to a byte and written as two hex
		// digits; the trailing "\n" matches only where the platform newline is "\n".
		Assert.Equal ("[0x10] disk full\n", log.ToString ());
	}
}
