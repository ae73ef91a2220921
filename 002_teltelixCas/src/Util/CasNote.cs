namespace teltelix.Cas.Util
{	
	using System;

	/// <summary>
	/// A note attached to a database object, with its author's id and date.
	/// </summary>
	public class CasNote
	{
		public DateTime Date;
		public long Author;
		public string Note;
		public CasDBObj Object;
	}

	public class CasDBObj
	{
		public Server Server;
		public CasDBObjType DBType;
		public string Name;
	}
}
