/*
 * Reduction actions for an SSYacc LR parser of the query language, turning each reduced grammar
 * rule into part of a net.taltaza.adql object tree. The engine calls reduce with a production
 * number, and the matching case reads values already built for that rule's right-hand side, either
 * objects through reducedNode or token text through elem. It wraps the new value in an
 * ADQLYaccStackElement to go back on the stack. Lists grow by copying into a new array one slot
 * longer, and region text is handed to a separate RegionParser. The root reduction stores its node
 * in m_obRoot, which ParseResult exposes once parsing has finished.
 */
using System;
using SSVParseLib;
using net.taltaza.adql;

/// <summary>
/// Semantic actions for the query grammar: each reduce call builds one node of the net.taltaza.adql
/// object tree from the nodes already built for the right-hand side of the rule, and hands it back
/// up the parse stack.
/// </summary>
internal class ADQLYaccClass : SSYacc
{
	/// <summary>
	/// Production numbers for the switch in reduce. Their values must equal the q_prod numbers the
	/// engine passes, so the constant names (which skip P1, P65 and P66 and mix P and p) say
	/// nothing about the values. Only the values matter, and they run 1 to 95 without gaps.
	/// </summary>
	public const int ADQLYaccProdP2 = 1;
	public const int ADQLYaccProdP3 = 2;
	public const int ADQLYaccProdP4 = 3;
	public const int ADQLYaccProdP5 = 4;
	public const int ADQLYaccProdP6 = 5;
	public const int ADQLYaccProdP7 = 6;
	public const int ADQLYaccProdP8 = 7;
	public const int ADQLYaccProdP9 = 8;
	public const int ADQLYaccProdP10 = 9;
	public const int ADQLYaccProdP11 = 10;
	public const int ADQLYaccProdP11a = 11;
	public const int ADQLYaccProdP11b = 12;
	public const int ADQLYaccProdP11c = 13;
	public const int ADQLYaccProdp11d = 14;
	public const int ADQLYaccProdP12 = 15;
	public const int ADQLYaccProdP13 = 16;
	public const int ADQLYaccProdP14 = 17;
	public const int ADQLYaccProdP15 = 18;
	public const int ADQLYaccProdP16 = 19;
	public const int ADQLYaccProdP17 = 20;
	public const int ADQLYaccProdP18 = 21;
	public const int ADQLYaccProdP19 = 22;
	public const int ADQLYaccProdP20 = 23;
	public const int ADQLYaccProdP21 = 24;
	public const int ADQLYaccProdP22 = 25;
	public const int ADQLYaccProdP23 = 26;
	public const int ADQLYaccProdP24 = 27;
	public const int ADQLYaccProdP25 = 28;
	public const int ADQLYaccProdP26 = 29;
	public const int ADQLYaccProdP27 = 30;
	public const int ADQLYaccProdP28 = 31;
	public const int ADQLYaccProdP29 = 32;
	public const int ADQLYaccProdP30 = 33;
	public const int ADQLYaccProdP31 = 34;
	public const int ADQLYaccProdP32 = 35;
	public const int ADQLYaccProdP33 = 36;
	public const int ADQLYaccProdP34 = 37;
	public const int ADQLYaccProdP35 = 38;
	public const int ADQLYaccProdP36 = 39;
	public const int ADQLYaccProdP37 = 40;
	public const int ADQLYaccProdP38 = 41;
	public const int ADQLYaccProdP39 = 42;
	public const int ADQLYaccProdP40 = 43;
	public const int ADQLYaccProdP41 = 44;
	public const int ADQLYaccProdP42 = 45;
	public const int ADQLYaccProdP43 = 46;
	public const int ADQLYaccProdP44 = 47;
	public const int ADQLYaccProdP45 = 48;
	public const int ADQLYaccProdP46 = 49;
	public const int ADQLYaccProdP47 = 50;
	public const int ADQLYaccProdP48 = 51;
	public const int ADQLYaccProdP49 = 52;
	public const int ADQLYaccProdP50 = 53;
	public const int ADQLYaccProdP51 = 54;
	public const int ADQLYaccProdP52 = 55;
	public const int ADQLYaccProdP53 = 56;
	public const int ADQLYaccProdP54 = 57;
	public const int ADQLYaccProdP55 = 58;
	public const int ADQLYaccProdP56 = 59;
	public const int ADQLYaccProdP57 = 60;
	public const int ADQLYaccProdP58 = 61;
	public const int ADQLYaccProdP59 = 62;
	public const int ADQLYaccProdP59b = 63;
	public const int ADQLYaccProdP59c = 64;
	public const int ADQLYaccProdP60 = 65;
	public const int ADQLYaccProdP61 = 66;
	public const int ADQLYaccProdP62 = 67;
	public const int ADQLYaccProdP63 = 68;
	public const int ADQLYaccProdP64 = 69;
	public const int ADQLYaccProdP66a = 70;
	public const int ADQLYaccProdP67 = 71;
	public const int ADQLYaccProdP68 = 72;
	public const int ADQLYaccProdP69 = 73;
	public const int ADQLYaccProdP70 = 74;
	public const int ADQLYaccProdP71 = 75;
	public const int ADQLYaccProdP71a = 76;
	public const int ADQLYaccProdP72 = 77;
	public const int ADQLYaccProdP73 = 78;
	public const int ADQLYaccProdP74 = 79;
	public const int ADQLYaccProdP75 = 80;
	public const int ADQLYaccProdP76 = 81;
	public const int ADQLYaccProdP77 = 82;
	public const int ADQLYaccProdP78 = 83;
	public const int ADQLYaccProdP79 = 84;
	public const int ADQLYaccProdp80 = 85;
	public const int ADQLYaccProdp81 = 86;
	public const int ADQLYaccProdp82 = 87;
	public const int ADQLYaccProdp83 = 88;
	public const int ADQLYaccProdp84 = 89;
	public const int ADQLYaccProdp85 = 90;
	public const int ADQLYaccProdp86 = 91;
	public const int ADQLYaccProdp87 = 92;
	public const int ADQLYaccProdp88 = 93;
	public const int ADQLYaccProdP89 = 94;
	public const int ADQLYaccProdP90 = 95;

