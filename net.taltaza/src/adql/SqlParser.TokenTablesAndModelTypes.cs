/*
 * Holds the static lookup tables of the partial ADQL parser class and the XML-serializable model
 * classes that hold parsed pieces of a query. The parser tables are a token-name array indexed by
 * token type and a series of precomputed antlr BitSets. The model types form three small
 * hierarchies rooted at abstract classes: selectionItemType (with scalarExpressionType beneath
 * it), fromTableType and xMatchTableAliasType. Their XmlInclude attributes name the concrete
 * subclasses, so XmlSerializer can write and read the real subclass through a base-typed field.
 * Every concrete class here overrides ToString to turn its public fields back into query text by
 * plain string concatenation.
 */
namespace net.taltaza.adql {
    using antlr;
    using antlr.collections.impl;
    using antlr.debug;
    using System.Xml.Serialization;
    
    
    /// <summary>Parser of sql (ADQL) statements.</summary>
    public partial class SqlParser : antlr.LLkParser {
        
        /// <summary>
        /// Position i holds the display name of token type i, so this array must stay in step with
        /// the constants in SqlParserTokenTypes. For example, index 7 is "select" and SELECT = 7,
        /// and the last entry, "Sign" at index 317, matches Sign = 317. Entries 0 and 2 fill
        /// positions that have no named constant. Each name keeps its own enclosing double quotes
        /// inside the string. Adding, removing or reordering a token means changing both tables
        /// together, or names will print against the wrong type numbers.
        /// </summary>
        public static readonly string[] tokenNames_ = new string[] {
                "\"<0>\"", 
                "\"EOF\"", 
                "\"<2>\"", 
                "\"NULL_TREE_LOOKAHEAD\"", 
                "\"SEMICOLON\"", 
                "\"LPAREN\"", 
                "\"RPAREN\"", 
                "\"select\"", 
                "\"top\"", 
                "\"Integer\"", 
                "\"percent\"", 
                "\"with\"", 
                "\"ties\"", 
                "\"all\"", 
                "\"distinct\"", 
                "\"where\"", 
                "\"order\"", 
                "\"by\"", 
                "\"COMMA\"", 
                "\"asc\"", 
                "\"desc\"", 
                "\"group\"", 
                "\"cube\"", 
                "\"rollup\"", 
                "\"having\"", 
                "\"option\"", 
                "\"hash\"", 
                "\"concat\"", 
                "\"merge\"", 
                "\"union\"", 
                "\"loop\"", 
                "\"join\"", 
                "\"fast\"", 
                "\"force\"", 
                "\"maxdop\"", 
                "\"robust\"", 
                "\"plan\"", 
                "\"keep\"", 
                "\"keepfixed\"", 
                "\"expand\"", 
                "\"views\"", 
                "\"for\"", 
                "\"browse\"", 
                "\"xml\"", 
                "\"raw\"", 
                "\"auto\"", 
                "\"explicit\"", 
                "\"xmldata\"", 
                "\"elements\"", 
                "\"binary\"", 
                "\"base64\"", 
                "\"compute\"", 
                "\"and\"", 
                "\"or\"", 
                "\"not\"", 
                "\"some\"", 
                "\"any\"", 
                "\"is\"", 
                "\"null\"", 
                "\"like\"", 
                "\"escape\"", 
                "\"between\"", 
                "\"in\"", 
                "\"contains\"", 
                "\"STAR\"", 
                "\"Variable\"", 
                "\"freetext\"", 
                "\"exists\"", 
                "\"region\"", 
                "\"QuotedIdentifier\"", 
                "\"xmatch\"", 
                "\"LESSTHAN\"", 
                "\"from\"", 
                "\"containstable\"", 
                "\"freetexttable\"", 
                "\"COLON\"", 
                "\"cross\"", 
                "\"inner\"", 
                "\"left\"", 
                "\"right\"", 
                "\"full\"", 
                "\"outer\"", 
                "\"on\"", 
                "\"remote\"", 
                "\"index\"", 
                "\"ASSIGNEQUAL\"", 
                "\"fastfirstrow\"", 
                "\"holdlock\"", 
                "\"nolock\"", 
                "\"paglock\"", 
                "\"readcommited\"", 
                "\"readpast\"", 
                "\"readuncommited\"", 
                "\"repeatableread\"", 
                "\"rowlock\"", 
                "\"serializable\"", 
                "\"tablock\"", 
                "\"tablockx\"", 
                "\"updlock\"", 
                "\"xlock\"", 
                "\"collate\"", 
                "\"as\"", 
                "\"QUESTIONMARK\"", 
                "\"DOT_STAR\"", 
                "\"PLUS\"", 
                "\"avg\"", 
                "\"max\"", 
                "\"min\"", 
                "\"sum\"", 
                "\"count\"", 
                "\"sin\"", 
                "\"cos\"", 
                "\"tan\"", 
                "\"cot\"", 
                "\"asin\"", 
                "\"acos\"", 
                "\"atan\"", 
                "\"atan2\"", 
                "\"ceiling\"", 
                "\"degrees\"", 
                "\"exp\"", 
                "\"floor\"", 
                "\"log\"", 
                "\"pi\"", 
                "\"power\"", 
                "\"radians\"", 
                "\"sqrt\"", 
                "\"square\"", 
                "\"log10\"", 
                "\"rand\"", 
                "\"round\"", 
                "\"truncate\"", 
                "\"case\"", 
                "\"when\"", 
                "\"then\"", 
                "\"else\"", 
                "\"end\"", 
                "\"cast\"", 
                "\"identitycol\"", 
                "\"rowguidcol\"", 
                "\"DOT\"", 
                "\"current_timestamp\"", 
                "\"current_user\"", 
                "\"session_user\"", 
                "\"system_user\"", 
                "\"@@connections\"", 
                "\"@@cpu_busy\"", 
                "\"@@cursor_rows\"", 
                "\"@@datefirst\"", 
                "\"@@dbts\"", 
                "\"@@error\"", 
                "\"@@fetch_status\"", 
                "\"@@identity\"", 
                "\"@@idle\"", 
                "\"@@io_busy\"", 
                "\"@@langid\"", 
                "\"@@language\"", 
                "\"@@lock_timeout\"", 
                "\"@@max_connections\"", 
                "\"@@max_precision\"", 
                "\"@@nestlevel\"", 
                "\"@@options\"", 
                "\"@@pack_received\"", 
                "\"@@pack_sent\"", 
                "\"@@packet_errors\"", 
                "\"@@procid\"", 
                "\"@@remserver\"", 
                "\"@@rowcount\"", 
                "\"@@servername\"", 
                "\"@@servicename\"", 
                "\"@@spid\"", 
                "\"@@textsize\"", 
                "\"@@timeticks\"", 
                "\"@@total_errors\"", 
                "\"@@total_read\"", 
                "\"@@total_write\"", 
                "\"@@trancount\"", 
                "\"@@version\"", 
                "\"UnicodeStringLiteral\"", 
                "\"ASCIIStringLiteral\"", 
                "\"NonQuotedIdentifier\"", 
                "\"Real\"", 
                "\"HexLiteral\"", 
                "\"Currency\"", 
                "\"ODBCDateTime\"", 
                "\"MINUS\"", 
                "\"TILDE\"", 
                "\"DIVIDE\"", 
                "\"MOD\"", 
                "\"AMPERSAND\"", 
                "\"BITWISEOR\"", 
                "\"BITWISEXOR\"", 
                "\"NOTEQUAL1\"", 
                "\"NOTEQUAL2\"", 
                "\"LESSTHANOREQUALTO1\"", 
                "\"LESSTHANOREQUALTO2\"", 
                "\"GREATERTHANOREQUALTO1\"", 
                "\"GREATERTHANOREQUALTO2\"", 
                "\"GREATERTHAN\"", 
                "\"SIGN\"", 
                "\"Number\"", 
                "\"add\"", 
                "\"alter\"", 
                "\"authorization\"", 
                "\"backup\"", 
                "\"begin\"", 
                "\"break\"", 
                "\"bulk\"", 
                "\"cascade\"", 
                "\"check\"", 
                "\"checkpoint\"", 
                "\"close\"", 
                "\"clustered\"", 
                "\"column\"", 
                "\"commit\"", 
                "\"constraint\"", 
                "\"continue\"", 
                "\"create\"", 
                "\"current\"", 
                "\"current_date\"", 
                "\"current_time\"", 
                "\"cursor\"", 
                "\"database\"", 
                "\"dbcc\"", 
                "\"deallocate\"", 
                "\"declare\"", 
                "\"default\"", 
                "\"delete\"", 
                "\"deny\"", 
                "\"disk\"", 
                "\"distributed\"", 
                "\"double\"", 
                "\"drop\"", 
                "\"dump\"", 
                "\"errlvl\"", 
                "\"except\"", 
                "\"exec\"", 
                "\"execute\"", 
                "\"exit\"", 
                "\"fetch\"", 
                "\"file\"", 
                "\"fillfactor\"", 
                "\"foreign\"", 
                "\"function\"", 
                "\"goto\"", 
                "\"grant\"", 
                "\"identity\"", 
                "\"identity_insert\"", 
                "\"if\"", 
                "\"insert\"", 
                "\"intersect\"", 
                "\"into\"", 
                "\"key\"", 
                "\"kill\"", 
                "\"lineno\"", 
                "\"load\"", 
                "\"national\"", 
                "\"nocheck\"", 
                "\"nonclustered\"", 
                "\"of\"", 
                "\"off\"", 
                "\"offsets\"", 
                "\"open\"", 
                "\"opendatasource\"", 
                "\"openquery\"", 
                "\"openrowset\"", 
                "\"openxml\"", 
                "\"over\"", 
                "\"precision\"", 
                "\"primary\"", 
                "\"print\"", 
                "\"proc\"", 
                "\"procedure\"", 
                "\"public\"", 
                "\"raiserror\"", 
                "\"read\"", 
                "\"readtext\"", 
                "\"reconfigure\"", 
                "\"references\"", 
                "\"replication\"", 
                "\"restore\"", 
                "\"restrict\"", 
                "\"return\"", 
                "\"revoke\"", 
                "\"rollback\"", 
                "\"rowcount\"", 
                "\"rule\"", 
                "\"save\"", 
                "\"schema\"", 
                "\"set\"", 
                "\"setuser\"", 
                "\"shutdown\"", 
                "\"statistics\"", 
                "\"table\"", 
                "\"textsize\"", 
                "\"to\"", 
                "\"tran\"", 
                "\"transaction\"", 
                "\"trigger\"", 
                "\"tsequal\"", 
                "\"unique\"", 
                "\"update\"", 
                "\"updatetext\"", 
                "\"use\"", 
                "\"user\"", 
                "\"values\"", 
                "\"varying\"", 
                "\"view\"", 
                "\"waitfor\"", 
                "\"while\"", 
                "\"writetext\"", 
                "\"Whitespace\"", 
                "\"SingleLineComment\"", 
                "\"MultiLineComment\"", 
                "\"Letter\"", 
                "\"Digit\"", 
                "\"Exponent\"", 
                "\"Sign\""};
        /// <summary>
        /// Each tokenSet_N_ field wraps the array returned by the matching mk_tokenSet_N_ method in
        /// an antlr BitSet, where a set bit at position t stands for token type t. These are static
        /// readonly fields, so each set is built once when the class is first initialized and is
        /// shared by every parser instance. The numbering of fields and builder methods must match
        /// exactly, because each field calls the builder with the same number.
        /// </summary>
        public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
        public static readonly BitSet tokenSet_1_ = new BitSet(mk_tokenSet_1_());
        public static readonly BitSet tokenSet_2_ = new BitSet(mk_tokenSet_2_());
        public static readonly BitSet tokenSet_3_ = new BitSet(mk_tokenSet_3_());
        public static readonly BitSet tokenSet_4_ = new BitSet(mk_tokenSet_4_());
        public static readonly BitSet tokenSet_5_ = new BitSet(mk_tokenSet_5_());
        public static readonly BitSet tokenSet_6_ = new BitSet(mk_tokenSet_6_());
        public static readonly BitSet tokenSet_7_ = new BitSet(mk_tokenSet_7_());
        public static readonly BitSet tokenSet_8_ = new BitSet(mk_tokenSet_8_());
        public static readonly BitSet tokenSet_9_ = new BitSet(mk_tokenSet_9_());
        public static readonly BitSet tokenSet_10_ = new BitSet(mk_tokenSet_10_());
        public static readonly BitSet tokenSet_11_ = new BitSet(mk_tokenSet_11_());
        public static readonly BitSet tokenSet_12_ = new BitSet(mk_tokenSet_12_());
        public static readonly BitSet tokenSet_13_ = new BitSet(mk_tokenSet_13_());
        public static readonly BitSet tokenSet_14_ = new BitSet(mk_tokenSet_14_());
        public static readonly BitSet tokenSet_15_ = new BitSet(mk_tokenSet_15_());
        public static readonly BitSet tokenSet_16_ = new BitSet(mk_tokenSet_16_());
        public static readonly BitSet tokenSet_17_ = new BitSet(mk_tokenSet_17_());
        public static readonly BitSet tokenSet_18_ = new BitSet(mk_tokenSet_18_());
        public static readonly BitSet tokenSet_19_ = new BitSet(mk_tokenSet_19_());
        public static readonly BitSet tokenSet_20_ = new BitSet(mk_tokenSet_20_());
        public static readonly BitSet tokenSet_21_ = new BitSet(mk_tokenSet_21_());
        public static readonly BitSet tokenSet_22_ = new BitSet(mk_tokenSet_22_());
        public static readonly BitSet tokenSet_23_ = new BitSet(mk_tokenSet_23_());
        public static readonly BitSet tokenSet_24_ = new BitSet(mk_tokenSet_24_());
        public static readonly BitSet tokenSet_25_ = new BitSet(mk_tokenSet_25_());
        public static readonly BitSet tokenSet_26_ = new BitSet(mk_tokenSet_26_());
        public static readonly BitSet tokenSet_27_ = new BitSet(mk_tokenSet_27_());
        public static readonly BitSet tokenSet_28_ = new BitSet(mk_tokenSet_28_());
        public static readonly BitSet tokenSet_29_ = new BitSet(mk_tokenSet_29_());
        public static readonly BitSet tokenSet_30_ = new BitSet(mk_tokenSet_30_());
        public static readonly BitSet tokenSet_31_ = new BitSet(mk_tokenSet_31_());
        public static readonly BitSet tokenSet_32_ = new BitSet(mk_tokenSet_32_());
        public static readonly BitSet tokenSet_33_ = new BitSet(mk_tokenSet_33_());
        public static readonly BitSet tokenSet_34_ = new BitSet(mk_tokenSet_34_());
        public static readonly BitSet tokenSet_35_ = new BitSet(mk_tokenSet_35_());
        public static readonly BitSet tokenSet_36_ = new BitSet(mk_tokenSet_36_());
        public static readonly BitSet tokenSet_37_ = new BitSet(mk_tokenSet_37_());
        public static readonly BitSet tokenSet_38_ = new BitSet(mk_tokenSet_38_());
        public static readonly BitSet tokenSet_39_ = new BitSet(mk_tokenSet_39_());
        public static readonly BitSet tokenSet_40_ = new BitSet(mk_tokenSet_40_());
        public static readonly BitSet tokenSet_41_ = new BitSet(mk_tokenSet_41_());
        public static readonly BitSet tokenSet_42_ = new BitSet(mk_tokenSet_42_());
        public static readonly BitSet tokenSet_43_ = new BitSet(mk_tokenSet_43_());
        public static readonly BitSet tokenSet_44_ = new BitSet(mk_tokenSet_44_());
        public static readonly BitSet tokenSet_45_ = new BitSet(mk_tokenSet_45_());
        public static readonly BitSet tokenSet_46_ = new BitSet(mk_tokenSet_46_());
        public static readonly BitSet tokenSet_47_ = new BitSet(mk_tokenSet_47_());
        public static readonly BitSet tokenSet_48_ = new BitSet(mk_tokenSet_48_());
        public static readonly BitSet tokenSet_49_ = new BitSet(mk_tokenSet_49_());
        public static readonly BitSet tokenSet_50_ = new BitSet(mk_tokenSet_50_());
        public static readonly BitSet tokenSet_51_ = new BitSet(mk_tokenSet_51_());
        public static readonly BitSet tokenSet_52_ = new BitSet(mk_tokenSet_52_());
        /// <summary>
        /// Last of the precomputed sets: the tokenSet_ fields run without gaps from 0 to 53, one
        /// per builder method.
        /// </summary>
        public static readonly BitSet tokenSet_53_ = new BitSet(mk_tokenSet_53_());
    }
    
