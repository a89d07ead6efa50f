namespace ThoughtWorks.QRCode.Geom
{
	/// <summary>
	/// A point of the decoder's geometry, as DebugCanvas names it.
	/// </summary>
	public class Point
	{
	}
}
