/*
 * Generates a sequence of distinct colours by stepping an HSV hue 67 degrees per call, starting
 * from 155 at saturation and value 0.75, and truncating the converted RGB to ints. ColorLine wraps
 * one generator to hand out the next colour or a dark version of the current hue. DarkenLast
 * leaves V at 0.2, so later colours stay dark.
 */
namespace ms.aq.cview.draw 
{
	class ColorTriangle
	{
		public  HSVColor hsvc;

		float	R;
		float	G;
		float	B;

		public	int r;
		public	int g;
		public	int b;

		public ColorTriangle()
		{
			hsvc = new HSVColor();
			hsvc.H = 155;
			hsvc.S = 0.75f;
			hsvc.V = 0.75f;
		}

		public void Next()
		{
			// Next runs before the first read, so hues go 222, 289, 356, then (423 % 360) 63.
			hsvc.H = (hsvc.H + 67) % 360;
			HSVConverter.HSVtoRGB(out R, out G, out B, hsvc.H, hsvc.S, hsvc.V);
			r = (int)R;
			g = (int)G;
			b = (int)B;
		}

		public void DarkenLast(out int rr, out int gg, out int bb)
		{
			hsvc.V = 0.2f;
			HSVConverter.HSVtoRGB(out R, out G, out B, hsvc.H, hsvc.S, hsvc.V);
			rr = (int)R;
			gg = (int)G;
			bb = (int)B;
		}
	}


	public class ColorLine
	{

		ColorTriangle triangle;

		public ColorLine()
		{
			triangle = new ColorTriangle();
		}

		public void newColor(out int R, out int G, out int B)
		{
			triangle.Next();
			R = triangle.r;
			G = triangle.g;
			B = triangle.b;
		}

		public void DarkenLast(out int R, out int G, out int B)
		{
			triangle.DarkenLast(out R, out G, out B);
		}
	}
}
