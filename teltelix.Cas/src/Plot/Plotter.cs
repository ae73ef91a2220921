/*
 * Plots two numeric columns of a SQL Server query as a scatter chart in a PNG image. PlotTable
 * opens one connection and runs an aggregate form of the query to find the x and y ranges. It then
 * draws the frame, ticks, labels and title, and finally streams the query rows as one-pixel
 * squares. DrawTicks widens the four bound fields outward to whole tick steps, and drawPoints maps
 * points with those widened bounds, so the canvas must be drawn before the points. Every region is
 * drawn through BeginContainer, which maps data coordinates onto a pixel rectangle.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Text.RegularExpressions;


namespace teltelix.Cas.Plot {
    /// <summary>
    /// Axis division from getTickVal: the axis starts at x0 and runs n steps of dx, ending at x0 +
    /// dx * n.
    /// </summary>
    public class TickVal {
        public double x0;
        public double dx;
        public int n;
    }

    public class Plotter
    {
        /// <summary>
        /// Column names of x-axis values in blank plot. 
        /// </summary>
        public const string X_COL = "xcol";
        /// <summary>
        /// Column names of y-axis values in blank plot. 
        /// </summary>
        public const string Y_COL = "ycol";
        /// <summary>
        /// Column name for xmin.
        /// </summary>
        public const string X_MIN = "xmin";
        /// <summary>
        /// Column name for xmax.
        /// </summary>
        public const string X_MAX = "xmax";
        /// <summary>
        /// Column name for ymin.
        /// </summary>
        public const string Y_MIN = "ymin"; 
        /// <summary>
        /// Column name for ymax.
        /// </summary>
        public const string Y_MAX = "ymax";
        /// <summary>
        /// Dimensions of blank plot.
        /// </summary>
        public const int WIDTH = 800, TOP_M = 50, BOTTOM_M = 70, LEFT_M = 70, RIGHT_M = 20;
        /// <summary>
        /// Number of major ticks per axis.
        /// </summary>
        public const int MAJOR_TICKS = 15, MINOR_TICKS = 6;
        /// <summary>
        /// Size of major tick (minor will be half of major).
        /// </summary>
        public const int TICK_WIDTH = 5;
        public int HEIGHT = WIDTH; // set later on in code from bounds of x and y axes to keep proportion. 
        /// <summary>
        /// When true, initBoundaries recomputes HEIGHT from the data ranges before the bitmap is
        /// created; when false the image stays 800 by 800.
        /// </summary>
        public bool PRESERVE_PROPORTION = false;
        
        /// <summary>
        /// Created by initConnection on each PlotTable call and shared by initBoundaries and
        /// drawPoints; PlotTable closes its connection when done.
        /// </summary>
        SqlCommand com;
        
        
        string cstring,table,xcol,ycol,qry;
        /// <summary>
        /// Set to the raw column minimum and maximum by initBoundaries, then widened by DrawTicks
        /// to whole tick steps, which drawPoints uses for its mapping.
        /// </summary>
        float ymin,xmin,ymax,xmax;


        /// <summary>
        /// Create a plotter object. This object can only plot to a Stream or to an image file. Graphics objects are not exposed to the api.
        /// </summary>
        /// <param name="cstring_"> SQL server connection string. Must have read permissions. </param>
        /// <param name="table_"> table over which points should be plotted </param>
        /// <param name="xcol_"> column of points to be plotted along x-axis. </param>
        /// <param name="ycol_"> column of points to be plotted along y-axis. </param>
        /// <param name="qry_"> a query that returns a column for each of the above columns. This column must be named xcol and ycol. Use this to represent a column using an equation or an aliased name, i.e. "select length as xcol ...". Can also use this query to sample values from one or two dimensional space, i.e. "select width as xcol, length as ycol, type as cat ...". </param>
        public Plotter(string cstring_, string table_, string xcol_, string ycol_, string qry_) {
            cstring = cstring_;
            table = (table_);
            xcol = xcol_;
            ycol = ycol_;
            // With no query, a default one aliases the two columns to xcol and ycol; a supplied
            // query must itself return columns named exactly xcol and ycol and contain the words
            // select and from, since initBoundaries rewrites the text between them.
            qry = (qry_ == null) ? "select " + xcol + " as xcol," + ycol + " as ycol from " + table : qry_.Trim();
        }

        public Stream PlotTable() {
            initConnection();

            try {
                // Bounds must be read before the bitmap is created, because initBoundaries may
                // change HEIGHT.
                initBoundaries();
                using (Bitmap canvas = new Bitmap(WIDTH, HEIGHT))
                using (Graphics g = System.Drawing.Graphics.FromImage(canvas)) {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    drawCanvas(g);
                    drawPoints(g);

                    // The returned stream is rewound and belongs to the caller; the bitmap and
                    // graphics are disposed as the using blocks exit.
                    return saveToStream(canvas);
                }
            }finally{
                com.Connection.Close();
                com.Connection.Dispose();
            }
        }

        public void PlotAndSaveTable(string path2Save) {

            // Copies the PNG byte by byte into a new or overwritten file; errors while closing
            // either stream are swallowed so that both closes are attempted.
            Stream imgstream = PlotTable();
            FileStream imgfile = File.Create(path2Save);

            try {
                int imgchar = imgstream.ReadByte();
                while (imgchar != -1) {
                    imgfile.WriteByte((byte)imgchar);
                    imgchar = imgstream.ReadByte();
                }
            } finally {
                try {
                    imgstream.Close();
                } catch {}
                try {
                    imgfile.Close();
                } catch {}
            }
        }

        /// <summary>
        /// Draws minor and major tick marks for both axis's. 
        /// </summary>
        /// <param name="g"> a graphics object to paint on. </param>
        private void DrawTicks(Graphics g) {
            Pen p = new Pen(new SolidBrush(Color.Black), 1);
            // 710 is WIDTH - LEFT_M - RIGHT_M (800 - 70 - 20), and the frame height is HEIGHT less
            // 120 pixels of margins, 680 at the default size.
            g.DrawRectangle(p, new Rectangle(LEFT_M, TOP_M, 710, HEIGHT - TOP_M - BOTTOM_M));
            
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            Font f = new Font("Arial", 8f);

            TickVal tv = getTickVal(ymin,ymax,MAJOR_TICKS);
            ymin = (float)tv.x0;
            // Widens the y bounds to whole tick steps; for example, a 0 to 100 range gives x0 = 0,
            // dx = 10, n = 10, so ymax stays 100.
            ymax = (float)(tv.x0 + tv.dx * tv.n);
            // Spans 0 to TICK_WIDTH across and ymin to ymax down, so tick positions below can be
            // given in data units.
            RectangleF rf = new RectangleF(0,ymin, TICK_WIDTH, ymax - ymin);

            Rectangle r = new Rectangle(LEFT_M + 1,TOP_M , TICK_WIDTH, HEIGHT - TOP_M - BOTTOM_M);
            GraphicsContainer container = BeginContainer(g, r, rf);
            
            // Major ticks fall at each dx step, starting one step past x0 so that none is drawn on
            // the frame corner.
            double y = tv.x0 + tv.dx;
            while(y < ymax) {
                g.DrawLine(p, 0, (float)y, TICK_WIDTH, (float)y);
                y += tv.dx;
            }
            // Minor ticks fall every sixth of a major step and are half as long, since TICK_WIDTH
            // / 2 is 2 in integer division.
            y = tv.x0 + tv.dx / 6;
            while (y < ymax) {
                g.DrawLine(p, 0, (float)y, TICK_WIDTH/2, (float)y);
                y += tv.dx / 6;
            }
            
            // Returns to pixel coordinates so that the labels below are placed in pixels.
            g.EndContainer(container);
            
            // Pixels per major step: dx = 10 over a 0 to 100 range with 680 pixels of plot height
            // gives 68.
            double textHeight = tv.dx * ((double)HEIGHT - TOP_M-BOTTOM_M) / (ymax - ymin);
            RectangleF layout = new RectangleF(0, 0, LEFT_M, (float)textHeight * 2);

            for (int yy = 1; yy < tv.n; yy++) {
                // Label yy sits yy steps up from the bottom margin, raised 5 pixels; it is
                // centered across the 70-pixel left margin.
                layout.Y = (float)(HEIGHT - textHeight * yy - BOTTOM_M - 5);
                g.DrawString((tv.x0+tv.dx*yy).ToString(),f, p.Brush,layout,sf);
            }

            // same drill but with on the right sight with different tick mark layout.
            r = new Rectangle(710 + LEFT_M - TICK_WIDTH, TOP_M, TICK_WIDTH, HEIGHT - TOP_M - BOTTOM_M);
            // The right strip starts at 775 (710 + 70 - 5), so its ticks end on the right frame
            // edge, and its minor ticks run from x = 5 back to 2 to hug that edge.
            container = BeginContainer(g, r, rf);
            y = tv.x0 + tv.dx;
            while(y < ymax) {
                g.DrawLine(p, 0,(float)y, TICK_WIDTH,(float)y);
                y += tv.dx;
            }
            y = tv.x0 + tv.dx / 6;
            while (y < ymax)
            {
                g.DrawLine(p, TICK_WIDTH,(float)y, TICK_WIDTH/2,(float)y);
                y += tv.dx / 6;
            }
            g.EndContainer(container);
            /////////////////// then do the x-axis
            tv = getTickVal(xmin, xmax, MAJOR_TICKS);
            // The same widening is applied to x; after the next lines xmax ends as x0 + dx * n.
            xmin = (float)tv.x0;
            xmax = (float)(tv.x0 + tv.dx * tv.n);
            xmax = (float)(tv.dx * tv.n);
            double dx = tv.x0 + tv.dx * tv.n;
            xmax = (float)dx;
            rf = new RectangleF(xmin, 0, xmax - xmin, TICK_WIDTH);

            // The bottom strip lies just above the bottom frame edge, and its minor ticks run from
            // y = 5 up to 2 so that they rise from that edge.
            r = new Rectangle(LEFT_M, HEIGHT - BOTTOM_M - TICK_WIDTH, 710, TICK_WIDTH);
            container = BeginContainer(g, r, rf);
            dx = tv.x0 + tv.dx;
            while (dx < xmax) {
                g.DrawLine(p, (float)dx, 0, (float)dx, TICK_WIDTH);
                dx += tv.dx;
            }
            dx = tv.x0 + tv.dx/6;
            while (dx < xmax) {
                g.DrawLine(p, (float)dx, TICK_WIDTH, (float)dx, TICK_WIDTH/2);
                dx += tv.dx/6;
            }
            g.EndContainer(container);

            // Here textHeight means pixels per x step, for example 71 for dx = 10 over 0 to 100
            // across 710 pixels.
            textHeight = tv.dx * ((double)WIDTH - LEFT_M - RIGHT_M) / (xmax - xmin);
            layout = new RectangleF(0, (float)(HEIGHT - BOTTOM_M + 2), (float)textHeight * 2, BOTTOM_M);

            for (int xx = 1; xx < tv.n; xx++) {
                // The box spans from step xx - 1 to step xx + 1, so centered text sits under tick
                // xx: with 71-pixel steps, label 2 is centered at 70 + 142 + 1.
                layout.X = (float)(LEFT_M + (xx - 1) * textHeight + 1);
                g.DrawString((tv.x0 + tv.dx * xx).ToString(), new Font("Arial", 8f), p.Brush, layout, sf);
            }

            rf = new RectangleF(xmin, 0, xmax - xmin, TICK_WIDTH);
            // The top strip lies one pixel below the frame, and its ticks hang down from it.
            r = new Rectangle(LEFT_M, TOP_M + 1, 710, TICK_WIDTH);
            container = BeginContainer(g, r, rf);
            dx = tv.x0 + tv.dx;
            while (dx < xmax) {
                g.DrawLine(p, (float)dx, 0, (float)dx, TICK_WIDTH);
                dx += tv.dx;
            }
            dx = tv.x0 + tv.dx/6;
            while (dx < xmax) {
                g.DrawLine(p, (float)dx, 0, (float)dx, TICK_WIDTH/2);
                dx += tv.dx/6;
            }
            g.EndContainer(container);
        }

        private void drawPoints(Graphics g) {
            string q = (qry == null) ? "select " + xcol + " as xcol," + ycol + " as ycol from " + table : qry;
            
            com.CommandText = q;
            SqlDataReader r = com.ExecuteReader();
            // The widened data bounds map onto a plot area one pixel smaller than the frame in
            // each dimension.
            RectangleF rf = new RectangleF(xmin, ymin, xmax - xmin, ymax - ymin);
            Rectangle re = new Rectangle(LEFT_M,TOP_M,709,HEIGHT-TOP_M-BOTTOM_M-1);
            GraphicsContainer container = BeginContainer(g, re, rf);
            long count = 0;
            // One pixel in data units, used as both pen width and marker size so that each point
            // is drawn about one pixel square.
            RectangleF trans = point2Pixel(rf,re);
            try {
                float x = 1, y = 1;
                DataTable schema = r.GetSchemaTable();
                Pen p = new Pen(new SolidBrush(Color.Black), trans.Width);
                while (true) {
                    
                    try {
                        if (!r.Read())
                            break;
                        // a row without both values has no point, but counts as read
                        if (r.IsDBNull(r.GetOrdinal(X_COL)) || r.IsDBNull(r.GetOrdinal(Y_COL))) {
                            count++;
                            continue;
                        }
                        // Columns are matched by exact name, so only xcol and ycol set x and y;
                        // any other column name is written to the console.
                        for (int i = 0; i < r.FieldCount; i++) {
                            switch (r.GetName(i)) {
                                case X_COL:
                                    x = (float.Parse(r.GetValue(i).ToString()));
                                    break;
                                case Y_COL:
                                    y = (float.Parse(r.GetValue(i).ToString()));
                                    break;
                                default: Console.WriteLine(r.GetName(i));
                                    break;
                            }
                        }
                        trans.X = x;
                        // Image y grows downward, so y is mirrored within the bounds: with ymin 0
                        // and ymax 100, y = 30 is drawn at 70.
                        trans.Y = ymin + -y + ymax;
                        g.DrawRectangle(p,trans.X,trans.Y,trans.Width,trans.Height);
                        // Counts every row consumed, including null rows, so that a restart can
                        // skip exactly that many.
                        count++;
                    } catch (SqlException exc) {
                        // On a SQL error the reader is closed and awaited, then the connection is
                        // dropped, left for 30 seconds and reopened.
                        Console.WriteLine(exc.Message);
                        r.Close();
                        while (!r.IsClosed) {
                            System.Threading.Thread.Sleep(1000);
                        }
                        com.Connection.Close();
                        System.Threading.Thread.Sleep(30000);
                        com.Connection.Open();
                        // read the query again, past the rows already drawn
                        com.CommandText = q;
                        r = com.ExecuteReader();
                        // The loop body is empty because Read alone advances; it stops early if
                        // the new result has fewer rows.
                        for (long skip = 0; skip < count && r.Read(); skip++) { }
                    }

                }
                g.EndContainer(container);

            } finally {
                // The reader is closed even when drawing fails, while the connection is left for
                // PlotTable to close.
                r.Close();
            }
        }



        /// <summary>
        /// A container that maps src onto dst, as Graphics.BeginContainer(dst, src, GraphicsUnit.Pixel) does where
        /// GDI+ applies that mapping (Mono's libgdiplus leaves it out).
        /// </summary>
        private static GraphicsContainer BeginContainer(Graphics g, RectangleF dst, RectangleF src) {
            // Saves state so that EndContainer drops these transforms. Points take the transforms
            // last-added first: subtract the src origin, scale by the size ratio, then move to the
            // dst origin. For example, with dst x 70 and width 710 and src x 0 and width 100, x =
            // 50 lands at 70 + 50 * 7.1 = 425.
            GraphicsContainer container = g.BeginContainer();
            g.TranslateTransform(dst.X, dst.Y);
            g.ScaleTransform(dst.Width / src.Width, dst.Height / src.Height);
            g.TranslateTransform(-src.X, -src.Y);
            return container;
        }

        private RectangleF point2Pixel(RectangleF src, Rectangle dest) {
            // The size of one destination pixel in source units: a 0 to 100 range over 709 pixels
            // gives about 0.141. The position is left at zero for the caller to fill.
            return new RectangleF(0, 0, src.Width / dest.Width, src.Height / dest.Height);
        }





  

        private Stream saveToStream(Bitmap bMap) {
            MemoryStream ms = new MemoryStream();
            // Rewinds after writing so that the caller reads from the first byte.
            bMap.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            return ms;

        }


        private void initConnection() {
            com = new SqlCommand();

            com.Connection = new SqlConnection(cstring);
            // Allows 300 seconds per command, for both the aggregate query and the point query.
            com.CommandTimeout = 300;
            com.Connection.Open();
        }

        private void initBoundaries() {
            // Aggregates over the raw column names, aliased to the bound names read below.
            string mx = "select min(" + xcol + ") as " + X_MIN + ", max(" + xcol + ") as " + X_MAX + ", "
            + "min(" + ycol + ") as " + Y_MIN + ", max(" + ycol + ") as " + Y_MAX + " ";
            int sql_start = Regex.Match(qry, @"\bfrom\b", RegexOptions.IgnoreCase).Index;
            int select = qry.IndexOf("select", StringComparison.OrdinalIgnoreCase);

            // The text from select up to the character before the first whole word from is
            // replaced; for example, select a as xcol,b as ycol from t becomes select min(a) as
            // xmin, max(a) as xmax, min(b) as ymin, max(b) as ymax  from t.
            mx = qry.Replace(qry.Substring(select, sql_start - select - 1),mx);
            Console.WriteLine(mx);
            Console.WriteLine("^^^^^^^^^^^");
            SqlDataAdapter da = new SqlDataAdapter(com);
            com.CommandText = mx;
            DataSet ds = new DataSet();
            // Fill runs on com's open connection, and the one result row holds the four bounds,
            // parsed from their string form.
            da.Fill(ds);
            ymin = float.Parse(ds.Tables[0].Rows[0][Y_MIN].ToString());
            xmin = float.Parse(ds.Tables[0].Rows[0][X_MIN].ToString());
            ymax = float.Parse(ds.Tables[0].Rows[0][Y_MAX].ToString());
            xmax = float.Parse(ds.Tables[0].Rows[0][X_MAX].ToString());
            // Keeps data units square in the image: an x range of 100 and a y range of 50 give
            // HEIGHT = 400.
            if (PRESERVE_PROPORTION) HEIGHT = (int)(WIDTH * (ymax - ymin) / (xmax - xmin));
        }

        private void drawCanvas(Graphics g) {
            // A white background covers the whole image, then the ticks are drawn, then a title
            // made of the two column names is centered in the top margin.
            g.FillRectangle(new SolidBrush(Color.White), 0, 0, WIDTH, HEIGHT);

            DrawTicks(g);
            
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            Font f = new Font("Arial", 14f, FontStyle.Bold);
            g.DrawString("'" + xcol + "' vs '" + ycol + "'", f, new SolidBrush(Color.Black), new RectangleF(0, 0, WIDTH, TOP_M), sf);
        }



        /// <summary>
        /// Picks round tick steps. The raw step (max - min) / ticks is scaled by powers of ten to
        /// lie between 1 and 10, rounded to 1, 2, 5 or 10, then scaled back to dx. x0 is min
        /// rounded to a multiple of dx, and n is raised until x0 + dx * n reaches max.
        /// </summary>
        public TickVal getTickVal(double min, double max, int ticks) {
            double x0 = min;
            double dx = -1;
            double range = (max - min) / ticks;

            double range2 = range;
            int pow = 0;
            int n = ticks;
            bool use_p = true;
            // Equal min and max leave no step to divide, so the plot is refused.
            if (range == 0) {
                throw new Exception("Cannot plot columns without a range of values");
            }
            // For example, min 0 and max 100 with 15 ticks give a range of about 6.67, which needs
            // no scaling (pow 0), so the step rounds to 10.
            if (range > 10) {
                while (range2 > 10) {
                    range2 /= 10;
                    pow++;
                }
            } else if (range < 1) {
                while (range2 < 1) {
                    range2 *= 10;
                    pow--;
                }
            } else if (range <= 0) {
                use_p = false;
            }
            double tick = 0;
            if (range2 < 1.5)
                tick = 1;
            else if (range2 < 3)
                tick = 2;
            else if (range2 < 5)
                tick = 5;
            else
                tick = 10;
            
            if (use_p) {
                dx = tick * Math.Pow(10, pow);
                // Math.Round sends halves to even, so x0 may land above min: with min 3 and dx 2,
                // round(1.5) = 2 gives x0 = 4, which the check below moves down to 2.
                tick = Math.Round(min / dx);
                x0 = dx * tick;
                n = int.Parse(Math.Round((max - x0) / dx).ToString());
            }

            if (x0 > min) {
                x0 -= dx;
                n++;
            }
            // Rounding n down can leave the last tick short of max, so one more step is added to
            // cover it.
            if (x0 + dx*n < max) {
                n++;
            }
            return new TickVal() { x0 = x0, n = n, dx = dx};
        }
    }
}
