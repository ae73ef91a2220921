/*
 * Holds one chart point: series and column labels plus integer position and hit counts, each
 * starting at Settings.AXI_UNDEF until a loader sets it.
 */
namespace ms.aq.cview.draw {
	using ms.aq.cview.util;

	public class PlotPoint {
		public string SeriesLabel;
		public string ColumnLabel;
		public int HitMin=Settings.AXI_UNDEF;
		public int HitMax=Settings.AXI_UNDEF;
		public int HitDif=Settings.AXI_UNDEF;
		public int Hits=Settings.AXI_UNDEF;
		public int X=Settings.AXI_UNDEF;
		public int Y=Settings.AXI_UNDEF;
	}
}
