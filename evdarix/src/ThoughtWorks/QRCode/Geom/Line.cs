namespace ThoughtWorks.QRCode.Geom
{
	/// <summary>
	/// A line of the decoder's geometry, as DebugCanvas names it.
	/// </summary>
	public class Line
	{
	}
}
