/*
 * Recognizes one SQL select statement, including XMATCH and REGION predicates, and drives the
 * ADQLBuilder in adqlb as it goes. Control runs top-down from sql() through the statement, query
 * and clause rules to predicates, expressions and names. Each rule picks its branch from LA(1),
 * and at most from LA(2); the only backtracking is the bracket guess in predicate(). The builder
 * reads tokens through this parser, so many builder calls sit just before the match of the token
 * they read. Rules catch their own errors, so a caller carries on after a nested failure.
 */
namespace net.taltaza.adql {
    /// <summary>
    /// The rest of the generated parser class: the token types, the constructors, the builder the
    /// rule actions call, the rules from a whole statement down to its clauses, predicates and
    /// operands, and the methods that fill the token sets. Builder calls are made only outside
    /// guessing; every rule reports a syntax error and skips to a token that may follow it.
    /// </summary>
    public partial class SqlParser : antlr.LLkParser {
        // Token types, the same as SqlParserTokenTypes and SqlLexer; the last five are the names
        // the rules use for LPAREN, RPAREN, SELECT, Integer and ASCIIStringLiteral.
        public const int EOF = 1;
        /// <summary>
        /// These values are the token numbers the lexer hands over and the bit positions the
        /// tokenSet arrays use, and antlr's tokenNames table is indexed by them, so none of these
        /// can change without the others.
        /// </summary>
        public const int NULL_TREE_LOOKAHEAD = 3;
        /// <summary>
        /// Many rules test these values as bare numbers, such as 4 for the semicolon in sql() or 72
        /// for FROM in querySpecification, so renumbering a token means editing those literals too.
        /// </summary>
        public const int SEMICOLON = 4;
        public const int LPAREN = 5;
        public const int RPAREN = 6;
        public const int SELECT = 7;
        public const int TOP = 8;
        public const int Integer = 9;
        public const int PERCENT = 10;
        public const int WITH = 11;
        public const int TIES = 12;
        public const int ALL = 13;
        public const int DISTINCT = 14;
        public const int WHERE = 15;
        public const int ORDER = 16;
        public const int BY = 17;
        public const int COMMA = 18;
        public const int ASC = 19;
        public const int DESC = 20;
        public const int GROUP = 21;
        public const int CUBE = 22;
        public const int ROLLUP = 23;
        public const int HAVING = 24;
        public const int OPTION = 25;
        public const int HASH = 26;
        public const int CONCAT = 27;
        public const int MERGE = 28;
        public const int UNION = 29;
        public const int LOOP = 30;
        public const int JOIN = 31;
        public const int FAST = 32;
        public const int FORCE = 33;
        public const int MAXDOP = 34;
        public const int ROBUST = 35;
        public const int PLAN = 36;
        public const int KEEP = 37;
        public const int KEEPFIXED = 38;
        public const int EXPAND = 39;
        public const int VIEWS = 40;
        public const int FOR = 41;
        public const int BROWSE = 42;
        public const int XML = 43;
        public const int RAW = 44;
        public const int AUTO = 45;
        public const int EXPLICIT = 46;
        public const int XMLDATA = 47;
        public const int ELEMENTS = 48;
        public const int BINARY = 49;
        public const int BASE64 = 50;
        public const int COMPUTE = 51;
        public const int AND = 52;
        public const int OR = 53;
        public const int NOT = 54;
        public const int SOME = 55;
        public const int ANY = 56;
        public const int IS = 57;
        public const int NULL = 58;
        public const int LIKE = 59;
        public const int ESCAPE = 60;
        public const int BETWEEN = 61;
        public const int IN = 62;
        public const int CONTAINS = 63;
        public const int STAR = 64;
        public const int Variable = 65;
        public const int FREETEXT = 66;
        public const int EXISTS = 67;
        public const int REGION = 68;
        public const int QuotedIdentifier = 69;
        public const int XMATCH = 70;
        public const int LESSTHAN = 71;
        public const int FROM = 72;
        public const int CONTAINSTABLE = 73;
        public const int FREETEXTTABLE = 74;
        public const int COLON = 75;
        public const int CROSS = 76;
        public const int INNER = 77;
        public const int LEFT = 78;
        public const int RIGHT = 79;
        public const int FULL = 80;
        public const int OUTER = 81;
        public const int ON = 82;
        public const int REMOTE = 83;
        public const int INDEX = 84;
        public const int ASSIGNEQUAL = 85;
        public const int FASTFIRSTROW = 86;
        public const int HOLDLOCK = 87;
        public const int NOLOCK = 88;
        public const int PAGLOCK = 89;
        public const int READCOMMITED = 90;
        public const int READPAST = 91;
        public const int READUNCOMMITED = 92;
        public const int REPEATABLEREAD = 93;
        public const int ROWLOCK = 94;
        public const int SERIALIZABLE = 95;
        public const int TABLOCK = 96;
        public const int TABLOCKX = 97;
        public const int UPDLOCK = 98;
        public const int XLOCK = 99;
        public const int COLLATE = 100;
        public const int AS = 101;
        public const int QUESTIONMARK = 102;
        public const int DOT_STAR = 103;
        public const int PLUS = 104;
        public const int AVG = 105;
        public const int MAX = 106;
        public const int MIN = 107;
        public const int SUM = 108;
        public const int COUNT = 109;
        public const int SIN = 110;
        public const int COS = 111;
        public const int TAN = 112;
        public const int COT = 113;
        public const int ASIN = 114;
        public const int ACOS = 115;
        public const int ATAN = 116;
        public const int ATAN2 = 117;
        public const int CEILING = 118;
        public const int DEGREES = 119;
        public const int EXP = 120;
        public const int FLOOR = 121;
        public const int LOG = 122;
        public const int PI = 123;
        public const int POWER = 124;
        public const int RADIANS = 125;
        public const int SQRT = 126;
        public const int SQUARE = 127;
        public const int LOG10 = 128;
        public const int RAND = 129;
        public const int ROUND = 130;
        public const int TRUNCATE = 131;
        public const int CASE = 132;
        public const int WHEN = 133;
        public const int THEN = 134;
        public const int ELSE = 135;
        public const int END = 136;
        public const int CAST = 137;
        public const int IDENTITYCOL = 138;
        public const int ROWGUIDCOL = 139;
        public const int DOT = 140;
        public const int CURRENT_TIMESTAMP = 141;
        public const int CURRENT_USER = 142;
        public const int SESSION_USER = 143;
        public const int SYSTEM_USER = 144;
        public const int F_CONNECTIONS = 145;
        public const int F_CPU_BUSY = 146;
        public const int F_CURSOR_ROWS = 147;
        public const int F_DATEFIRST = 148;
        public const int F_DBTS = 149;
        public const int F_ERROR = 150;
        public const int F_FETCH_STATUS = 151;
        public const int F_IDENTITY = 152;
        public const int F_IDLE = 153;
        public const int F_IO_BUSY = 154;
        public const int F_LANGID = 155;
        public const int F_LANGUAGE = 156;
        public const int F_LOCK_TIMEOUT = 157;
        public const int F_MAX_CONNECTIONS = 158;
        public const int F_MAX_PRECISION = 159;
        public const int F_NESTLEVEL = 160;
        public const int F_OPTIONS = 161;
        public const int F_PACK_RECEIVED = 162;
        public const int F_PACK_SENT = 163;
        public const int F_PACKET_ERRORS = 164;
        public const int F_PROCID = 165;
        public const int F_REMSERVER = 166;
        public const int F_ROWCOUNT = 167;
        public const int F_SERVERNAME = 168;
        public const int F_SERVICENAME = 169;
        public const int F_SPID = 170;
        public const int F_TEXTSIZE = 171;
        public const int F_TIMETICKS = 172;
        public const int F_TOTAL_ERRORS = 173;
        public const int F_TOTAL_READ = 174;
        public const int F_TOTAL_WRITE = 175;
        public const int F_TRANCOUNT = 176;
        public const int F_VERSION = 177;
        public const int UnicodeStringLiteral = 178;
        public const int ASCIIStringLiteral = 179;
        public const int NonQuotedIdentifier = 180;
        public const int Real = 181;
        public const int HexLiteral = 182;
        public const int Currency = 183;
        public const int ODBCDateTime = 184;
        public const int MINUS = 185;
        public const int TILDE = 186;
        public const int DIVIDE = 187;
        public const int MOD = 188;
        public const int AMPERSAND = 189;
        public const int BITWISEOR = 190;
        public const int BITWISEXOR = 191;
        public const int NOTEQUAL1 = 192;
        public const int NOTEQUAL2 = 193;
        public const int LESSTHANOREQUALTO1 = 194;
        public const int LESSTHANOREQUALTO2 = 195;
        public const int GREATERTHANOREQUALTO1 = 196;
        public const int GREATERTHANOREQUALTO2 = 197;
        public const int GREATERTHAN = 198;
        public const int SIGN = 199;
        public const int Number = 200;
        public const int ADD = 201;
        public const int ALTER = 202;
        public const int AUTHORIZATION = 203;
        public const int BACKUP = 204;
        public const int BEGIN = 205;
        public const int BREAK = 206;
        public const int BULK = 207;
        public const int CASCADE = 208;
        public const int CHECK = 209;
        public const int CHECKPOINT = 210;
        public const int CLOSE = 211;
        public const int CLUSTERED = 212;
        public const int COLUMN = 213;
        public const int COMMIT = 214;
        public const int CONSTRAINT = 215;
        public const int CONTINUE = 216;
        public const int CREATE = 217;
        public const int CURRENT = 218;
        public const int CURRENT_DATE = 219;
        public const int CURRENT_TIME = 220;
        public const int CURSOR = 221;
        public const int DATABASE = 222;
        public const int DBCC = 223;
        public const int DEALLOCATE = 224;
        public const int DECLARE = 225;
        public const int DEFAULT = 226;
        public const int DELETE = 227;
        public const int DENY = 228;
        public const int DISK = 229;
        public const int DISTRIBUTED = 230;
        public const int DOUBLE = 231;
        public const int DROP = 232;
        public const int DUMP = 233;
        public const int ERRLVL = 234;
        public const int EXCEPT = 235;
        public const int EXEC = 236;
        public const int EXECUTE = 237;
        public const int EXIT = 238;
        public const int FETCH = 239;
        public const int FILE = 240;
        public const int FILLFACTOR = 241;
        public const int FOREIGN = 242;
        public const int FUNCTION = 243;
        public const int GOTO = 244;
        public const int GRANT = 245;
        public const int IDENTITY = 246;
        public const int IDENTITY_INSERT = 247;
        public const int IF = 248;
        public const int INSERT = 249;
        public const int INTERSECT = 250;
        public const int INTO = 251;
        public const int KEY = 252;
        public const int KILL = 253;
        public const int LINENO = 254;
        public const int LOAD = 255;
        public const int NATIONAL = 256;
        public const int NOCHECK = 257;
        public const int NONCLUSTERED = 258;
        public const int OF = 259;
        public const int OFF = 260;
        public const int OFFSETS = 261;
        public const int OPEN = 262;
        public const int OPENDATASOURCE = 263;
        public const int OPENQUERY = 264;
        public const int OPENROWSET = 265;
        public const int OPENXML = 266;
        public const int OVER = 267;
        public const int PRECISION = 268;
        public const int PRIMARY = 269;
        public const int PRINT = 270;
        public const int PROC = 271;
        public const int PROCEDURE = 272;
        public const int PUBLIC = 273;
        public const int RAISERROR = 274;
        public const int READ = 275;
        public const int READTEXT = 276;
        public const int RECONFIGURE = 277;
        public const int REFERENCES = 278;
        public const int REPLICATION = 279;
        public const int RESTORE = 280;
        public const int RESTRICT = 281;
        public const int RETURN = 282;
        public const int REVOKE = 283;
        public const int ROLLBACK = 284;
        public const int ROWCOUNT = 285;
        public const int RULE = 286;
        public const int SAVE = 287;
        public const int SCHEMA = 288;
        public const int SET = 289;
        public const int SETUSER = 290;
        public const int SHUTDOWN = 291;
        public const int STATISTICS = 292;
        public const int TABLE = 293;
        public const int TEXTSIZE = 294;
        public const int TO = 295;
        public const int TRAN = 296;
        public const int TRANSACTION = 297;
        public const int TRIGGER = 298;
        public const int TSEQUAL = 299;
        public const int UNIQUE = 300;
        public const int UPDATE = 301;
        public const int UPDATETEXT = 302;
        public const int USE = 303;
        public const int USER = 304;
        public const int VALUES = 305;
        public const int VARYING = 306;
        public const int VIEW = 307;
        public const int WAITFOR = 308;
        public const int WHILE = 309;
        public const int WRITETEXT = 310;
        public const int Whitespace = 311;
        public const int SingleLineComment = 312;
        public const int MultiLineComment = 313;
        public const int Letter = 314;
        public const int Digit = 315;
        public const int Exponent = 316;
        public const int Sign = 317;
        /// <summary>
        /// Each of these equals an earlier constant, so a switch may use either name but not both
        /// for one token: C# rejects two case labels with the same value.
        /// </summary>
        public const int OPENROUNDBRACKET = 5;
        public const int CLOSEROUNDBRACKET = 6;
        public const int SELECT_ = 7;
        public const int NumberLiteral = 9;
        public const int StringLiteral = 179;
        
