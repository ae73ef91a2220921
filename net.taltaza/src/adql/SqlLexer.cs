/*
 * Turns SQL text into a stream of antlr tokens: nextToken reads one or two characters of
 * lookahead, picks the rule method for that token kind and returns the token that rule leaves in
 * returnToken_. Every rule consumes characters with match, matchRange or matchNot into one text
 * buffer shared for the current token, so rules called with _createToken false, such as mDigit or
 * mExponent, add their characters to the enclosing token. Whitespace and both comment styles end
 * as Token.SKIP, so nextToken loops until it has a real token or reaches end of input. Matching
 * ignores case: lookahead arrives lowercased, and bare words and @-names are looked up in the
 * case-insensitive literals table that initialize fills, which is how keywords, built-in functions
 * and @@ names get their own types. Where two token kinds share a prefix, as Real and Integer or
 * Currency and words do, a syntactic predicate tries one reading, rewinds the input and lets the
 * result pick the branch.
 */
using System;

using Token			 = antlr.Token;
using TokenStream	 = antlr.TokenStream;

namespace net.taltaza.adql {
using System.IO;
using TokenStreamException        = antlr.TokenStreamException;
using TokenStreamIOException      = antlr.TokenStreamIOException;
using TokenStreamRecognitionException = antlr.TokenStreamRecognitionException;
using CharStreamException          = antlr.CharStreamException;
using CharStreamIOException        = antlr.CharStreamIOException;
using RecognitionException         = antlr.RecognitionException;
using ANTLRException              = antlr.ANTLRException;
using CharScanner                 = antlr.CharScanner;
using InputBuffer                 = antlr.InputBuffer;
using ByteBuffer          = antlr.ByteBuffer;
using CharBuffer          = antlr.CharBuffer;
using LexerSharedInputState       = antlr.LexerSharedInputState;
using BitSet                      = antlr.collections.impl.BitSet;
using Hashtable                   = System.Collections.Hashtable;
using CaseInsensitiveHashCodeProvider = System.Collections.CaseInsensitiveHashCodeProvider;
using CaseInsensitiveComparer         = System.Collections.CaseInsensitiveComparer;
using NoViableAltForCharException	  = antlr.NoViableAltForCharException;

/// <summary>
/// Serves as the TokenStream a consumer pulls tokens from; position, line and column live in the
/// input state held by the CharScanner base, and the keyword table lives in the inherited literals
/// field.
/// </summary>
public 	class SqlLexer : antlr.CharScanner	, TokenStream {
	/// <summary>
	/// Token type numbers written into tokens by makeToken and returned by testLiteralsTable; code
	/// that compares types depends on the numbers, not the names. 1 and 3 are antlr's reserved
	/// end-of-input and null-tree-lookahead values, and this grammar's own types start at 4.
	/// </summary>
	public const int EOF = 1;
	public const int NULL_TREE_LOOKAHEAD = 3;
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
	/// <summary>
	/// Variable is the type mVariable gives an @-name that has no entry in the literals table.
	/// </summary>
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
	/// <summary>
	/// Real, HexLiteral and Integer, like DOT and Currency, are chosen inside mNumber and
	/// mNonQuotedIdentifier as the final type; nextToken never dispatches on them directly.
	/// </summary>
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
	/// <summary>
	/// Each comparison has two spellings with separate types: NOTEQUAL1 is &lt;&gt; and NOTEQUAL2
	/// is !=, LESSTHANOREQUALTO1 is &lt;= and LESSTHANOREQUALTO2 is !&gt;, GREATERTHANOREQUALTO1 is
	/// &gt;= and GREATERTHANOREQUALTO2 is !&lt;.
	/// </summary>
	public const int NOTEQUAL1 = 192;
	public const int NOTEQUAL2 = 193;
	public const int LESSTHANOREQUALTO1 = 194;
	public const int LESSTHANOREQUALTO2 = 195;
	public const int GREATERTHANOREQUALTO1 = 196;
	public const int GREATERTHANOREQUALTO2 = 197;
	public const int GREATERTHAN = 198;
	public const int SIGN = 199;
	public const int Number = 200;
	/// <summary>
	/// Types from ADD on have no rule of their own in this class; where a word has an entry in the
	/// literals table, mNonQuotedIdentifier receives the type from testLiteralsTable.
	/// </summary>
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
	/// <summary>
	/// Whitespace and the two comment types are turned into Token.SKIP outside predicates, and
	/// mLetter, mDigit, mExponent and mSign are only ever called with _createToken false, so none
	/// of these seven types appears on a returned token.
	/// </summary>
	public const int Whitespace = 311;
	public const int SingleLineComment = 312;
	public const int MultiLineComment = 313;
	public const int Letter = 314;
	public const int Digit = 315;
	public const int Exponent = 316;
	public const int Sign = 317;
	
