// Stand-in for Mono.Android (not the real binding): the app imports Java.Interop but uses nothing from it.
namespace Java.Interop
{
	[System.AttributeUsage (System.AttributeTargets.Method)]
	public sealed class ExportAttribute : System.Attribute
	{
		public ExportAttribute () { }
		public ExportAttribute (string name) { Name = name; }
		public string Name { get; }
	}
}
