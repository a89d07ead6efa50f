/*
 * Named colour values are held as static readonly int fields of a struct, so callers read them at
 * run time instead of having them inlined as constants. Callers use the fields directly, not
 * instances of the struct.
 */
namespace ThoughtWorks.QRCode.Codec.Util
{
	/// <summary>   Struct hold colour field.
	/// </summary>
	public struct Color_Fields
	{
		public static readonly int GRAY = 0xAAAAAA;

		public static readonly int LIGHTGRAY = 0xBBBBBB;

		public static readonly int DARKGRAY = 0x444444;

		public static readonly int BLACK = 0x000000;

		public static readonly int WHITE = 0xffffff;

		public static readonly int BLUE = 0x8888ff;

		public static readonly int GREEN = 0x88ff88;

		public static readonly int LIGHTBLUE = 0xbbbbff;

		public static readonly int LIGHTGREEN = 0xbbffbb;

		public static readonly int RED = 0xFF88888;

		public static readonly int ORANGE = 0xFFFF88;

		public static readonly int LIGHTRED = 0xFFBBBB;
		
	}
}
