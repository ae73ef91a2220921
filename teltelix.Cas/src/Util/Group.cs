/*
 * Public fields describing one group, plus a UserIsMember flag, with only a default constructor.
 */
using System.Xml.Serialization;

namespace teltelix.Cas.Util
{
	public class Group
	{
		public string Name;
		public string Description;
		public string AdminID;
		public long Owner;
		public long GID;
		public bool UserIsMember;

		public Group()
		{
		}
	}
}