    /// <summary>Base class for type corresponding to selection items (SELECT ...).</summary>
    /// <remarks> A selection item could be either a scalarExpression or a '*'.</remarks>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(aliasSelectionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scalarExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(allSelectionItemType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public abstract class selectionItemType {
        
        /// <summary>
        /// The constructor is protected, so only derived classes can create an instance. The
        /// concrete subclasses rely on this parameterless base constructor. XmlSerializer also
        /// needs a parameterless constructor on each concrete type to rebuild it from XML.
        /// </summary>
        protected selectionItemType() {
        }
    }
    
    /// <summary>Base class for type corresponding to scalar expressions.</summary>
    /// <remarks> A scalar expression could be:
    ///<ul>
    ///<li>atomType</li>
    ///<li>functionType</li>
    ///<li>columnReferenceType</li>
    ///<li>unaryExprType</li>
    ///<li>binaryExprType</li>
    ///<li>closedExprType</li>
    ///</ul>
    ///     </remarks>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(atomType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(unaryExprType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(binaryExprType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(functionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(columnReferenceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(closedExprType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public abstract class scalarExpressionType : selectionItemType {
        
        /// <summary>
        /// Because scalarExpressionType derives from selectionItemType, any scalar expression can
        /// be stored wherever a selection item is expected. The protected constructor keeps the
        /// abstract class from being created on its own.
        /// </summary>
        protected scalarExpressionType() {
        }
    }
    
    /// <summary>Type corresponding to atom expressions.</summary>
    /// <remarks> An atom could be a literal: number, string or date. A literal type could be also
    /// specified an unit (like degrees, arcsec etc.)</remarks>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public class atomType : scalarExpressionType {
        
        /// <summary>The Item that composes this atom, could be any kind of literal.</summary>
        [System.Xml.Serialization.XmlElementAttribute("Literal", typeof(literalType))]
        public literalType Item;
        
        /// <summary>Unit for this atom, if any.</summary>
        [System.Xml.Serialization.XmlElementAttribute("Unit", typeof(string))]
        public string Unit;
        
        /// <summary>Overriding the ToString method to represent this atom in string format.</summary>
        /// <returns>A string representing this atom and possibly its Unit, for example "'Hello world!'", "3.14 degrees" etc. </returns>
        public override string ToString() {
            // The text is built up by concatenation, starting from an empty string, so any missing
            // part simply adds nothing.
            string result = "";
            // Item has to be set before this call: a null Item makes GetType throw
            // NullReferenceException before any text is produced. The branch choice depends on the
            // runtime type of Item, not on its declared literalType.
            if( Item.GetType().Equals(typeof(string)) ) {
                    result += "'";
                    result += Item.ToString();
                    result += "'";
                } else
                    result += Item.ToString();
            
            
            // if there's an unit
            if( Unit != null ) {
                // The unit follows the literal after exactly one space. For example, Item
                // rendering as "3.14" with Unit "degrees" gives "3.14 degrees". When Unit is null,
                // the check skips the suffix and only the literal text is returned.
                result += " "+Unit;
            }

            // The result is the literal text, possibly followed by its unit. The XML element names
            // (Literal, Unit) play no part in it.
            return result;
        }

    }
    
    /// <summary>Base class for type corresponding to 'fromTables' (FROM ...).</summary>
    /// <remarks> A 'fromTable' could be a simple tableType, an archiveTableType or a joinTableType.</remarks>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(joinTableType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(archiveTableType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tableType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public abstract class fromTableType {
        
        /// <summary>
        /// Protected, so only the concrete FROM-table types (tableType, archiveTableType,
        /// joinTableType) can be created. XmlSerializer chooses among them using the XmlInclude
        /// list above this class.
        /// </summary>
        protected fromTableType() {
        }
    }
    
    /// <summary>Type corresponding to a table from our DB (or to an internal subQuery).</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public class tableType : fromTableType {
        
        /// <summary>Name of this table.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <summary>Alias of this table (if any).</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alias;
        
        /// <summary>Path of this query in the element tree.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xpathName;
        
        /// <summary>Overriding the ToString method to represent this tableType in string format.</summary>
        /// <returns>A string representing this tableType, for example "pubBibliography pub". </returns>
        public override string ToString() {
            // The text is rebuilt only from Name and Alias. xpathName is kept for the element tree
            // and is never part of the printed table reference.
            string result = "";
            
            // Name and Alias are joined by a single space. C# concatenation turns a null into an
            // empty string, so a table with no alias comes out as its name plus a trailing space.
            // For example, Name "pubBibliography" with a null Alias gives "pubBibliography ", and
            // with Alias "pub" it gives "pubBibliography pub".
            result += Name +" "+ Alias;
                            
            // The caller gets the reference as FROM-clause text. No quoting or escaping is applied
            // to either part.
            return result;
        }
    }
    
    /// <summary>Type corresponding to an archive table (from a different archive than ours!).</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public class archiveTableType : fromTableType {
        
        /// <summary>The name of the archive.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Archive;
        
        /// <summary>Name of this table.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <summary>Alias of this table (if any).</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alias;
        
        /// <summary>Overriding the ToString method to represent this archiveTableType in string format.</summary>
        /// <returns>A string representing this tableType, for example "usno157:masterObjectList foo". </returns>
        public override string ToString() {
            // Unlike tableType, this form names the archive that owns the table, so its text
            // carries an extra Archive prefix.
            string result = "";
            
            // The format is Archive, a colon, Name, a space, then Alias. Tracing Archive
            // "usno157", Name "masterObjectList" and Alias "foo" gives "usno157:masterObjectList
            // foo". Null fields become empty text while the separators stay: a null Alias leaves a
            // trailing space, and a null Archive gives a leading colon, as in ":masterObjectList
            // foo".
            result += Archive+":"+Name+" "+Alias;
            
            // The colon and the space are always present in the result, whichever of the fields
            // are null.
            return result;
        }
    }
    
    /// <summary>Base class for type corresponding to 'xMatchTableAlias' (XMATCH ...).</summary>
    /// <remarks> A 'xMatchTableAlias' could be an includeTableType or a dropTableType.
    ///     </remarks>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(includeTableType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dropTableType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public abstract class xMatchTableAliasType {
        
        /// <summary>
        /// Protected, so only includeTableType and dropTableType can be created. Both keep just a
        /// Name, so the subclass alone records whether a table is included in or dropped from the
        /// cross-match.
        /// </summary>
        protected xMatchTableAliasType() {
        }
    }
    
    /// <summary>Type corresponding to an included table.</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public class includeTableType : xMatchTableAliasType {
        
        /// <summary>Name of this table.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <summary>Overriding the ToString method to represent this includeTableType in string format.</summary>
        /// <returns>A string representing this includeTableType, for example "masterObjectList". </returns>
        public override string ToString() {
            // The included form has no marker, so its text is the bare table name.
            string result = "";
            
            // The name is copied as is. A null Name yields an empty string, because concatenating
            // null adds nothing.
            result += Name;
            
            // For example, Name "masterObjectList" gives "masterObjectList". Compare
            // dropTableType, which gives the same name with a leading "!".
            return result;
        }
        
    }
    
    /// <summary>Type corresponding to a dropped table (with the '!' before the name).</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public class dropTableType : xMatchTableAliasType {
        
        /// <summary>Name of this table.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <summary>Overriding the ToString method to represent this dropTableType in string format.</summary>
        /// <returns>A string representing this dropTableType, for example "!masterObjectList". </returns>
        public override string ToString() {
            // The result starts with "!" so the text form keeps the include/drop distinction that
            // the object holds only in its type.
            string result = "!";
            
            // Tracing Name "masterObjectList" gives "!masterObjectList". With a null Name the
            // output is just "!".
            result += Name;
            
            // The returned text carries the drop marker, matching the prefix this type's summary
            // describes.
            return result;
        }
    }
    
    /// <summary>Type corresponding to all that should be an attribute of a table (should be!).</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public class columnReferenceType : scalarExpressionType {
        
        /// <summary>Table name in our DB (or table Alias in a subQuery).</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Table;
        
        /// <summary>The actual attribute name of this column.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <summary>Path of this query in the element tree.</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xpathName;
        
        /// <summary>Overriding the ToString method to represent this columnReferenceType in string format.</summary>
        /// <returns>A string representing this columnReferenceType, for example "pub.name". </returns>
        public override string ToString() {
            // Only Table and Name are printed. xpathName stays out of the text, as it does in
            // tableType.
            string result = "";
            
            // The dot is always written. Table "pub" with Name "name" gives "pub.name", while a
            // null Table gives ".name", since the null becomes empty text.
            result += Table+"." +Name;
            
            // The result is the qualified column reference in the form the parser reads, with no
            // quoting applied to either part.
            return result;
        }
        
    }
}