        /// <summary>Builds the select tree as the rules run; read the result with GetSelectType().</summary>
        public ADQLBuilder adqlb = new ADQLBuilder();
        
        /// <summary>
        /// Gives the antlr base its token names for error messages and gives the builder its
        /// reference back to this parser through adqlb.sp; every constructor calls this, so both
        /// are set before any rule runs.
        /// </summary>
        protected void initialize() {
            tokenNames = tokenNames_;
            adqlb.sp = this;
        }
        
        /// <summary>
        /// k is how many lookahead tokens the antlr base keeps; the rules here read LA(2) at most,
        /// and the builder reads LT(2) for the TOP count.
        /// </summary>
        protected SqlParser(antlr.TokenStream lexer, int k) : base(lexer, k) {
            initialize();
        }
        
        /// <summary>Two tokens of lookahead are enough for every decision not made by a guess.</summary>
        public SqlParser(antlr.TokenStream lexer) : this(lexer, 2) {
        }
        
        /// <summary>
        /// A whole statement: one select statement, an optional semicolon, then the end of input.
        /// The builder starts a new tree here.
        /// </summary>
        public void sql() {
            
            try { // for error handling
                // This runs before selectStatement, so it comes ahead of every other builder call
                // made for the statement.
                if (0 == inputState.guessing) {
                    adqlb.sql();
                }
                selectStatement();
                // After the statement only a semicolon (4) or the end of input may come; anything
                // else, such as a second SELECT, is a syntax error handled by the catch below.
                switch (this.LA(1)) {
                    case 4: {
                            this.match(4);
                            break;
                        }
                    case EOF: {
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
                // Even after a semicolon the input must end here, so at most one statement is
                // accepted.
                this.match(EOF);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    // Dropping the offending token first makes recovery always advance;
                    // consumeUntil then skips to the end of input, so after an error at this level
                    // the rest of the input is discarded.
                    this.consume();
                    this.consumeUntil(tokenSet_0_);
                } else {
                    // While guessing, the exception must leave the rule so that predicate() can
                    // mark its guess as failed and rewind; recovering here would make a wrong
                    // guess look like a match.
                    throw;
                }
            }
        }
        
        /// <summary>A query expression with an optional ORDER BY.</summary>
        public void selectStatement() {
            
            // A failure inside queryExpression is recovered there when not guessing, so this rule
            // goes on to look for ORDER BY at whatever token that recovery stopped on.
            try { // for error handling
                queryExpression();
                // 16 is ORDER. End of input, a semicolon or a closing bracket end the statement
                // without ORDER BY; any other token left after the query, such as an AND after a
                // HAVING predicate, fails here.
                switch (this.LA(1)) {
                    case 16: {
                            orderByClause();
                            break;
                        }
                    case EOF:
                    case 4:
                    case CLOSEROUNDBRACKET: {
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_1_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>A query, or a query expression in brackets.</summary>
        public void queryExpression() {
            
            try { // for error handling
                // One token decides: SELECT starts a query, and ( starts a nested query
                // expression, which recurses, so ((SELECT a FROM t)) nests to any depth. ORDER BY
                // is only parsed by selectStatement, so it cannot appear inside the brackets;
                // (SELECT a FROM t ORDER BY a) fails where the closing bracket is expected.
                switch (this.LA(1)) {
                    case SELECT_: {
                            querySpecification();
                            break;
                        }
                    case OPENROUNDBRACKET: {
                            this.match(OPENROUNDBRACKET);
                            queryExpression();
                            this.match(CLOSEROUNDBRACKET);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_2_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>SELECT with its select list, then the optional FROM, WHERE, GROUP BY and HAVING clauses.</summary>
        public void querySpecification() {
            
            // selectClause always runs first, so a query must begin with SELECT; the four clauses
            // after it are each optional.
            try { // for error handling
                selectClause();
                // 72 is FROM, 15 WHERE, 21 GROUP and 24 HAVING. Each is tried once, in this order,
                // so a clause out of order ends the query early: SELECT a WHERE b = 1 FROM t
                // parses the WHERE and leaves FROM for selectStatement to reject.
                if (this.LA(1) == 72) {
                    fromClause();
                }
                if (this.LA(1) == 15) {
                    whereClause();
                }
                if (this.LA(1) == 21) {
                    groupByClause();
                }
                if (this.LA(1) == 24) {
                    havingClause();
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_3_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// SELECT, an optional ALL or DISTINCT, an optional TOP n [PERCENT] [WITH TIES], and the
        /// select list. The builder reads the TOP count itself, as LT(2), before TOP is matched.
        /// </summary>
        public void selectClause() {
            
            try { // for error handling
                this.match(SELECT_);
                // 13 is ALL and 14 DISTINCT; at most one of them is taken, and neither leads to a
                // builder call.
                switch (this.LA(1)) {
                    case 13: {
                            this.match(13);
                            break;
                        }
                    case 14: {
                            this.match(14);
                            break;
                        }
                    default: {
                            break;
                        }
                }
                // 8 is TOP. AddSelectTop must stay ahead of both matches below: moved after them,
                // it would read the first select items instead of TOP and its count.
                if (this.LA(1) == 8) {
                    if (0 == inputState.guessing) {
                        adqlb.AddSelectTop();
                    }
                    this.match(8);
                    // The count must be an integer literal; TOP 2.5 or TOP (10) fails here.
                    this.match(NumberLiteral);
                    // 10 is PERCENT. PERCENT and WITH TIES are matched and dropped, because no
                    // builder call records them.
                    if (this.LA(1) == 10) {
                        this.match(10);
                    }
                    // Both tokens are checked before either is matched, so WITH is only consumed
                    // when TIES follows it.
                    if (this.LA(1) == WITH && this.LA(2) == TIES) {
                        this.match(WITH);
                        this.match(TIES);
                    }
                }
                selectList();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_4_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>Select items separated by commas.</summary>
        public void selectList() {
            
            try { // for error handling
                selectItem();
                for (; ; ) {
                    // The loop ends at the first token that is not a comma; what follows is left
                    // for the optional clauses of querySpecification.
                    if ((this.LA(1) == COMMA)) {
                        this.match(COMMA);
                        selectItem();
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_5_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>FROM and table sources separated by commas; each source adds one from item.</summary>
        public void fromClause() {
            
            // FROM is matched again here although querySpecification already checked for it, so
            // calling this rule at any other token raises the error inside this rule.
            try { // for error handling
                this.match(72);
                if (0 == inputState.guessing) {
                    // from() runs once, after FROM and before the first table source, so it comes
                    // ahead of every from item the sources add, including those after commas.
                    adqlb.from();
                }
                tableSource();
                for (; ; ) {
                    // Sources separated by commas each go through tableSource, so each may carry
                    // its own joins: FROM a, b JOIN c ON x = y gives source a, and then source b
                    // with one join.
                    if ((this.LA(1) == COMMA)) {
                        this.match(COMMA);
                        tableSource();
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_6_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>A source followed by any number of joins.</summary>
        public void tableSource() {
            
            try { // for error handling
                subTableSource();
                for (; ; ) {
                    // tokenSet_41_ holds the tokens that can begin a join, so the loop keeps
                    // adding joins to this source as long as one follows.
                    if ((tokenSet_41_.member(this.LA(1)))) {
                        joinedTable();
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_7_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>WHERE and its search condition.</summary>
        public void whereClause() {
            
            try { // for error handling
                this.match(15);
                if (0 == inputState.guessing) {
                    // where() comes before searchCondition, so it precedes every
                    // AddWhereComparison call the condition's predicates make.
                    adqlb.where();
                }
                searchCondition();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_8_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>GROUP BY and column names separated by commas; the builder takes them all at the end.</summary>
        public void groupByClause() {
            
            try { // for error handling
                this.match(21);
                // 21 is GROUP and 17 BY. Only names are allowed, not expressions: in GROUP BY a +
                // 1 the rule stops at +, which selectStatement then rejects.
                this.match(17);
                dbObject();
                for (; ; ) {
                    if ((this.LA(1) == COMMA)) {
                        this.match(COMMA);
                        dbObject();
                    } else {
                        break;
                    }
                }
                if (0 == inputState.guessing) {
                    // Each dbObject handles its own errors when not guessing, so this call is
                    // still made after a bad name, with whatever the builder has stacked so far.
                    adqlb.AddGroupBy();
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_9_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>HAVING and one predicate, which the builder keeps apart from the WHERE condition.</summary>
        public void havingClause() {
            
            try { // for error handling
                this.match(24);
                // HAVING takes one predicate, not a search condition, so HAVING a > 1 AND b > 2
                // stops at AND; AddHaving runs only after the predicate is complete.
                predicate();
                if (0 == inputState.guessing) {
                    adqlb.AddHaving();
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_10_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>ORDER BY and items separated by commas, each an expression with an optional ASC or DESC.</summary>
        public void orderByClause() {
            
            try { // for error handling
                this.match(16);
                this.match(17);
                // The loop body runs at least once, so ORDER BY must be followed by an item; the
                // loop ends when no comma follows an item.
                for (; ; ) {
                    expression();
                    switch (this.LA(1)) {
                        // 19 is ASC and 20 DESC. StackOrderType reads the direction while it is
                        // still LT(1), and match(LA(1)) then consumes whichever of the two it was.
                        case 19:
                        case 20: {
                                if (0 == inputState.guessing) {
                                    adqlb.StackOrderType();
                                }
                                this.match(this.LA(1));
                                break;
                            }
                        // Without a direction, the item must end at the end of input, a semicolon,
                        // a closing bracket or a comma.
                        case EOF:
                        case 4:
                        case CLOSEROUNDBRACKET:
                        case COMMA: {
                                break;
                            }
                        default: {
                                throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                            }
                    }
                    if (0 == inputState.guessing) {
                        // AddOrderBy runs once per item; when no direction was written, no
                        // StackOrderType call was made for that item.
                        adqlb.AddOrderBy();
                    }
                    if ((this.LA(1) == COMMA)) {
                        this.match(COMMA);
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_11_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Predicates joined by AND or OR. Each predicate is added to the WHERE condition as soon
        /// as it is parsed, and the AND or OR before it says how it joins the condition so far.
        /// </summary>
        public void searchCondition() {
            
            // The first predicate is added with no setLastSearchType call before it, so it has no
            // connective of its own.
            try { // for error handling
                predicate();
                if (0 == inputState.guessing) {
                    adqlb.AddWhereComparison();
                }
                for (; ; ) {
                    // 52 is AND and 53 OR. setLastSearchType reads the connective before it is
                    // matched. Predicates are added strictly left to right, with no precedence:
                    // for a = 1 OR b = 2 AND c = 3 the builder gets three comparisons, the second
                    // after OR and the third after AND.
                    if ((this.LA(1) == 52 || this.LA(1) == 53)) {
                        if (0 == inputState.guessing) {
                            adqlb.setLastSearchType();
                        }
                        this.match(this.LA(1));
                        predicate();
                        if (0 == inputState.guessing) {
                            adqlb.AddWhereComparison();
                        }
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_12_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// One predicate: XMATCH(t, u, ..., distance) or the older XMATCH(t, u, ...) &lt; distance,
        /// REGION('region string'), a search condition in brackets, a comparison of two
        /// expressions, or expression BETWEEN expression AND expression. The builder is given the
        /// XMATCH distance and the region string from the tokens already matched.
        /// </summary>
        public void predicate() {
            
            // The first token picks XMATCH or REGION directly; every other predicate goes through
            // the default branch.
            try { // for error handling
                switch (this.LA(1)) {
                    // 70 is XMATCH. At least one table is required after the bracket, then any
                    // further tables, then the distance.
                    case 70: {
                            this.match(70);
                            this.match(OPENROUNDBRACKET);
                            xmatchTable();
                            for (; ; ) {
                                // LA(2) decides whether a comma starts another table or the
                                // distance: in XMATCH(a, b, 3.5) the comma after a is followed by
                                // a name, so b is read as a table, while the comma after b is
                                // followed by a number, so the loop ends. 54 is the leave-out mark
                                // that xmatchTable accepts before a name.
                                if ((this.LA(1) == COMMA) && (this.LA(2) == NonQuotedIdentifier || this.LA(2) == QuotedIdentifier || this.LA(2) == 54)) {
                                    this.match(COMMA);
                                    xmatchTable();
                                } else {
                                    break;
                                }
                            }
                            switch (this.LA(1)) {
                                case COMMA: {
                                        this.match(COMMA);
                                        number();
                                        this.match(CLOSEROUNDBRACKET);
                                        break;
                                    }
                                case CLOSEROUNDBRACKET: {
                                        this.match(CLOSEROUNDBRACKET);
                                        // In this form the comparison must be less-than (71); any
                                        // other operator after the bracket fails.
                                        this.match(71);
                                        number();
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            if (0 == inputState.guessing) {
                                // StackXMatch runs once for the whole predicate, after every
                                // xmatchTable has made its StackXAlias call and the distance has
                                // been matched.
                                adqlb.StackXMatch();
                            }
                            break;
                        }
                    // 68 is REGION. The argument must be a single string literal; a column or an
                    // expression inside the brackets fails at stringLiteral.
                    case 68: {
                            this.match(68);
                            this.match(OPENROUNDBRACKET);
                            stringLiteral();
                            this.match(CLOSEROUNDBRACKET);
                            if (0 == inputState.guessing) {
                                adqlb.StackRegion();
                            }
                            break;
                        }
                    default: {
                            bool synPredMatched601 = false;
                            // A ( may open a bracketed search condition, such as (a = 1 OR b = 2),
                            // or start an expression, such as (a + b) > 1, and two tokens cannot
                            // tell these apart; so the first reading is tried as a guess whenever
                            // the token after ( could start an expression, XMATCH or REGION.
                            if ((this.LA(1) == OPENROUNDBRACKET) && (tokenSet_18_.member(this.LA(2)) || this.LA(2) == 70 || this.LA(2) == 68)) {
                                int _m601 = this.mark();
                                synPredMatched601 = true;
                                // With guessing above zero no builder call is made and rule errors
                                // are rethrown instead of recovered, so the trial parse leaves the
                                // tree untouched and only reports success or failure.
                                inputState.guessing++;
                                try {
                                    this.match(OPENROUNDBRACKET);
                                    searchCondition();
                                    this.match(CLOSEROUNDBRACKET);
                                } catch (antlr.RecognitionException) {
                                    synPredMatched601 = false;
                                }
                                // The stream is rewound whether or not the guess matched; on
                                // success the same tokens are parsed again below, this time with
                                // builder calls.
                                this.rewind(_m601);
                                inputState.guessing--;
                            }
                            if (synPredMatched601) {
                                // OpenSearch and CloseSearch enclose the builder calls of the
                                // nested searchCondition, so its predicates are added between
                                // them.
                                this.match(OPENROUNDBRACKET);
                                if (0 == inputState.guessing) {
                                    adqlb.OpenSearch();
                                }
                                searchCondition();
                                this.match(CLOSEROUNDBRACKET);
                                if (0 == inputState.guessing) {
                                    adqlb.CloseSearch();
                                }
                            } else if ((tokenSet_18_.member(this.LA(1)))) {
                                expression();
                                switch (this.LA(1)) {
                                    // 61 is BETWEEN. AddBetween runs after the left expression is
                                    // closed and before BETWEEN is matched. The AND between the
                                    // bounds is matched here as 52, so in x BETWEEN 1 AND 2 AND y
                                    // = 3 only the second AND reaches searchCondition as a
                                    // connective.
                                    case 61: {
                                            if (0 == inputState.guessing) {
                                                adqlb.AddBetween();
                                            }
                                            this.match(61);
                                            expression();
                                            this.match(52);
                                            expression();
                                            break;
                                        }
                                    // 71 (less-than), ASSIGNEQUAL and 192 to 198 are the
                                    // comparison operators, and this list must match the one in
                                    // comparisonOperator. Other tokens after an expression, such
                                    // as LIKE or IN, are syntax errors here.
                                    case 71:
                                    case ASSIGNEQUAL:
                                    case 192:
                                    case 193:
                                    case 194:
                                    case 195:
                                    case 196:
                                    case 197:
                                    case 198: {
                                            comparisonOperator();
                                            expression();
                                            break;
                                        }
                                    default: {
                                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                        }
                                }
                            }
                            else {
                                // The token is neither a bracket that parsed as a condition nor a
                                // start of an expression, so it is reported with LT(1) as the
                                // offending token.
                                throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                            }
                            break;
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    // tokenSet_13_ is also the recovery set of number(), so an error in an XMATCH
                    // distance resumes at the same place as an error anywhere else in the
                    // predicate.
                    this.consumeUntil(tokenSet_13_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>One XMATCH table: a name, or "!" and a name for a table to leave out.</summary>
        public void xmatchTable() {
            
            try { // for error handling
                if (0 == inputState.guessing) {
                    // StackXAlias runs before the optional 54 and the name are matched, so either
                    // of them may still be LT(1) when the call is made.
                    adqlb.StackXAlias();
                }
                if (this.LA(1) == 54) {
                    this.match(54);
                }
                identifier();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_21_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>An integer or real number that the builder reads itself, such as an XMATCH distance.</summary>
        public void number() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    // NumberLiteral is an integer and 181 a real; any other literal, such as a hex
                    // or currency value, is rejected here.
                    case NumberLiteral: {
                            this.match(NumberLiteral);
                            break;
                        }
                    case 181: {
                            this.match(181);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_13_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>=, &lt;&gt;, !=, &lt;=, !&gt;, &gt;=, !&lt;, &lt; or &gt;; the builder reads the operator before it is matched.</summary>
        public void comparisonOperator() {
            
            try { // for error handling
                if (0 == inputState.guessing) {
                    adqlb.StackComparisonOperator();
                }
                switch (this.LA(1)) {
                    case 71:
                    case ASSIGNEQUAL:
                    case 192:
                    case 193:
                    case 194:
                    case 195:
                    case 196:
                    case 197:
                    case 198: {
                            // match(LA(1)) consumes whichever of the nine operators was found;
                            // keep this list in step with the one in predicate(), which decides
                            // when this rule is called.
                            this.match(this.LA(1));
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_14_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Operands joined by binary operators. When the last operand is parsed the builder folds
        /// what it stacked into one expression.
        /// </summary>
        public void expression() {
            
            // subExpression parses one operand, so an expression always has at least one; a
            // trailing operator, as in a +, makes the next subExpression fail.
            try { // for error handling
                subExpression();
                for (; ; ) {
                    // tokenSet_15_ holds the binary operators. Each operator is stacked between
                    // its operands' calls in the order read, with no precedence handled here: for
                    // a + b * c, the calls come for a, +, b, * and c in that order before
                    // CloseExpression.
                    if ((tokenSet_15_.member(this.LA(1)))) {
                        binaryOperator();
                        subExpression();
                    } else {
                        break;
                    }
                }
                if (0 == inputState.guessing) {
                    // Nested expressions, such as function arguments, make their own
                    // CloseExpression call first, so an inner expression is closed before the
                    // outer one goes on.
                    adqlb.CloseExpression();
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_16_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>The expression inside a bracket.</summary>
        public void expression2() {
            
            try { // for error handling
                // The same parse as expression; only the recovery set used after an error differs.
                expression();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_31_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>An arithmetic or bitwise operator between two operands.</summary>
        public void binaryOperator() {
            
            try { // for error handling
                if (0 == inputState.guessing) {
                    // StackArithmeticOperator reads the operator while it is LT(1);
                    // match(tokenSet_15_) then consumes any member of the set and fails on
                    // anything else.
                    adqlb.StackArithmeticOperator();
                }
                this.match(tokenSet_15_);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_19_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// A literal. Integers, reals and strings are stacked as atoms; the other literals are
        /// accepted but the builder has nothing to stack for them.
        /// </summary>
        public void constant() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    // Each Stack*Atom call comes before its match, while the literal is still
                    // LT(1).
                    case NumberLiteral: {
                            if (0 == inputState.guessing) {
                                adqlb.StackIntAtom();
                            }
                            this.match(NumberLiteral);
                            break;
                        }
                    case 181: {
                            if (0 == inputState.guessing) {
                                adqlb.StackRealAtom();
                            }
                            this.match(181);
                            break;
                        }
                    // StackStringAtom is called for both plain and Unicode strings, before
                    // stringLiteral matches either one.
                    case StringLiteral:
                    case UnicodeStringLiteral: {
                            if (0 == inputState.guessing) {
                                adqlb.StackStringAtom();
                            }
                            stringLiteral();
                            break;
                        }
                    default:
                        if ((tokenSet_20_.member(this.LA(1)))) {
                            this.match(tokenSet_20_);
                        }
                        else {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                        break;
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_49_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>A quoted string, plain or Unicode (N'...').</summary>
        public void stringLiteral() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case UnicodeStringLiteral: {
                            this.match(UnicodeStringLiteral);
                            break;
                        }
                    case StringLiteral: {
                            this.match(StringLiteral);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_22_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// A name of one or more parts separated by dots, such as "t", "t.col" or "db.dbo.t". The
        /// builder looks at the first three tokens before any is matched: "t . c" is a column of
        /// t, "t .*" all columns of t, and anything else a table whose alias is the next token.
        /// </summary>
        public void dbObject() {
            
            try { // for error handling
                if (0 == inputState.guessing) {
                    adqlb.StackDBObject();
                }
                namePart();
                for (; ; ) {
                    // A DOT continues the name only when the token after it can start a name part;
                    // DOT_STAR is a different token from DOT, so the loop stops before it and
                    // tableColumns matches it.
                    if ((this.LA(1) == DOT) && (tokenSet_28_.member(this.LA(2)))) {
                        this.match(DOT);
                        namePart();
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_23_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>One part of a name: an identifier, a keyword used as one, IDENTITYCOL or ROWGUIDCOL.</summary>
        public void namePart() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case NonQuotedIdentifier:
                    case QuotedIdentifier: {
                            identifier();
                            break;
                        }
                    // 138 is IDENTITYCOL and 139 ROWGUIDCOL.
                    case 138: {
                            this.match(138);
                            break;
                        }
                    case 139: {
                            this.match(139);
                            break;
                        }
                    default:
                        // tokenSet_28_ lets keywords stand as name parts; identifiers are already
                        // taken by the cases above.
                        if ((tokenSet_28_.member(this.LA(1)))) {
                            keywordAsIdentifier();
                        }
                        else {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                        break;
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_50_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>A plain or quoted identifier.</summary>
        public void identifier() {
            
            // Only these two tokens are accepted; keywords used as names go through
            // keywordAsIdentifier in namePart and aliasName instead.
            try { // for error handling
                switch (this.LA(1)) {
                    case NonQuotedIdentifier: {
                            this.match(NonQuotedIdentifier);
                            break;
                        }
                    case QuotedIdentifier: {
                            this.match(QuotedIdentifier);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_50_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>A column name in a select item.</summary>
        public void column() {
            
            // Parsed exactly as dbObject, so the only builder call is StackDBObject; only the
            // recovery set differs.
            try { // for error handling
                dbObject();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_24_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>All columns of a table: "t.*".</summary>
        public void tableColumns() {
            
            try { // for error handling
                dbObject();
                // dbObject stops before DOT_STAR, so this match takes it; when DOT_STAR does not
                // come next, the item is not all columns of a table and fails here.
                this.match(DOT_STAR);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_25_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// An alias after an item or a table: an optional AS and a name. The builder stacks the
        /// alias while LT(1) is the name.
        /// </summary>
        public void alias1() {
            
            try { // for error handling
                if (this.LA(1) == 101) {
                    this.match(101);
                }
                // 101 is AS. StackAlias comes after the optional AS is matched, so LT(1) is the
                // alias name whether or not AS was written: in both x AS m and x m the call sees
                // m.
                if (0 == inputState.guessing) {
                    adqlb.StackAlias();
                }
                aliasName();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_26_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// An alias in front of an item: a name and "=". The builder takes an alias only after its
        /// item, so this one is read and not kept.
        /// </summary>
        public void alias2() {
            
            try { // for error handling
                aliasName();
                // The = after the name is ASSIGNEQUAL, the same token that predicate uses for
                // equality.
                this.match(ASSIGNEQUAL);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_27_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>The name of an alias: an identifier, a keyword used as one, or a string.</summary>
        public void aliasName() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case NonQuotedIdentifier:
                    case QuotedIdentifier: {
                            identifier();
                            break;
                        }
                    // A string literal may also serve as the alias, as in SELECT x 'total'.
                    case StringLiteral:
                    case UnicodeStringLiteral: {
                            stringLiteral();
                            break;
                        }
                    default:
                        if ((tokenSet_28_.member(this.LA(1)))) {
                            keywordAsIdentifier();
                        }
                        else {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                        break;
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_50_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// An aggregate, trigonometric or math function and its arguments in brackets. The builder
        /// starts the function right after its name (LT(0)), stacks "*" for COUNT(*), and
        /// completes the function after the closing bracket.
        /// </summary>
        public void explicitFunction() {
            
            try { // for error handling
                // tokenSet_29_ holds the aggregate names, _30_ the trigonometric names and _38_
                // the math names; which set holds the name decides the function kind, and the
                // matching Stack call is the only place the three kinds differ.
                if ((tokenSet_29_.member(this.LA(1)))) {
                    this.match(tokenSet_29_);
                    if (0 == inputState.guessing) {
                        adqlb.StackAggregateOp();
                    }
                } else if ((tokenSet_30_.member(this.LA(1)))) {
                    this.match(tokenSet_30_);
                    if (0 == inputState.guessing) {
                        adqlb.StackTrigOp();
                    }
                } else if ((tokenSet_38_.member(this.LA(1)))) {
                    this.match(tokenSet_38_);
                    if (0 == inputState.guessing) {
                        adqlb.StackMathOp();
                    }
                }
                else {
                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                }
                this.match(OPENROUNDBRACKET);
                switch (this.LA(1)) {
                    case STAR: {
                            if (0 == inputState.guessing) {
                                adqlb.StackStar();
                            }
                            this.match(STAR);
                            break;
                        }
                    // Empty brackets are allowed, as PI() needs; no argument is then stacked
                    // before CloseFunction.
                    case CLOSEROUNDBRACKET: {
                            break;
                        }
                    default:
                        // 13 (ALL) or 14 (DISTINCT) before the arguments, as in COUNT(DISTINCT x),
                        // is matched without a builder call.
                        if ((this.LA(1) == 13 || this.LA(1) == 14 || tokenSet_18_.member(this.LA(1)))) {
                            if (this.LA(1) == 13 || this.LA(1) == 14) {
                                this.match(this.LA(1));
                            }
                            expressionList();
                        }
                        else {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                        break;
                }
                this.match(CLOSEROUNDBRACKET);
                if (0 == inputState.guessing) {
                    // CloseFunction follows the closing bracket, after each argument expression
                    // has made its own CloseExpression call.
                    adqlb.CloseFunction();
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_39_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Any other function call: a name of one or more parts, or LEFT or RIGHT, and arguments in
        /// brackets. The builder has no function of this kind, so only the arguments are stacked.
        /// </summary>
        public void function() {
            
            try { // for error handling
                // LEFT and RIGHT are checked first and taken as single tokens; any other name goes
                // through namePart, so a dotted name such as dbo.f is accepted.
                if ((tokenSet_40_.member(this.LA(1)))) {
                    this.match(tokenSet_40_);
                } else if ((tokenSet_28_.member(this.LA(1)))) {
                    namePart();
                    for (; ; ) {
                        // Unlike dbObject, a DOT here always continues the name, without a check
                        // of the token after it.
                        if ((this.LA(1) == DOT)) {
                            this.match(DOT);
                            namePart();
                        } else {
                            break;
                        }
                    }
                }
                else {
                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                }
                this.match(OPENROUNDBRACKET);
                // Arguments are optional, so f() has none.
                if ((tokenSet_18_.member(this.LA(1)))) {
                    expressionList();
                }
                this.match(CLOSEROUNDBRACKET);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_39_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>Function arguments: expressions separated by commas.</summary>
        public void expressionList() {
            
            // Each argument is a full expression with its own CloseExpression call; the commas
            // make no builder call.
            try { // for error handling
                expression();
                for (; ; ) {
                    if ((this.LA(1) == COMMA)) {
                        this.match(COMMA);
                        expression();
                    } else {
                        break;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_31_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>CURRENT_TIMESTAMP, CURRENT_USER, SESSION_USER or SYSTEM_USER; nothing is stacked for them.</summary>
        public void parameterlessFunction() {
            
            try { // for error handling
                // The name alone is matched, with no brackets after it.
                this.match(tokenSet_42_);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_49_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// CASE [input] WHEN ... THEN result ... [ELSE result] END. With an input expression each
        /// WHEN takes an expression, without one a search condition.
        /// </summary>
        public void caseFunction() {
            
            try { // for error handling
                this.match(CASE);
                // 133 is WHEN, 134 THEN, 135 ELSE and 136 END. Any token but WHEN after CASE
                // starts an input expression: CASE x WHEN 1 THEN 'a' END is the simple form, and
                // CASE WHEN x = 1 THEN 'a' END the searched one.
                bool simpleCase = (this.LA(1) != 133);
                if (simpleCase) {
                    expression();
                }
                // The do-while requires at least one WHEN branch; further branches are read while
                // WHEN follows.
                do {
                    this.match(133);
                    if (simpleCase) {
                        expression();
                    } else {
                        // searchCondition here still calls AddWhereComparison for each predicate,
                        // the same call the WHERE clause uses.
                        searchCondition();
                    }
                    this.match(134);
                    expression();
                } while (this.LA(1) == 133);
                if (this.LA(1) == 135) {
                    this.match(135);
                    expression();
                }
                // The rule makes no builder call of its own; only the expressions and conditions
                // inside it reach the builder.
                this.match(136);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_49_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>CAST(expression AS type), where the type is a name with an optional length or precision.</summary>
        public void castFunction() {
            
            // CAST and its opening bracket are matched before the inner expression, and AS (101)
            // must follow that expression.
            try { // for error handling
                this.match(CAST);
                this.match(OPENROUNDBRACKET);
                expression();
                this.match(101);
                // The type is a single name part, optionally with one or two integer arguments, as
                // in CAST(x AS decimal(10, 2)); both arguments are matched only as NumberLiteral.
                namePart();
                if (this.LA(1) == OPENROUNDBRACKET) {
                    this.match(OPENROUNDBRACKET);
                    this.match(NumberLiteral);
                    if (this.LA(1) == COMMA) {
                        this.match(COMMA);
                        this.match(NumberLiteral);
                    }
                    this.match(CLOSEROUNDBRACKET);
                }
                // No builder call marks the cast itself; only the inner expression reaches the
                // builder.
                this.match(CLOSEROUNDBRACKET);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_49_);
                } else {
                    throw;
                }
            }
        }
        
        // FOLLOW(sql): end of input
        private static long[] mk_tokenSet_0_()
        {
            // Each array holds antlr BitSet words, with 64 token types per long and bit n marking
            // token type n. The rules test member() on these sets for lookahead and pass them to
            // consumeUntil() to decide where recovery stops.
            long[] data = { 2L };
            return data;
        }
        // FOLLOW(selectStatement)
        private static long[] mk_tokenSet_1_()
        {
            // Holds the same words as tokenSet_11_, so errors in the statement and in its ORDER BY
            // recover to the same tokens.
            long[] data = { 82L };
            return data;
        }
        // FOLLOW(queryExpression)
        private static long[] mk_tokenSet_2_()
        {
            // Holds the same words as tokenSet_3_ and tokenSet_10_, so the query expression, the
            // query specification and the HAVING clause all recover to the same tokens.
            long[] data = { 65618L };
            return data;
        }
        // FOLLOW(querySpecification)
        private static long[] mk_tokenSet_3_()
        {
            long[] data = { 65618L };
            return data;
        }
        // FOLLOW(selectClause)
        private static long[] mk_tokenSet_4_()
        {
            // Holds the same words as tokenSet_5_, so an error in the select clause or in the
            // select list skips to the same place.
            long[] data = { 18972754L, 256L };
            return data;
        }
        // FOLLOW(selectList)
        private static long[] mk_tokenSet_5_()
        {
            long[] data = { 18972754L, 256L };
            return data;
        }
        // FOLLOW(fromClause)
        private static long[] mk_tokenSet_6_()
        {
            long[] data = { 18972754L };
            return data;
        }
        // FOLLOW(tableSource)
        private static long[] mk_tokenSet_7_()
        {
            // Holds the same words as tokenSet_47_, so a table source and a subTableSource recover
            // alike.
            long[] data = { 2254001574084690L, 389120L };
            return data;
        }
        // FOLLOW(whereClause)
        private static long[] mk_tokenSet_8_()
        {
            long[] data = { 18939986L };
            return data;
        }
        // FOLLOW(groupByClause)
        private static long[] mk_tokenSet_9_()
        {
            long[] data = { 16842834L };
            return data;
        }
        // FOLLOW(havingClause)
        private static long[] mk_tokenSet_10_()
        {
            long[] data = { 65618L };
            return data;
        }
        // FOLLOW(orderByClause)
        private static long[] mk_tokenSet_11_()
        {
            long[] data = { 82L };
            return data;
        }
        // FOLLOW(searchCondition)
        private static long[] mk_tokenSet_12_()
        {
            long[] data = { 2254001574084690L, 389120L, 64L };
            return data;
        }
        // FOLLOW(predicate)
        private static long[] mk_tokenSet_13_()
        {
            // Differs from tokenSet_12_ only in its first word; both predicate and number recover
            // to this set.
            long[] data = { 15764800456196178L, 389120L, 64L };
            return data;
        }
        // FOLLOW(comparisonOperator) = FIRST(expression)
        private static long[] mk_tokenSet_14_()
        {
            // Holds the same words as tokenSet_18_, _19_ and _27_; a change to what may start an
            // expression has to reach all four.
            long[] data = { 290475507437277728L, -1030804160478L, 576460752303418911L };
            return data;
        }
        // FIRST(binaryOperator)
        private static long[] mk_tokenSet_15_()
        {
            long[] data = { 0L, 1099511627777L, -144115188075855872L };
            return data;
        }
        // FOLLOW(expression)
        private static long[] mk_tokenSet_16_()
        {
            // Holds the same words as tokenSet_39_ and tokenSet_49_, so an error in an expression,
            // a function or a subexpression ends at the same tokens.
            long[] data = { -396321233974749102L, 72072093837947301L, -136233888727956512L, 127L };
            return data;
        }
        // 2nd token of a query after ( or SELECT
        private static long[] mk_tokenSet_17_()
        {
            // Differs from tokenSet_18_ only in its first two words.
            long[] data = { 290475507437302688L, -1030804160477L, 576460752303418911L };
            return data;
        }
        // FIRST(expression)
        private static long[] mk_tokenSet_18_()
        {
            long[] data = { 290475507437277728L, -1030804160478L, 576460752303418911L };
            return data;
        }
        // FOLLOW(binaryOperator)
        private static long[] mk_tokenSet_19_()
        {
            long[] data = { 290475507437277728L, -1030804160478L, 576460752303418911L };
            return data;
        }
        // constants kept by no builder call (NULL, @@ functions, hex, currency, ODBC date)
        private static long[] mk_tokenSet_20_()
        {
            long[] data = { 288230376151711744L, 0L, 127226689473085440L };
            return data;
        }
        // FOLLOW(tableHint)
        private static long[] mk_tokenSet_21_()
        {
            long[] data = { 262208L };
            return data;
        }
        // FOLLOW(stringLiteral)
        private static long[] mk_tokenSet_22_()
        {
            // Holds the same words as tokenSet_23_ and tokenSet_50_, so strings, names and
            // identifiers recover alike.
            long[] data = { -396321233974749070L, 72072643593763237L, -136233888727952416L, 127L };
            return data;
        }
        // FOLLOW(dbObject)
        private static long[] mk_tokenSet_23_()
        {
            long[] data = { -396321233974749070L, 72072643593763237L, -136233888727952416L, 127L };
            return data;
        }
        // FOLLOW(column)
        private static long[] mk_tokenSet_24_()
        {
            long[] data = { 4499130712166482L, 72070994323833120L, 7881299347898880L };
            return data;
        }
        // FOLLOW(tableColumns)
        private static long[] mk_tokenSet_25_()
        {
            long[] data = { 2253999426601042L, 256L };
            return data;
        }
        // FOLLOW(alias1)
        private static long[] mk_tokenSet_26_()
        {
            long[] data = { 2254001574086770L, 389376L };
            return data;
        }
        // FOLLOW(alias2)
        private static long[] mk_tokenSet_27_()
        {
            long[] data = { 290475507437277728L, -1030804160478L, 576460752303418911L };
            return data;
        }
        // FIRST(dbObject)
        private static long[] mk_tokenSet_28_()
        {
            // Holds the same words as tokenSet_34_; tokenSet_32_ differs from it only in the third
            // word.
            long[] data = { 2245131285565440L, 72070856884879392L, 4503599627374080L };
            return data;
        }
        // aggregate function names
        private static long[] mk_tokenSet_29_()
        {
            long[] data = { 0L, 68169720922112L };
            return data;
        }
        // trigonometric function names
        private static long[] mk_tokenSet_30_()
        {
            long[] data = { 0L, 17944029765304320L };
            return data;
        }
        // FOLLOW(joinedTables), FOLLOW(expression2)
        private static long[] mk_tokenSet_31_()
        {
            // Used for recovery by both expression2 and expressionList.
            long[] data = { 64L };
            return data;
        }
        // FIRST(alias2)
        private static long[] mk_tokenSet_32_()
        {
            long[] data = { 2245131285565440L, 72070856884879392L, 7881299347898880L };
            return data;
        }
        // FIRST(function)
        private static long[] mk_tokenSet_33_()
        {
            long[] data = { 2245131285565440L, 72070856884928544L, 4503599627374080L };
            return data;
        }
        // FIRST(column)
        private static long[] mk_tokenSet_34_()
        {
            long[] data = { 2245131285565440L, 72070856884879392L, 4503599627374080L };
            return data;
        }
        // 2nd token of a column item
        private static long[] mk_tokenSet_35_()
        {
            long[] data = { 4499130712166482L, 72070994323833120L, 7881299347902976L };
            return data;
        }
        // 2nd token of an expression item
        private static long[] mk_tokenSet_36_()
        {
            // Holds the same words as tokenSet_51_.
            long[] data = { -108090857823036814L, -893362769497L, -1L, 127L };
            return data;
        }
        // FOLLOW(selectItem)
        private static long[] mk_tokenSet_37_()
        {
            // Holds the same words as tokenSet_25_, so a select item and a table's columns recover
            // alike.
            long[] data = { 2253999426601042L, 256L };
            return data;
        }
        // math function names
        private static long[] mk_tokenSet_38_()
        {
            long[] data = { 0L, -18014398509481984L, 15L };
            return data;
        }
        // FOLLOW(function), FOLLOW(explicitFunction)
        private static long[] mk_tokenSet_39_()
        {
            long[] data = { -396321233974749102L, 72072093837947301L, -136233888727956512L, 127L };
            return data;
        }
        // LEFT and RIGHT as function names
        private static long[] mk_tokenSet_40_()
        {
            long[] data = { 0L, 49152L };
            return data;
        }
        // FIRST(joinedTable)
        private static long[] mk_tokenSet_41_()
        {
            long[] data = { 2147483648L, 126976L };
            return data;
        }
        // FIRST(parameterlessFunction)
        private static long[] mk_tokenSet_42_()
        {
            long[] data = { 0L, 0L, 122880L };
            return data;
        }
        // FIRST(subTableSource)
        private static long[] mk_tokenSet_43_()
        {
            long[] data = { 2245131285565472L, 72070856884932130L, 4503599627374080L };
            return data;
        }
        // 2nd token of joined tables
        private static long[] mk_tokenSet_44_()
        {
            long[] data = { 4499132859652338L, 72070994324225570L, 7881299347906048L };
            return data;
        }
        // 2nd token after a table name
        private static long[] mk_tokenSet_45_()
        {
            long[] data = { 4499132859652210L, 72070994324224032L, 7881299347902976L };
            return data;
        }
        // 2nd token after a table name, no archive
        private static long[] mk_tokenSet_46_()
        {
            long[] data = { 4499132859652210L, 72070994324221984L, 7881299347902976L };
            return data;
        }
        // FOLLOW(subTableSource)
        private static long[] mk_tokenSet_47_()
        {
            long[] data = { 2254001574084690L, 389120L };
            return data;
        }
        // FOLLOW(joinHint)
        private static long[] mk_tokenSet_48_()
        {
            long[] data = { 2147483648L };
            return data;
        }
        // FOLLOW(subExpression)
        private static long[] mk_tokenSet_49_()
        {
            long[] data = { -396321233974749102L, 72072093837947301L, -136233888727956512L, 127L };
            return data;
        }
        // FOLLOW(identifier)
        private static long[] mk_tokenSet_50_()
        {
            long[] data = { -396321233974749070L, 72072643593763237L, -136233888727952416L, 127L };
            return data;
        }
        // 2nd token of expression2
        private static long[] mk_tokenSet_51_()
        {
            long[] data = { -108090857823036814L, -893362769497L, -1L, 127L };
            return data;
        }
        // DOT, COLLATE and FOLLOW(subExpression)
        private static long[] mk_tokenSet_52_()
        {
            long[] data = { -396321233974749102L, 72072162557424037L, -136233888727952416L, 127L };
            return data;
        }
        // FOLLOW(unaryOperator)
        private static long[] mk_tokenSet_53_()
        {
            long[] data = { 290475507437277728L, -2130315788254L, 144115188075851295L };
            return data;
        }
    }
}
