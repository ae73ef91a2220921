/*
 * Models a query as an object tree that XmlSerializer can read and write, and turns that tree back
 * into SQL-like query text. Serializer attributes map each class to an XML element or attribute.
 * The abstract bases list their concrete subclasses with XmlInclude, so a field typed as a base
 * can hold any listed subtype and keep it through serialization. Text generation is a recursive
 * walk: each ToString builds its own fragment from its children's ToString, and selectType at the
 * top assembles the clauses. No node checks its fields, so a null child or a short array surfaces
 * as an exception while rendering.
 */
using System;
using System.Xml.Serialization;

namespace net.taltaza.adql
{
/// <summary>
/// ADQL 0.9 document type definitions
/// </summary>
/// 
[XmlIncludeAttribute(typeof(inverseSearchType))]
[XmlIncludeAttribute(typeof(exclusiveSearchType))]
[XmlIncludeAttribute(typeof(inclusiveSearchType))]
[XmlIncludeAttribute(typeof(unionSearchType))]
[XmlIncludeAttribute(typeof(intersectionSearchType))]
[XmlIncludeAttribute(typeof(xMatchType))]
[XmlIncludeAttribute(typeof(likePredType))]
[XmlIncludeAttribute(typeof(notLikePredType))]
[XmlIncludeAttribute(typeof(betweenPredType))]
[XmlIncludeAttribute(typeof(notBetweenPredType))]
[XmlIncludeAttribute(typeof(comparisonPredType))]
[XmlIncludeAttribute(typeof(closedSearchType))]
[XmlIncludeAttribute(typeof(regionSearchType))]
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public abstract class searchType
{

  /// <summary>
  /// Protected, so only subclasses are created; when reading a base-typed field, the serializer
  /// chooses the concrete type from the XmlInclude list above.
  /// </summary>
  protected searchType() { }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class xMatchType : searchType {

    /// <summary>
    /// XmlElement on an array makes each table a repeated Table element directly under the parent,
    /// with no wrapping list element.
    /// </summary>
    [XmlElementAttribute("Table", typeof(xMatchTableAliasType))]
    public xMatchTableAliasType[] Tables;

    [XmlElementAttribute("Nature", typeof(comparisonType))]
    public comparisonType Comparison;

    [XmlElementAttribute("Sigma", typeof(numberType))]
    public numberType Distance;

    /// <summary>
    /// Comma-joins the tables, then places the distance according to Comparison. Example: tables a
    /// and b, Comparison LT, Distance 3 give "XMATCH(a, b, 3) " with a trailing space. Because
    /// Comparison is cast to an index into a six-entry array, a value beyond that range throws
    /// IndexOutOfRangeException. A null Tables or Distance throws NullReferenceException.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + "XMATCH(" ;
        int  N = Tables.Length ;
        // Writes every table but the last with a separator and the last one alone, so no trailing
        // comma is left; with zero tables both steps are skipped and only the opening bracket
        // remains.
        for (int i = 0 ; i < (N - 1) ; i++) {
            returnString = returnString + Tables[i].ToString() + ", " ;
        }
        if (N > 0) {
            returnString = returnString + Tables[N - 1].ToString() ;
        }
        // A distance below the limit is written as the third argument, the form the SQL parser
        // reads back; any other comparison follows the brackets, as in "XMATCH(a, b) > 3" (the
        // symbols are in comparisonType's order).
        if (Comparison != comparisonType.LT)
            return returnString + ") " + new string[] { "=", "<>", ">", ">=", "<", "<=" }[(int) Comparison] + " " + Distance.ToString() ;
        // Reached only for LT, where the distance goes inside the brackets after the last table.
        returnString = returnString + ", " ;
        returnString = returnString + Distance.ToString() ;

        // The closing bracket is followed by a space in this branch only.
        returnString = returnString + ") " ;
        return  returnString ;
    }
}



/// <summary>
/// Base for constant values; realType and integerType reach it through numberType, and stringType
/// derives from it directly.
/// </summary>
[XmlIncludeAttribute(typeof(realType))]
[XmlIncludeAttribute(typeof(integerType))]
[XmlIncludeAttribute(typeof(stringType))]
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public abstract class literalType
{

  protected literalType() { }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class stringType : literalType {

    [XmlAttribute]
    public string Value;

    /// <summary>
    /// Returns Value unquoted and unescaped; a null Value yields an empty string, since
    /// concatenating null adds nothing.
    /// </summary>
    public override string ToString () {
        string returnString = "";
        returnString += Value;

        return returnString;
    }
}


/// <summary>
/// Narrows literals to numeric ones, so a numberType field such as the cross-match distance accepts
/// only integerType or realType.
/// </summary>
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
[XmlIncludeAttribute(typeof(realType))]
[XmlIncludeAttribute(typeof(integerType))]
public abstract class numberType : literalType
{

  protected numberType() { }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class integerType : numberType {

    [XmlAttribute]
    public long Value;

    /// <summary>
    /// Uses the default format of long, unlike realType, which fixes the invariant culture.
    /// </summary>
    public override string ToString () {
        string returnString = "";
        returnString += Value.ToString();

        return returnString;
   }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class realType : numberType {

    [XmlAttribute]
    public double Value;

    public override string ToString () {
        string returnString = "";

        // The invariant culture keeps a dot as decimal separator whatever the machine's locale, so
        // 2.5 is written "2.5" rather than "2,5".
        returnString += Value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        return returnString;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class likePredType : searchType {

    /// <summary>
    /// Item is the tested expression and Value the pattern; both appear as their own ToString
    /// output with no quoting added here.
    /// </summary>
    [XmlElementAttribute("Arg", typeof(scalarExpressionType))]
    public scalarExpressionType Item;

    [XmlElementAttribute("Pattern")]
    public atomType Value;

    /// <summary>
    /// Produces "&lt;arg&gt; LIKE &lt;pattern&gt;" separated by single spaces; either field being
    /// null throws.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + Item.ToString() ;
        returnString = returnString + " LIKE" ;
        returnString = returnString + " " + Value.ToString() ;

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class notLikePredType : likePredType {

    /// <summary>
    /// Reuses the inherited Item and Value but rebuilds the text instead of calling the base,
    /// inserting NOT between the argument and LIKE.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + Item.ToString() ;
        returnString = returnString + " NOT" ;
        returnString = returnString + " LIKE" ;
        returnString = returnString + " " + Value.ToString() ;

        return  returnString;
    }
}



[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class betweenPredType : searchType {

    /// <summary>
    /// Read as three expressions in order: tested value, lower bound, upper bound.
    /// </summary>
    [XmlElementAttribute("Arg", typeof(scalarExpressionType))]
    public scalarExpressionType[] Item;

    /// <summary>
    /// Reads indices 0 to 2 only; fewer than three items throw IndexOutOfRangeException and extra
    /// items are ignored. Example: x, 1, 5 give "x BETWEEN 1 AND 5".
    /// </summary>
    public override string ToString () {
        string returnString = "" ;

        returnString = returnString + Item[0].ToString() ;
        returnString = returnString + " BETWEEN" ;
        returnString = returnString + " " + Item[1].ToString() ;
        returnString = returnString + " AND " + Item[2].ToString() ;

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class notBetweenPredType : betweenPredType {

    /// <summary>
    /// Same layout as the base with NOT before BETWEEN, e.g. "x NOT BETWEEN 1 AND 5".
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + Item[0].ToString() ;
        returnString = returnString + " NOT" ;
        returnString = returnString + " BETWEEN" ;
        returnString = returnString + " " + Item[1].ToString() ;
        returnString = returnString + " AND " + Item[2].ToString() ;

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class comparisonPredType : searchType {

    [XmlElementAttribute("Arg", typeof(scalarExpressionType))]
    public scalarExpressionType[] Item;

    /// <summary>
    /// Comparison is an XML attribute of the predicate element, while the two operands are Arg
    /// child elements.
    /// </summary>
    [XmlAttribute]
    public comparisonType Comparison;

    /// <summary>
    /// Writes the left operand, the operator symbol and the right operand with single spaces; only
    /// Item[0] and Item[1] are read. A Comparison that matches no case is written as UNDEFINED{...}
    /// with the enum's text form, so rendering does not fail on it but the output holds no valid
    /// operator.
    /// </summary>
    public override string ToString () {
         string returnString = "" ;

        returnString = returnString + Item[0].ToString() ;
        returnString = returnString + " " ;
        switch (Comparison) {
            case comparisonType.EQ : 
                returnString = returnString + "=" ;
                break ;
            case comparisonType.NE : 
                returnString = returnString + "<>" ;
                break ;
            case comparisonType.GT : 
                returnString = returnString + ">" ;
                break ;
            case comparisonType.LT : 
                returnString = returnString + "<" ;
                break ;
            case comparisonType.GE : 
                returnString = returnString + ">=" ;
                break ;
            case comparisonType.LE : 
                returnString = returnString + "<=" ;
                break ;
            default :
                returnString = returnString + "UNDEFINED{" + Comparison +
                    "}" ;
                break ;
        }
        returnString = returnString + " " + Item[1].ToString() ;

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class unionSearchType : searchType {

    /// <summary>
    /// Only the first two conditions are rendered; later elements are ignored and fewer than two
    /// throw.
    /// </summary>
    [XmlElementAttribute("Condition", typeof(searchType))]
    public searchType[] Condition;

    /// <summary>
    /// No brackets are added around either side, so a union nested inside an intersection keeps its
    /// grouping only when wrapped in a closedSearchType.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + Condition[0].ToString() ;
        returnString = returnString + " OR " + Condition[1].ToString() ;
        return  returnString ;
    }
}



[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class intersectionSearchType : searchType {

    [XmlElementAttribute("Condition", typeof(searchType))]
    public searchType[] Condition;

    /// <summary>
    /// Same two-condition shape as unionSearchType with AND; conditions a and b give "a AND b".
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + Condition[0].ToString() ;
        returnString = returnString + " AND " + Condition[1].ToString() ;

        return  returnString ;
    }
}



[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class inverseSearchType : searchType {

    /// <summary>
    /// Without an XmlElement attribute, the serializer uses the field name Condition as the element
    /// name.
    /// </summary>
    public searchType Condition;

    /// <summary>
    /// Prefixes NOT without brackets, so negating a compound condition as a whole needs a
    /// closedSearchType inside.
    /// </summary>
    public override string ToString () {
        string returnString = "NOT" ;
        returnString = returnString + " " + Condition.ToString() ;
        return  returnString ;
    }
}


/// <summary>
/// Right-hand side of IN and NOT IN: either a list of literals or a nested select.
/// </summary>
[XmlIncludeAttribute(typeof(subQuerySet))]
[XmlIncludeAttribute(typeof(ConstantListSet))]
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public abstract class inclusionSetType
{

  protected inclusionSetType() { }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class ConstantListSet : inclusionSetType {

    [XmlElementAttribute("Item", typeof(literalType))]
    public literalType[] List;

    /// <summary>
    /// Comma-joins the literals with no trailing separator; an empty list yields an empty string,
    /// which the caller renders as "IN (  )".
    /// </summary>
    public override string ToString () {
        string returnString = "" ;

        int   N = List.Length;
        for (int i = 0 ; i < (N - 1); i++) {
            returnString += List[i].ToString() + ", ";
        }
        if (N > 0) {
            returnString += List[N-1].ToString();
        }
        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class subQuerySet : inclusionSetType {

    public selectType selection;

    /// <summary>
    /// Renders the whole nested SELECT; the surrounding brackets come from the inclusive or
    /// exclusive search holding this set.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;

        returnString += selection.ToString() ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class inclusiveSearchType : searchType {

    public scalarExpressionType Expression;

    public inclusionSetType Set;

    /// <summary>
    /// Example: expression c with constant set 1, 2 gives "c IN ( 1, 2 )", including the spaces
    /// inside the brackets.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString = returnString + Expression.ToString() ;
        returnString = returnString + " IN ( " ;
        returnString = returnString + Set.ToString() ;
        returnString = returnString + " )";

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class exclusiveSearchType : searchType {

    public scalarExpressionType Expression;

    public inclusionSetType Set;

    /// <summary>
    /// Same as inclusiveSearchType apart from the NOT IN keyword.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;

        returnString = returnString + Expression.ToString() ;
        returnString = returnString + " NOT IN ( " ;
        returnString = returnString + Set.ToString() ;
        returnString = returnString + " )";

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class regionSearchType : searchType {

    public net.taltaza.region.regionType Region;

    /// <summary>
    /// Inserts the region's own text between single quotes exactly as that text is.
    /// </summary>
    public override string ToString () {
        string returnString = "Region('" ;
        returnString = returnString + Region.ToString() ;
        returnString = returnString + "')";

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class closedSearchType : searchType {

    public searchType Condition;

    /// <summary>
    /// Wraps the condition in brackets with no inner spaces; it is the only search node here that
    /// adds grouping.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;

        returnString = returnString + "(" + Condition.ToString() + ")" ;

        return  returnString ;
    }
}


/// <summary>
/// Shared base for function calls: Allow holds an optional selection option and Expr the single
/// argument, and subclasses differ only in how Name is typed.
/// </summary>
[XmlIncludeAttribute(typeof(mathFunctionType))]
[XmlIncludeAttribute(typeof(trigonometricFunctionType))]
[XmlIncludeAttribute(typeof(aggregateFunctionType))]
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public abstract class functionType : scalarExpressionType {

    [XmlElementAttribute("Allow", typeof(selectionOptionType))]
    public selectionOptionType Allow;

    /// <summary>
    /// Typed as selectionItemType, so the argument can be an allSelectionItemType, which renders as
    /// "*".
    /// </summary>
    [XmlElementAttribute("Arg")]
    public selectionItemType Expr;

  protected functionType() { }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class userDefinedFunctionType : functionType {

    [XmlAttribute]
    public string Name;

    /// <summary>
    /// Writes Name, an opening bracket, the option plus a space when present, then the argument and
    /// the closing bracket. Example: Name f, no option and argument x give "f(x)". A null Expr
    /// throws.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString += Name ;
        returnString += "(" ;
        if (Allow != null) {
            returnString = returnString + Allow.ToString() + " ";
        }
        returnString = returnString + Expr.ToString() + ")" ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class mathFunctionType : functionType {

    [XmlAttribute]
    public mathFunctionNameType Name;

    /// <summary>
    /// Same layout as userDefinedFunctionType; Name is an enum, so the member's identifier is
    /// written as the function name.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString += Name ;
        returnString += "(" ;
        if (Allow != null) {
            returnString = returnString + Allow.ToString() + " ";
        }
        returnString = returnString + Expr.ToString() + ")" ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class trigonometricFunctionType : functionType {

    [XmlAttribute]
    public trigonometricFunctionNameType Name;

    /// <summary>
    /// Same layout; the identifier of the trigonometric enum member becomes the function name.
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString += Name ;
        returnString += "(" ;
        if (Allow != null) {
            returnString = returnString + Allow.ToString() + " ";
        }
        returnString = returnString + Expr.ToString() + ")" ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class aggregateFunctionType : functionType {

    [XmlAttribute]
    public aggregateFunctionNameType Name;

    /// <summary>
    /// Same layout; with an allSelectionItemType argument and no option this yields the aggregate
    /// member's identifier followed by "(*)".
    /// </summary>
    public override string ToString () {
        string returnString = "" ;
        returnString += Name ;
        returnString += "(" ;
        if (Allow != null) {
            returnString = returnString + Allow.ToString() + " ";
        }
        returnString = returnString + Expr.ToString() + ")" ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class havingType {

    public searchType Condition;

    /// <summary>
    /// Writes the keyword and the condition separated by one space; a null Condition throws.
    /// </summary>
    public override string ToString () {
        string returnString = "HAVING" ;
        returnString = returnString + " " + Condition.ToString() ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class groupByType {

    [XmlElementAttribute("Column", typeof(columnReferenceType))]
    public columnReferenceType[] Column;

    /// <summary>
    /// The keyword already ends in a space, so the columns follow directly, comma-joined; an empty
    /// array leaves "GROUP BY " with its trailing space.
    /// </summary>
    public override string ToString () {
        string returnString = "GROUP BY " ;

        int   N = Column.Length;
        for (int i = 0 ; i < (N - 1); i++) {
            returnString += Column[i].ToString() + ", ";
        }
        if (N > 0) {
            returnString += Column[N-1].ToString();
        }

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class whereType {

    public searchType Condition;

    /// <summary>
    /// Same shape as havingType with the WHERE keyword.
    /// </summary>
    public override string ToString () {
        string returnString = "WHERE" ;
        returnString = returnString + " " + Condition.ToString() ;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class fromType {

    [XmlElementAttribute("Table", typeof(fromTableType))]
    public fromTableType[] TableList;

    /// <summary>
    /// Example: tables t1 and t2 give "FROM t1, t2"; an empty list gives "FROM ".
    /// </summary>
    public override string ToString () {
        string returnString = "FROM" ;

        int   N = TableList.Length;
        returnString = returnString + " ";
        for (int i = 0 ; i < (N - 1); i++) {
            returnString = returnString + TableList[i].ToString() + ", ";
        }
        if (N > 0) {
            returnString = returnString + TableList[N - 1].ToString();
        }
        return  returnString ;
    }
}


/// <summary>
/// A join is itself a fromTableType, so it can appear in FROM or as either side of another join.
/// </summary>
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class joinTableType : fromTableType {

    public jointTableQualifierType Qualifier;

    /// <summary>
    /// Only the first two entries are rendered, as the left and right sides.
    /// </summary>
    public fromTableType[] Tables;

    /// <summary>
    /// Typed as a single comparison, so the ON clause holds exactly one comparison predicate.
    /// </summary>
    public comparisonPredType Condition;

    /// <summary>
    /// Builds "( left KIND JOIN right ON condition )" with spaces inside the brackets. An unknown
    /// Qualifier writes DONT KNOW JOIN instead of throwing, and ON is appended for every qualifier.
    /// Example: INNER, t1, t2 and a.x = b.x give "( t1 INNER JOIN t2 ON a.x = b.x )".
    /// </summary>
    public override string ToString () {
        string returnString = "( " ;
        returnString = returnString + Tables[0].ToString() ;

        switch(Qualifier) {
            case jointTableQualifierType.INNER :
                returnString = returnString + " INNER JOIN " ;
                break ;

            case jointTableQualifierType.FULL_OUTER :
                returnString = returnString + " FULL OUTER JOIN " ;
                break ;

            case jointTableQualifierType.LEFT_OUTER :
                returnString = returnString + " LEFT OUTER JOIN " ;
                break ;

            case jointTableQualifierType.RIGHT_OUTER :
                returnString = returnString + " RIGHT OUTER JOIN " ;
                break ;

            case jointTableQualifierType.CROSS :
                returnString = returnString + " CROSS JOIN " ;
                break ;

            default :
                returnString = returnString + " DONT KNOW JOIN " ;
                break ;
        }

        returnString = returnString + Tables[1].ToString() ;
        returnString = returnString + " ON " + Condition.ToString() ;

        returnString = returnString + " )";

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class selectionListType {

    [XmlElementAttribute("Item", typeof(selectionItemType))]
    public selectionItemType[] Item;

    /// <summary>
    /// Comma-joins the items; an empty list yields an empty string, so selectType then writes only
    /// spaces between SELECT and FROM.
    /// </summary>
    public override string ToString () {
        string returnString = "";

        int   N = Item.Length;
        for (int i = 0 ; i < (N - 1); i++) {
            returnString += Item[i].ToString() + ", ";
        }
        if (N > 0) {
            returnString += Item[N - 1].ToString();
        }
        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class allSelectionItemType : selectionItemType {

    public override string ToString () {
        string returnString = "*";

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class aliasSelectionItemType : selectionItemType {

    /// <summary>
    /// The expression is a child element and the alias an attribute named As.
    /// </summary>
    [XmlElementAttribute("Expression")]
    public scalarExpressionType Expr;

    [XmlAttribute("As")]
    public string AliasName;

    public override string ToString () {
        string returnString = "";
        returnString += Expr.ToString();
        // The alias is written unquoted after AS; a null AliasName leaves "expr AS " with nothing
        // after it.
        returnString = returnString + " AS " + AliasName;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class selectionOptionType {

    [XmlAttribute]
    public allOrDistinctType Option;

    /// <summary>
    /// Writes the enum member's identifier, which selectType and the function types place before
    /// the selection or argument.
    /// </summary>
    public override string ToString () {
        string returnString = "";
        returnString += Option;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class selectionLimitType {

    /// <summary>
    /// Unsigned, so the limit can't be negative; it is stored as the Top attribute and written as
    /// "TOP n".
    /// </summary>
    [XmlAttribute("Top")]
    public uint Count;

    public override string ToString () {
        string returnString = "TOP " ;
        returnString += Count.ToString();

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class orderOptionType {

    [XmlAttribute("Direction")]
    public orderDirectionType Direction;

    /// <summary>
    /// Writes the identifier of the direction enum member, which orderType puts after the
    /// expression.
    /// </summary>
    public override string ToString () {
        string returnString = "";

        returnString += Direction;

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class orderType {

    public scalarExpressionType Expression;

    [XmlElementAttribute("Order", typeof(orderOptionType))]
    public orderOptionType Order;

    /// <summary>
    /// Yields the expression alone when Order is null, otherwise the expression, a space and the
    /// direction.
    /// </summary>
    public override string ToString () {
        string returnString = "";

        returnString += Expression.ToString();
        if (Order != null) {
            returnString = returnString + " " + Order.ToString();
        }

        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class orderExpressionType {

    [XmlElementAttribute("Item", typeof(orderType))]
    public orderType[] List;

    /// <summary>
    /// Each item is preceded by a space and all but the last are followed by a comma, so a and b
    /// give "ORDER BY a, b"; an empty list yields "ORDER BY" alone.
    /// </summary>
    public override string ToString () {
        string returnString = "ORDER BY";

        int   N = List.Length;
        for (int i = 0 ; i < (N - 1); i++) {
            returnString = returnString + " " + List[i].ToString() + ",";
        }
        if (N > 0) {
            returnString = returnString + " " + List[N - 1].ToString();
        }
        return  returnString ;
    }
}


[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
public class intoType {

    [XmlElementAttribute("TableName", typeof(string))]
    public string TableName;

    /// <summary>
    /// The table name is written as is after INTO.
    /// </summary>
    public override string ToString () {
        string returnString = "INTO ";
        returnString += TableName;

        return  returnString ;
    }
}


/// <summary>
/// XmlRoot makes a serialized query a Select element; the same type is the nested query inside
/// subQuerySet.
/// </summary>
[XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
[XmlRootAttribute("Select", Namespace="http://www.taltaza.net/xml/ADQL/v0.9", IsNullable=false)]
public class selectType {

    [XmlElementAttribute("Allow", typeof(selectionOptionType))]
    public selectionOptionType Allow;

    [XmlElementAttribute("Restrict", typeof(selectionLimitType))]
    public selectionLimitType Restrict;

    public selectionListType SelectionList;

    public intoType InTo;

    public fromType From;

    public whereType Where;

    public groupByType GroupBy;

    public havingType Having;

    public orderExpressionType OrderBy;

	public string StartComment;
	public string EndComment;

    /// <summary>
    /// Appends clauses in a fixed order, each only when its field is non-null: option, TOP limit,
    /// selection list, INTO, then FROM, WHERE, GROUP BY, HAVING, ORDER BY. Example: Restrict 10,
    /// list *, From t and Where x &gt; 1 give "SELECT TOP 10 * FROM t WHERE x &gt; 1".
    /// </summary>
    public override string ToString () {
        string returnString = "SELECT";

        if (Allow != null) {
            returnString = returnString + " " + Allow.ToString() ;
        }

        if (Restrict != null) {
            returnString = returnString + " " + Restrict.ToString();
        }

        if (SelectionList != null) {
            returnString = returnString + " " + SelectionList.ToString();
        }

        if (InTo != null) {
            returnString = returnString + " " + InTo.ToString();
        }

        // This space always precedes FROM, which adds no separator of its own; so with no From the
        // text ends in a space, and a following WHERE comes after two spaces.
        returnString = returnString + " ";

        if (From != null) {
            returnString += From.ToString();
        }

        if (Where != null) {
            returnString = returnString + " " + Where.ToString();
        }

        if (GroupBy != null) {
            returnString = returnString + " " + GroupBy.ToString();
        }

        if (Having != null) {
            returnString = returnString + " " + Having.ToString();
        }

        if (OrderBy != null) {
            returnString = returnString + " " + OrderBy.ToString();
        }

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/ADQL/v0.9")]
public class unaryExprType : scalarExpressionType {

    /// <summary>
    /// The operator is an attribute and the operand an Arg element.
    /// </summary>
    [XmlAttribute]
    public unaryOperatorType Oper;

    
    [XmlElementAttribute("Arg", typeof (scalarExpressionType))]
    public scalarExpressionType Item;

            
    /// <summary>
    /// Writes the sign, a space, then the operand, so MINUS with x gives "- x"; an unknown operator
    /// is written as UNDEFINED{...}.
    /// </summary>
    public override string ToString () {
        string   returnString = "";

        switch (Oper) {
            case unaryOperatorType.PLUS :
                returnString += "+";
                break;

            case unaryOperatorType.MINUS :
                returnString += "-";
                break;

            default :
                returnString = returnString + "UNDEFINED{" + Oper + "}"; 
                break;
        }

        returnString = returnString + " " + Item.ToString();

        return  returnString;
    }
}


[XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/ADQL/v0.9")]
public class binaryExprType : scalarExpressionType {

    /// <summary>
    /// Left and right operands sit at indices 0 and 1; further items are ignored and fewer than two
    /// throw.
    /// </summary>
    [XmlElementAttribute("Arg", typeof (scalarExpressionType))]
    public scalarExpressionType[] Item;
            

    [XmlAttribute]
    public binaryOperatorType Oper;

            
    /// <summary>
    /// Writes "left op right" with single spaces and no brackets, so multiplying a + b by c needs a
    /// closedExprType around the sum to give "(a + b) * c".
    /// </summary>
    public override string ToString () {
        string   returnString = "";

        returnString += Item[0].ToString();
        returnString += " ";

        switch (Oper) {
            case binaryOperatorType.PLUS :
                returnString += "+";
                break;

            case binaryOperatorType.MINUS :
                returnString += "-";
                break;

            case binaryOperatorType.MULTIPLY :
                returnString += "*";
                break;

            case binaryOperatorType.DIVIDE :
                returnString += "/";
                break;

            default :
                returnString = returnString + "UNDEFINED{" +
                    Oper + "}"; 
                break;
        }

        returnString = returnString + " " + Item[1].ToString();
       
        return  returnString;
    }
}


[XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/ADQL/v0.9")]
public class closedExprType : scalarExpressionType {

    [XmlElementAttribute("Arg", typeof (scalarExpressionType))]
    public scalarExpressionType Item;
            

    /// <summary>
    /// Brackets with no inner spaces; the expression counterpart of closedSearchType.
    /// </summary>
    public override string ToString () {
        string returnString = "";
        returnString = returnString +  "(" + Item.ToString() + ")";
        return  returnString;
    }
}

}