	/// <summary>
	/// Root of the tree. Only the P2 case sets it; ParseResult reads it back.
	/// </summary>
	private object m_obRoot;
	/// <summary>
	/// Controls Trace output and is passed on to RegionParser in the P44 case, so nested region
	/// parses are traced in the same way.
	/// </summary>
	private bool m_bVerbose;

	/// <summary>
	/// Casts the stored root to selectType. The cast throws if the root reduction produced a node
	/// of any other type.
	/// </summary>
	public selectType ParseResult
	{
		get { return (selectType)m_obRoot; }
	}

	public ADQLYaccClass(SSYaccTable q_table, SSLex q_lex, bool verbose) : base(q_table, q_lex)
	{
		m_bVerbose = verbose;
	}

	/// <summary>
	/// Writes to standard output, and only when the parser was built with verbose set.
	/// </summary>
	private void Trace(string strTrace)
	{
		if (m_bVerbose)
			Console.WriteLine(strTrace);
	}

	/// <summary>
	/// Text of the terminal at right-hand-side position i, built as a new string from its lexeme's
	/// characters. It is used for names, numbers and keywords whose spelling matters.
	/// </summary>
	private string elem(int i)
	{
		return new string(elementFromProduction(i).lexeme().lexeme());
	}

	/// <summary>
	/// Value built earlier for the symbol at right-hand-side position i (zero-based, as the cases
	/// show). The cast relies on stack elements being ADQLYaccStackElement, the type that both
	/// reduce and stackElement return here.
	/// </summary>
	private object reducedNode(int i)
	{
		ADQLYaccStackElement element = (ADQLYaccStackElement)elementFromProduction(i);
		return element.Node;
	}