	/// <summary>
	/// Reads from a byte stream through antlr's ByteBuffer, while the TextReader overload below
	/// reads characters the reader has already decoded.
	/// </summary>
	public SqlLexer(Stream ins) : this(new ByteBuffer(ins)) {
	}
	public SqlLexer(TextReader r) : this(new CharBuffer(r)) {
	}
	/// <summary>
	/// Wraps any prepared input buffer in a new LexerSharedInputState.
	/// </summary>
	public SqlLexer(InputBuffer ib) : this(new LexerSharedInputState(ib)) {
	}
	/// <summary>
	/// Every other constructor ends up here, so initialize runs once per instance whichever input
	/// source was given.
	/// </summary>
	public SqlLexer(LexerSharedInputState state) : base(state) {
		initialize();
	}
	/// <summary>
	/// Switches the scanner to case-insensitive matching and fills the keyword table; it has to run
	/// before the first nextToken, because testLiteralsTable reads literals and the rules assume
	/// lowercased lookahead.
	/// </summary>
	private void initialize() {
		// With caseSensitiveLiterals off and the case-insensitive hash code provider and comparer
		// passed to the table below, SELECT, Select and select all find the same entry.
		caseSensitiveLiterals = false;
		// With case sensitivity off, LA returns each character lowercased, which is why the rules
		// below compare only against lowercase letters: the E in 1E5 or the X in 0X1F is seen as e
		// or x.
		setCaseSensitive(false);
		// Initial capacity 100 and load factor 0.4 only tune the table's growth. Hashtable.Add
		// throws ArgumentException for a key already present, judged case-insensitively here, so a
		// word added twice would make every construction of the lexer fail.
		literals = new Hashtable(100,0.4f,CaseInsensitiveHashCodeProvider.Default,CaseInsensitiveComparer.Default);
		literals.Add("degrees", DEGREES);
		literals.Add("plan", PLAN);
		literals.Add("merge", MERGE);
		literals.Add("precision", PRECISION);
		// Keys that begin with @@ are reached only through mVariable, because mNonQuotedIdentifier
		// cannot start a word with '@'; mVariable reads the full @@ name before calling
		// testLiteralsTable.
		literals.Add("@@trancount", F_TRANCOUNT);
		literals.Add("proc", PROC);
		literals.Add("@@procid", F_PROCID);
		literals.Add("reconfigure", RECONFIGURE);
		literals.Add("ceiling", CEILING);
		// abs has no token type of its own: like exp it names a math function, which the builder
		// reads from the text, and may still name a column.
		literals.Add("abs", EXP);
		literals.Add("session_user", SESSION_USER);
		literals.Add("system_user", SYSTEM_USER);
		literals.Add("current_date", CURRENT_DATE);
		literals.Add("restrict", RESTRICT);
		literals.Add("distributed", DISTRIBUTED);
		literals.Add("@@servicename", F_SERVICENAME);
		literals.Add("xmatch", XMATCH);
		literals.Add("exit", EXIT);
		literals.Add("is", IS);
		literals.Add("identity", IDENTITY);
		literals.Add("having", HAVING);
		literals.Add("ties", TIES);
		literals.Add("auto", AUTO);
		literals.Add("as", AS);
		literals.Add("end", END);
		literals.Add("create", CREATE);
		literals.Add("@@pack_sent", F_PACK_SENT);
		literals.Add("@@packet_errors", F_PACKET_ERRORS);
		literals.Add("top", TOP);
		literals.Add("repeatableread", REPEATABLEREAD);
		literals.Add("trigger", TRIGGER);
		literals.Add("@@connections", F_CONNECTIONS);
		literals.Add("@@max_connections", F_MAX_CONNECTIONS);
		literals.Add("openrowset", OPENROWSET);
		literals.Add("execute", EXECUTE);
		literals.Add("primary", PRIMARY);
		literals.Add("checkpoint", CHECKPOINT);
		literals.Add("deallocate", DEALLOCATE);
		literals.Add("fillfactor", FILLFACTOR);
		literals.Add("unique", UNIQUE);
		literals.Add("default", DEFAULT);
		literals.Add("atan2", ATAN2);
		literals.Add("print", PRINT);
		literals.Add("@@identity", F_IDENTITY);
		literals.Add("check", CHECK);
		literals.Add("square", SQUARE);
		literals.Add("writetext", WRITETEXT);
		literals.Add("in", IN);
		literals.Add("log10", LOG10);
		literals.Add("current_user", CURRENT_USER);
		literals.Add("floor", FLOOR);
		literals.Add("@@rowcount", F_ROWCOUNT);
		literals.Add("foreign", FOREIGN);
		literals.Add("left", LEFT);
		literals.Add("current", CURRENT);
		literals.Add("current_time", CURRENT_TIME);
		literals.Add("tablock", TABLOCK);
		literals.Add("deny", DENY);
		literals.Add("collate", COLLATE);
		literals.Add("count", COUNT);
		literals.Add("power", POWER);
		literals.Add("public", PUBLIC);
		literals.Add("@@total_write", F_TOTAL_WRITE);
		literals.Add("openquery", OPENQUERY);
		literals.Add("rowcount", ROWCOUNT);
		literals.Add("rollback", ROLLBACK);
		literals.Add("from", FROM);
		literals.Add("continue", CONTINUE);
		literals.Add("cube", CUBE);
		literals.Add("raiserror", RAISERROR);
		literals.Add("to", TO);
		literals.Add("errlvl", ERRLVL);
		literals.Add("any", ANY);
		literals.Add("rand", RAND);
		literals.Add("readpast", READPAST);
		literals.Add("@@total_read", F_TOTAL_READ);
		literals.Add("sqrt", SQRT);
		literals.Add("maxdop", MAXDOP);
		literals.Add("sin", SIN);
		literals.Add("identity_insert", IDENTITY_INSERT);
		literals.Add("opendatasource", OPENDATASOURCE);
		literals.Add("updatetext", UPDATETEXT);
		literals.Add("by", BY);
		literals.Add("if", IF);
		literals.Add("or", OR);
		literals.Add("tablockx", TABLOCKX);
		literals.Add("@@max_precision", F_MAX_PRECISION);
		literals.Add("fastfirstrow", FASTFIRSTROW);
		literals.Add("authorization", AUTHORIZATION);
		literals.Add("select", SELECT);
		literals.Add("national", NATIONAL);
		literals.Add("@@servername", F_SERVERNAME);
		literals.Add("serializable", SERIALIZABLE);
		literals.Add("rule", RULE);
		literals.Add("column", COLUMN);
		literals.Add("current_timestamp", CURRENT_TIMESTAMP);
		literals.Add("escape", ESCAPE);
		literals.Add("values", VALUES);
		literals.Add("commit", COMMIT);
		literals.Add("binary", BINARY);
		literals.Add("user", USER);
		literals.Add("paglock", PAGLOCK);
		literals.Add("textsize", TEXTSIZE);
		literals.Add("between", BETWEEN);
		literals.Add("alter", ALTER);
		literals.Add("atan", ATAN);
		literals.Add("robust", ROBUST);
		literals.Add("break", BREAK);
		literals.Add("use", USE);
		literals.Add("procedure", PROCEDURE);
		literals.Add("radians", RADIANS);
		literals.Add("nonclustered", NONCLUSTERED);
		literals.Add("on", ON);
		literals.Add("@@spid", F_SPID);
		literals.Add("setuser", SETUSER);
		literals.Add("browse", BROWSE);
		literals.Add("revoke", REVOKE);
		literals.Add("@@langid", F_LANGID);
		literals.Add("constraint", CONSTRAINT);
		literals.Add("@@textsize", F_TEXTSIZE);
		literals.Add("table", TABLE);
		literals.Add("not", NOT);
		literals.Add("acos", ACOS);
		literals.Add("@@nestlevel", F_NESTLEVEL);
		literals.Add("cast", CAST);
		literals.Add("rollup", ROLLUP);
		literals.Add("drop", DROP);
		literals.Add("@@fetch_status", F_FETCH_STATUS);
		literals.Add("nolock", NOLOCK);
		literals.Add("hash", HASH);
		literals.Add("order", ORDER);
		literals.Add("percent", PERCENT);
		literals.Add("dump", DUMP);
		literals.Add("cursor", CURSOR);
		literals.Add("bulk", BULK);
		literals.Add("elements", ELEMENTS);
		literals.Add("delete", DELETE);
		literals.Add("raw", RAW);
		literals.Add("open", OPEN);
		literals.Add("contains", CONTAINS);
		literals.Add("inner", INNER);
		literals.Add("offsets", OFFSETS);
		literals.Add("log", LOG);
		literals.Add("holdlock", HOLDLOCK);
		literals.Add("varying", VARYING);
		literals.Add("desc", DESC);
		literals.Add("while", WHILE);
		literals.Add("some", SOME);
		literals.Add("fast", FAST);
		literals.Add("@@timeticks", F_TIMETICKS);
		literals.Add("keep", KEEP);
		literals.Add("max", MAX);
		literals.Add("references", REFERENCES);
		literals.Add("force", FORCE);
		literals.Add("rowlock", ROWLOCK);
		literals.Add("loop", LOOP);
		literals.Add("load", LOAD);
		literals.Add("of", OF);
		literals.Add("exp", EXP);
		literals.Add("@@dbts", F_DBTS);
		literals.Add("explicit", EXPLICIT);
		literals.Add("readuncommited", READUNCOMMITED);
		literals.Add("index", INDEX);
		literals.Add("update", UPDATE);
		literals.Add("then", THEN);
		literals.Add("remote", REMOTE);
		literals.Add("insert", INSERT);
		literals.Add("cascade", CASCADE);
		literals.Add("asc", ASC);
		literals.Add("round", ROUND);
		literals.Add("transaction", TRANSACTION);
		literals.Add("right", RIGHT);
		literals.Add("kill", KILL);
		literals.Add("save", SAVE);
		literals.Add("@@lock_timeout", F_LOCK_TIMEOUT);
		literals.Add("@@datefirst", F_DATEFIRST);
		literals.Add("union", UNION);
		literals.Add("avg", AVG);
		literals.Add("lineno", LINENO);
		literals.Add("join", JOIN);
		literals.Add("@@version", F_VERSION);
		literals.Add("@@options", F_OPTIONS);
		literals.Add("grant", GRANT);
		literals.Add("when", WHEN);
		literals.Add("containstable", CONTAINSTABLE);
		literals.Add("group", GROUP);
		literals.Add("where", WHERE);
		literals.Add("goto", GOTO);
		literals.Add("clustered", CLUSTERED);
		literals.Add("@@error", F_ERROR);
		literals.Add("set", SET);
		literals.Add("close", CLOSE);
		literals.Add("@@io_busy", F_IO_BUSY);
		literals.Add("shutdown", SHUTDOWN);
		literals.Add("option", OPTION);
		literals.Add("view", VIEW);
		literals.Add("and", AND);
		literals.Add("return", RETURN);
		literals.Add("@@language", F_LANGUAGE);
		literals.Add("waitfor", WAITFOR);
		literals.Add("@@cursor_rows", F_CURSOR_ROWS);
		literals.Add("database", DATABASE);
		literals.Add("expand", EXPAND);
		literals.Add("freetext", FREETEXT);
		literals.Add("like", LIKE);
		literals.Add("min", MIN);
		literals.Add("declare", DECLARE);
		literals.Add("truncate", TRUNCATE);
		literals.Add("disk", DISK);
		literals.Add("for", FOR);
		literals.Add("case", CASE);
		literals.Add("backup", BACKUP);
		literals.Add("dbcc", DBCC);
		literals.Add("into", INTO);
		literals.Add("null", NULL);
		literals.Add("xml", XML);
		literals.Add("asin", ASIN);
		literals.Add("read", READ);
		literals.Add("all", ALL);
		literals.Add("sum", SUM);
		literals.Add("views", VIEWS);
		literals.Add("concat", CONCAT);
		literals.Add("cross", CROSS);
		literals.Add("@@pack_received", F_PACK_RECEIVED);
		literals.Add("exists", EXISTS);
		literals.Add("@@cpu_busy", F_CPU_BUSY);
		literals.Add("region", REGION);
		literals.Add("identitycol", IDENTITYCOL);
		literals.Add("updlock", UPDLOCK);
		literals.Add("@@idle", F_IDLE);
		literals.Add("key", KEY);
		literals.Add("double", DOUBLE);
		literals.Add("distinct", DISTINCT);
		literals.Add("intersect", INTERSECT);
		literals.Add("compute", COMPUTE);
		literals.Add("schema", SCHEMA);
		literals.Add("except", EXCEPT);
		literals.Add("rowguidcol", ROWGUIDCOL);
		literals.Add("xmldata", XMLDATA);
		literals.Add("@@remserver", F_REMSERVER);
		literals.Add("pi", PI);
		literals.Add("tan", TAN);
		literals.Add("@@total_errors", F_TOTAL_ERRORS);
		literals.Add("statistics", STATISTICS);
		literals.Add("exec", EXEC);
		literals.Add("full", FULL);
		literals.Add("freetexttable", FREETEXTTABLE);
		literals.Add("begin", BEGIN);
		literals.Add("tsequal", TSEQUAL);
		literals.Add("cot", COT);
		literals.Add("nocheck", NOCHECK);
		literals.Add("outer", OUTER);
		literals.Add("xlock", XLOCK);
		literals.Add("base64", BASE64);
		literals.Add("readcommited", READCOMMITED);
		literals.Add("function", FUNCTION);
		literals.Add("replication", REPLICATION);
		literals.Add("readtext", READTEXT);
		literals.Add("cos", COS);
		literals.Add("file", FILE);
		literals.Add("off", OFF);
		literals.Add("add", ADD);
		literals.Add("restore", RESTORE);
		literals.Add("with", WITH);
		literals.Add("openxml", OPENXML);
		literals.Add("keepfixed", KEEPFIXED);
		literals.Add("else", ELSE);
		literals.Add("over", OVER);
		literals.Add("tran", TRAN);
		literals.Add("fetch", FETCH);
	}
	
