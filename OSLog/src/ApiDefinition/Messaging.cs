/*
 * Declares raw entry points into the Objective-C runtime's dispatch functions objc_msgSend and
 * objc_msgSendSuper, so managed code can invoke selectors directly. Each extern is a separate
 * typed overload because the native functions accept whatever arguments the selector expects, and
 * the declared signature alone decides how arguments and results are marshalled. Each msgSend
 * variant has a msgSendSuper twin of the same shape.
 */
using System;
using Foundation;
using ObjCRuntime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ApiDefinition {
	class Messaging {
		internal static Assembly this_assembly = typeof (Messaging).Assembly;

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public extern static nint IntPtr_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// objc_msgSendSuper treats its first argument as a pointer to an objc_super structure, not
		/// as an object, so receiver here must be such a pointer.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public extern static nint IntPtr_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public extern static nint IntPtr_objc_msgSend_string_string(nint receiver, nint selector, string arg1, string arg2);

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public extern static nint IntPtr_objc_msgSendSuper_string_string(nint receiver, nint selector, string arg1, string arg2);
		
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_byte_string (nint receiver, nint selector, byte arg1, string arg2);

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_byte_string (nint receiver, nint selector, byte arg1, string arg2);

		/// <summary>
		/// I1 marshals the return as a single byte, matching the one-byte Objective-C BOOL.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public extern static bool bool_objc_msgSend_byte (nint receiver, nint selector, byte arg1);

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public extern static bool bool_objc_msgSendSuper_byte (nint receiver, nint selector, byte arg1);

	}
}
