// Stand-in for Boo's runtime (Boo.Lang), which NuGet does not serve: the one member that the
// scripts call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static int UnboxInt32(object value) => System.Convert.ToInt32(value);
	}
}
