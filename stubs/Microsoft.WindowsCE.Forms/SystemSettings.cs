// Stand-in for the device's Microsoft.WindowsCE.Forms assembly, which exists only on Windows
// Mobile. It rotates no screen: it keeps the orientation it is set to, so the program's menus
// can set it and read it back.
namespace Microsoft.WindowsCE.Forms
{
	public enum ScreenOrientation
	{
		Angle0		= 0,
		Angle90		= 1,
		Angle180	= 2,
		Angle270	= 3
	}

	public static class SystemSettings
	{
		public static ScreenOrientation ScreenOrientation { get; set; }
	}
}
