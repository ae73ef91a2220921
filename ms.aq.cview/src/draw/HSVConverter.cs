/*
 * Converts between RGB components on a 0 to 255 scale and HSV, with hue in degrees and saturation
 * and value from 0 to 1, returning results through float out parameters.
 */
using System;

namespace ms.aq.cview.draw
{
	public abstract class HSVConverter
	{
		public static void HSVtoRGB(out float r, out float g, out float b, float h, float s, float v) { 
			if(s == 0) {
				b = g = r = v;
			} else {
				float f, p, q, t;
				int i;

				// Hue over 60 gives sector i and fraction f. For h = 90: i = 1 and f = 0.5, so r =
				// q, g = v and b = p. Sector 5 and any other index, such as 6 for h = 360, take
				// the default branch.
				h = h/60;
			
				i = (int)Math.Floor(h);
				f = h - i;
			
				p = v * ( 1 - s );
				q = v * ( 1 - s * f );
				t = v * ( 1 - s * ( 1 - f ) );
				
				switch (i) {
					case 0:
						r = v; g = t; b = p;
						break;
					case 1:
						r = q; g = v; b = p;
						break;
					case 2:
						r = p; g = v; b = t;
						break;
					case 3:
						r = p; g = q; b = v;
						break;
					case 4:
						r = t; g = p; b = v;
						break;
					default:
						r = v; g = p; b = q;
						break;
				}
				r *= 255; g *= 255; b *= 255;
			}
		}
		public static void RGBtoHSV(float r, float g, float b, out float h, out float s, out float v){
			r /= 255; g /= 255; b /= 255;

			float min = Math.Min(r,g);
			min = Math.Min(min,b);
			float max = Math.Max(r,g);
			max = Math.Max(max,b);
			v = max;

			float delta = max - min;
			if(max != 0)
				s = delta/max;
			else {
				s = 0;
				// Black (max 0) has no hue, so it reports saturation 0 and hue -1.
				h = -1;
				return;
			}
			if(r == max) h = (g-b)/delta;  //between yel and mag
			else if(g == max) h = 2 + ( b - r ) / delta; // between cyan and yel
			else h = 4 + (r - g) / delta;  // between mag and cyan
			h *= 60;
			if(h < 0) h += 360;
		}
	}
}
