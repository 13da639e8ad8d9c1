// Stand-in for the Xamarin.Mac binding generator: each [BaseType] interface becomes a bound class.
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;

namespace Bgen {
	[Generator]
	public class BindingGenerator : IIncrementalGenerator {
		public void Initialize (IncrementalGeneratorInitializationContext context) => context.RegisterSourceOutput (context.AdditionalTextsProvider.Combine (context.CompilationProvider), (output, input) => {
			var text = input.Left.GetText ().ToString ();
			var declared = input.Right.GetTypeByMetadataName ("ApiDefinition.Messaging").MemberNames;
			// An enum goes as its underlying type, any other type as itself.
			string Kind (string type) => Regex.Match (text, "enum " + type + @" : (\w+)") is { Success: true } match ? match.Groups [1].Value : type;
			var name = "";
			string Constructor (object selector) => "public " + name + " () : base (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Class.GetHandle (\"" + name + "\"), Selector.GetHandle (\"alloc\")), Selector.GetHandle (" + selector + "))) { }";
			// A header looks ahead for its interface's Constructor export, else sends init.
			output.AddSource (System.IO.Path.GetFileName (input.Left.Path), Regex.Replace (text, @"\[BaseType.*\s+interface (\w+) {(?=[\s\S]*?(IntPtr Constructor|\binterface\b|$))|\[Export \((.*)\)\]\s+(?:\[return.*\s+)?([\w<>]+) (\w+) ?(?:\((.*)\);|{ get; })", match => {
				var groups = match.Groups;
				var type = groups [4].Value;
				if (groups [1].Success) {
					name = groups [1].Value;
					return "public class " + name + " : NSObject {" + (groups [2].Value == "IntPtr Constructor" ? "" : Constructor ("\"init\""));
				}
				if (groups [5].Value == "Constructor")
					return Constructor (groups [3]);
				// A string goes as itself where Messaging has that form, else as an NSString.
				var parameters = Regex.Matches (groups [6].Value, @"\w+ \w+").Cast<Match> ().Select (parameter => parameter.Value.Split (' ')).ToList ();
				var plain = type == "void" || type == "bool";
				var method = (plain ? type : "IntPtr") + "_objc_msgSend" + string.Concat (parameters.Select (parameter => "_" + Kind (parameter [0])));
				var strings = declared.Contains (method);
				var call = "global::ApiDefinition.Messaging." + (strings ? method : method.Replace ("string", "IntPtr")) + " (Handle, Selector.GetHandle (" + groups [3] + ")" + string.Concat (parameters.Select (parameter => ", " + (Kind (parameter [0]) != parameter [0] ? "(" + Kind (parameter [0]) + ") " + parameter [1] : parameter [0] == "string" && !strings ? "NSString.CreateNative (" + parameter [1] + ")" : parameter [1]))) + ")";
				return "public " + type + " " + groups [5] + (groups [6].Success ? " (" + groups [6] + ")" : "") + " => " + (plain ? call : type == "string" ? "NSString.FromHandle (" + call + ")" : "Runtime.GetNSObject<" + type + "> (" + call + ")") + ";";
			}));
		});
	}
}
