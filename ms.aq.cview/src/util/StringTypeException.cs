namespace ms.aq.cview.util {
	using System;

	/// <summary>
	/// Thrown by common.ObjToFloat for string values instead of converting them.
	/// </summary>
	public class StringTypeException : Exception {
		public StringTypeException() {
		}
	}
}
