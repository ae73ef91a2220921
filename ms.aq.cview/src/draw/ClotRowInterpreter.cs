/*
 * Contract for binding an IDataReader, allocating a row's PlotPoint array, then filling it and
 * reporting a range label.
 */
using System.Data;

namespace ms.aq.cview.draw 
{
	public interface ClotRowInterpreter
	{
		void SetReader(IDataReader reader_);
		PlotPoint[] InitRowPoints();
		void LoadRowPoints(PlotPoint[] points, int rangeCnt, out string rangeLabel);
	}
}