	/// <summary>
	/// Returns the next token that is not skipped. Each pass of the loop clears the text buffer,
	/// chooses a rule from LA(1), and from LA(2) where operators, comment openers or N'' strings
	/// share a first character, then runs it with _createToken true; the rule leaves its token in
	/// returnToken_. Skipped input leaves returnToken_ null and the loop goes round again, so
	/// spaces and comments cost one pass each but produce no output.
	/// </summary>
	override public antlr.Token nextToken()    //throws TokenStreamException
{
		antlr.Token theRetToken = null;
		for (;;) {
			antlr.Token _token = null;
			int _ttype = Token.INVALID_TYPE;
			// resetText empties the buffer, so the top-level rule's _begin is 0 and the token's
			// text holds exactly the characters matched in this pass.
			resetText();
			try {   // for char stream error handling
				try {   // for lexical error handling
					// Lookahead does not consume anything; the chosen rule matches the characters
					// itself, so the two-character cases below can peek at LA(2) without
					// committing.
					switch ( LA(1) ) {
					case ':':
					{
						mCOLON(true);
						theRetToken = returnToken_;
						break;
					}
					case ',':
					{
						mCOMMA(true);
						theRetToken = returnToken_;
						break;
					}
					case ';':
					{
						mSEMICOLON(true);
						theRetToken = returnToken_;
						break;
					}
					case '(':
					{
						mLPAREN(true);
						theRetToken = returnToken_;
						break;
					}
					case ')':
					{
						mRPAREN(true);
						theRetToken = returnToken_;
						break;
					}
					case '=':
					{
						mASSIGNEQUAL(true);
						theRetToken = returnToken_;
						break;
					}
					// Example: for <= LA(1) is '<' and LA(2) is '=', so LESSTHANOREQUALTO1 is
					// matched; for '< 3' LA(2) is a space, plain LESSTHAN takes only the '<', and
					// the space is left for the next pass.
					case '<':
					{
						switch ( LA(2) ) {
						case '>':
						{
							mNOTEQUAL1(true);
							theRetToken = returnToken_;
							break;
						}
						case '=':
						{
							mLESSTHANOREQUALTO1(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mLESSTHAN(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					// '!' alone is NOT. With '=', '>' or '<' after it the pair becomes one
					// comparison token, so != is never split into NOT and ASSIGNEQUAL.
					case '!':
					{
						switch ( LA(2) ) {
						case '=':
						{
							mNOTEQUAL2(true);
							theRetToken = returnToken_;
							break;
						}
						case '>':
						{
							mLESSTHANOREQUALTO2(true);
							theRetToken = returnToken_;
							break;
						}
						case '<':
						{
							mGREATERTHANOREQUALTO2(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mNOT(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					// >= is one token; any other character after '>' leaves GREATERTHAN on its own
					// and is lexed next.
					case '>':
					{
						switch ( LA(2) ) {
						case '=':
						{
							mGREATERTHANOREQUALTO1(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mGREATERTHAN(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					case '/':
					{
						switch ( LA(2) ) {
						case '*':
						{
							mMultiLineComment(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mDIVIDE(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					case '+':
					{
						mPLUS(true);
						theRetToken = returnToken_;
						break;
					}
					// Two dashes start a line comment, so a--b yields only a before the comment is
					// skipped; a single dash is MINUS, and since mNumber never matches a sign, -5
					// arrives as MINUS followed by an Integer.
					case '-':
					{
						switch ( LA(2) ) {
						case '-':
						{
							mSingleLineComment(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mMINUS(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					case '*':
					{
						mSTAR(true);
						theRetToken = returnToken_;
						break;
					}
					case '%':
					{
						mMOD(true);
						theRetToken = returnToken_;
						break;
					}
					case '&':
					{
						mAMPERSAND(true);
						theRetToken = returnToken_;
						break;
					}
					case '~':
					{
						mTILDE(true);
						theRetToken = returnToken_;
						break;
					}
					case '|':
					{
						mBITWISEOR(true);
						theRetToken = returnToken_;
						break;
					}
					case '^':
					{
						mBITWISEXOR(true);
						theRetToken = returnToken_;
						break;
					}
					// '.' followed by '*' is DOT_STAR, as in t.*. Any other '.' goes to mNumber,
					// which returns Real when digits follow, as in .5, and DOT otherwise, as in
					// t.col.
					case '.':
					{
						switch ( LA(2) ) {
						case '*':
						{
							mDOT_STAR(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mNumber(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					case '?':
					{
						mQUESTIONMARK(true);
						theRetToken = returnToken_;
						break;
					}
					// mWhitespace matches a single character, so each space, tab or line break is
					// a separate skipped pass of the loop.
					case '\t': case '\n': case '\r': case ' ':
					{
						mWhitespace(true);
						theRetToken = returnToken_;
						break;
					}
					// An 'n' or 'N' directly followed by a quote begins a Unicode string such as
					// N'abc'; any other 'n' begins a word such as not or null, which the literals
					// table then types.
					case 'n':
					{
						switch ( LA(2) ) {
						case '\'':
						{
							mUnicodeStringLiteral(true);
							theRetToken = returnToken_;
							break;
						}
						default:
						{
							mNonQuotedIdentifier(true);
							theRetToken = returnToken_;
							break; }
						}
						break;
					}
					// '{' is only ever read as the start of an ODBC escape; a brace not followed
					// by an optional whitespace character and d, t or ts raises
					// NoViableAltForCharException.
					case '{':
					{
						mODBCDateTime(true);
						theRetToken = returnToken_;
						break;
					}
					// Both delimiter styles yield QuotedIdentifier, and this rule does not consult
					// the literals table, so [select] and "order" remain identifiers rather than
					// keywords.
					case '"': case '[':
					{
						mQuotedIdentifier(true);
						theRetToken = returnToken_;
						break;
					}
					// Every '@' goes to mVariable; @@ names found in the literals table come back
					// with their F_ types.
					case '@':
					{
						mVariable(true);
						theRetToken = returnToken_;
						break;
					}
					case '\'':
					{
						mASCIIStringLiteral(true);
						theRetToken = returnToken_;
						break;
					}
					// Characters without a case of their own: those in tokenSet_0_ start numbers,
					// and those in tokenSet_1_ start bare words through mNonQuotedIdentifier,
					// which also handles keywords and currency amounts. The number test runs
					// first, so a character in both sets goes to mNumber.
					default:
						if ((tokenSet_0_.member(LA(1)))) {
							mNumber(true);
							theRetToken = returnToken_;
						}
						else if ((tokenSet_1_.member(LA(1)))) {
							mNonQuotedIdentifier(true);
							theRetToken = returnToken_;
						}
					else {
						// Once input is exhausted LA returns EOF_CHAR and an EOF-typed token is
						// built; any other unaccepted character fails with that character and the
						// current file, line and column.
						if (LA(1)==EOF_CHAR) {uponEOF(); returnToken_ = makeToken(Token.EOF_TYPE);}
				else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
					}
				break; }
				// A skipped whitespace or comment rule leaves returnToken_ null; continue starts a
				// fresh pass at the next character instead of returning nothing.
				if ( returnToken_==null ) continue; // found SKIP token
				_ttype = returnToken_.Type;
				returnToken_.Type = _ttype;
				return returnToken_;
			}
			catch (RecognitionException e) {
				// Every lexical error from a rule is wrapped in TokenStreamRecognitionException,
				// so users of the TokenStream interface only have to handle the
				// TokenStreamException family.
				throw new TokenStreamRecognitionException(e);
			}
			}
			catch (CharStreamException cse) {
				// A CharStreamIOException from the input buffer is unwrapped to its IOException
				// and rethrown as TokenStreamIOException; any other character-stream failure keeps
				// only its message.
				if ( cse is CharStreamIOException ) {
					throw new TokenStreamIOException(((CharStreamIOException)cse).io);
				}
				else {
					throw new TokenStreamException(cse.Message);
				}
			}
		}
	}

	protected void mDOT(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = DOT;
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
		token = makeToken(_ttype);
		token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Pattern every rule follows: _begin records where this rule's characters start in the shared
	/// text buffer, match consumes the expected character or throws a RecognitionException, and
	/// only with _createToken true is a token made, its text sliced from _begin. The SKIP test lets
	/// a rule that chose Token.SKIP return no token. Rules called with false still consume, so
	/// their characters become part of the caller's token text.
	/// </summary>
	public void mCOLON(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = COLON;
		match(':');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mCOMMA(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = COMMA;
		match(',');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mSEMICOLON(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = SEMICOLON;
		match(';');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mLPAREN(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = LPAREN;
		match('(');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mRPAREN(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = RPAREN;
		match(')');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mASSIGNEQUAL(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = ASSIGNEQUAL;
		match('=');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// match with a string consumes the characters one at a time; nextToken calls this only after
	/// seeing '&lt;' then '&gt;', so the match does not fail on that path.
	/// </summary>
	public void mNOTEQUAL1(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = NOTEQUAL1;
		match("<>");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mNOTEQUAL2(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = NOTEQUAL2;
		match("!=");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mLESSTHANOREQUALTO1(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = LESSTHANOREQUALTO1;
		match("<=");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// !&gt; reads as not greater than, which is why it carries the second less-than-or-equal type;
	/// mGREATERTHANOREQUALTO2 below does the same for !&lt;, not less than.
	/// </summary>
	public void mLESSTHANOREQUALTO2(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = LESSTHANOREQUALTO2;
		match("!>");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mLESSTHAN(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = LESSTHAN;
		match("<");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mGREATERTHANOREQUALTO1(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = GREATERTHANOREQUALTO1;
		match(">=");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mGREATERTHANOREQUALTO2(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = GREATERTHANOREQUALTO2;
		match("!<");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mGREATERTHAN(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = GREATERTHAN;
		match(">");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mDIVIDE(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = DIVIDE;
		match('/');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Besides nextToken, mSign calls this with _createToken false, so the '+' of an exponent such
	/// as 1e+5 is consumed into the Real's text without a PLUS token.
	/// </summary>
	public void mPLUS(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = PLUS;
		match('+');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Used the same way by mSign for a negative exponent such as 2.5e-3; as a token of its own it
	/// is also how a leading minus reaches a caller, since no number rule matches a sign.
	/// </summary>
	public void mMINUS(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = MINUS;
		match('-');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mSTAR(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = STAR;
		match('*');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mMOD(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = MOD;
		match('%');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mAMPERSAND(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = AMPERSAND;
		match('&');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mTILDE(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = TILDE;
		match('~');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mBITWISEOR(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = BITWISEOR;
		match('|');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mBITWISEXOR(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = BITWISEXOR;
		match('^');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Consumes both characters as one token, so t.* yields a word and then DOT_STAR rather than
	/// DOT and STAR.
	/// </summary>
	public void mDOT_STAR(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = DOT_STAR;
		match(".*");
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Reached only when '!' is not followed by '=', '&gt;' or '&lt;'.
	/// </summary>
	public void mNOT(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = NOT;
		match('!');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mQUESTIONMARK(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = QUESTIONMARK;
		match('?');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Consumes exactly one space, tab, newline or carriage return. From nextToken it produces
	/// nothing; mODBCDateTime calls it with _createToken false to allow one whitespace character at
	/// each gap inside an escape.
	/// </summary>
	public void mWhitespace(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Whitespace;
		
		switch ( LA(1)) {
		case ' ':
		{
			match(' ');
			break;
		}
		case '\t':
		{
			match('\t');
			break;
		}
		case '\n':
		{
			match('\n');
			break;
		}
		case '\r':
		{
			match('\r');
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		// The SKIP type is applied only outside predicates; when it is, the token-creation check
		// below fails, returnToken_ stays null and nextToken moves on.
		if ( inputState.guessing==0 ) {
			_ttype = Token.SKIP;
		}
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Consumes -- and then every character in tokenSet_2_, stopping at the first one outside the
	/// set; that character is not part of the comment and is lexed by the next pass of nextToken.
	/// </summary>
	public void mSingleLineComment(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = SingleLineComment;
		match("--");
		{
		for (;;) {
			if ((tokenSet_2_.member(LA(1)))) {
				{
				match(tokenSet_2_);
				}
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		if ( inputState.guessing==0 ) {
			_ttype = Token.SKIP;
		}
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mMultiLineComment(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = MultiLineComment;
		match("/*");
		{
		for (;;) {
			if ((tokenSet_3_.member(LA(1)))) {
				// matchNot('*') consumes the character on condition that it is not '*', so the
				// first star stops this run.
				matchNot('*');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		match('*');
		{    // ( ... )*
		for (;;) {
			if ((LA(1)=='*')) {
				match('*');
			}
			else if ((tokenSet_4_.member(LA(1)))) {
				{
				match(tokenSet_4_);
				{    // ( ... )*
				for (;;) {
					if ((tokenSet_3_.member(LA(1)))) {
						matchNot('*');
					}
					else {
						break;
					}
					
				}
				} // ( ... )*
				match('*');
				}
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		match('/');
		if ( inputState.guessing==0 ) {
			_ttype = Token.SKIP;
		}
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	protected void mLetter(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Letter;
		
		switch ( LA(1)) {
		case 'a':  case 'b':  case 'c':  case 'd':
		case 'e':  case 'f':  case 'g':  case 'h':
		case 'i':  case 'j':  case 'k':  case 'l':
		case 'm':  case 'n':  case 'o':  case 'p':
		case 'q':  case 'r':  case 's':  case 't':
		case 'u':  case 'v':  case 'w':  case 'x':
		case 'y':  case 'z':
		{
			matchRange('a','z');
			break;
		}
		case '_':
		{
			match('_');
			break;
		}
		case '#':
		{
			match('#');
			break;
		}
		case '@':
		{
			match('@');
			break;
		}
		default:
			if (((LA(1) >= '\u0080' && LA(1) <= '\uFFFE'))) {
				matchRange('\u0080','\uFFFE');
			}
			else {
				throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
			}
			break; }
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	protected void mDigit(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Digit;
		matchRange('0','9');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	protected void mInteger(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Integer;
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	protected void mReal(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Real;
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'e' in either case, an optional sign and at least one digit, so e5, E+5 and e-05 are
	/// accepted while a bare e or e+ fails with NoViableAltForCharException. Callers check for 'e'
	/// before calling, and the characters join the Real being built.
	/// </summary>
	protected void mExponent(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Exponent;
		match('e');
		{
		// This switch only checks that a sign or a digit comes next; the digits themselves are
		// read by the loop below.
		switch ( LA(1)) {
		case '+':  case '-':
		{
			mSign(false);
			break;
		}
		case '0':  case '1':  case '2':  case '3':
		case '4':  case '5':  case '6':  case '7':
		case '8':  case '9':
		{
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		}
		{ // ( ... )+
		// The counter enforces one or more digits: a non-digit ends the loop once at least one
		// digit has been read, and throws before that.
		int _cnt111=0;
		for (;;) {
			if (((LA(1) >= '0' && LA(1) <= '9'))) {
				mDigit(false);
			}
			else {
				if ( _cnt111>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
			}
			
			_cnt111++;
		}
		}  // ( ... )+
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Consumes one '+' or '-' through mPLUS or mMINUS with _createToken false, so the sign becomes
	/// part of the enclosing token's text rather than a token of its own.
	/// </summary>
	protected void mSign(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Sign;
		
		switch ( LA(1)) {
		case '+':
		{
			mPLUS(false);
			break;
		}
		case '-':
		{
			mMINUS(false);
			break;
		}
		case ',':
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Lexes every numeric form plus the lone '.': digits followed by '.' or 'e' give Real, 0x with
	/// hex digits gives HexLiteral, '.' with digits gives Real and without them DOT, and a plain
	/// digit run gives Integer. Branches are tried in that order; the Real predicate has to come
	/// first because Real and Integer both begin with digits, and the Integer branch alone would
	/// stop at the '.' of 12.5.
	/// </summary>
	public void mNumber(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Number;
		
		// Syntactic predicate: when LA(1) is a digit and LA(2) is in tokenSet_5_, the input is
		// marked and guessing raised, so matching keeps no text and sets no types, and a trial of
		// digits followed by '.' or 'e' is run. A RecognitionException from the trial means the
		// input is not a Real.
		bool synPredMatched115 = false;
		if ((((LA(1) >= '0' && LA(1) <= '9')) && (tokenSet_5_.member(LA(2))))) {
			int _m115 = mark();
			synPredMatched115 = true;
			inputState.guessing++;
			try {
				{
				{ // ( ... )+
				int _cnt113=0;
				for (;;) {
					if (((LA(1) >= '0' && LA(1) <= '9'))) {
						mDigit(false);
					}
					else {
						if ( _cnt113>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
					}
					
					_cnt113++;
				}
				}  // ( ... )+
				{
				switch ( LA(1)) {
				case '.':
				{
					match('.');
					break;
				}
				case 'e':
				{
					match('e');
					break;
				}
				default:
				{
					// A digit run followed by neither '.' nor 'e', as in '12 ', throws here, which
					// the catch below turns into a failed predicate; the Integer branch then takes
					// it.
					throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
				}
				 }
				}
				}
			}
			catch (RecognitionException) {
				synPredMatched115 = false;
			}
			// The input is rewound on success as well, so the branch below reads the number again
			// from its first digit, this time keeping the text.
			rewind(_m115);
			inputState.guessing--;
		}
		// Example: 12.5e-3 passes the predicate; this branch reads 12, the '.', 5, then mExponent
		// reads e, '-' and 3, giving one Real with text 12.5e-3. Since fraction digits are
		// optional, 7. is also a Real.
		if ( synPredMatched115 ) {
			{ // ( ... )+
			int _cnt117=0;
			for (;;) {
				if (((LA(1) >= '0' && LA(1) <= '9'))) {
					mDigit(false);
				}
				else {
					if ( _cnt117>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
				}
				
				_cnt117++;
			}
			}  // ( ... )+
			{
			switch ( LA(1)) {
			case '.':
			{
				match('.');
				{    // ( ... )*
				for (;;) {
					if (((LA(1) >= '0' && LA(1) <= '9'))) {
						mDigit(false);
					}
					else {
						break;
					}
					
				}
				} // ( ... )*
				{
				// Only 'e' may start an exponent; any other character after 1.5 ends the number
				// and is lexed as the next token.
				if ((LA(1)=='e')) {
					mExponent(false);
				}
				else {
				}
				
				}
				break;
			}
			// Digits directly followed by 'e', as in 3e4, form a Real without a decimal point. The
			// predicate looked only as far as the 'e', so mExponent still requires a sign or digit
			// after it, and 3e followed by a letter raises NoViableAltForCharException instead of
			// splitting into 3 and a word.
			case 'e':
			{
				mExponent(false);
				break;
			}
			default:
			{
				throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
			}
			 }
			}
			if ( inputState.guessing==0 ) {
				_ttype = Real;
			}
		}
		else if ((LA(1)=='0' && LA(2)=='x')) {
			// The loop takes any mix of a to f, in either case through lowercased lookahead, and
			// digits, zero or more times, so 0x alone is a HexLiteral with no digits and 0x1fz
			// ends before the z.
			match("0x");
			{
			for (;;) {
				if ((LA(1) >= 'a' && LA(1) <= 'f')) {
					matchRange('a','f');
				}
				else if (((LA(1) >= '0' && LA(1) <= '9'))) {
					mDigit(false);
				}
				else {
					break;
				}
			}
			} // ( ... )*
			if ( inputState.guessing==0 ) {
				_ttype = HexLiteral;
			}
		}
		else if ((LA(1)=='.')) {
			// A '.' gets here from nextToken when '*' does not follow. The type stays DOT unless
			// digits follow: .5 and .5e2 become Real, while the dot in t.col is a DOT and col is
			// lexed next.
			match('.');
			if ( inputState.guessing==0 ) {
				_ttype = DOT;
			}
			{
			if (((LA(1) >= '0' && LA(1) <= '9'))) {
				{ // ( ... )+
				int _cnt126=0;
				for (;;) {
					if (((LA(1) >= '0' && LA(1) <= '9'))) {
						mDigit(false);
					}
					else {
						if ( _cnt126>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
					}
					
					_cnt126++;
				}
				}  // ( ... )+
				{
				if ((LA(1)=='e')) {
					mExponent(false);
				}
				else {
				}
				
				}
				if ( inputState.guessing==0 ) {
					_ttype = Real;
				}
			}
			else {
			}
			
			}
		}
		else if (((LA(1) >= '0' && LA(1) <= '9'))) {
			{ // ( ... )+
			int _cnt129=0;
			for (;;) {
				if (((LA(1) >= '0' && LA(1) <= '9'))) {
					mDigit(false);
				}
				else {
					if ( _cnt129>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
				}
				
				_cnt129++;
			}
			}  // ( ... )+
			if ( inputState.guessing==0 ) {
				_ttype = Integer;
			}
		}
		else {
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	/// <summary>
	/// Matches one currency symbol from the listed ranges and then an amount: digits with an
	/// optional '.' and optional fraction digits, or a '.' followed by at least one digit. So $12,
	/// $12. and $.5 are accepted, and a symbol followed by anything else throws. Only
	/// mNonQuotedIdentifier calls it, first inside a predicate so that a failure can fall back to
	/// reading a word.
	/// </summary>
	protected void mCurrency(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Currency;
		
		switch ( LA(1)) {
		case '$':  case '£':  case '¤':  case '¥':
		case '\u09F2':
		case '\u09F3':
		case '\u0E3F':
		case '\u20A0':  case '\u20A1':  case '\u20A2':  case '\u20A3':
		case '\u20A4':  case '\u20A6':  case '\u20A7':  case '\u20A8':
		case '\u20A9':  case '\u20AA':  case '\u20AB':
		{
			{
			switch ( LA(1)) {
			case '$':
			{
				match('$');
				break;
			}
			case '£':  case '¤':  case '¥':
			{
				// '£', '¤' and '¥' are consecutive code points, so one range covers all three.
				matchRange('\u00A3','\u00A5');
				break;
			}
			case '\u09F2':
			case '\u09F3':
			{
				matchRange('\u09F2','\u09F3');
				break;
			}
			case '\u0E3F':
			{
				match('\u0E3F');
				break;
			}
			case '\u20A0':  case '\u20A1':  case '\u20A2':  case '\u20A3':
			case '\u20A4':
			{
				matchRange('\u20A0','\u20A4');
				break;
			}
			case '\u20A6':  case '\u20A7':  case '\u20A8':  case '\u20A9':
			case '\u20AA':  case '\u20AB':
			{
				matchRange('\u20A6','\u20AB');
				break;
			}
			default:
			{
				throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
			}
			 }
			}
			{
			// After the symbol a digit or '.' must come next; throwing here is what makes the
			// predicate in mNonQuotedIdentifier reject a symbol with no amount.
			switch ( LA(1)) {
			case '0':  case '1':  case '2':  case '3':
			case '4':  case '5':  case '6':  case '7':
			case '8':  case '9':
			{
				{ // ( ... )+
				int _cnt144=0;
				for (;;) {
					if (((LA(1) >= '0' && LA(1) <= '9'))) {
						mDigit(false);
					}
					else {
						if ( _cnt144>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
					}
					
					_cnt144++;
				}
				}  // ( ... )+
				{
				if ((LA(1)=='.')) {
					match('.');
					{    // ( ... )*
					for (;;) {
						if (((LA(1) >= '0' && LA(1) <= '9'))) {
							mDigit(false);
						}
						else {
							break;
						}
						
					}
					} // ( ... )*
				}
				else {
				}
				
				}
				break;
			}
			case '.':
			{
				// With no integer part, at least one digit must follow the '.', so $. alone
				// throws.
				match('.');
				{ // ( ... )+
				int _cnt148=0;
				for (;;) {
					if (((LA(1) >= '0' && LA(1) <= '9'))) {
						mDigit(false);
					}
					else {
						if ( _cnt148>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
					}
					
					_cnt148++;
				}
				}  // ( ... )+
				break;
			}
			default:
			{
				throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
			}
			 }
			}
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Lexes an ODBC escape into one ODBCDateTime token that includes the braces: '{', d, t or ts,
	/// an optional 'n', a quoted string and '}'. Each gap, after '{', after the letters and before
	/// '}', admits at most one whitespace character, since mWhitespace consumes exactly one; with
	/// two spaces after '{' the letter check meets the second space and throws.
	/// </summary>
	public void mODBCDateTime(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = ODBCDateTime;
		match('{');
		
		switch ( LA(1)) {
		case '\t':  case '\n':  case '\r':  case ' ':
		{
			mWhitespace(false);
			break;
		}
		case 'd':  case 't':
		{
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		
		// ts is tested first since t is its prefix; a lone 't' is accepted only when LA(2) is in
		// tokenSet_6_, and anything else throws.
		if ((LA(1)=='t') && (LA(2)=='s')) {
			match("ts");
		}
		else if ((LA(1)=='t') && (tokenSet_6_.member(LA(2)))) {
			match('t');
		}
		else if ((LA(1)=='d')) {
			match('d');
		}
		else {
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		
		switch ( LA(1)) {
		case '\t':  case '\n':  case '\r':  case ' ':
		{
			mWhitespace(false);
			break;
		}
		case '\'':  case 'n':
		{
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		
		// An optional 'n' may come right before the opening quote.
		switch ( LA(1)) {
		case 'n':
		{
			match('n');
			break;
		}
		case '\'':
		{
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		// The quoted part uses the same shape as string literals: body characters in tokenSet_7_,
		// a closing quote, and further quoted pieces when a quote follows at once, so a doubled
		// quote stays inside the escape.
		match('\'');
		{    // ( ... )*
		for (;;) {
			if ((tokenSet_7_.member(LA(1)))) {
				matchNot('\'');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		match('\'');
		{    // ( ... )*
		for (;;) {
			if ((LA(1)=='\'')) {
				match('\'');
				{    // ( ... )*
				for (;;) {
					if ((tokenSet_7_.member(LA(1)))) {
						matchNot('\'');
					}
					else {
						break;
					}
					
				}
				} // ( ... )*
				match('\'');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		
		switch ( LA(1)) {
		case '\t':  case '\n':  case '\r':  case ' ':
		{
			mWhitespace(false);
			break;
		}
		case '}':
		{
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		match('}');
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mNonQuotedIdentifier(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = NonQuotedIdentifier;
		
		bool synPredMatched136 = false;
		// The predicate runs only when LA(1) is in tokenSet_8_ and LA(2) in tokenSet_0_; it
		// trial-runs mCurrency with guessing raised and rewinds. On success the amount is matched
		// again for real below; on a throw, or when the guard fails, the word branch is tried
		// instead.
		if (((tokenSet_8_.member(LA(1))) && (tokenSet_0_.member(LA(2))))) {
			int _m136 = mark();
			synPredMatched136 = true;
			inputState.guessing++;
			try {
				{
				mCurrency(false);
				}
			}
			catch (RecognitionException) {
				synPredMatched136 = false;
			}
			rewind(_m136);
			inputState.guessing--;
		}
		if ( synPredMatched136 ) {
			mCurrency(false);
			if ( inputState.guessing==0 ) {
				_ttype = Currency;
			}
		}
		else if ((tokenSet_9_.member(LA(1)))) {
			{
			switch ( LA(1)) {
			case 'a':  case 'b':  case 'c':  case 'd':
			case 'e':  case 'f':  case 'g':  case 'h':
			case 'i':  case 'j':  case 'k':  case 'l':
			case 'm':  case 'n':  case 'o':  case 'p':
			case 'q':  case 'r':  case 's':  case 't':
			case 'u':  case 'v':  case 'w':  case 'x':
			case 'y':  case 'z':
			{
				matchRange('a','z');
				break;
			}
			case '_':
			{
				match('_');
				break;
			}
			case '#':
			{
				match('#');
				break;
			}
			default:
				if (((LA(1) >= '\u0080' && LA(1) <= '\uFFFE'))) {
					matchRange('\u0080','\uFFFE');
				}
				else {
					throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
				}
				break; }
			}
			{    // ( ... )*
			// The name ends at the first character that is neither in tokenSet_10_ nor a digit;
			// that character starts the next token.
			for (;;) {
				if ((tokenSet_10_.member(LA(1)))) {
					mLetter(false);
				}
				else if (((LA(1) >= '0' && LA(1) <= '9'))) {
					mDigit(false);
				}
				else {
					break;
				}
			}
			} // ( ... )*
		}
		else {
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		
		// testLiteralsTable looks up the full text ignoring case: Select returns SELECT and xmatch
		// returns XMATCH, while a word with no entry keeps the type set above. Currency text also
		// passes through this lookup and keeps its type, since the table holds no amounts.
		_ttype = testLiteralsTable(_ttype);
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Lexes [name] or "name" into one QuotedIdentifier whose text keeps the delimiters; nothing is
	/// unescaped. A doubled closing delimiter continues the name: for [a]]b] the rule reads [a],
	/// sees another ']', then reads b and the final ']', giving one token.
	/// </summary>
	public void mQuotedIdentifier(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = QuotedIdentifier;
		
		switch ( LA(1)) {
		case '[':
		{
			match('[');
			{    // ( ... )*
			for (;;) {
				if ((tokenSet_11_.member(LA(1)))) {
					matchNot(']');
				}
				else {
					break;
				}
				
			}
			} // ( ... )*
			match(']');
			{    // ( ... )*
			for (;;) {
				if ((LA(1)==']')) {
					match(']');
					{    // ( ... )*
					for (;;) {
						if ((tokenSet_11_.member(LA(1)))) {
							matchNot(']');
						}
						else {
							break;
						}
						
					}
					} // ( ... )*
					match(']');
				}
				else {
					break;
				}
				
			}
			} // ( ... )*
			break;
		}
		// The double-quote form follows the same doubling rule, with tokenSet_12_ deciding which
		// characters belong to the body.
		case '"':
		{
			match('"');
			{    // ( ... )*
			for (;;) {
				if ((tokenSet_12_.member(LA(1)))) {
					matchNot('"');
				}
				else {
					break;
				}
				
			}
			} // ( ... )*
			match('"');
			{    // ( ... )*
			for (;;) {
				if ((LA(1)=='"')) {
					match('"');
					{    // ( ... )*
					for (;;) {
						if ((tokenSet_12_.member(LA(1)))) {
							matchNot('"');
						}
						else {
							break;
						}
						
					}
					} // ( ... )*
					match('"');
				}
				else {
					break;
				}
				
			}
			} // ( ... )*
			break;
		}
		default:
		{
			throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());
		}
		 }
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	public void mVariable(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = Variable;
		match('@');
		{ // ( ... )+
		int _cnt153=0;
		for (;;) {
			if ((tokenSet_10_.member(LA(1)))) {
				mLetter(false);
			}
			else if (((LA(1) >= '0' && LA(1) <= '9'))) {
				mDigit(false);
			}
			else {
				if ( _cnt153>=1 ) { break; } else {throw new NoViableAltForCharException((char)LA(1), getFilename(), getLine(), getColumn());}
			}
			_cnt153++;
		}
		}  // ( ... )+
		_ttype = testLiteralsTable(_ttype);
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Lexes a single-quoted string whose text keeps the quotes and any doubled quotes, unescaped.
	/// A quote right after the closing quote continues the literal: 'it''s' is read as 'it', then a
	/// further piece s', giving one token, while 'a' 'b' with a space between gives two.
	/// </summary>
	public void mASCIIStringLiteral(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = ASCIIStringLiteral;
		match('\'');
		{    // ( ... )*
		for (;;) {
			if ((tokenSet_7_.member(LA(1)))) {
				matchNot('\'');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		match('\'');
		{    // ( ... )*
		for (;;) {
			if ((LA(1)=='\'')) {
				match('\'');
				{    // ( ... )*
				for (;;) {
					if ((tokenSet_7_.member(LA(1)))) {
						matchNot('\'');
					}
					else {
						break;
					}
					
				}
				} // ( ... )*
				match('\'');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Same shape as the single-quoted rule with a leading n; nextToken sends n or N followed by a
	/// quote here, so N'abc' is one UnicodeStringLiteral whose text includes the N.
	/// </summary>
	public void mUnicodeStringLiteral(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = UnicodeStringLiteral;
		match('n');
		match('\'');
		{    // ( ... )*
		for (;;) {
			if ((tokenSet_7_.member(LA(1)))) {
				matchNot('\'');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		match('\'');
		{    // ( ... )*
		for (;;) {
			if ((LA(1)=='\'')) {
				match('\'');
				{    // ( ... )*
				for (;;) {
					if ((tokenSet_7_.member(LA(1)))) {
						matchNot('\'');
					}
					else {
						break;
					}
					
				}
				} // ( ... )*
				match('\'');
			}
			else {
				break;
			}
			
		}
		} // ( ... )*
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	protected void mHexLiteral(bool _createToken) {
		int		_ttype; 
		Token token=null;
		int _begin = text.Length;
		_ttype = HexLiteral;
		if (_createToken && (null==token) && (_ttype!=Token.SKIP)) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	
	/// <summary>
	/// Character-class tables for the rules above: word k of each long[] holds the membership bits
	/// for characters 64k to 64k+63, and BitSet.member(c) tests bit c mod 64 of word c/64, treating
	/// a character past the last word as outside the set. Each table is built once, when the class
	/// is first used.
	/// </summary>
	private static long[] mk_tokenSet_0_() {
		long[] data = new long[1025];
		data[0]=288019269919178752L;
		for (int i = 1; i<=1024; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_0_ decides which otherwise unlisted first characters send nextToken to mNumber, and
	/// serves as the second-character guard of the currency predicate in mNonQuotedIdentifier.
	/// </summary>
	public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
	private static long[] mk_tokenSet_1_() {
		long[] data = new long[3072];
		data[0]=103079215104L;
		data[1]=576460745860972544L;
		for (int i = 2; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=3071; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_1_ decides which remaining first characters send nextToken to mNonQuotedIdentifier.
	/// </summary>
	public static readonly BitSet tokenSet_1_ = new BitSet(mk_tokenSet_1_());
	private static long[] mk_tokenSet_2_() {
		long[] data = new long[2048];
		data[0]=-9217L;
		for (int i = 1; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=2047; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_2_ holds the characters a line comment runs over; the first character outside it
	/// ends the comment.
	/// </summary>
	public static readonly BitSet tokenSet_2_ = new BitSet(mk_tokenSet_2_());
	private static long[] mk_tokenSet_3_() {
		long[] data = new long[2048];
		data[0]=-4398046511105L;
		for (int i = 1; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=2047; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_3_ guards the non-star runs in a block comment, each character then consumed with
	/// matchNot('*').
	/// </summary>
	public static readonly BitSet tokenSet_3_ = new BitSet(mk_tokenSet_3_());
	private static long[] mk_tokenSet_4_() {
		long[] data = new long[2048];
		data[0]=-145135534866433L;
		for (int i = 1; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=2047; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_4_ holds the characters that, after a run of stars, let a block comment continue
	/// instead of closing.
	/// </summary>
	public static readonly BitSet tokenSet_4_ = new BitSet(mk_tokenSet_4_());
	private static long[] mk_tokenSet_5_() {
		long[] data = new long[1025];
		data[0]=288019269919178752L;
		data[1]=137438953472L;
		for (int i = 2; i<=1024; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_5_ is the second-character test that decides whether mNumber tries its Real
	/// predicate.
	/// </summary>
	public static readonly BitSet tokenSet_5_ = new BitSet(mk_tokenSet_5_());
	private static long[] mk_tokenSet_6_() {
		long[] data = new long[1025];
		data[0]=554050790912L;
		data[1]=70368744177664L;
		for (int i = 2; i<=1024; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_6_ is the character after 't' that lets an ODBC escape take a lone t instead of ts.
	/// </summary>
	public static readonly BitSet tokenSet_6_ = new BitSet(mk_tokenSet_6_());
	private static long[] mk_tokenSet_7_() {
		long[] data = new long[2048];
		data[0]=-549755813889L;
		for (int i = 1; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=2047; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_7_ guards the body of single-quoted strings, Unicode strings and ODBC escapes, each
	/// character then consumed with matchNot on the quote.
	/// </summary>
	public static readonly BitSet tokenSet_7_ = new BitSet(mk_tokenSet_7_());
	private static long[] mk_tokenSet_8_() {
		long[] data = new long[1025];
		data[0]=68719476736L;
		data[1]=0L;
		data[2]=240518168576L;
		for (int i = 3; i<=38; i++) { data[i]=0L; }
		data[39]=3377699720527872L;
		for (int i = 40; i<=55; i++) { data[i]=0L; }
		data[56]=-9223372036854775808L;
		for (int i = 57; i<=129; i++) { data[i]=0L; }
		data[130]=17450452123648L;
		for (int i = 131; i<=1024; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_8_ holds the first characters for which mNonQuotedIdentifier tries its currency
	/// predicate.
	/// </summary>
	public static readonly BitSet tokenSet_8_ = new BitSet(mk_tokenSet_8_());
	private static long[] mk_tokenSet_9_() {
		long[] data = new long[3072];
		data[0]=34359738368L;
		data[1]=576460745860972544L;
		for (int i = 2; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=3071; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_9_ gates the first character of a bare word before the word switch in
	/// mNonQuotedIdentifier.
	/// </summary>
	public static readonly BitSet tokenSet_9_ = new BitSet(mk_tokenSet_9_());
	private static long[] mk_tokenSet_10_() {
		long[] data = new long[3072];
		data[0]=34359738368L;
		data[1]=576460745860972545L;
		for (int i = 2; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=3071; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_10_ chooses the characters after the first that mNonQuotedIdentifier and mVariable
	/// hand to mLetter.
	/// </summary>
	public static readonly BitSet tokenSet_10_ = new BitSet(mk_tokenSet_10_());
	private static long[] mk_tokenSet_11_() {
		long[] data = new long[2048];
		data[0]=-1L;
		data[1]=-536870913L;
		for (int i = 2; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=2047; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_11_ guards the body of a bracketed identifier, each character consumed with
	/// matchNot(']').
	/// </summary>
	public static readonly BitSet tokenSet_11_ = new BitSet(mk_tokenSet_11_());
	private static long[] mk_tokenSet_12_() {
		long[] data = new long[2048];
		data[0]=-17179869185L;
		for (int i = 1; i<=1022; i++) { data[i]=-1L; }
		data[1023]=9223372036854775807L;
		for (int i = 1024; i<=2047; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// tokenSet_12_ guards the body of a double-quoted identifier, each character consumed with
	/// matchNot on the double quote.
	/// </summary>
	public static readonly BitSet tokenSet_12_ = new BitSet(mk_tokenSet_12_());
	
}
}
