/*
 * Holds one color as hue, saturation and value fields, each starting at zero.
 */
namespace ms.aq.cview.draw
{
	public class HSVColor
	{
		public float H = 0.0F;
		public float S = 0.0F;
		public float V = 0.0F;


		public HSVColor()
		{
		}
	}
}
