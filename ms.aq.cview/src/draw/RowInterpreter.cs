/*
 * Turns the reader's current row into plot points: an XDIM_ column sets the X of every point, and
 * each other column, in order, sets one point's Y and, once, its series label.
 */
namespace ms.aq.cview.draw {
	using System;
	using System.Data;
	using ms.aq.cview.util;

	public class RowInterpreter : ClotRowInterpreter {
		private IDataReader reader;
		private int read;

		public void SetReader(IDataReader reader_)  {
			reader = reader_;
			read=0;
		}

		/// <summary>
		/// Leaves one point per column except the single XDIM_ column; entries stay null until
		/// LoadRowPoints creates them.
		/// </summary>
		public PlotPoint[] InitRowPoints() {
			return new PlotPoint[reader.FieldCount-1];
		}

		/// <summary>
		/// The reader must already sit on a row; the (int) casts need Int32 values, and points are
		/// only created by an XDIM_ column in the first loop.
		/// </summary>
		public void LoadRowPoints(PlotPoint[] rst, int rangeCnt, out string rangeLabel) {
			string names="";
			rangeLabel=null;
			for(int i=0; i<reader.FieldCount; i++) {
				names += "'"+reader.GetName(i)+"',";
				if(reader.GetName(i).StartsWith("XDIM_")) {
					for(int z = 0; z<rst.Length; z++) {
						if(rst[z]==null) rst[z]=new PlotPoint();
						rst[z].X = (int)reader.GetValue(i);
					}
				}
			}
			// skipC drops by one per XDIM_ column so later columns shift left: with XDIM_a,
			// YDIM_b_1, YDIM_c_2, YDIM_b_1 fills point 0.
			int skipC=0;
			for(int i=0;i<reader.FieldCount; i++) {
				if(reader.GetName(i).StartsWith("XDIM_")) {skipC--;continue;}
				if(rst[i+skipC].SeriesLabel==null) rst[i+skipC].SeriesLabel = reader.GetName(i);
				rst[i+skipC].Y = (int)reader.GetValue(i);
			}
			read++;
		}
	}
}