	/// <summary>
	/// q_size is not read; each case knows the positions of its own symbols. Cases with an empty
	/// body leave node null. A later cast of that null to a reference type gives null, so the
	/// matching field (for example OrderBy when P5 reads an empty p81 result) simply stays unset.
	/// </summary>
	public override SSYaccStackElement reduce(int q_prod, int q_size)
	{
		object node = null;

		try
		{
			switch (q_prod)
			{
			// The only case that records the root. It also passes the node up unchanged like the
			// pass-through cases.
			case ADQLYaccProdP2:
				m_obRoot = node = reducedNode(0);
				break;
			case ADQLYaccProdP3:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP4:
				node = reducedNode(0);
				break;
			// Completes the selectType already built by P12, which sits at position 4. It adds the
			// option, limit, selection list and ordering from positions 1, 2, 3 and 5. Position 0
			// is not read.
			case ADQLYaccProdP5:
			{
				selectType select = (selectType)reducedNode(4);
				select.Allow = (selectionOptionType)reducedNode(1);
				select.Restrict = (selectionLimitType)reducedNode(2);
				select.SelectionList = (selectionListType)reducedNode(3);
				select.OrderBy = (orderExpressionType)reducedNode(5);
				node = select;
				break;
			}
			case ADQLYaccProdP6:
				break;
			case ADQLYaccProdP7:
			{
				selectionOptionType option = new selectionOptionType();
				option.Option = allOrDistinctType.ALL;
				node = option;
				break;
			}
			case ADQLYaccProdP8:
			{
				selectionOptionType option = new selectionOptionType();
				option.Option = allOrDistinctType.DISTINCT;
				node = option;
				break;
			}
			// Wraps the item array from P10 or P11 in the list object.
			case ADQLYaccProdP9:
			{
				selectionListType list = new selectionListType();
				list.Item = (selectionItemType[])reducedNode(0);
				node = list;
				break;
			}
			// Starts an item list with one element; P11 then extends it.
			case ADQLYaccProdP10:
			{
				selectionItemType[] items = new selectionItemType[1];
				items[0] = (selectionItemType)reducedNode(0);
				node = items;
				break;
			}
			// Appends position 2 to the array at position 0, leaving the symbol between them
			// unread. A fresh array is made each time: three items give arrays of length 1, then
			// 2, then 3, each copying the last.
			case ADQLYaccProdP11:
			{
				selectionItemType[] oldItems = (selectionItemType[])reducedNode(0);
				int count = oldItems.Length;
				selectionItemType[] items = new selectionItemType[count + 1];
				oldItems.CopyTo(items, 0);
				items[count] = (selectionItemType)reducedNode(2);
				node = items;
				break;
			}
			// Expression at position 0, alias from position 2. The alias must be a plain string,
			// such as the one p11d yields, or the string cast throws.
			case ADQLYaccProdP11a:
			{
				aliasSelectionItemType alias = new aliasSelectionItemType();
				alias.Expr = (scalarExpressionType)reducedNode(0);
				alias.AliasName = (string)reducedNode(2);
				node = alias;
				break;
			}
			case ADQLYaccProdP11b:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP11c:
				node = new allSelectionItemType();
				break;
			// Yields raw token text rather than a node. Cases that cast reducedNode to string,
			// such as P11a, P64 and P79, expect a value like this.
			case ADQLYaccProdp11d:
				node = elem(0);
				break;
			// Creates the selectType that P5 later finishes. From, where, group-by and having come
			// from positions 0 to 3, and any optional part reduced to null stays null.
			case ADQLYaccProdP12:
			{
				selectType select = new selectType();
				select.From = (fromType)reducedNode(0);
				select.Where = (whereType)reducedNode(1);
				select.GroupBy = (groupByType)reducedNode(2);
				select.Having = (havingType)reducedNode(3);
				node = select;
				break;
			}
			// The table array from P14 or P15 is at position 1.
			case ADQLYaccProdP13:
			{
				fromType from = new fromType();
				from.TableList = (fromTableType[])reducedNode(1);
				node = from;
				break;
			}
			case ADQLYaccProdP14:
			{
				fromTableType[] tables = new fromTableType[1];
				tables[0] = (fromTableType)reducedNode(0);
				node = tables;
				break;
			}
			// Same copy-and-append pattern as P11, for tables.
			case ADQLYaccProdP15:
			{
				fromTableType[] oldTables = (fromTableType[])reducedNode(0);
				int count = oldTables.Length;
				fromTableType[] tables = new fromTableType[count + 1];
				oldTables.CopyTo(tables, 0);
				tables[count] = (fromTableType)reducedNode(2);
				node = tables;
				break;
			}
			case ADQLYaccProdP16:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP17:
				break;
			case ADQLYaccProdP18:
				node = reducedNode(0);
				break;
			// The search condition is at position 1.
			case ADQLYaccProdP19:
			{
				whereType where = new whereType();
				where.Condition = (searchType)reducedNode(1);
				node = where;
				break;
			}
			case ADQLYaccProdP20:
				break;
			// The column array sits at position 2, behind two leading symbols.
			case ADQLYaccProdP21:
			{
				groupByType groupBy = new groupByType();
				groupBy.Column = (columnReferenceType[])reducedNode(2);
				node = groupBy;
				break;
			}
			case ADQLYaccProdP22:
			{
				columnReferenceType[] columns = new columnReferenceType[1];
				columns[0] = (columnReferenceType)reducedNode(0);
				node = columns;
				break;
			}
			case ADQLYaccProdP23:
			{
				columnReferenceType[] oldColumns = (columnReferenceType[])reducedNode(0);
				int count = oldColumns.Length;
				columnReferenceType[] columns = new columnReferenceType[count + 1];
				oldColumns.CopyTo(columns, 0);
				columns[count] = (columnReferenceType)reducedNode(2);
				node = columns;
				break;
			}
			case ADQLYaccProdP24:
				break;
			case ADQLYaccProdP25:
			{
				havingType having = new havingType();
				having.Condition = (searchType)reducedNode(1);
				node = having;
				break;
			}
			case ADQLYaccProdP26:
				node = reducedNode(0);
				break;
			// Wraps the region node, a regionType built by the P44 case through RegionParser.
			case ADQLYaccProdP27:
			{
				regionSearchType regionSearch = new regionSearchType();
				regionSearch.Region = (net.taltaza.region.regionType)reducedNode(0);
				node = regionSearch;
				break;
			}
			// Always exactly two operands. Longer chains therefore nest, so a three-way union
			// becomes a union whose first operand is itself a union.
			case ADQLYaccProdP28:
			{
				unionSearchType union = new unionSearchType();
				searchType[] conditions = new searchType[2];
				conditions[0] = (searchType)reducedNode(0);
				conditions[1] = (searchType)reducedNode(2);
				union.Condition = conditions;
				node = union;
				break;
			}
			case ADQLYaccProdP29:
			{
				intersectionSearchType intersection = new intersectionSearchType();
				searchType[] conditions = new searchType[2];
				conditions[0] = (searchType)reducedNode(0);
				conditions[1] = (searchType)reducedNode(2);
				intersection.Condition = conditions;
				node = intersection;
				break;
			}
			// The single operand is at position 1 for both this case and P31.
			case ADQLYaccProdP30:
			{
				inverseSearchType inverse = new inverseSearchType();
				inverse.Condition = (searchType)reducedNode(1);
				node = inverse;
				break;
			}
			case ADQLYaccProdP31:
			{
				closedSearchType closed = new closedSearchType();
				closed.Condition = (searchType)reducedNode(1);
				node = closed;
				break;
			}
			case ADQLYaccProdP32:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP33:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP34:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP35:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP36:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP37:
				node = reducedNode(0);
				break;
			// The operator at position 1 is the boxed comparisonType that P72 to P77 produce, so
			// the cast here unboxes it.
			case ADQLYaccProdP38:
			{
				comparisonPredType comparison = new comparisonPredType();
				comparison.Item = new scalarExpressionType[2];
				comparison.Item[0] = (scalarExpressionType)reducedNode(0);
				comparison.Comparison = (comparisonType)reducedNode(1);
				comparison.Item[1] = (scalarExpressionType)reducedNode(2);
				node = comparison;
				break;
			}
			// Reads positions 0, 3 and 5, one further along than P40's 0, 2 and 4, because this
			// rule has one more symbol before its bounds. P41 and P42 differ in the same way.
			case ADQLYaccProdP39:
			{
				notBetweenPredType notBetween = new notBetweenPredType();
				notBetween.Item = new scalarExpressionType[3];
				notBetween.Item[0] = (scalarExpressionType)reducedNode(0);
				notBetween.Item[1] = (scalarExpressionType)reducedNode(3);
				notBetween.Item[2] = (scalarExpressionType)reducedNode(5);
				node = notBetween;
				break;
			}
			case ADQLYaccProdP40:
			{
				betweenPredType between = new betweenPredType();
				between.Item = new scalarExpressionType[3];
				between.Item[0] = (scalarExpressionType)reducedNode(0);
				between.Item[1] = (scalarExpressionType)reducedNode(2);
				between.Item[2] = (scalarExpressionType)reducedNode(4);
				node = between;
				break;
			}
			case ADQLYaccProdP41:
			{
				notLikePredType notLike = new notLikePredType();
				notLike.Item = (scalarExpressionType)reducedNode(0);
				notLike.Value = (atomType)reducedNode(3);
				node = notLike;
				break;
			}
			case ADQLYaccProdP42:
			{
				likePredType like = new likePredType();
				like.Item = (scalarExpressionType)reducedNode(0);
				like.Value = (atomType)reducedNode(2);
				node = like;
				break;
			}
			// Table aliases at position 2, operator at position 4 and distance at position 5.
			case ADQLYaccProdP43:
			{
				xMatchType xMatch = new xMatchType();
				xMatch.Tables = (xMatchTableAliasType[])reducedNode(2);
				xMatch.Comparison = (comparisonType)reducedNode(4);
				xMatch.Distance = (numberType)reducedNode(5);
				node = xMatch;
				break;
			}
			// The region part arrives as a string and is parsed on its own by RegionParser, using
			// the same verbose setting. Its result becomes this node, and any exception it throws
			// is wrapped by the catch below.
			case ADQLYaccProdP44:
			{
				string regionText = (string)reducedNode(2);
				node = new teltelix.adql.parser.RegionParser().Parse(regionText, m_bVerbose);
				break;
			}
			// The four arithmetic operators share BinaryExpression; only the operator value
			// differs.
			case ADQLYaccProdP45:
				node = BinaryExpression(binaryOperatorType.PLUS);
				break;
			case ADQLYaccProdP46:
				node = BinaryExpression(binaryOperatorType.MINUS);
				break;
			case ADQLYaccProdP47:
				node = BinaryExpression(binaryOperatorType.MULTIPLY);
				break;
			case ADQLYaccProdP48:
				node = BinaryExpression(binaryOperatorType.DIVIDE);
				break;
			// The sign is fixed by the rule chosen. The operand sits at position 1, after the sign
			// token.
			case ADQLYaccProdP49:
			{
				unaryExprType unary = new unaryExprType();
				unary.Oper = unaryOperatorType.PLUS;
				unary.Item = (scalarExpressionType)reducedNode(1);
				node = unary;
				break;
			}
			case ADQLYaccProdP50:
			{
				unaryExprType unary = new unaryExprType();
				unary.Oper = unaryOperatorType.MINUS;
				unary.Item = (scalarExpressionType)reducedNode(1);
				node = unary;
				break;
			}
			case ADQLYaccProdP51:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP52:
				node = reducedNode(0);
				break;
			case ADQLYaccProdP53:
				node = reducedNode(0);
				break;
			// The inner expression at position 1 is kept inside a closedExprType rather than
			// passed up bare.
			case ADQLYaccProdP54:
			{
				closedExprType closed = new closedExprType();
				closed.Item = (scalarExpressionType)reducedNode(1);
				node = closed;
				break;
			}
			case ADQLYaccProdP55:
			{
				atomType atom = new atomType();
				atom.Item = (literalType)reducedNode(0);
				node = atom;
				break;
			}
			// With no argument read, Expr is set to an allSelectionItemType, the same node P11c
			// builds.
			case ADQLYaccProdP56:
			{
				aggregateFunctionType aggregate = new aggregateFunctionType();
				aggregate.Name = getAggregateFunction(elem(0));
				aggregate.Expr = new allSelectionItemType();
				node = aggregate;
				break;
			}
			// P57 and P58 set DISTINCT or ALL and read the argument at position 3. P59 has no
			// option and reads it at position 2.
			case ADQLYaccProdP57:
			{
				aggregateFunctionType aggregate = new aggregateFunctionType();
				aggregate.Name = getAggregateFunction(elem(0));
				selectionOptionType option = new selectionOptionType();
				option.Option = allOrDistinctType.DISTINCT;
				aggregate.Allow = option;
				aggregate.Expr = (selectionItemType)reducedNode(3);
				node = aggregate;
				break;
			}
			case ADQLYaccProdP58:
			{
				aggregateFunctionType aggregate = new aggregateFunctionType();
				aggregate.Name = getAggregateFunction(elem(0));
				selectionOptionType option = new selectionOptionType();
				option.Option = allOrDistinctType.ALL;
				aggregate.Allow = option;
				aggregate.Expr = (selectionItemType)reducedNode(3);
				node = aggregate;
				break;
			}
			// The function name comes from token text at position 0, through getAggregateFunction.
			case ADQLYaccProdP59:
			{
				aggregateFunctionType aggregate = new aggregateFunctionType();
				aggregate.Name = getAggregateFunction(elem(0));
				aggregate.Expr = (selectionItemType)reducedNode(2);
				node = aggregate;
				break;
			}
			// P59b and P59c follow the P59 layout, with the name at 0 and the argument at 2, but
			// use other name tables.
			case ADQLYaccProdP59b:
			{
				trigonometricFunctionType trig = new trigonometricFunctionType();
				trig.Name = getTrignometricFunction(elem(0));
				trig.Expr = (selectionItemType)reducedNode(2);
				node = trig;
				break;
			}
			case ADQLYaccProdP59c:
			{
				mathFunctionType math = new mathFunctionType();
				math.Name = getMathFunction(elem(0));
				math.Expr = (selectionItemType)reducedNode(2);
				node = math;
				break;
			}
			case ADQLYaccProdP60:
			{
				xMatchTableAliasType[] aliases = new xMatchTableAliasType[1];
				aliases[0] = (xMatchTableAliasType)reducedNode(0);
				node = aliases;
				break;
			}
			// Same copy-and-append pattern as P11, for cross-match table aliases.
			case ADQLYaccProdP61:
			{
				xMatchTableAliasType[] oldAliases = (xMatchTableAliasType[])reducedNode(0);
				int count = oldAliases.Length;
				xMatchTableAliasType[] aliases = new xMatchTableAliasType[count + 1];
				oldAliases.CopyTo(aliases, 0);
				aliases[count] = (xMatchTableAliasType)reducedNode(2);
				node = aliases;
				break;
			}
			// P62 takes the table name from position 0. P63 takes it from position 1, after a
			// leading token.
			case ADQLYaccProdP62:
			{
				includeTableType include = new includeTableType();
				include.Name = elem(0);
				node = include;
				break;
			}
			case ADQLYaccProdP63:
			{
				dropTableType drop = new dropTableType();
				drop.Name = elem(1);
				node = drop;
				break;
			}
			// Wraps a plain string from a string-yielding case into a stringType node.
			case ADQLYaccProdP64:
			{
				stringType str = new stringType();
				str.Value = (string)reducedNode(0);
				node = str;
				break;
			}
			case ADQLYaccProdP66a:
				node = reducedNode(0);
				break;
			// Table name at position 0, column name at 2. P68 stores the literal "*" as the column
			// name instead.
			case ADQLYaccProdP67:
			{
				columnReferenceType column = new columnReferenceType();
				column.Table = elem(0);
				column.Name = elem(2);
				node = column;
				break;
			}
			case ADQLYaccProdP68:
			{
				columnReferenceType column = new columnReferenceType();
				column.Table = elem(0);
				column.Name = "*";
				node = column;
				break;
			}
			// long.Parse throws on text outside the long range, such as 9223372036854775808. The
			// catch below then reports it as a reduction error.
			case ADQLYaccProdP69:
			{
				integerType integer = new integerType();
				integer.Value = long.Parse(elem(0));
				node = integer;
				break;
			}
			case ADQLYaccProdP70:
			{
				realType real = new realType();
				// The literal is read with a decimal point whatever the machine's culture.
				real.Value = double.Parse(elem(0), System.Globalization.CultureInfo.InvariantCulture);
				node = real;
				break;
			}
			// Archive at position 0, table at 2 and alias at 3, leaving position 1 unread. P71a
			// has no archive, so its name and alias are at 0 and 1.
			case ADQLYaccProdP71:
			{
				archiveTableType archiveTable = new archiveTableType();
				archiveTable.Archive = elem(0);
				archiveTable.Name = elem(2);
				archiveTable.Alias = elem(3);
				node = archiveTable;
				break;
			}
			case ADQLYaccProdP71a:
			{
				tableType table = new tableType();
				table.Name = elem(0);
				table.Alias = elem(1);
				node = table;
				break;
			}
			// P72 to P77 yield boxed comparisonType values, not nodes. P38 and P43 unbox them.
			case ADQLYaccProdP72:
				node = comparisonType.EQ;
				break;
			case ADQLYaccProdP73:
				node = comparisonType.NE;
				break;
			case ADQLYaccProdP74:
				node = comparisonType.GE;
				break;
			case ADQLYaccProdP75:
				node = comparisonType.LE;
				break;
			case ADQLYaccProdP76:
				node = comparisonType.GT;
				break;
			case ADQLYaccProdP77:
				node = comparisonType.LT;
				break;
			case ADQLYaccProdP78:
				node = reducedNode(0);
				break;
			// Grows a string one token at a time. If position 0 holds "ab" and the token at 1 is
			// "c", the result is "abc".
			case ADQLYaccProdP79:
			{
				string prefix = (string)reducedNode(0);
				node = prefix + elem(1);
				break;
			}
			case ADQLYaccProdp80:
				node = elem(0);
				break;
			case ADQLYaccProdp81:
				break;
			// The order list from p83 or p84 is at position 2.
			case ADQLYaccProdp82:
			{
				orderExpressionType orderBy = new orderExpressionType();
				orderBy.List = (orderType[])reducedNode(2);
				node = orderBy;
				break;
			}
			case ADQLYaccProdp83:
			{
				orderType[] orders = new orderType[1];
				orders[0] = (orderType)reducedNode(0);
				node = orders;
				break;
			}
			// Same copy-and-append pattern as P11, for order items.
			case ADQLYaccProdp84:
			{
				orderType[] oldOrders = (orderType[])reducedNode(0);
				int count = oldOrders.Length;
				orderType[] orders = new orderType[count + 1];
				oldOrders.CopyTo(orders, 0);
				orders[count] = (orderType)reducedNode(2);
				node = orders;
				break;
			}
			// The direction at position 1 is null when the empty p86 rule was reduced.
			case ADQLYaccProdp85:
			{
				orderType order = new orderType();
				order.Expression = (scalarExpressionType)reducedNode(0);
				order.Order = (orderOptionType)reducedNode(1);
				node = order;
				break;
			}
			case ADQLYaccProdp86:
				break;
			case ADQLYaccProdp87:
			{
				orderOptionType orderOption = new orderOptionType();
				orderOption.Direction = orderDirectionType.DESC;
				node = orderOption;
				break;
			}
			case ADQLYaccProdp88:
			{
				orderOptionType orderOption = new orderOptionType();
				orderOption.Direction = orderDirectionType.ASC;
				node = orderOption;
				break;
			}
			case ADQLYaccProdP89:
				break;
			// uint.Parse throws for a negative count or one above 4294967295, so such limits end
			// in the wrapped exception below.
			case ADQLYaccProdP90:
			{
				selectionLimitType limit = new selectionLimitType();
				limit.Count = uint.Parse(elem(1));
				node = limit;
				break;
			}
			// An unknown production number is also routed through the catch, so it is reported
			// with its number like any other failure.
			default:
				throw new Exception();
			}
		}
		catch (Exception ex)
		{
			// Every failure inside a case, whether a bad cast, a parse error, a region parse error
			// or an unknown rule, is rethrown. The message carries the production number and the
			// original exception is kept as the inner exception.
			throw new Exception("Error in Reducing Rule " + q_prod.ToString(), ex);
		}

		// Node may be null here for empty rules. The element is still pushed, so positions in
		// later rules stay aligned.
		return new ADQLYaccStackElement(node);
	}

