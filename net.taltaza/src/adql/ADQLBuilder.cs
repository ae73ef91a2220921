using System;
using System.Collections;
using System.Globalization;

namespace net.taltaza.adql
{
	/// <summary>
	/// Summary description for ADQLBuilder.
	/// </summary>
	public class ADQLBuilder
	{
        /// <summary>
        /// Root of the tree being built; replaced by each call to sql(), so every other builder
        /// method assumes sql() has run first.
        /// </summary>
        private selectType st;
        public SqlParser sp;
        private object replaceMe = null;
		/// <summary>
		/// Working stack of parsed pieces for the clause currently being built; each Add* method
		/// consumes it and normally clears it.
		/// </summary>
		private ArrayList stack;
        /// <summary>
        /// Saved outer stacks, pushed by OpenExpression when a nested expression or function begins
        /// and popped again by CloseExpression or CloseFunction.
        /// </summary>
        private ArrayList exprStack;
        /// <summary>
        /// Set by setLastSearchType from the AND/OR token and consumed by the next
        /// AddWhereComparison to join the existing condition with the new one.
        /// </summary>
        private searchType lastSearchType;
        /// <summary>
        /// Outer WHERE condition and the AND/OR before the bracket, saved in pairs by OpenSearch
        /// while a bracketed search condition is built and restored by CloseSearch.
        /// </summary>
        private ArrayList searchStack;

