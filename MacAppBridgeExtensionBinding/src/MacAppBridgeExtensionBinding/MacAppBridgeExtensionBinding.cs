/*
 * Describes the native MacAppBridgeExtension class, an NSObject subclass, for the binding
 * generator, mapping each member to the selector in its Export attribute. The members cover
 * reading and setting the keyboard layout, listing layouts and reading battery status; the two
 * list selectors appear as read-only properties.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.Diagnostics.CodeAnalysis;

namespace MacAppBridgeExtensionBinding
{
	// @interface MacAppBridgeExtension : NSObject
	[BaseType (typeof(NSObject))]
	interface MacAppBridgeExtension {
		/// <summary>
		/// Maps the managed constructor to the native -init selector.
		/// </summary>
		[Export ("init")]
		IntPtr Constructor ();

		// -(NSString * _Nullable)getKeyboardLayoutId:(BOOL)inDictionary __attribute__((warn_unused_result("")));
		[Export ("getKeyboardLayoutId:")]
		[return: NullAllowed]
		string GetKeyboardLayoutId (bool inDictionary);

		// -(BOOL)trySetKeyboardLayoutId:(NSString * _Nonnull)codeLayoutJSON __attribute__((warn_unused_result("")));
		[Export ("trySetKeyboardLayoutId:")]
		bool TrySetKeyboardLayoutId (string codeLayoutJSON);
		
		// -(NSMutableArray<NSDictionary *> * _Nonnull)getKeyboardLayouts __attribute__((warn_unused_result("")));
		[Export ("getKeyboardLayouts")]
		NSMutableArray<NSDictionary> KeyBoardLayouts { get; }
		
		// -(NSMutableArray<NSDictionary *> * _Nonnull)retrieveBatteryStatus __attribute__((warn_unused_result("")));
		[Export ("retrieveBatteryStatus")]
		NSMutableArray<NSDictionary> RetrieveBatteryStatus { get; }
	}
}
