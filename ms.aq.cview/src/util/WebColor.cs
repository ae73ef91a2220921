/*
 * Keeps one color in three forms: R, G and B ints, a System.Drawing Color in PColor, and an HSV
 * copy. The constructor derives HSV from RGB. setV replaces only the brightness and converts back,
 * truncating each float component to int. ToString formats R, G and B as six lowercase hex digits.
 */
using System;
using System.Drawing;

using ms.aq.cview.draw;
namespace ms.aq.cview.util
{
	public class WebColor
	{
		public int R, G, B;
		public Color PColor;
		public HSVColor HSVColor;

		private string SColor;

		public WebColor(int r, int g, int b){
			R = r; G = g; B = b;
			PColor = Color.FromArgb(R,G,B);
			HSVColor = new HSVColor();
			rgb2hsv();
		}
		public Color GetColor() { return Color.FromArgb(255,R,G,B); }
		public void setSColor(){ 
			// For example, R 0, G 10 and B 255 give 0xaff, which the loop pads to 000aff.
			string tmp = String.Format("{0:x}",(R << 16) + (G << 8) + B);
			string tmpbuf = "";
			for(int i = 0; i < 6 - tmp.Length; i++)
				tmpbuf += "0";
			SColor = tmpbuf + tmp;
		}
		public void setV(float v){ HSVColor.V = v; hsv2rgb(); }
		public override string ToString() { setSColor(); return SColor; }
		private void rgb2hsv(){
			 HSVConverter.RGBtoHSV(R,G,B, out HSVColor.H, out HSVColor.S, out HSVColor.V);
		}
		private void hsv2rgb() {
			float _r = 0, _g =0, _b = 0;
			HSVConverter.HSVtoRGB(out _r,out _g, out _b, HSVColor.H, HSVColor.S, HSVColor.V);
			R = (int)_r; G = (int)_g; B = (int)_b;
			PColor = Color.FromArgb(R,G,B);
		}
	}
	public class TickVal{ public DBNumber x0, dx; public int n; }
}