		public ADQLBuilder()
		{
			stack = new ArrayList();
            exprStack = new ArrayList();
            searchStack = new ArrayList();
		}
        /// <summary>
        /// return the build select type
        /// </summary>
        /// <returns>selectType filled with meta data</returns>
        public selectType GetSelectType()
        {
            return st;
        }
        /// <summary>
        /// Open an sql query
        /// </summary>
        public void sql() 
        {
            st = new selectType();
            st.SelectionList = new selectionListType();
        }
        /// <summary>
        /// open from clause
        /// </summary>
        public void from() 
        {
            st.From = new fromType();
        }
        /// <summary>
        /// open where clause
        /// </summary>
        public void where()
        {
            st.Where = new whereType();
        }
        /// <summary>
        /// complete build of between clause
        /// </summary>
        public void AddBetween()
        {
            betweenPredType bpt = new betweenPredType();
            stack.Add(bpt);
        }
        /// <summary>
        /// complete build of a from item
        /// </summary>
        public void AddFromItem() 
        {
            // Arrays grow by one for each item, so the earlier items keep their order and the new
            // item always goes in the last slot.
            fromTableType[] _tableList = st.From.TableList;
            fromTableType[] tableList;
            if (_tableList == null)
                tableList = new fromTableType[1];
            else
            {
                tableList = new fromTableType[_tableList.Length + 1];
                _tableList.CopyTo(tableList, 0);
            }
            // A plain table is the first item; for an archive table the marker comes first and the
            // table that follows supplies its name and alias.
            if (stack[0] is tableType)
                tableList[tableList.Length - 1] = (fromTableType) stack[0];
            else if (stack[0] is archiveTableType)
            {
                archiveTableType att = (archiveTableType) stack[0];
                tableType tt = (tableType) stack[1];
                att.Alias = tt.Alias;
                att.Name = tt.Name;
                tableList[tableList.Length - 1] = att;
            }
            else
                throw new Exception("something broken");
            stack.Clear();
            st.From.TableList = tableList;
        }
        /// <summary>
        /// complete build of a group by clause
        /// </summary>
        public void AddGroupBy() 
        {
            st.GroupBy = new groupByType();
            // Every item left on the stack must be a column reference, or the cast fails.
            columnReferenceType[] clist = new columnReferenceType[stack.Count];
            for (int i = 0; i < clist.Length; i++)
                clist[i] = (columnReferenceType) stack[i];
            st.GroupBy.Column = clist;
            stack.Clear();
        }
        /// <summary>
        /// complete build of having clause
        /// </summary>
        public void AddHaving()
        {
            st.Having = new havingType();
            st.Having.Condition = loadSearchType();
        }
        /// <summary>
        /// complete build of order by clause
        /// </summary>
        public void AddOrderBy() 
        {
            if (st.OrderBy == null)
                st.OrderBy = new orderExpressionType();
            orderType[] _orderTypes;
            if (st.OrderBy.List == null)
                st.OrderBy.List = new orderType[1];
            else
            {
                _orderTypes = new orderType[st.OrderBy.List.Length + 1];
                st.OrderBy.List.CopyTo(_orderTypes, 0);
                st.OrderBy.List = _orderTypes;
            }
            orderType ot = new orderType();
            // The expression comes first and an optional ASC/DESC option second; without the
            // option Order stays unset.
            ot.Expression = (scalarExpressionType) stack[0];
            if (stack.Count == 2)
                ot.Order = (orderOptionType) stack[1];
            st.OrderBy.List[st.OrderBy.List.Length - 1] = ot;
            stack.Clear();
        }
        /// <summary>
        /// Complete building of a select item
        /// </summary>
        public void AddSelectItem() 
        {
            selectionItemType[] _selectionItem = st.SelectionList.Item;
            selectionItemType[] selectionItem;
            if (_selectionItem == null)
                selectionItem = new selectionItemType[1];
            else
            {
                selectionItem = new selectionItemType[_selectionItem.Length + 1];
                _selectionItem.CopyTo(selectionItem, 0);
            }
            // One item is a complete selection item; two items are an expression followed by its
            // alias holder, which takes the expression.
            if (stack.Count == 1)
                selectionItem[selectionItem.Length - 1] = (selectionItemType) stack[0];
            else 
            {
                aliasSelectionItemType asit = (aliasSelectionItemType) stack[1];
                scalarExpressionType exp = (scalarExpressionType) stack[0];
                asit.Expr = exp;
                selectionItem[selectionItem.Length - 1] = asit;
            }
            stack.Clear();
            st.SelectionList.Item = selectionItem;
        }
        /// <summary>
        /// complete building of a selection restrict(top)
        /// </summary>
        public void AddSelectTop() 
        {
            st.Restrict = new selectionLimitType();
            // LT(2) is taken as the row count; a negative or non-numeric value throws from
            // uint.Parse.
            st.Restrict.Count = uint.Parse(sp.LT(2).getText());
        }
        /// <summary>
        /// complete building of where comparison
        /// </summary>
        public void AddWhereComparison()
        {
            searchType search = loadSearchType();
            // An empty stack gives null and nothing is added.
            if (search != null)
            {
                if (st.Where.Condition == null)
                    st.Where.Condition = search;
                else
                {
                    // The existing condition becomes the left side and the new one the right, so
                    // "a AND b OR c" nests as ((a AND b) OR c), left to right; AND binds tighter
                    // than OR, so after an OR not in brackets it takes only the OR's right side:
                    // "a OR b AND c" nests as (a OR (b AND c)).
                    if (lastSearchType is intersectionSearchType)
                    {
                        intersectionSearchType ist = (intersectionSearchType) lastSearchType;
                        unionSearchType prior = st.Where.Condition as unionSearchType;
                        ist.Condition = new searchType[] { prior == null ? st.Where.Condition : prior.Condition[1], search };
                        if (prior == null)
                            st.Where.Condition = ist;
                        else
                            prior.Condition[1] = ist;
                    }
                    else if (lastSearchType is unionSearchType)
                    {
                        unionSearchType ust = (unionSearchType) lastSearchType;
                        ust.Condition = new searchType[] { st.Where.Condition, search };
                        st.Where.Condition = ust;
                    }
                    else
                        throw new Exception("something not implemented");
                }
            }
        }
        /// <summary>
        /// complete building of expression
        /// will fold where possible, complete builds
        /// of arthimetic and closed expressions
        /// </summary>
        public void CloseExpression()
        {
            if (stack.Count < 2 && exprStack.Count == 0)
                return;
            // Nothing to fold unless an operator sits in one of the top two slots; otherwise the
            // stack is left as it is for the caller.
            if (stack.Count > 1 && (!(stack[stack.Count - 2] is binaryOperatorType)) &&
                (!(stack[stack.Count - 1] is binaryOperatorType)))
                return;
            scalarExpressionType scalarExpression = null;
            // A single term is the whole of a bracket, taken as it is and closed below.
            if (stack.Count == 1)
            {
                scalarExpression = (scalarExpressionType) stack[0];
                stack.Clear();
            }
            // Folds from the top of the stack downward, so "a + b * c" pushed as a, +, b, *, c
            // becomes a + (b * c); each operator below is then pushed down the left edge of what
            // is folded, so "a * b + c" becomes (a * b) + c and "a - b - c" becomes (a - b) - c.
            while (stack.Count > 0)
            {
                // A function marker alone at the bottom means the folded expression is its
                // argument, so the function is completed around it and left for CloseFunction.
                if (stack.Count == 1 && stack[0] is functionType)
                {
                    stack.Add(scalarExpression);
                    this.AddFunction();
                    return;
                }
                // Operator on top: its left operand is the item below the operator and its right
                // operand the expression folded so far, or the part of it that binds tighter.
                if (stack[stack.Count - 1] is binaryOperatorType)
                {
                    binaryExprType bet = new binaryExprType();
                    bet.Oper = (binaryOperatorType) stack[stack.Count - 1];
                    bet.Item = new scalarExpressionType[2];
                    bet.Item[0] = (scalarExpressionType) stack[stack.Count - 2];
                    bet.Item[1] = scalarExpression;
                    stack.RemoveRange(stack.Count - 2, 2);
                    // The right operand is only the leftmost part of the folded expression that
                    // binds tighter: * and / before + and -, equal operators from the left.
                    bool tight = bet.Oper == binaryOperatorType.MULTIPLY || bet.Oper == binaryOperatorType.DIVIDE;
                    binaryExprType inner = null;
                    for (binaryExprType r = scalarExpression as binaryExprType; r != null &&
                         (tight || r.Oper == binaryOperatorType.PLUS || r.Oper == binaryOperatorType.MINUS); r = r.Item[0] as binaryExprType)
                        inner = r;
                    if (inner == null)
                        scalarExpression = bet;
                    else
                    {
                        bet.Item[1] = inner.Item[0];
                        inner.Item[0] = bet;
                    }
                }
                else if (stack[stack.Count - 2] is binaryOperatorType)
                {
                    binaryExprType bet = new binaryExprType();
                    bet.Item = new scalarExpressionType[2];
                    bet.Item[1] = (scalarExpressionType) stack[stack.Count - 1];
                    bet.Oper = (binaryOperatorType) stack[stack.Count - 2];
                    bet.Item[0] = (scalarExpressionType) stack[stack.Count - 3];
                    stack.RemoveRange(stack.Count - 3, 3);
                    scalarExpression = bet;
                }
                else
                {
                    // Neither pattern matches, so the partly folded expression is pushed back and
                    // the remaining items are left for a later close.
                    stack.Add(scalarExpression);
                    return;
                }
            }
            // When the next token is ")" the result is wrapped as a closed (parenthesised)
            // expression so the grouping is kept in the tree.
            if (sp.LT(1).getText() != null &&
                sp.LT(1).getText().CompareTo(")") == 0)
            {
                closedExprType cet = new closedExprType();
                cet.Item = scalarExpression;
                scalarExpression = cet;
            }
            // Returns to the outer stack saved by OpenExpression and appends the finished
            // expression as one operand there.
            if (exprStack.Count > 0)
            {
                stack = (ArrayList) exprStack[exprStack.Count - 1];
                exprStack.RemoveAt(exprStack.Count - 1);
                stack.Add(scalarExpression);
            }
            // Applies only when no outer stack existed and the loop emptied the current one; the
            // result is then put back, behind replaceMe when that is set.
            if (stack.Count == 0)
            {
                ArrayList tmpStack = new ArrayList(stack.Count + 1);
                if (replaceMe != null)
                    tmpStack.Add(replaceMe);
                tmpStack.Add(scalarExpression);
                tmpStack.AddRange(stack);
                stack = tmpStack;
            }
        }
        /// <summary>
        /// complete building of a function, will attach its one-term
        /// argument unless folding its argument already did, and return
        /// the function to the stack that it interrupted.
        /// </summary>
        public void CloseFunction()
        {
            // Three or more items are more arguments than a function type holds, left to
            // expression folding as they are.
            if (stack.Count > 2)
            {
                CloseExpression();
            }
            else if (stack.Count > 1)
            {
                this.AddFunction();
            }
            if (stack.Count == 1 && exprStack.Count > 0)
            {
                object o = stack[0];
                stack = (ArrayList) exprStack[exprStack.Count - 1];
                exprStack.RemoveAt(exprStack.Count - 1);
                stack.Add(o);
            }
        }
        /// <summary>
        /// complete building of a bracketed search condition, stacked as one predicate
        /// for the outer condition saved by OpenSearch
        /// </summary>
        public void CloseSearch()
        {
            closedSearchType cst = new closedSearchType();
            cst.Condition = st.Where.Condition;
            st.Where.Condition = (searchType) searchStack[searchStack.Count - 2];
            lastSearchType = (searchType) searchStack[searchStack.Count - 1];
            searchStack.RemoveRange(searchStack.Count - 2, 2);
            stack.Add(cst);
        }
        /// <summary>
        /// start building an expression, for math and aggrates
        /// pushes a new stack onto a stack, this is undone in CloseExpression
        /// at the end of a bracket, or in CloseFunction
        /// </summary>
        public void OpenExpression()
        {
            exprStack.Add(stack);
            stack = new ArrayList();
        }
        /// <summary>
        /// start building a bracketed search condition apart from the condition so far,
        /// this is undone in CloseSearch
        /// </summary>
        public void OpenSearch()
        {
            searchStack.Add(st.Where.Condition);
            searchStack.Add(lastSearchType);
            st.Where.Condition = null;
        }
        /// <summary>
        /// determines what aggregate is used and starts building
        /// the aggregate
        /// </summary>
        public void StackAggregateOp()
        {
            OpenExpression();
            aggregateFunctionType avgf = new aggregateFunctionType();
            // LT(0) is the token just consumed, which is the function name. An unlisted name
            // leaves Name at its default value.
            switch (sp.LT(0).getText().ToUpper())
            {
                case "AVG":
                    avgf.Name = aggregateFunctionNameType.AVG;
                    break;
                case "MIN":
                    avgf.Name = aggregateFunctionNameType.MIN;
                    break;
                case "MAX":
                    avgf.Name = aggregateFunctionNameType.MAX;
                    break;
                case "SUM":
                    avgf.Name = aggregateFunctionNameType.SUM;
                    break;
                case "COUNT":
                    avgf.Name = aggregateFunctionNameType.COUNT;
                    break;
            }
            stack.Add(avgf);
        }
        /// <summary>
        /// stack an alias
        /// </summary>
        public void StackAlias()
        {
            // After a cross-match table token no alias is stacked, because the token that follows
            // belongs to the table marker.
            if (stack[stack.Count - 1] is includeTableType ||
                stack[stack.Count - 1] is dropTableType)
                return;
            aliasSelectionItemType asit = new aliasSelectionItemType();
            asit.AliasName = sp.LT(1).getText();
            stack.Add(asit);
        }
        /// <summary>
        /// stack an archive table
        /// </summary>
        public void StackArchiveTable()
        {
            archiveTableType att = new archiveTableType();
            att.Archive = sp.LT(1).getText();
            stack.Add(att);
        }
        /// <summary>
        /// detmine what arithmetic operator to stack
        /// </summary>
        public void StackArithmeticOperator()
        {
            switch (sp.LT(1).getText())
            {
                case "+":
                    stack.Add(binaryOperatorType.PLUS);
                    break;
                case "-":
                    stack.Add(binaryOperatorType.MINUS);
                    break;
                case "/":
                    stack.Add(binaryOperatorType.DIVIDE);
                    break;
                case "*":
                    stack.Add(binaryOperatorType.MULTIPLY);
                    break;
                default:
                    throw new Exception("Unrecogized arithmetic operator '" + sp.LT(1).getText() + "'");
            }
        }
        /// <summary>
        /// stack a comparison operator
        /// </summary>
        public void StackComparisonOperator()
        {
            stack.Add(makeComparisonType());
        }
        /// <summary>
        /// stack a database object 
        /// </summary>
        public void StackDBObject()
        {
            object o = makeDBObject();
            // A "-" before a column that is not the binary minus just stacked is a unary minus,
            // told apart as in StackIntAtom.
            if (sp.LT(0) != null && sp.LT(0).getText() != null && sp.LT(0).getText().CompareTo("-") == 0
                && !(stack.Count > 0 && binaryOperatorType.MINUS.Equals(stack[stack.Count - 1]) && sp.LT(-1).getText() != "-"))
            {
                unaryExprType uet = new unaryExprType();
                uet.Oper = unaryOperatorType.MINUS;
                uet.Item = (scalarExpressionType) o;
                o = uet;
            }
            stack.Add(o);
        }
        /// <summary>
        /// stack an int atom
        /// </summary>
        public void StackIntAtom()
        {
            atomType atm = new atomType();
            integerType itm = new integerType();
            itm.Value = long.Parse(sp.LT(1).getText());
            // LT(0) is the token before the number; a preceding "-" is taken as a unary minus and
            // applied here, so "-5" is stored as -5, unless it is the binary minus just stacked
            // (stack top MINUS and no second "-" before it), as in "a - 5".
            if (sp.LT(0) != null && sp.LT(0).getText() != null && sp.LT(0).getText().CompareTo("-") == 0
                && !(stack.Count > 0 && binaryOperatorType.MINUS.Equals(stack[stack.Count - 1]) && sp.LT(-1).getText() != "-"))
                itm.Value = itm.Value * -1;
            atm.Item = itm;
            stack.Add(atm);
        }
        /// <summary>
        /// stack a math function
        /// </summary>
        static System.Collections.Hashtable mathFuncHash = null;
        public void StackMathOp()
        {
            if(mathFuncHash ==null)
            {
                mathFuncHash = new System.Collections.Hashtable(30,(float) 0.5);
                mathFuncHash.Add("ABS", 0);
                mathFuncHash.Add("CEILING",1);
                mathFuncHash.Add("DEGREES",2);
                mathFuncHash.Add("EXP",3);
                mathFuncHash.Add("FLOOR", 4);
                mathFuncHash.Add("LOG", 5);
                mathFuncHash.Add("PI", 6);
                mathFuncHash.Add("POWER", 7);
                mathFuncHash.Add("RADIANS", 8);
                mathFuncHash.Add("SQRT", 9);
                mathFuncHash.Add("SQUARE", 10);
                mathFuncHash.Add("LOG10", 11);
                mathFuncHash.Add("RAND", 12);
                mathFuncHash.Add("ROUND", 13);
                mathFuncHash.Add("TRUNCATE",14);
            }

            this.OpenExpression();
            mathFunctionType mft = new mathFunctionType();
            // A name missing from the table leaves mft.Name at its default value while the
            // function is still stacked.
            string key= sp.LT(0).getText().ToUpper();
            object keyO= key;
            if(key!=null)
            if((keyO=mathFuncHash[keyO])!=null) 
                         {
                            switch ((int)keyO)
                            {
                               case 0:
                                  mft.Name = mathFunctionNameType.ABS;
                                  break;
                               case 1:
                                  mft.Name = mathFunctionNameType.CEILING;
                                  break;
                               case 2:
                                  mft.Name = mathFunctionNameType.DEGREES;
                                  break;
                               case 3:
                                  mft.Name = mathFunctionNameType.EXP;
                                  break;
                               case 4:
                                  mft.Name = mathFunctionNameType.FLOOR;
                                  break;
                               case 5:
                                  mft.Name = mathFunctionNameType.LOG;
                                  break;
                               case 6:
                                  mft.Name = mathFunctionNameType.PI;
                                  break;
                               case 7:
                                  mft.Name = mathFunctionNameType.POWER;
                                  break;
                               case 8:
                                  mft.Name = mathFunctionNameType.RADIANS;
                                  break;
                               case 9:
                                  mft.Name = mathFunctionNameType.SQRT;
                                  break;
                               case 10:
                                  mft.Name = mathFunctionNameType.SQUARE;
                                  break;
                               case 11:
                                  mft.Name = mathFunctionNameType.LOG10;
                                  break;
                               case 12:
                                  mft.Name = mathFunctionNameType.RAND;
                                  break;
                               case 13:
                                  mft.Name = mathFunctionNameType.ROUND;
                                  break;
                               case 14:
                                  mft.Name = mathFunctionNameType.TRUNCATE;
                                  break;
                            }
                         }
            stack.Add(mft);
        }
        /// <summary>
        /// stack an order type
        /// </summary>
        public void StackOrderType()
        {
            orderOptionType oot = new orderOptionType();
            switch (sp.LT(1).getText().ToUpper())
            {
                case "ASC": 
                    oot.Direction = orderDirectionType.ASC;
                    break;
                case "DESC": 
                    oot.Direction = orderDirectionType.DESC;
                    break;
                default: 
                    throw new Exception("Unrecognized order by modifier '" + sp.LT(1).getText() + "'");
            }
            stack.Add(oot);
        }
        /// <summary>
        /// stack a real atom
        /// </summary>
        public void StackRealAtom()
        {
            atomType atm = new atomType();
            realType rle = new realType();
            rle.Value = double.Parse(sp.LT(1).getText(), CultureInfo.InvariantCulture);
            // Same unary minus handling as for integers, but LT(0) is not checked for null here.
            if (sp.LT(0).getText().CompareTo("-") == 0
                && !(stack.Count > 0 && binaryOperatorType.MINUS.Equals(stack[stack.Count - 1]) && sp.LT(-1).getText() != "-"))
                rle.Value = rle.Value * -1;
            atm.Item = rle;
            stack.Add(atm);
        }
        /// <summary>
        /// stack a region object
        /// </summary>
        public void StackRegion()
        {
            // LT(-1) is the quoted region literal; the quotes are removed and the text is parsed
            // by the separate region grammar.
            net.taltaza.region.RegionLexer rl = new net.taltaza.region.RegionLexer(new System.IO.StringReader(sp.LT(-1).getText().Replace("'", "")));
            net.taltaza.region.RegionParser rp = new net.taltaza.region.RegionParser(rl);
            rp.region();
            net.taltaza.region.regionType rt = rp.regionb.GetRegion();
            regionSearchType rst = new regionSearchType();
            rst.Region = rt;
            stack.Add(rst);
        }
        /// <summary>
        /// stack a "*"
        /// </summary>
        public void StackStar()
        {
            stack.Add(new allSelectionItemType());
        }
        /// <summary>
        /// Stack a string atom
        /// </summary>
        public void StackStringAtom()
        {
            atomType atm = new atomType();
            stringType strtype = new stringType();
            strtype.Value = sp.LT(1).getText();
            atm.Item = strtype;
            stack.Add(atm);
        }
        /// <summary>
        /// stack a trig function
        /// </summary>
        public void StackTrigOp()
        {
            OpenExpression();
            trigonometricFunctionType tft = new trigonometricFunctionType();
            switch (sp.LT(0).getText().ToUpper())
            {
                case "SIN":
                    tft.Name = trigonometricFunctionNameType.SIN;
                    break;
                case "COS":
                    tft.Name = trigonometricFunctionNameType.COS;
                    break;
                case "COT":
                    tft.Name = trigonometricFunctionNameType.COT;
                    break;
                case "TAN":
                    tft.Name = trigonometricFunctionNameType.TAN;
                    break;
                case "ASIN":
                    tft.Name = trigonometricFunctionNameType.ASIN;
                    break;
                case "ATAN":
                    tft.Name = trigonometricFunctionNameType.ATAN;
                    break;
                case "ACOS":
                    tft.Name = trigonometricFunctionNameType.ACOS;
                    break;
                case "ATAN2":
                    tft.Name = trigonometricFunctionNameType.ATAN2;
                    break;
            }
            stack.Add(tft);
        }
        /// <summary>
        /// stack a xmatch table alias
        /// </summary>
        public void StackXAlias()
        {
            switch (sp.LT(1).getText())
            {
                // "!" marks a table to exclude from the match; the table name is the following
                // token, LT(2).
                case "!" :
                {
                    dropTableType ct = new dropTableType();
                    ct.Name = sp.LT(2).getText();
                    stack.Add(ct);
                    break;
                }
                case "?":
                    throw new Exception("question mark not implemented");
                default:
                    includeTableType it = new includeTableType();
                    it.Name =sp.LT(1).getText();
                    stack.Add(it);
                    break;
            }
        }
        /// <summary>
        /// stack a xmatch object
        /// </summary>
        public void StackXMatch()
        {
            xMatchType xt = new xMatchType();
            //stack distance
            string nt;
            // The match distance is read from LT(-1) when it is numeric and from LT(0) otherwise;
            // the parse and ToString round trip normalises its text.
            try
            {
                nt = double.Parse(sp.LT(-1).getText(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            catch
            {
                nt = sp.LT(0).getText();
            }
            // The distance is pushed last, so every item below it must be a cross-match table
            // alias, or the cast fails.
            stack.Add(makeNumberType(nt));
            xMatchTableAliasType[] xtat = new xMatchTableAliasType[stack.Count - 1];
            for (int i = 0; i < xtat.Length; i++)
                xtat[i] = (xMatchTableAliasType) stack[i];
            xt.Tables = xtat;
            // Both forms the grammar takes, XMATCH(a, b, d) and XMATCH(a, b) < d, ask for less than d.
            xt.Comparison = comparisonType.LT;
            xt.Distance = (numberType) stack[stack.Count - 1];
            // The stack is replaced by the single match object, which loadSearchType later returns
            // as the search condition.
            stack.Clear();
            stack.Add(xt);
        }
        /// <summary>
        /// determine searchType being used and set lastSearchType
        /// </summary>
        public void setLastSearchType()
        {
            switch(sp.LT(1).getText().ToUpper())
            {
                case "AND":
                    lastSearchType = new intersectionSearchType();
                    break;
                case "OR":
                    lastSearchType = new unionSearchType();
                    break;
                default:
                    throw new Exception("Unrecognized comparison operator '" + sp.LT(1).getText() + "'.");
            }
        }
        /// <summary>
        /// add a function of unknown type
        /// </summary>
        private void AddFunction()
        {
            // The dispatch uses the runtime type name of the bottom item, so renaming those types
            // silently breaks this switch.
            switch (stack[0].GetType().Name)
            {
                case "trigonometricFunctionType":
                    AddTrig();
                    break;
                case "mathFunctionType":
                    AddMath();
                    break;
                case "aggregateFunctionType":
                    AddAggregate();
                    break;
                default:
                    throw new Exception("Unknown function type: " + stack[0].GetType().Name);
            }
        }
        /// <summary>
        /// add an aggregate function
        /// </summary>
        private void AddAggregate()
        {
            aggregateFunctionType aft = (aggregateFunctionType) stack[0];
            // All three Add* function helpers expect exactly the function at index 0 and its
            // argument at index 1; anything above them is discarded by Clear.
            aft.Expr = (selectionItemType) stack[1];
            stack.Clear();
            stack.Add(aft);
        }
        /// <summary>
        /// stack a math function
        /// </summary>
        private void AddMath() 
        {
            mathFunctionType mft = (mathFunctionType) stack[0];
            mft.Expr = (selectionItemType) stack[1];
            stack.Clear();
            stack.Add(mft);
        }
        /// <summary>
        /// stack a trig function
        /// </summary>
        private void AddTrig() 
        {
            trigonometricFunctionType tft = (trigonometricFunctionType) stack[0];
            tft.Expr = (selectionItemType) stack[1];
            stack.Clear();
            stack.Add(tft);
        }
        /// <summary>
        /// return a new searchType based on what is on the stack
        /// </summary>
        /// <returns>a new searchType</returns>
        private searchType loadSearchType() 
        {
            if (stack.Count < 1)
                return null;
            else if (stack.Count > 1 && stack[1] is betweenPredType)
            {
                betweenPredType bet = (betweenPredType) stack[1];
                bet.Item = new scalarExpressionType[3];
                bet.Item[0] = (scalarExpressionType) stack[0];
                bet.Item[1] = (scalarExpressionType) stack[2];
                bet.Item[2] = (scalarExpressionType) stack[3];
                stack.Clear();
                return bet;
            }
            else if (stack.Count > 2 
                && stack[0] is scalarExpressionType 
                && stack[2] is scalarExpressionType)
            {
                scalarExpressionType left = (scalarExpressionType) stack[0];
                comparisonType ct = (comparisonType) stack[1];
                comparisonPredType cpt = new comparisonPredType();
                cpt.Comparison = ct;
                scalarExpressionType right = (scalarExpressionType) stack[2];
                cpt.Item = new scalarExpressionType[] { left, right };
                stack.Clear();
                return cpt;
            }
            else if (stack[0] is xMatchType)
            {
                xMatchType xmt = (xMatchType) stack[0];
                stack.Clear();
                return xmt;
            }
            else if (stack[0] is regionSearchType || stack[0] is closedSearchType)
            {
                searchType rst = (searchType) stack[0];
                stack.Clear();
                return rst;
            }
            else
                throw new Exception(stack[0].GetType().Name + " not implemented");
        }
        /// <summary>
        /// determine type of comparison current on parser
        /// </summary>
        /// <returns>comparisonType</returns>
        private comparisonType makeComparisonType() 
        {
            switch(sp.LT(1).getText())
            {
                case ">":
                    return comparisonType.GT;
                case ">=":
                    return comparisonType.GE;
                case "<":
                    return comparisonType.LT;
                case "<=":
                    return comparisonType.LE;
                case "=":
                    return comparisonType.EQ;
                case "<>":
                    return comparisonType.NE;
                default:
                    throw new Exception(sp.LT(1).getText() + " unrecognized");
            }
        }
        /// <summary>
        /// determine database object type, current on parser
        /// </summary>
        /// <returns></returns>
        private object makeDBObject() 
        {
            // Reads two tokens ahead: "t . c" gives a column reference with table t and column c,
            // "t .*" gives all columns of t, and anything else is taken as table name and alias.
            if (sp.LT(2).getText().CompareTo(".") == 0)
            {
                columnReferenceType crt = new columnReferenceType();
                crt.Table = sp.LT(1).getText();
                crt.Name = sp.LT(3).getText();
                return crt;
            }
            else if (sp.LT(2).getText().CompareTo(".*") == 0)
            {
                columnReferenceType crt = new columnReferenceType();
                crt.Table = sp.LT(1).getText();
                crt.Name = "*";
                return crt;
            }
            else
            {
                tableType tt = new tableType();
                tt.Name = sp.LT(1).getText();
                // The second token becomes the alias whatever it is, so a table without an alias
                // gets the next token here.
                tt.Alias = sp.LT(2).getText();
                return tt;
            }
        }
        /// <summary>
        /// make a numberType based on a string
        /// </summary>
        /// <param name="s">string containing number</param>
        /// <returns>numberType</returns>
        private numberType makeNumberType(string s)
        {
            // Whole numbers become integer values; "0.5" fails int.Parse and falls back to a real.
            // A value that parses as neither throws from double.Parse.
            realType rt = new realType();
            integerType it = new integerType();
            try
            {
                it.Value = int.Parse(s);
                return it;
            }
            catch
            {
                rt.Value = double.Parse(s, CultureInfo.InvariantCulture);
                return rt;
            }
        }

		public void showtokens(){
			System.Console.Write("TOKENS: ");
			// Prints the token window from LT(-1) to LT(3) and marks the lookahead token LT(1)
			// with an arrow; tokens that cannot be read are skipped.
			for(int y = -1; y <= 3; y++){
				try{
					if(y == 1)
						System.Console.Write(" ->'" + sp.LT(y).getText() + "' ");
					else
						System.Console.Write(" '" + sp.LT(y).getText() + "' ");
				}catch{}
			}
			System.Console.WriteLine();
		}

        public void dumpstack()
        {
            dumpstack(stack);
        }
        public void dumpstack(ArrayList al)
        {
            System.Console.WriteLine("************");
            foreach (object o in al)
            {
                System.Console.Write("\t" + o.GetType().Name + ": ");
                try
                {
                    System.Console.Write(o.ToString());
                }catch{}
                System.Console.WriteLine();
            }
        }
        public void dumpObject(object o)
        {
            if (o != null)
            {
                try
                {
                    System.Console.WriteLine("OBJECT: " + o.ToString());
                }catch{}
            }
        }
    }
}