	/// <summary>
	/// Left operand at position 0, right operand at position 2. The operator token at 1 is not
	/// read, because the calling case already chose oper.
	/// </summary>
	private binaryExprType BinaryExpression(binaryOperatorType oper)
	{
		binaryExprType binary = new binaryExprType();
		binary.Item = new scalarExpressionType[2];
		binary.Item[0] = (scalarExpressionType)reducedNode(0);
		binary.Item[1] = (scalarExpressionType)reducedNode(2);
		binary.Oper = oper;
		return binary;
	}

	/// <summary>
	/// Fresh, empty element of the same type reduce returns, so every element on the stack is an
	/// ADQLYaccStackElement that reducedNode can cast.
	/// </summary>
	public override SSYaccStackElement stackElement()
	{
		return new ADQLYaccStackElement();
	}

	/// <summary>
	/// Matches names in any letter case through ToUpper. Text not listed keeps the initial value,
	/// so an unknown name yields AVG.
	/// </summary>
	private aggregateFunctionNameType getAggregateFunction(string strElem)
	{
		aggregateFunctionNameType name = aggregateFunctionNameType.AVG;

		switch (strElem.ToUpper())
		{
		case "AVG":
			name = aggregateFunctionNameType.AVG;
			break;
		case "MIN":
			name = aggregateFunctionNameType.MIN;
			break;
		case "MAX":
			name = aggregateFunctionNameType.MAX;
			break;
		case "SUM":
			name = aggregateFunctionNameType.SUM;
			break;
		case "COUNT":
			name = aggregateFunctionNameType.COUNT;
			break;
		}
		return name;
	}

