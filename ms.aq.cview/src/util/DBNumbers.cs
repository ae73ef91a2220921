/*
 * Represents database numbers as either DBInt (a long) or DBFloat (a double) behind DBNumber.
 * Arithmetic keeps an integer result only when both operands are integral and otherwise produces
 * DBFloat. Implicit conversions turn int and double into DBNumber through DBNumberFactory, which
 * picks the subclass from the runtime type name and calls its constructor by reflection.
 */
using System;

namespace ms.aq.cview.util 
{
	/// <summary>
	/// Every operation tests the operands with is, so a subclass other than DBInt or DBFloat
	/// reaches NotImplementedException.
	/// </summary>
	public abstract class DBNumber
	{
		public abstract long ToLong();
		public abstract double ToDouble();
		/// <summary>
		/// Converting to long calls ToLong, which throws for a DBFloat holding a fractional value.
		/// </summary>
		public static implicit operator double(DBNumber i) { return i.ToDouble(); }
		public static implicit operator long(DBNumber i) { return i.ToLong(); }
		public static implicit operator DBNumber(int i) { return DBNumberFactory.Object2DBNumber(i); }
		public static implicit operator DBNumber(double i) { return DBNumberFactory.Object2DBNumber(i); }

		/// <summary>
		/// Compares runtime type names and throws DBDifTypeException when they differ.
		/// </summary>
		protected static void checkSameType(DBNumber a, DBNumber b){ if(a.GetType().Name != b.GetType().Name) throw new DBDifTypeException(); }

