/*
 * Draws a scatter-style chart into an in-memory bitmap and writes it out as PNG. The constructor
 * computes the axis bounds with setBounds, then paints the background, frame, ticks and labels.
 * While drawing the ticks it widens each axis range to neat tick-aligned steps from getTickVal, so
 * every later pixel mapping uses those rounded bounds. DrawPoints then reads a table of X,
 * per-series Y and hit-count columns and paints one block per point, with a colour per series and
 * a brightness scaled by hits. Callers construct, call DrawPoints, then Save, then Dispose.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using ms.aq.cview.query;
using ms.aq.cview.util;

namespace ms.aq.cview.draw {
    public class Clotter : IDisposable {

        public const int MINIMUM_BAR_WIDTH = 12;
        public const float FULL = -32768;

        /// <summary>
        /// Brightness for hit counts runs from VMIN at a series' fewest hits to VMIN + VDIF = 1.0
        /// at its most.
        /// </summary>
        private const float VMIN = 0.45F;
        private const float VDIF = 0.55F;

        /// <summary>
        /// The bitmap that g draws on; DrawPoints also writes pixels into it directly when
        /// BlockSize is 1.
        /// </summary>
        private Bitmap bMap;
        private Graphics g;

        /// <summary>
        /// Start from the min/max table in setBounds, then drawTicks replaces them with
        /// tick-aligned values.
        /// </summary>
        public DBNumber XMin;
        public DBNumber XMax;
        public DBNumber XDif;

        public DBNumber YMin;
        public DBNumber YMax;
        public DBNumber YDif;

        public int Width;
        public int Height;

        public int TopMargin;
        public int RightMargin;
        public int BottomMargin;
        public int LeftMargin;

        public int MajorTicks;
        public int MinorTicks;

        /// <summary>
        /// Set by drawTicks as the size of the framed plot area: the full size minus both margins.
        /// </summary>
        public int InnerWidth;
        public int InnerHeight;

        public int TickWidth;
        public int MinorTickWidth;

        /// <summary>
        /// Side in pixels of the square painted per point; DrawPoints multiplies the point
        /// coordinates by it.
        /// </summary>
        public int BlockSize;

        /// <summary>
        /// Static, so a change affects every instance drawn afterwards.
        /// </summary>
        public static Color BCKGRND = Color.FromArgb(235, 235, 235);

        public static Color FGRND = Color.FromArgb(0, 0, 0);

        private string dollup(String s) {
            int i = s.LastIndexOf('.') + 1;
            string s2 = s.Substring(i, s.Length - i);
            string s3 = s2.Trim(new char[] { '&' });
            string s4 = s3.Trim(new char[] { '[' });
            return s4.Trim(new char[] { ']' });
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="minMax">Table will contain three columns. The first column is the serie name, the second column is the minimum value, the third column is the maximum value.</param>
        /// <param name="ss"></param>
        /// <param name="width">Width of the image to create</param>
        /// <param name="height">Height of the image to create</param>
        /// <param name="top_m">Top margin</param>
        /// <param name="right_m">Right margin</param>
        /// <param name="bottom_m">Bottom margin</param>
        /// <param name="left_m">Left margin</param>
        /// <param name="major_ticks">Number of ticks for the X and Y axis</param>
        /// <param name="tick_width">Width of the ticks in major tick marks</param>
        /// <param name="minor_ticks">Number of minor ticks</param>
        /// <param name="minor_tick_width">Width of the ticks in minor tick marks</param>
        /// <param name="block_size"></param>
        public Clotter(DataSet minMax, SelectionSets ss, 
            int width, int height, 
            int top_m, int right_m, int bottom_m, int left_m, 
            int major_ticks, int tick_width, 
            int minor_ticks, int minor_tick_width,
            int block_size) {

            this.Width = width;
            this.Height = height;

            this.TopMargin = top_m;
            this.BottomMargin = bottom_m;
            this.LeftMargin = left_m;
            this.RightMargin = right_m;

            this.MajorTicks = major_ticks;
            this.MinorTicks = minor_ticks;

            this.TickWidth = tick_width;
            this.MinorTickWidth = minor_tick_width;

            this.BlockSize = block_size;

            this.bMap = new Bitmap(width, height);
            this.g = System.Drawing.Graphics.FromImage(this.bMap);
            g.SmoothingMode = SmoothingMode.Default;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // Bounds must exist before drawCanvas, because tick placement reads them.
            setBounds(minMax, ss);
            drawCanvas();

        }


        /**
        * The hashtable ss can contain two collection to draw: p1r and p1s.
        * - The p1r collection contains the selection that selects the axis.
        * - The success of this function depends on the accurate filling of this table.
        * - Also the tables minMax has to contain all columns say in the collection as keys.
        * 
        * given the name of the serie, returns the maximum and minimum
        * serie value and the collection name of the serie
        * 
        **/
        private void setBounds(DataSet minMax, SelectionSets ss) {

            // The first entry of the "p1r" collection names the column that supplies the X range.
            StringCollection col = ss.GetCollection("p1r");
            if(col.Count == 0)
                throw new Exception("Cannot plot, no range selected.");

            // Each "p1s" prefix names a collection whose first entry is one Y series; the Y range
            // is the union of all their ranges.
            ICollection prefixes = ss.GetPrefixes("p1s");
            if(prefixes.Count == 0)
                throw new Exception("Cannot plot, no series added");

            String dname = common.debracket(col[0]);

            GetBoundsFromMinMaxTable(dname, minMax.Tables[0], out XMin, out XMax, out XDif);
            //if the range spans only one point, change the axis
            if(XDif.CompareTo(0) == 0) {
                XMin = XMin.Sub(1);
                XMax = XMax.Add(1);
                XDif = DBNumber.Dif(XMax, XMin);
            }

            String key;
            String ctuid;
            DBNumber lMin, lMax, lDif;
            foreach(Object o in prefixes) {
                key = (string)o;
                // A prefix whose collection is empty contributes nothing to the Y range.
                try {
                    ctuid = ss.GetCollection(key)[0];
                }
                catch(ArgumentOutOfRangeException e) {
                    continue;
                }
                dname = common.debracket(ctuid);
                GetBoundsFromMinMaxTable(dname, minMax.Tables[0], out lMin, out lMax, out lDif);

                // YMin and YMax are null until the first series sets them; after that each series
                // only widens them.
                if((YMax == null) || (lMax.GT(YMax)))
                    YMax = lMax;

                if((YMin == null) || (lMin.LT(YMin)))
                    YMin = lMin;

            }

            YDif = DBNumber.Dif(YMax, YMin);
            if(YDif.CompareTo(0) == 0) {
                YMin = YMin.Sub(1);
                YMax = YMax.Add(1);
                YDif = DBNumber.Dif(YMax, YMin);
            }

        }

        /// <summary>
        /// Reads row 0 of the table at the columns named "&lt;col_nb&gt;_MIN" and
        /// "&lt;col_nb&gt;_MAX", so the table holds a single row with a min/max column pair for
        /// each name.
        /// </summary>
        public static void GetBoundsFromMinMaxTable(string col_nb, DataTable minMaxSet, out DBNumber min, out DBNumber max, out DBNumber dif) {
                min = DBNumberFactory.Object2DBNumber(minMaxSet.Rows[0][col_nb + "_MIN"]);
                max = DBNumberFactory.Object2DBNumber(minMaxSet.Rows[0][col_nb + "_MAX"]);

                dif = DBNumber.Dif(max, min);
        }

        public void Save(Stream s) {
            g.Flush();
            bMap.Save(s, ImageFormat.Png);
        }

        public void Dispose() {
            g.Dispose();
            bMap.Dispose();
        }

        /// <summary>
        /// Paints the background across the whole bitmap, then the frame and axes via drawTicks.
        /// </summary>
        private ArrayList drawCanvas() {

            g.FillRectangle(new SolidBrush(BCKGRND), 0, 0, this.Width, this.Height);

            ArrayList points = drawTicks();

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            Font big = new Font("Arial", 14, FontStyle.Bold);

            return points;
        }

        /// <summary>
        /// Maps a value linearly to a pixel offset from the minimum edge: floor((val - val_min) /
        /// val_dif * pixdif). For example, val 25, min 0, dif 100 and 400 pixels give 100.
        /// </summary>
        private static int toPix(int pixdif, DBNumber val, DBNumber val_dif, DBNumber val_min) {
            DBNumber temp = DBNumber.Dif(val, val_min);
            return (int)Math.Floor(DBNumber.DivR(temp, val_dif) * pixdif);
        }


        private ArrayList drawTicks() {

            Pen p = new Pen(new SolidBrush(FGRND), 1);
            this.InnerWidth = this.Width - this.LeftMargin - this.RightMargin;
            this.InnerHeight = this.Height - this.TopMargin - this.BottomMargin;
            g.DrawRectangle(p, this.LeftMargin, this.TopMargin, this.InnerWidth, this.InnerHeight);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            Font smallFont = new Font("Arial", 8);

            Console.WriteLine("YAXIS:\n\tMIN=" + YMin + ", MAX=" + YMax + ", DIF=" + YDif);
            // The Y bounds are replaced by x0 .. x0 + n*dx, so the top and bottom ticks land on
            // the frame edges and toPix uses the same scale as the labels.
            TickVal tickInfo = getTickVal(YMin, YMax, YDif, this.MajorTicks);
            Console.WriteLine("\tx0 = " + tickInfo.x0 + ", dx = " + tickInfo.dx + ", n = " + tickInfo.n);
            YMin = tickInfo.x0;
            YMax = YMin.Add(tickInfo.dx.Mult(tickInfo.n));
            YDif = DBNumber.Dif(YMax, YMin);

            int tickOffsetX, tickOffsetY;
            // Major ticks are drawn inward from both the left and right edges of the frame.
            for(int i = 0; i < tickInfo.n; i++) {
                tickOffsetY = Clotter.toPix(InnerHeight, tickInfo.x0.Add(tickInfo.dx.Mult(i)), YDif, YMin) + this.TopMargin;
                g.DrawLine(p, this.LeftMargin, tickOffsetY, this.LeftMargin + this.TickWidth, tickOffsetY);
                g.DrawLine(p, this.Width - RightMargin - this.TickWidth, tickOffsetY, this.Width - RightMargin, tickOffsetY);
            }

            // Minor ticks use step dx / MinorTicks, so n * MinorTicks of them cover the same range
            // as the major ticks.
            for(int i = 0; i < (tickInfo.n * this.MinorTicks); i++) {
                tickOffsetY = Clotter.toPix(InnerHeight, tickInfo.x0.Add(tickInfo.dx.Div(MinorTicks).Mult(i)), YDif, YMin) + this.TopMargin;
                g.DrawLine(p, this.LeftMargin, tickOffsetY, this.LeftMargin + this.MinorTickWidth, tickOffsetY);
                g.DrawLine(p, this.Width - RightMargin - this.MinorTickWidth, tickOffsetY, this.Width - RightMargin, tickOffsetY);
            }


            String toDraw = "";

            // Integer label spacing, e.g. InnerHeight 300 with n 6 gives 50 pixels per label.
            int height = InnerHeight / tickInfo.n;
            Rectangle r = new Rectangle(0, 0, LeftMargin, height-2);
            sf.Alignment = StringAlignment.Far;

            // Labels start at i = 1, so the lowest value gets none. Each label sits in a
            // right-aligned box ending at the left margin.
            for(int i = 1; i < tickInfo.n; i++) {
                r.Y = Height - BottomMargin - i * height - 5;
                toDraw = tickInfo.x0.Add(tickInfo.dx.Mult(i)).ToString();
                // The origin is moved to the label anchor before the 30-degree rotation, and both
                // steps are undone in reverse order so later drawing is unaffected.
                g.TranslateTransform(r.X + r.Width, r.Y);
                g.RotateTransform(30);
                using(SolidBrush b = new SolidBrush(Clotter.FGRND))
                    g.DrawString(toDraw, smallFont, b, new Rectangle(-r.Width, 0, r.Width, r.Height), sf);
                g.RotateTransform(-30);
                g.TranslateTransform(-(r.X + r.Width), -r.Y);
            }

            Console.WriteLine("XAXIS:\n\tMIN=" + XMin + ", MAX=" + XMax + ", DIF=" + XDif);
            // The X axis is rounded in the same way as Y, and its ticks point inward from the
            // bottom and top edges.
            tickInfo = getTickVal(XMin, XMax, XDif, this.MajorTicks);
            Console.WriteLine("\tx0 = " + tickInfo.x0 + ", dx = " + tickInfo.dx + ", n = " + tickInfo.n);
            XMin = tickInfo.x0;
            XMax = XMin.Add(tickInfo.dx.Mult(tickInfo.n));
            XDif = DBNumber.Dif(XMax, XMin);

            for(int i = 0; i < tickInfo.n; i++) {
                tickOffsetX = Clotter.toPix(InnerWidth, tickInfo.x0.Add(tickInfo.dx.Mult(i)), XDif, XMin) + LeftMargin;
                g.DrawLine(p, tickOffsetX, TopMargin + InnerHeight, tickOffsetX, TopMargin + InnerHeight - TickWidth);
                g.DrawLine(p, tickOffsetX, TopMargin, tickOffsetX, TopMargin + TickWidth);
            }

            for(int i = 0; i < (tickInfo.n * this.MinorTicks); i++) {
                tickOffsetX = Clotter.toPix(InnerWidth, tickInfo.x0.Add(tickInfo.dx.Div(MinorTicks).Mult(i)), XDif, XMin) + LeftMargin;
                g.DrawLine(p, tickOffsetX, TopMargin + InnerHeight, tickOffsetX, TopMargin + InnerHeight - MinorTickWidth);
                g.DrawLine(p, tickOffsetX, TopMargin, tickOffsetX, TopMargin + MinorTickWidth);
            }

            height = InnerWidth / tickInfo.n;
            r = new Rectangle(0, Height - BottomMargin + 1, InnerWidth / tickInfo.n, BottomMargin);
            p.Color = FGRND;

            sf.Alignment = StringAlignment.Near;

            // X labels are left-aligned at each tick position just below the frame and rotated 30
            // degrees around that point.
            for(int i = 1; i < tickInfo.n; i++) {
                r.X = Clotter.toPix(InnerWidth, tickInfo.x0.Add(tickInfo.dx.Mult(i)), XDif, XMin) + LeftMargin;
                toDraw = "" + (tickInfo.dx.Mult(i)).Add(tickInfo.x0);
                g.TranslateTransform(r.X, r.Y);
                g.RotateTransform(30);
                g.DrawString(toDraw, smallFont, p.Brush, 0, 0, sf);
                g.RotateTransform(-30);
                g.TranslateTransform(-r.X, -r.Y);

            }
            smallFont.Dispose();

            return null;
        }


        /// <summary>
        /// Chooses a tick grid covering min..max with about ticks steps. The step is 1, 2, 5 or 10
        /// times a power of ten, and x0 is at or below min. Example: min 0.3, max 9.7, dif 9.4,
        /// ticks 5 gives ddx 1.88 and mult 0. That picks d 2 and dx 2, then x0 = 2 * round(0.15) =
        /// 0 and n = round(9.7 / 2) = 5, so the axis becomes 0..10.
        /// </summary>
        private static TickVal getTickVal(DBNumber min, DBNumber max, DBNumber dif, int ticks) {
            DBNumber x0 = min;
            DBNumber dx = DBNumberFactory.Object2DBNumber(-1);
            // An integer span smaller than the tick count gets one tick per unit, e.g. min 3 and
            // dif 4 with 10 ticks gives x0 3, dx 1, n 4.
            if(dif is DBInt && ticks > (long)dif) {
                TickVal t = new TickVal();
                t.x0 = min; t.dx = new DBInt(1); t.n = (int)(long)dif;
                return t;
            }

            DBNumber ddx = dif.Div(ticks);
            Double dblddx = (Double)ddx;
            long mult = 0;

            int n = ticks;
            bool reg = true;

            // A zero step yields x0 0, step min and two steps, i.e. the range 0..2*min.
            if(ddx.CompareTo(0) == 0) {
                // all data points are sit on a vertical line
                TickVal t = new TickVal();
                t.x0 = (DBNumber)((Double)((long)min - (long)min));
                t.n = 2;
                t.dx = min;
                return t;
            }

            // Scales ddx into [1, 10] by powers of ten, recording the exponent in mult, e.g. 188
            // becomes 1.88 with mult 2.
            if(ddx.GT(10)) {
                while(dblddx > 10) {
                    dblddx = dblddx / 10;
                    mult++;
                }
            }
            else if(ddx.LT(1)) {
                while(dblddx < 1) {
                    dblddx = dblddx * 10;
                    mult--;
                }
            }
            else if(ddx.LT(0)) {
                reg = false;
            }
            

            Double d;
            // Rounds the scaled step up to the nearest of 1, 2, 5 or 10.
            if(dblddx < 1.5) d = 1;
            else if(dblddx < 3) d = 2;
            else if(dblddx < 5) d = 5;
            else d = 10;

            if(reg) {
                dx = (DBNumber)(d * Math.Pow(10, mult));
                // Integer minimums use truncating integer division here, floating ones round to
                // the nearest step.
                if(min is DBInt)
                    d = (long)min / (long)dx;
                else
                    d = Math.Round((Double)min / (Double)dx);

                x0 = (DBNumber)((Double)dx * d);

                if(min is DBInt)
                    n = int.Parse(Math.Round(((Double)((long)max - (long)x0) / (Double)dx)).ToString());
                else if(min is DBFloat)
                    n = int.Parse(Math.Round(((Double)max - (Double)x0) / (Double)dx).ToString());
            }
            try {
                // Walks x0 down one step at a time until it is not above min, adding a step to n
                // each time so the top end is kept.
                if(x0.GT(min)) {
                    while(x0.GT(min)) {
                        x0 = x0.Sub(dx);
                        n++;
                    }
                }

                // Adds steps until x0 + n*dx reaches max, so the grid always covers the data.
                if(((dx.Mult(n)).Add(x0)).LT(max)) {
                    while(((dx.Mult(n)).Add(x0)).LT(max)) {
                        n++;
                    }
                }

                TickVal t = new TickVal();
                t.x0 = x0;
                t.n = n;
                t.dx = dx;
                return t;
            }
            catch(Exception e) {
                // Rethrows with min and max appended so a failing range can be identified.
                throw new Exception(e + "\n" + min + ", " + max);
            }

        }

        /// <summary>
        /// Sets the colour's V to VMIN + VDIF * (Hits - HitMin) / HitDif, e.g. hits 7 in range
        /// 2..12 gives 0.45 + 0.55 * 0.5 = 0.725. A series whose hit counts are all equal gets full
        /// value 1.
        /// </summary>
        private void adjustColor(WebColor wc, PlotPoint pp) {
            if(pp.HitDif == 0) {
                wc.setV(1F);
            } else {
                if(pp.Hits > pp.HitMax || pp.Hits < pp.HitMin)
                    throw new Exception("Hit count out of range: " + pp.HitMin
                        + ", " + pp.HitMax + ": " + pp.Hits);
                wc.setV(VMIN + VDIF * ((float)pp.Hits - (float)pp.HitMin) / (float)pp.HitDif);
            }
        }

        /// <summary>
        /// Expects table 0 to have X in the first column, one column per series, and the hit count
        /// in the last column, named HITS. Coordinates are already in block units. Returns the
        /// number of points drawn, and legend stays null when the table has no rows.
        /// </summary>
        public int DrawPoints(DataSet dspoints, out Serie[] legend) {
            Pen p = new Pen(new SolidBrush(FGRND), 1);
            int count = 0;
            int rcount = 0;
            PlotPoint[] points = null;

            legend = null;

            foreach(DataRow dr in dspoints.Tables[0].Rows) {
                // While count is still 0 the series array and legend are rebuilt. InitRowPoints
                // scans every row for the hit ranges, and initLegend assigns colours in order.
                if(count == 0)
                    points = this.InitRowPoints(dspoints);

                // The same PlotPoint objects are reused and overwritten for each row.
                this.LoadRowPoints(points, dr, dspoints);

                if(count == 0)
                    legend = initLegend(points);

                for(int i = 0; i < points.Length; i++) {
                    // Points marked Settings.AXI_UNDEF, from a non-integer X or a null Y, are not
                    // drawn.
                    if(points[i].Y == Settings.AXI_UNDEF || points[i].X == Settings.AXI_UNDEF)
                        continue;
                    int left, top;

                    if(BlockSize == 1) {
                        left = points[i].X * BlockSize + LeftMargin;
                        top = points[i].Y * BlockSize + TopMargin;
                    } else {
                        left = points[i].X * BlockSize + LeftMargin;
                        top = points[i].Y * BlockSize + TopMargin;
                    }
                    // The series' shared WebColor is adjusted in place for each point before being
                    // read back.
                    adjustColor(legend[i].WColor, points[i]);
                    p.Color = legend[i].WColor.GetColor();
                    if(BlockSize == 1)
                        bMap.SetPixel(left, top, legend[i].WColor.GetColor());
                    else
                        g.FillRectangle(p.Brush, left, top, BlockSize, BlockSize);


                    // SCount counts the points drawn per series; count counts points, not rows.
                    legend[i].SCount++;
                    count++;
                }
                rcount++;
            }

            return count;
        }

        /// <summary>
        /// Gives each series the next colour from one ColorLine sequence, labelled with its column
        /// name.
        /// </summary>
        private static Serie[] initLegend(PlotPoint[] points) {
            Serie[] legend = new Serie[points.Length];
            int r, g, b;
            ColorLine l = new ColorLine();
            for(int i = 0; i < legend.Length; i++) {
                l.newColor(out r, out g, out b);
                legend[i] = new Serie(points[i].SeriesLabel, new WebColor(r, g, b));
            }
            return legend;
        }

        private static RectangleF point2Pixel(RectangleF src, Rectangle dest) {
            return new RectangleF(0, 0, 
                src.Width / dest.Width * 2,
                src.Height / dest.Height * 2);
        }

        private void LoadRowPoints(PlotPoint[] rst, DataRow dr, DataSet ds) {
            Object o;
            for(int i = 0; i < rst.Length; i++) {
                try {
                    // A first column that is not an int marks the point undefined and skips its Y
                    // and hits.
                    rst[i].X = (int)dr[0];
                }
                catch( InvalidCastException ) {
                    rst[i].X = Settings.AXI_UNDEF;
                    continue;
                }
                // Y comes from the column named by the series' ColumnLabel; a null value marks it
                // undefined.
                o = dr[rst[i].ColumnLabel];
                if(o is DBNull) {
                    rst[i].Y = Settings.AXI_UNDEF;
                    continue;
                }
                rst[i].Y = (int)o;
                // The hit count is read only for points with a defined Y.
                rst[i].Hits = (int)dr["HITS"];
            }
        }

        private PlotPoint[] InitRowPoints(DataSet ds) {
            // All columns except the first (X) and last (hit count) are series, e.g. X, a, b, HITS
            // gives two points.
            PlotPoint[] points = new PlotPoint[ds.Tables[0].Columns.Count - 2];
            for(int i = 0; i < points.Length; i++)
                points[i] = new PlotPoint();

            for(int i = 1; i < ds.Tables[0].Columns.Count - 1; i++) {
                points[i - 1].ColumnLabel = ds.Tables[0].Columns[i].ColumnName;
                points[i - 1].SeriesLabel = ds.Tables[0].Columns[i].ColumnName;
            }

            foreach(DataRow dr in ds.Tables[0].Rows) {
                for(int i = 1; i < ds.Tables[0].Columns.Count - 1; i++) {
                    // Hit ranges include only rows where that series has a value. A HitMin or
                    // HitMax equal to Settings.AXI_UNDEF counts as not yet set.
                    if(dr[i] is DBNull)
                        continue;
                    int hits = (int)dr[ds.Tables[0].Columns.Count - 1];
                    if(points[i - 1].HitMin == Settings.AXI_UNDEF 
                        || hits < points[i - 1].HitMin)
                        points[i - 1].HitMin = hits;
                    if(points[i - 1].HitMax == Settings.AXI_UNDEF
                        || hits > points[i - 1].HitMax)
                        points[i - 1].HitMax = hits;
                }
            }
            // HitDif is 0 when every counted row has the same hit count, which makes adjustColor
            // use full brightness.
            foreach(PlotPoint pp in points)
                pp.HitDif = Math.Abs(pp.HitMax - pp.HitMin);
            return points;
        }

    }
}