	/// <summary>
	/// Same lookup scheme as getAggregateFunction. Unlisted text yields SIN.
	/// </summary>
	private trigonometricFunctionNameType getTrignometricFunction(string strElem)
	{
		trigonometricFunctionNameType name = trigonometricFunctionNameType.SIN;

		switch (strElem.ToUpper())
		{
		case "SIN":
			name = trigonometricFunctionNameType.SIN;
			break;
		case "COS":
			name = trigonometricFunctionNameType.COS;
			break;
		case "TAN":
			name = trigonometricFunctionNameType.TAN;
			break;
		case "COT":
			name = trigonometricFunctionNameType.COT;
			break;
		case "ASIN":
			name = trigonometricFunctionNameType.ASIN;
			break;
		case "ACOS":
			name = trigonometricFunctionNameType.ACOS;
			break;
		case "ATAN":
			name = trigonometricFunctionNameType.ATAN;
			break;
		case "ATAN2":
			name = trigonometricFunctionNameType.ATAN2;
			break;
		}
		return name;
	}

	/// <summary>
	/// Same lookup scheme. Unlisted text yields ABS.
	/// </summary>
	private mathFunctionNameType getMathFunction(string strElem)
	{
		mathFunctionNameType name = mathFunctionNameType.ABS;

		switch (strElem.ToUpper())
		{
		case "ABS":
			name = mathFunctionNameType.ABS;
			break;
		case "CEILING":
			name = mathFunctionNameType.CEILING;
			break;
		case "DEGREES":
			name = mathFunctionNameType.DEGREES;
			break;
		case "EXP":
			name = mathFunctionNameType.EXP;
			break;
		case "FLOOR":
			name = mathFunctionNameType.FLOOR;
			break;
		case "LOG":
			name = mathFunctionNameType.LOG;
			break;
		case "PI":
			name = mathFunctionNameType.PI;
			break;
		case "POWER":
			name = mathFunctionNameType.POWER;
			break;
		case "RADIANS":
			name = mathFunctionNameType.RADIANS;
			break;
		case "SQRT":
			name = mathFunctionNameType.SQRT;
			break;
		case "SQUARE":
			name = mathFunctionNameType.SQUARE;
			break;
		case "LOG10":
			name = mathFunctionNameType.LOG10;
			break;
		case "RAND":
			name = mathFunctionNameType.RAND;
			break;
		case "ROUND":
			name = mathFunctionNameType.ROUND;
			break;
		case "TRUNCATE":
			name = mathFunctionNameType.TRUNCATE;
			break;
		}
		return name;
	}
}