		/// <summary>
		/// Returns the absolute difference. A DBInt 3 and a DBFloat 7.5 give DBFloat 4.5, because
		/// only two DBInts stay integral.
		/// </summary>
		public static DBNumber Dif(DBNumber a, DBNumber b){
			if(a is DBInt && b is DBInt) return new DBInt(Math.Abs(((long)a) - ((long)b)));
			else return new DBFloat(Math.Abs(((double)a) - ((double)b)));
		}
		public DBNumber Add(int a) { return Add((long)a); }
		public DBNumber Add(long a) { 
			if(this is DBInt) return new DBInt(((long)this) + a);
			else if(this is DBFloat) return new DBFloat(((double)this) + a);
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// A DBInt is widened here, so DBInt 2 plus 0.5 gives DBFloat 2.5.
		/// </summary>
		public DBNumber Add(double a) {
			if(this is DBInt) return new DBFloat(((double)((long)this)) + a);
			else if(this is DBFloat) return new DBFloat(((double)this) + a);
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// Dispatches on the argument's subclass, so DBInt plus DBFloat goes through the double
		/// overload and yields DBFloat.
		/// </summary>
		public DBNumber Add(DBNumber a) { 
			if(a is DBInt) return Add((long)a);
			else if(a is DBFloat) return Add((double)a);
			else throw new System.NotImplementedException();
		}
		public DBNumber Sub(int a) { return Sub((long)a); }
		public DBNumber Sub(long a) { 
			if(this is DBInt) return new DBInt(((long)this) - a);
			else if(this is DBFloat) return new DBFloat(((double)this) - a);
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// Subtraction follows the same promotion rules as Add.
		/// </summary>
		public DBNumber Sub(double a) {
			if(this is DBInt) return new DBFloat(((double)((long)this)) - a);
			else if(this is DBFloat) return new DBFloat(((double)this) - a);
			else throw new System.NotImplementedException();
		}
		public DBNumber Sub(DBNumber a) { 
			if(a is DBInt) return Sub((long)a);
			else if(a is DBFloat) return Sub((double)a);
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// Takes only integral factors, so a DBInt stays a DBInt.
		/// </summary>
		public DBNumber Mult(int a) { return Mult((long)a); }
		public DBNumber Mult(long a) { 
			if(this is DBInt) return new DBInt(((long)this) * a);
			else if(this is DBFloat) return new DBFloat(((double)this) * a);
			else throw new System.NotImplementedException();
		}
		/* always long */
		public DBNumber Div(int a) { return Div((long)a); }
		/// <summary>
		/// A DBInt uses integer division, which truncates: 7 divided by 2 gives DBInt 3, while
		/// DBFloat 7 gives 3.5. A zero divisor throws for DBInt and gives infinity or NaN for
		/// DBFloat.
		/// </summary>
		public DBNumber Div(long a) {
			if(this is DBInt) return new DBInt(((long)this) / a);
			else if(this is DBFloat) return new DBFloat(((double)this) / a);
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// Both operands must share a subclass; mixed types throw. For two DBInts, the quotient is
		/// taken exactly in long and the remainder added as a fraction: 7 and 2 give q = 3, r = 1,
		/// so the result is 3.5.
		/// </summary>
		public static double DivR(DBNumber a, DBNumber b) { 
			if(a is DBInt && b is DBInt) {
				long r;
				long q = Math.DivRem((long)a, (long)b, out r);
				return ((double)q) + (((double)r) / ((long)b));
			}
			else if(a is DBFloat && b is DBFloat) return (double)a / (double)b;
			else throw new System.NotImplementedException();
		}
		public bool GT(int a) { return GT((long)a); }
		/// <summary>
		/// For a DBFloat, the long argument is widened to double before comparing.
		/// </summary>
		public bool GT(long a) { 
			if(this is DBInt) return ((long)this) > a;
			else if(this is DBFloat) return ((double)this) > a;
			else throw new System.NotImplementedException();
		}
		public bool GT(double a) {
			if(this is DBInt) return ((long)this) > a;
			else if(this is DBFloat) return ((double)this) > a;
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// Dispatches on the argument's subclass, as Add does.
		/// </summary>
		public bool GT(DBNumber a) { 
			if(a is DBInt) return GT((long)a);
			else if(a is DBFloat) return GT((double)a);
			else throw new System.NotImplementedException();
		}
		/// <summary>
		/// LT mirrors GT with &lt; in every overload.
		/// </summary>
		public bool LT(int a) { return LT((long)a); }
		public bool LT(long a) { 
			if(this is DBInt) return ((long)this) < a;
			else if(this is DBFloat) return ((double)this) < a;
			else throw new System.NotImplementedException();
		}
		public bool LT(double a) {
			if(this is DBInt) return ((long)this) < a;
			else if(this is DBFloat) return ((double)this) < a;
			else throw new System.NotImplementedException();
		}
		public bool LT(DBNumber a) { 
			if(a is DBInt) return LT((long)a);
			else if(a is DBFloat) return LT((double)a);
			else throw new System.NotImplementedException();
		}
		public int CompareTo(int a) { return CompareTo((long)a); }
		/// <summary>
		/// Returns the sign given by long or double CompareTo and accepts only integral arguments.
		/// </summary>
		public int CompareTo(long a) { 
			if(this is DBInt) return ((long)this).CompareTo(a);
			else if(this is DBFloat) return ((double)this).CompareTo((double)a);
			else throw new System.NotImplementedException();
		}
	}
	public class DBDifTypeException : Exception { public DBDifTypeException() : base() { } }
	[Serializable]
	public class DBInt : DBNumber {
		private long val;
		public DBInt(long i) { val = i; }
		public static implicit operator DBInt(long i) { return new DBInt(i); }
		public static implicit operator long(DBInt i) { return i.val; }
		public override string ToString()	{ return val.ToString(); }
		public override long ToLong() { return val; }
		public override double ToDouble() { return (double)val; }
	}
	[Serializable]
	public class DBFloat : DBNumber {
		private double val;
		public DBFloat(double i) { val = i; }
		public static implicit operator DBFloat(double i) { return new DBFloat(i); }
		public static implicit operator double(DBFloat i) { return i.val; }
		public override string ToString()	{ return val.ToString(); }
		/// <summary>
		/// Only whole values convert: 3.0 returns 3, while 3.5 writes a console message and throws
		/// OverflowException.
		/// </summary>
		public override long ToLong() { double rval = Math.Floor(val); if(val == rval) return (long)val;
			else { Console.WriteLine("this number, " + val + ", is not a long"); throw new System.OverflowException(); } }
		public override double ToDouble() { return val; }
	}
	public abstract class DBNumberFactory
	{
		/// <summary>
		/// Calls the constructor whose single parameter matches o's runtime type and passes o to
		/// it. A null o throws on GetType.
		/// </summary>
		public static DBNumber Object2DBNumber(object o) {
			Type rinst = Type2DBNumber(o.GetType());
			return (DBNumber)rinst.GetConstructor(new System.Type[]{o.GetType()}).Invoke(new object[]{o});
		}
		public static Type Type2DBNumber(Type type){
			// Matches on the simple type name. Unsigned types, Decimal and all others throw.
			switch(type.Name){
				case "Double": case "Float": case "Single": return typeof(DBFloat);
				case "Byte": case "Int16": case "Int32": case "Int64":	return typeof(DBInt);
				default: throw new Exception(type.Name + " has no corresponding DBNumber type");
			}
		}
	}

}
