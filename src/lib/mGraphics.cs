/*
 * Screen settings shared by the client: zoomLevel is the screen's zoom level, 1 until a caller
 * sets it, and picks which zoom folder of bundled assets loadRMS reads.
 */
namespace lib
{
	public class mGraphics
	{
		public static int zoomLevel = 1;
	}
}
