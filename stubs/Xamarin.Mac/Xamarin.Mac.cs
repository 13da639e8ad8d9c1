// Stand-in for Xamarin.Mac's Foundation and ObjCRuntime, and the managed half of the libobjc.dylib stand-in.
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using Foundation;

namespace Foundation {
	public class NSObject {
		public NSObject () => Handle = GCHandle.ToIntPtr (GCHandle.Alloc (this));
		protected NSObject (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	public class NSString (string value) : NSObject {
		public override string ToString () => value;
		public static IntPtr CreateNative (string value) => new NSString (value).Handle;
		public static string FromHandle (IntPtr handle) => GCHandle.FromIntPtr (handle).Target.ToString ();
	}

	/// <summary>
	/// Xamarin.Mac's NSDictionary derives from NSObject; this one is a plain managed
	/// string-to-string dictionary with no handle.
	/// </summary>
	public class NSDictionary : Dictionary<string, string> { }

	public class NSMutableArray<T> (IEnumerable<T> items) : NSObject, IEnumerable<T> {
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}

namespace ObjCRuntime {
	public static class Selector {
		public static IntPtr GetHandle (string name) => Marshal.StringToCoTaskMemUTF8 (name);
	}

	public static class Class {
		public static IntPtr GetHandle (string name) => GCHandle.ToIntPtr (GCHandle.Alloc (typeof (Class).Assembly.GetType ("Native." + name)));
	}

	public static unsafe class Runtime {
		/// <summary>
		/// A zero handle throws here, because GCHandle.FromIntPtr rejects it, where Xamarin.Mac's
		/// GetNSObject returns null.
		/// </summary>
		public static T GetNSObject<T> (IntPtr handle) where T : NSObject => (T) GCHandle.FromIntPtr (handle).Target;

		[DllImport ("/usr/lib/libobjc.dylib")]
		static extern void objc_set_send (delegate* unmanaged<nint, nint, nint, nint, nint> dispatcher);

		[ModuleInitializer]
		internal static void Initialize ()
		{
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) => name == "/usr/lib/libobjc.dylib" ? NativeLibrary.Load (AppContext.BaseDirectory + "libobjc.dylib") : 0;
			objc_set_send (&Send);
		}

		// A class's handle is a GCHandle of its type; a selector but alloc and init calls the method named by its first part.
		[UnmanagedCallersOnly]
		static nint Send (nint receiver, nint selector, nint argument1, nint argument2)
		{
			var target = GCHandle.FromIntPtr (receiver).Target;
			var name = Marshal.PtrToStringUTF8 (selector);
			return target is Type type ? ((NSObject) Activator.CreateInstance (type)).Handle : name == "init" ? receiver : (nint) target.GetType ().GetMethod (name.Split (':') [0]).Invoke (target, [argument1, argument2]);
		}
	}
}
