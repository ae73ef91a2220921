/*
 * Unit tests that feed ADQL query text through SqlLexer and SqlParser and check the selectType
 * tree that the parser's adqlb builds. Most tests round-trip the text: the tree's ToString must
 * equal the input once crunch has stripped spaces, tabs and line breaks and upper-cased both
 * sides, so only layout and letter case may differ. The other tests cast into the tree
 * (From.TableList, SelectionList.Item, Where.Condition, Restrict) and assert node types, enum
 * members and literal values. Every test builds a new lexer and parser through getadql. Two tests
 * change the thread culture and restore it in a finally block.
 */
using System;
using System.IO;
using net.taltaza.region;

using NUnit.Framework;

namespace net.taltaza.adql
{
        /// <summary>
        /// a low level test suite for the SqlParser class.  There are
        /// a lot of methods here and they should be pretty self-explanatory. 
        /// </summary>
        [TestFixture]
    public class ADQLTest
    {
            #region Test Cases

            
            [Test]
            public void  BigInt()
            {
                // The objID literal 2255030441738327 is larger than Int32.MaxValue (2147483647),
                // so the round trip passes only if every digit of the parsed value reaches
                // ToString.
                System.String qry = "select p.objID from sdss:PhotoPrimary p where p.objID=2255030441738327";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  CountStar()
            {
                // count(*) has no column argument, and the round trip checks that the star
                // survives inside the aggregate call.
                System.String qry = "select count(*) from tab a";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  FromTableType()
            {
                System.String qry = "select a.col from sometable a";
                
                selectType st = getadql(qry);
                // A plain table name with no archive prefix must yield a tableType. If the parser
                // built another node type, this cast would throw InvalidCastException.
                tableType tt = (tableType) st.From.TableList[0];
                
                Assert.AreEqual(tt.Alias, "a");
                Assert.AreEqual(tt.Name, "sometable");
            }
            
            [Test]
            public void  FromArchiveTableType()
            {
                // The text before the colon marks an archive. The same kind of table as in
                // FromTableType now yields an archiveTableType, whose Archive holds "archive".
                System.String qry = "select a.col from archive:sometable a";
                
                selectType st = getadql(qry);
                archiveTableType att = (archiveTableType) st.From.TableList[0];
                
                Assert.AreEqual(att.Archive, "archive");
            }
            
            [Test]
            public void  FunctionNestExpr()
            {
                // The function's argument is an expression whose right operand is bracketed.
                // Spacing such as "-a.dec" does not matter, because crunch removes every space
                // before comparing.
                System.String qry = "SELECT a.objid FROM Photoprimary a where cos(a.ra - (a.ra -a.dec)) < 1 ";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  FunctionNestFunction()
            {
                // A function call is the only argument of another function.
                System.String qry = "SELECT a.objid FROM Photoprimary a where cos(sin(a.ra)) < 1 ";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  FunctionNestFunctionExpr()
            {
                // Joins the two previous cases: the argument of cos is an expression whose right
                // operand is a sin call holding its own expression.
                System.String qry = "SELECT a.objid FROM Photoprimary a where cos(a.ra - sin(a.ra -a.dec)) < 1 ";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  GroupBy()
            {
                // A bracketed expression with an alias, a second aliased column, two FROM tables
                // and GROUP BY. crunch keeps brackets, so ToString must reproduce them.
                System.String qry = "Select (a.b - c.d) as aone, b.e as atwo From Tab a, Bob b Group by a.f";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  Having()
            {
                // HAVING appears without GROUP BY, and <> is the comparison.
                System.String qry = "Select t.b,b.d From Tab t, Bob b Having t.b<>b.b";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  KeywordAsIdentifier()
            {
                // exp is also a math function name (mathFunctionNameType.EXP). After the "t."
                // qualifier it has to come back as a column name for the round trip to pass.
                System.String qry = "Select t.exp From Tab t";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  OrderBy()
            {
                // Two ORDER BY items, each with an explicit direction (orderDirectionType ASC and
                // DESC). Both keywords must appear in ToString.
                System.String qry = "Select t.a, g.d from Tab a, Tab d where a.d < d.e and a.f < d.f order by t.f asc, g.b desc";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  OrderByExpression()
            {
                // An ORDER BY item may be an expression. Here t.g - b.g has no direction and is
                // followed by a column with DESC.
                System.String qry = "Select t.a, g.d from Tab a, Tab d where a.d < d.e and a.f < d.f order by t.g - b.g, g.b desc";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  OrderByNoOrder()
            {
                // The input names no direction, so the output may not contain ASC or DESC either.
                System.String qry = "Select t.a, g.d from Tab a, Tab d where a.d < d.e and a.f < d.f order by t.f , g.b";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectAggregate()
            {
                // An aggregate call is used as a select item. The trailing space in the query
                // disappears under crunch.
                System.String qry = "Select avg(b.a) from Bob b ";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectAliasColumn()
            {
                // Both sides crunch to "SELECTA.COLASALIASFROMSOMETABLEA", so leaving out AS or
                // the alias in ToString would fail the compare.
                System.String qry = "select a.col as alias from sometable a";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectAtom()
            {
                // A bare literal with no FROM clause must parse and print back unchanged.
                System.String qry = "select 42";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectColumnReferenceType()
            {
                System.String qry = "select a.col from sometable a";
                
                selectType st = getadql(qry);
                // For "a.col" the first selection item is a columnReferenceType: Table holds the
                // qualifier before the dot, and Name holds the part after it.
                columnReferenceType ct = (columnReferenceType) st.SelectionList.Item[0];
                
                Assert.AreEqual(ct.Table, "a");
                Assert.AreEqual(ct.Name, "col");
            }
            
            [Test]
            public void  SelectDotStar()
            {
                // In "a.*" the star has to stay attached to its qualifier.
                System.String qry = "select a.* from sometable a";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectExpression()
            {
                // Four operators of mixed precedence with no brackets. Only the text is checked
                // here; SelectExpressionPrecedence asserts the tree shape.
                System.String qry = "SELECT b.a - b.b * b.c + b.d / b.e";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectExpressionParen()
            {
                // Nested brackets, including an outer pair around the whole expression, must come
                // back exactly, because crunch leaves brackets in place.
                System.String qry = "SELECT ((b.a - (b.b * b.c) + b.d) / b.e)";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectExpressionParenAtomCol()
            {
                // The same nesting mixes integer and real literals with columns, and 5.1 and 0.1
                // must be written back in the same form.
                System.String qry = "SELECT ((b.a - (3 * b.c) + 5.1) / 0.1)";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectExpressionPrecedence()
            {
                // * binds tighter than +, and equal operators group from the left.
                System.String qry = "select a.x * a.y + a.z, a.x - a.y - a.z from t a";
                
                // The first item's tree is PLUS(MULTIPLY(a.x, a.y), a.z). The second is (a.x -
                // a.y) - a.z, so its Item[0] is a binaryExprType and its Item[1] is the column z.
                selectType st = getadql(qry);
                binaryExprType sum = (binaryExprType) st.SelectionList.Item[0];
                binaryExprType diff = (binaryExprType) st.SelectionList.Item[1];
                Assert.AreEqual(binaryOperatorType.PLUS, sum.Oper);
                Assert.AreEqual(binaryOperatorType.MULTIPLY, ((binaryExprType) sum.Item[0]).Oper);
                Assert.AreEqual(binaryOperatorType.MINUS, ((binaryExprType) diff.Item[0]).Oper);
                // If the minus signs grouped from the right, Item[1] would be the binaryExprType
                // for a.y - a.z, and this cast would throw InvalidCastException.
                Assert.AreEqual("z", ((columnReferenceType) diff.Item[1]).Name);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  FunctionAndBracketKeepOperands()
            {
                // A function or a bracket after an operator, or holding one term, keeps what
                // stood before it and returns to the expression it interrupted.
                string[] qrys = {
                    "select 1 + sin(a.x) from t a",
                    "select a.x + (a.y) from t a",
                    "select a.x from t a where a.x > (a.y)",
                    "select a.x from t a where a.x > 1 and a.y < sin(a.z)",
                    "select a.x from t a where a.x + sin(a.y) > 1 and a.z < 2",
                    "select a.x * (1 + sin(a.y + 1) + 3) from t a",
                    "select a.x + floor(a.y) + 1 from t a" };
                // Each query is only round-tripped, yet a lost operand still shows. Dropping "1 +"
                // from the first query, for example, would give "SELECTSIN(A.X)FROMTA" in place of
                // "SELECT1+SIN(A.X)FROMTA".
                foreach (string qry in qrys)
                    compare(qry, getadql(qry).ToString());
            }
            
            [Test]
            public void  SelectItemFunctionForms()
            {
                // A function first in a select item takes an alias, or is read as an expression
                // when an operator follows it.
                System.String qry = "select avg(a.x) as m, sin(a.x) + 1 from t a";
                
                selectType st = getadql(qry);
                // The first item is wrapped in an aliasSelectionItemType that carries the alias m.
                // The second item's top node is the binaryExprType built for the "+".
                Assert.AreEqual("m", ((aliasSelectionItemType) st.SelectionList.Item[0]).AliasName);
                Assert.IsInstanceOf(typeof(binaryExprType), st.SelectionList.Item[1]);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectAbs()
            {
                System.String qry = "select abs(a.x) from t a";
                
                selectType st = getadql(qry);
                // Beyond the round trip, the node's Name must be the ABS member of
                // mathFunctionNameType, which serializes as "ABS".
                Assert.AreEqual(mathFunctionNameType.ABS, ((mathFunctionType) st.SelectionList.Item[0]).Name);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectKeywordColumn()
            {
                // FROM is lower case while SELECT is upper case; crunch upper-cases both strings,
                // so this does not matter.
                System.String qry = "SELECT a.misn from tab a";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectMath()
            {
                // Puts a math function where SelectTrig puts a trigonometric one.
                System.String qry = "select log(a.col) from sometable a";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  SelectTop()
            {
                
                // TOP 10 is stored in Restrict.Count, not in the selection list. This test does
                // not round-trip the text.
                System.String qry = "select top 10 a.col from sometable a";
                
                selectType st = getadql(qry);
                
                Assert.AreEqual(st.Restrict.Count, 10);
            }
            
            [Test]
            public void  SelectTrig()
            {
                System.String qry = "select sin(a.col) from sometable a";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereAggregate()
            {
                // Two comparisons joined by AND, using >= and =. The names c1, c2 and c3 also
                // check that digits inside identifiers survive.
                System.String qry = "select a.col from sometable a where a.c >= a.c1 and a.c2 = a.c3";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereBetween()
            {
                // BETWEEN with two real bounds on an archive-qualified table. 356.7 and 356.8 must
                // print back with their single decimal place.
                System.String qry = "select zzc.ra from sdss:photoobj zzc where zzc.ra between 356.7 and 356.8";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereComparisonPredType_mult_cols_and()
            {
                // An aggregate call sits on the left of a WHERE comparison. "Avg" in mixed case
                // matches "AVG" because crunch upper-cases both strings.
                System.String qry = "select a.col from sometable a where Avg(a.b) < 4.563";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereComparisonPredType_mult_cols_and_or()
            {
                // OR and AND mixed without brackets. Only the text is checked here;
                // WhereAndBindsTighterThanOr asserts the grouping.
                System.String qry = "select a.col from sometable a where a.c >= a.c1 or a.c2 = a.c3 and a.c7 = 5";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereAndBindsTighterThanOr()
            {
                // AND binds tighter than OR, but a bracketed OR before an AND stays whole.
                selectType st = getadql("select a.col from sometable a where a.p = 1 or a.q = 2 and a.r = 3");
                // For "p = 1 or q = 2 and r = 3" the top node is the union. Its Condition[0] is
                // the lone comparison p = 1, and its Condition[1] is the intersection of q = 2 and
                // r = 3.
                unionSearchType ust = (unionSearchType) st.Where.Condition;
                Assert.IsInstanceOf(typeof(comparisonPredType), ust.Condition[0]);
                Assert.IsInstanceOf(typeof(intersectionSearchType), ust.Condition[1]);
                
                st = getadql("select a.col from sometable a where (a.p = 1 or a.q = 2) and a.r = 3");
                // With brackets the intersection becomes the top node. Its first condition is a
                // closedSearchType whose inner Condition is the union of p = 1 and q = 2.
                intersectionSearchType ist = (intersectionSearchType) st.Where.Condition;
                Assert.IsInstanceOf(typeof(unionSearchType), ((closedSearchType) ist.Condition[0]).Condition);
            }
            
            [Test]
            public void  WhereBracketedConditionAfterAnd()
            {
                // A bracketed condition after the first keeps its brackets: a.p = 1 AND (a.q = 2 OR a.r = 3).
                System.String qry = "select a.col from sometable a where a.p = 1 and (a.q = 2 or a.r = 3)";
                
                selectType st = getadql(qry);
                intersectionSearchType ist = (intersectionSearchType) st.Where.Condition;
                // Condition[1] is the bracketed part, and its closedSearchType node is what
                // carries the brackets into ToString.
                Assert.IsInstanceOf(typeof(unionSearchType), ((closedSearchType) ist.Condition[1]).Condition);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereComparisonPredType_single_col_col()
            {
                System.String qry = "select a.col from sometable a where a.col >= a.col2";
                
                selectType st = getadql(qry);
                // There is only one predicate, so Where.Condition is the comparison itself, with
                // no union or intersection around it.
                comparisonPredType cpt = (comparisonPredType)st.Where.Condition;
                columnReferenceType cpt1 = (columnReferenceType)cpt.Item[0];
                columnReferenceType cpt2 = (columnReferenceType)cpt.Item[1];
                
                // GE is the member that serializes as ">=". Item[0] and Item[1] are the left and
                // right operands in source order.
                Assert.AreEqual(cpt.Comparison, comparisonType.GE);
                Assert.AreEqual(cpt1.Name, "col");
                Assert.AreEqual(cpt1.Table, "a");
                Assert.AreEqual(cpt2.Name, "col2");
                Assert.AreEqual(cpt2.Table, "a");
            }
            
            [Test]
            public void  WhereComparisonPredType_single_col_intatom()
            {
                System.String qry = "select a.col from sometable a where a.col > 4";
                
                selectType st = getadql(qry);
                comparisonPredType cpt = (comparisonPredType)st.Where.Condition;
                columnReferenceType cpt1 = (columnReferenceType)cpt.Item[0];
                // A literal operand is an atomType whose Item holds the typed value: an
                // integerType here, and a realType for 4.0 in the next test.
                atomType cpt2 = (atomType)cpt.Item[1];
                
                Assert.AreEqual(cpt.Comparison, comparisonType.GT);
                Assert.AreEqual(cpt1.Name, "col");
                Assert.AreEqual(cpt1.Table, "a");
                Assert.AreEqual(((integerType) cpt2.Item).Value, 4);
            }
            
            [Test]
            public void  WhereComparisonPredType_single_col_realatom()
            {
                System.String qry = "select a.col from sometable a where a.col > 4.0";
                
                selectType st = getadql(qry);
                comparisonPredType cpt = (comparisonPredType)st.Where.Condition;
                columnReferenceType cpt1 = (columnReferenceType)cpt.Item[0];
                atomType cpt2 = (atomType)cpt.Item[1];
                
                // Because 4.0 has a decimal point, it is read as a realType rather than an
                // integerType.
                Assert.AreEqual(((realType) cpt2.Item).Value, 4.0);
            }
            
            [Test]
            public void  WhereRealAtomsDecimalCommaCulture()
            {
                // A culture with a decimal comma changes neither the values read nor the text.
                System.String qry = "select a.col from sometable a, anothertable b where XMatch(a, b, 3.5) and a.col > 4.25";
                // The current culture is saved first and restored in finally, so a failing
                // assertion cannot leave de-DE set for later tests on this thread.
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    // Under de-DE, culture-sensitive formatting would print 4.25 as "4,25". crunch
                    // does not remove commas, so such output would fail the compare.
                    selectType st = getadql(qry);
                    compare(qry, st.ToString());
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }
            
            [Test]
            public void  WhereComparisonPredType_single_col_signed_int()
            {
                // The round trip expects ">-5" after crunch, with the sign kept on the literal.
                System.String qry = "select a.col from sometable a where a.col > -5";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereComparisonPredType_single_col_stringatom()
            {
                System.String qry = "select a.col from sometable a where a.col = 'asdf'";
                
                selectType st = getadql(qry);
                comparisonPredType cpt = (comparisonPredType)st.Where.Condition;
                columnReferenceType cpt1 = (columnReferenceType)cpt.Item[0];
                atomType cpt2 = (atomType)cpt.Item[1];
                
                // The stringType Value keeps the single quotes around asdf.
                Assert.AreEqual(((stringType) cpt2.Item).Value, "'asdf'");
            }
            
            [Test]
            public void  WhereExpression()
            {
                // crunch strips the CR/LF pairs. t.* uses a qualifier that FROM does not declare,
                // and the round trip still expects it unchanged.
                System.String qry = "\r\nSELECT t.*\r\nFROM Bob b\r\nWHERE b.a - b.b * b.c + b.d > 3";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereExpressionParen()
            {
                // One pair of brackets wraps the left operand, and a nested pair wraps b.c + b.d.
                System.String qry = "\r\nSELECT t.*\r\nFROM Bob b\r\nWHERE (b.a - b.b * (b.c + b.d)) > 3";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void WhereExpressionParen2()
            {
                // Each comparison has its own brackets on either side of OR, and both pairs must
                // come back in ToString.
                System.String qry = "select top 30 zza.ra from sdss:photoprimary zza where (zza.run=125) or (zza.run=94)";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereMath()
            {
                // A math function on the left of a WHERE comparison, with a real literal on the
                // right.
                System.String qry = "select a.col from sometable a where log(a.col) < 4.56";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereMathAndCols()
            {
                // crunch strips the tabs and CR/LF pairs between clauses. The factor 0.7154
                // multiplies a bracketed difference.
                System.String qry = "SELECT zza.psfmag_u\r\n\t\t\t\t\t   FROM\r\n\t\t\t\t\t   sdss:photoprimary zza\r\n\t\t\t\t\t\t\t\tWHERE zza.psfmag_z > 0.7154 * (zza.psfmag_r - zza.psfmag_i)";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }

            [Test]
            public void  WhereRegion()
            {
                // The region text is quoted inside the ADQL query. RegionTest.CircleIntJ2K parses
                // the same text on its own.
                System.String qry = "select a.col from sometable a where region('circle j2000 1 2 3')";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereTrig()
            {
                // Same shape as WhereMath, with a trigonometric function in place of the math
                // function.
                System.String qry = "select a.col from sometable a where sin(a.col) < 4.56";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereTrigExpressionClosed()
            {
                // The doubled brackets must be kept: after crunch, "COS((A.RA-A.DEC))" and
                // "COS(A.RA-A.DEC)" are still different strings.
                System.String qry = "SELECT a.objid FROM Photoprimary a where cos((a.ra -a.dec)) < 1 ";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereTrigExpressionOpen()
            {
                // Without the inner brackets the argument is an open expression. Compare
                // WhereTrigExpressionClosed.
                System.String qry = "SELECT a.objid FROM Photoprimary a where cos(a.ra -a.dec) < 1 ";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereXMatch()
            {
                // XMatch takes two table aliases, with a number as its third argument.
                System.String qry = "select a.col from sometable a, anothertable b where XMatch(a, b, 3)";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void  WhereXMatchAndCol()
            {
                // XMatch is joined by AND to an ordinary comparison.
                System.String qry = "select a.col from sometable a, anothertable b where XMatch(a, b, 3) and a.col > 3";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            
            [Test]
            public void WhereXMatchOldSyntax()
            {
                System.String qry = "select a.col from sometable a, anothertable b where XMatch(a, b) < 3";
                System.String qry2 = "select a.col from sometable a, anothertable b where XMatch(a, b, 3)";

            	   // The older form "XMatch(a, b) < 3" is read into the same structure as the
            	   // three-argument call. That is why ToString is checked against qry2 and not
            	   // against qry.
            	   selectType st = getadql(qry);
                compare(qry2, st.ToString());
            }
            
            [Test]
            public void  SampleQuery1()
            {
                // Combines XMATCH, Region and a comparison under AND across two archive-qualified
                // tables. The leading CR/LF and the indentation disappear under crunch.
                System.String qry = "\r\nSELECT o.objId, o.ra, o.dec, o.r, o.type, t.objId, t.ra, t.dec\r\n  FROM SDSS:PhotoPrimary o, \r\n       TWOMASS:PhotoPrimary t\r\n  WHERE XMATCH(o, t, 3)\r\n        AND Region('Circle J2000 181.3 -0.76 6.5')\r\n        AND o.type=3";
                
                selectType st = getadql(qry);
                compare(qry, st.ToString());
            }
            #endregion
            
            #region Private Methods

            // try to build an adql object from a String  
            //
            private selectType getadql(System.String qry)
            {
                
                // Each call builds a new lexer and parser: the lexer reads characters from the
                // StringReader, and the parser pulls tokens from the lexer.
                SqlLexer lexer = new SqlLexer(new StringReader(qry));
                // sql() parses the whole query. Only after that does the parser's adqlb hold the
                // select tree that GetSelectType returns.
                SqlParser amStream = new SqlParser(lexer);
                
                /////////////////////   action   //////////////////
                amStream.sql();
                ////////////////////////////////////////////////

                return amStream.adqlb.GetSelectType();
            }
            
            // crunch the input string and output string
            private System.String crunch(System.String s)
            {
                
                // For example, "\r\nSELECT t.*\r\nFROM Bob b" becomes "SELECTT.*FROMBOBB". Commas,
                // brackets and operators are kept, so they must match exactly.
                return s.Replace(" ", "").Replace("\t", "").Replace("\r", "").Replace("\n", "").ToUpper();
            }
            
            //compare expected string to a query's ToString()
            private void  compare(System.String a, System.String b)
            {
                
                // this is where we do the comparison
                Assert.AreEqual(crunch(a), crunch(b));
            }
            #endregion
        }
}
