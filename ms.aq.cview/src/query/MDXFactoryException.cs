/*
 * An exception that carries only a message, passed on to the base Exception.
 */
namespace ms.aq.cview.query {
	using System;	

	public class MDXFactoryException : Exception {
		public MDXFactoryException(string s) : base(s) {
		}
	}
}
