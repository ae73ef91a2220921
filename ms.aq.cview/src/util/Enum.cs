/*
 * Enumerations for aggregate functions, axis roles, P2 prefix kinds used by
 * PrefixDecoder.BuildP2Prefix, and dimension and hierarchy kinds.
 */
namespace ms.aq.cview.util 
{
	public enum AggregateFunctions	{	Avg,
										Min, 
										Max, 
										Sum, 
										Count	};
	public enum AxisTypeB			{	Independent, 
										Dependent, 
										Condition	};

	public enum P2PrefixType		{	Container, 
										Selection, 
										Constraint, 
										Relationship	};
	public enum VDType				{	SHALLOW,
										DEEP,
										MEASURE			};
	public enum VHType				{	SHALLOW,
										DEEP			};
}
