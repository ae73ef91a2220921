namespace net.taltaza.adql {
    using antlr;
    using antlr.collections.impl;
    using antlr.debug;
    

    /// <summary>Declarations of token types relevant to sql/ADQL.</summary>
    public class SqlParserTokenTypes {
        /// <summary>"EOF"</summary>
        public const int EOF = 1;
        /// <summary>"NULL_TREE_LOOKAHEAD"</summary>
        public const int NULL_TREE_LOOKAHEAD = 3;
        /// <summary>"SEMICOLON"</summary>
        public const int SEMICOLON = 4;
        /// <summary>"LPAREN"</summary>
        public const int LPAREN = 5;
        /// <summary>"RPAREN"</summary>
        public const int RPAREN = 6;
        /// <summary>"select"</summary>
        public const int SELECT = 7;
        /// <summary>"top"</summary>
        public const int TOP = 8;
        /// <summary>"Integer"</summary>
        public const int Integer = 9;
        /// <summary>"percent"</summary>
        public const int PERCENT = 10;
        /// <summary>"with"</summary>
        public const int WITH = 11;
        /// <summary>"ties"</summary>
        public const int TIES = 12;
        /// <summary>"all"</summary>
        public const int ALL = 13;
        /// <summary>"distinct"</summary>
        public const int DISTINCT = 14;
        /// <summary>"where"</summary>
        public const int WHERE = 15;
        /// <summary>"order"</summary>
        public const int ORDER = 16;
        /// <summary>"by"</summary>
        public const int BY = 17;
        /// <summary>"COMMA"</summary>
        public const int COMMA = 18;
        /// <summary>"asc"</summary>
        public const int ASC = 19;
        /// <summary>"desc"</summary>
        public const int DESC = 20;
        /// <summary>"group"</summary>
        public const int GROUP = 21;
        /// <summary>"cube"</summary>
        public const int CUBE = 22;
        /// <summary>"rollup"</summary>
        public const int ROLLUP = 23;
        /// <summary>"having"</summary>
        public const int HAVING = 24;
        /// <summary>"option"</summary>
        public const int OPTION = 25;
        /// <summary>"hash"</summary>
        public const int HASH = 26;
        /// <summary>"concat"</summary>
        public const int CONCAT = 27;
        /// <summary>"merge"</summary>
        public const int MERGE = 28;
        /// <summary>"union"</summary>
        public const int UNION = 29;
        /// <summary>"loop"</summary>
        public const int LOOP = 30;
        /// <summary>"join"</summary>
        public const int JOIN = 31;
        /// <summary>"fast"</summary>
        public const int FAST = 32;
        /// <summary>"force"</summary>
        public const int FORCE = 33;
        /// <summary>"maxdop"</summary>
        public const int MAXDOP = 34;
        /// <summary>"robust"</summary>
        public const int ROBUST = 35;
        /// <summary>"plan"</summary>
        public const int PLAN = 36;
        /// <summary>"keep"</summary>
        public const int KEEP = 37;
        /// <summary>"keepfixed"</summary>
        public const int KEEPFIXED = 38;
        /// <summary>"expand"</summary>
        public const int EXPAND = 39;
        /// <summary>"views"</summary>
        public const int VIEWS = 40;
        /// <summary>"for"</summary>
        public const int FOR = 41;
        /// <summary>"browse"</summary>
        public const int BROWSE = 42;
        /// <summary>"xml"</summary>
        public const int XML = 43;
        /// <summary>"raw"</summary>
        public const int RAW = 44;
        /// <summary>"auto"</summary>
        public const int AUTO = 45;
        /// <summary>"explicit"</summary>
        public const int EXPLICIT = 46;
        /// <summary>"xmldata"</summary>
        public const int XMLDATA = 47;
        /// <summary>"elements"</summary>
        public const int ELEMENTS = 48;
        /// <summary>"binary"</summary>
        public const int BINARY = 49;
        /// <summary>"base64"</summary>
        public const int BASE64 = 50;
        /// <summary>"compute"</summary>
        public const int COMPUTE = 51;
        /// <summary>"and"</summary>
        public const int AND = 52;
        /// <summary>"or"</summary>
        public const int OR = 53;
        /// <summary>"not"</summary>
        public const int NOT = 54;
        /// <summary>"some"</summary>
        public const int SOME = 55;
        /// <summary>"any"</summary>
        public const int ANY = 56;
        /// <summary>"is"</summary>
        public const int IS = 57;
        /// <summary>"null"</summary>
        public const int NULL = 58;
        /// <summary>"like"</summary>
        public const int LIKE = 59;
        /// <summary>"escape"</summary>
        public const int ESCAPE = 60;
        /// <summary>"between"</summary>
        public const int BETWEEN = 61;
        /// <summary>"in"</summary>
        public const int IN = 62;
        /// <summary>"contains"</summary>
        public const int CONTAINS = 63;
        /// <summary>"STAR"</summary>
        public const int STAR = 64;
        /// <summary>"Variable"</summary>
        public const int Variable = 65;
        /// <summary>"freetext"</summary>
        public const int FREETEXT = 66;
        /// <summary>"exists"</summary>
        public const int EXISTS = 67;
        /// <summary>"region"</summary>
        public const int REGION = 68;
        /// <summary>"QuotedIdentifier"</summary>
        public const int QuotedIdentifier = 69;
        /// <summary>"xmatch"</summary>
        public const int XMATCH = 70;
        /// <summary>"LESSTHAN"</summary>
        public const int LESSTHAN = 71;
        /// <summary>"from"</summary>
        public const int FROM = 72;
        /// <summary>"containstable"</summary>
        public const int CONTAINSTABLE = 73;
        /// <summary>"freetexttable"</summary>
        public const int FREETEXTTABLE = 74;
        /// <summary>"COLON"</summary>
        public const int COLON = 75;
        /// <summary>"cross"</summary>
        public const int CROSS = 76;
        /// <summary>"inner"</summary>
        public const int INNER = 77;
        /// <summary>"left"</summary>
        public const int LEFT = 78;
        /// <summary>"right"</summary>
        public const int RIGHT = 79;
        /// <summary>"full"</summary>
        public const int FULL = 80;
        /// <summary>"outer"</summary>
        public const int OUTER = 81;
        /// <summary>"on"</summary>
        public const int ON = 82;
        /// <summary>"remote"</summary>
        public const int REMOTE = 83;
        /// <summary>"index"</summary>
        public const int INDEX = 84;
        /// <summary>"ASSIGNEQUAL"</summary>
        public const int ASSIGNEQUAL = 85;
        /// <summary>"fastfirstrow"</summary>
        public const int FASTFIRSTROW = 86;
        /// <summary>"holdlock"</summary>
        public const int HOLDLOCK = 87;
        /// <summary>"nolock"</summary>
        public const int NOLOCK = 88;
        /// <summary>"paglock"</summary>
        public const int PAGLOCK = 89;
        /// <summary>"readcommited"</summary>
        public const int READCOMMITED = 90;
        /// <summary>"readpast"</summary>
        public const int READPAST = 91;
        /// <summary>"readuncommited"</summary>
        public const int READUNCOMMITED = 92;
        /// <summary>"repeatableread"</summary>
        public const int REPEATABLEREAD = 93;
        /// <summary>"rowlock"</summary>
        public const int ROWLOCK = 94;
        /// <summary>"serializable"</summary>
        public const int SERIALIZABLE = 95;
        /// <summary>"tablock"</summary>
        public const int TABLOCK = 96;
        /// <summary>"tablockx"</summary>
        public const int TABLOCKX = 97;
        /// <summary>"updlock"</summary>
        public const int UPDLOCK = 98;
        /// <summary>"xlock"</summary>
        public const int XLOCK = 99;
        /// <summary>"collate"</summary>
        public const int COLLATE = 100;
        /// <summary>"as"</summary>
        public const int AS = 101;
        /// <summary>"QUESTIONMARK"</summary>
        public const int QUESTIONMARK = 102;
        /// <summary>"DOT_STAR"</summary>
        public const int DOT_STAR = 103;
        /// <summary>"PLUS"</summary>
        public const int PLUS = 104;
        /// <summary>"avg"</summary>
        public const int AVG = 105;
        /// <summary>"max"</summary>
        public const int MAX = 106;
        /// <summary>"min"</summary>
        public const int MIN = 107;
        /// <summary>"sum"</summary>
        public const int SUM = 108;
        /// <summary>"count"</summary>
        public const int COUNT = 109;
        /// <summary>"sin"</summary>
        public const int SIN = 110;
        /// <summary>"cos"</summary>
        public const int COS = 111;
        /// <summary>"tan"</summary>
        public const int TAN = 112;
        /// <summary>"cot"</summary>
        public const int COT = 113;
        /// <summary>"asin"</summary>
        public const int ASIN = 114;
        /// <summary>"acos"</summary>
        public const int ACOS = 115;
        /// <summary>"atan"</summary>
        public const int ATAN = 116;
        /// <summary>"atan2"</summary>
        public const int ATAN2 = 117;
        /// <summary>"ceiling"</summary>
        public const int CEILING = 118;
        /// <summary>"degrees"</summary>
        public const int DEGREES = 119;
        /// <summary>"exp"</summary>
        public const int EXP = 120;
        /// <summary>"floor"</summary>
        public const int FLOOR = 121;
        /// <summary>"log"</summary>
        public const int LOG = 122;
        /// <summary>"pi"</summary>
        public const int PI = 123;
        /// <summary>"power"</summary>
        public const int POWER = 124;
        /// <summary>"radians"</summary>
        public const int RADIANS = 125;
        /// <summary>"sqrt"</summary>
        public const int SQRT = 126;
        /// <summary>"square"</summary>
        public const int SQUARE = 127;
        /// <summary>"log10"</summary>
        public const int LOG10 = 128;
        /// <summary>"rand"</summary>
        public const int RAND = 129;
        /// <summary>"round"</summary>
        public const int ROUND = 130;
        /// <summary>"truncate"</summary>
        public const int TRUNCATE = 131;
        /// <summary>"case"</summary>
        public const int CASE = 132;
        /// <summary>"when"</summary>
        public const int WHEN = 133;
        /// <summary>"then"</summary>
        public const int THEN = 134;
        /// <summary>"else"</summary>
        public const int ELSE = 135;
        /// <summary>"end"</summary>
        public const int END = 136;
        /// <summary>"cast"</summary>
        public const int CAST = 137;
        /// <summary>"identitycol"</summary>
        public const int IDENTITYCOL = 138;
        /// <summary>"rowguidcol"</summary>
        public const int ROWGUIDCOL = 139;
        /// <summary>"DOT"</summary>
        public const int DOT = 140;
        /// <summary>"current_timestamp"</summary>
        public const int CURRENT_TIMESTAMP = 141;
        /// <summary>"current_user"</summary>
        public const int CURRENT_USER = 142;
        /// <summary>"session_user"</summary>
        public const int SESSION_USER = 143;
        /// <summary>"system_user"</summary>
        public const int SYSTEM_USER = 144;
        /// <summary>"@@connections"</summary>
        public const int F_CONNECTIONS = 145;
        /// <summary>"@@cpu_busy"</summary>
        public const int F_CPU_BUSY = 146;
        /// <summary>"@@cursor_rows"</summary>
        public const int F_CURSOR_ROWS = 147;
        /// <summary>"@@datefirst"</summary>
        public const int F_DATEFIRST = 148;
        /// <summary>"@@dbts"</summary>
        public const int F_DBTS = 149;
        /// <summary>"@@error"</summary>
        public const int F_ERROR = 150;
        /// <summary>"@@fetch_status"</summary>
        public const int F_FETCH_STATUS = 151;
        /// <summary>"@@identity"</summary>
        public const int F_IDENTITY = 152;
        /// <summary>"@@idle"</summary>
        public const int F_IDLE = 153;
        /// <summary>"@@io_busy"</summary>
        public const int F_IO_BUSY = 154;
        /// <summary>"@@langid"</summary>
        public const int F_LANGID = 155;
        /// <summary>"@@language"</summary>
        public const int F_LANGUAGE = 156;
        /// <summary>"@@lock_timeout"</summary>
        public const int F_LOCK_TIMEOUT = 157;
        /// <summary>"@@max_connections"</summary>
        public const int F_MAX_CONNECTIONS = 158;
        /// <summary>"@@max_precision"</summary>
        public const int F_MAX_PRECISION = 159;
        /// <summary>"@@nestlevel"</summary>
        public const int F_NESTLEVEL = 160;
        /// <summary>"@@options"</summary>
        public const int F_OPTIONS = 161;
        /// <summary>"@@pack_received"</summary>
        public const int F_PACK_RECEIVED = 162;
        /// <summary>"@@pack_sent"</summary>
        public const int F_PACK_SENT = 163;
        /// <summary>"@@packet_errors"</summary>
        public const int F_PACKET_ERRORS = 164;
        /// <summary>"@@procid"</summary>
        public const int F_PROCID = 165;
        /// <summary>"@@remserver"</summary>
        public const int F_REMSERVER = 166;
        /// <summary>"@@rowcount"</summary>
        public const int F_ROWCOUNT = 167;
        /// <summary>"@@servername"</summary>
        public const int F_SERVERNAME = 168;
        /// <summary>"@@servicename"</summary>
        public const int F_SERVICENAME = 169;
        /// <summary>"@@spid"</summary>
        public const int F_SPID = 170;
        /// <summary>"@@textsize"</summary>
        public const int F_TEXTSIZE = 171;
        /// <summary>"@@timeticks"</summary>
        public const int F_TIMETICKS = 172;
        /// <summary>"@@total_errors"</summary>
        public const int F_TOTAL_ERRORS = 173;
        /// <summary>"@@total_read"</summary>
        public const int F_TOTAL_READ = 174;
        /// <summary>"@@total_write"</summary>
        public const int F_TOTAL_WRITE = 175;
        /// <summary>"@@trancount"</summary>
        public const int F_TRANCOUNT = 176;
        /// <summary>"@@version"</summary>
        public const int F_VERSION = 177;
        /// <summary>"UnicodeStringLiteral"</summary>
        public const int UnicodeStringLiteral = 178;
        /// <summary>"ASCIIStringLiteral"</summary>
        public const int ASCIIStringLiteral = 179;
        /// <summary>"NonQuotedIdentifier"</summary>
        public const int NonQuotedIdentifier = 180;
        /// <summary>"Real"</summary>
        public const int Real = 181;
        /// <summary>"HexLiteral"</summary>
        public const int HexLiteral = 182;
        /// <summary>"Currency"</summary>
        public const int Currency = 183;
        /// <summary>"ODBCDateTime"</summary>
        public const int ODBCDateTime = 184;
        /// <summary>"MINUS"</summary>
        public const int MINUS = 185;
        /// <summary>"TILDE"</summary>
        public const int TILDE = 186;
        /// <summary>"DIVIDE"</summary>
        public const int DIVIDE = 187;
        /// <summary>"MOD"</summary>
        public const int MOD = 188;
        /// <summary>"AMPERSAND"</summary>
        public const int AMPERSAND = 189;
        /// <summary>"BITWISEOR"</summary>
        public const int BITWISEOR = 190;
        /// <summary>"BITWISEXOR"</summary>
        public const int BITWISEXOR = 191;
        /// <summary>"NOTEQUAL1"</summary>
        public const int NOTEQUAL1 = 192;
        /// <summary>"NOTEQUAL2"</summary>
        public const int NOTEQUAL2 = 193;
        /// <summary>"LESSTHANOREQUALTO1"</summary>
        public const int LESSTHANOREQUALTO1 = 194;
        /// <summary>"LESSTHANOREQUALTO2"</summary>
        public const int LESSTHANOREQUALTO2 = 195;
        /// <summary>"GREATERTHANOREQUALTO1"</summary>
        public const int GREATERTHANOREQUALTO1 = 196;
        /// <summary>"GREATERTHANOREQUALTO2"</summary>
        public const int GREATERTHANOREQUALTO2 = 197;
        /// <summary>"GREATERTHAN"</summary>
        public const int GREATERTHAN = 198;
        /// <summary>"SIGN"</summary>
        public const int SIGN = 199;
        /// <summary>"Number"</summary>
        public const int Number = 200;
        /// <summary>"add"</summary>
        public const int ADD = 201;
        /// <summary>"alter"</summary>
        public const int ALTER = 202;
        /// <summary>"authorization"</summary>
        public const int AUTHORIZATION = 203;
        /// <summary>"backup"</summary>
        public const int BACKUP = 204;
        /// <summary>"begin"</summary>
        public const int BEGIN = 205;
        /// <summary>"break"</summary>
        public const int BREAK = 206;
        /// <summary>"bulk"</summary>
        public const int BULK = 207;
        /// <summary>"cascade"</summary>
        public const int CASCADE = 208;
        /// <summary>"check"</summary>
        public const int CHECK = 209;
        /// <summary>"checkpoint"</summary>
        public const int CHECKPOINT = 210;
        /// <summary>"close"</summary>
        public const int CLOSE = 211;
        /// <summary>"clustered"</summary>
        public const int CLUSTERED = 212;
        /// <summary>"column"</summary>
        public const int COLUMN = 213;
        /// <summary>"commit"</summary>
        public const int COMMIT = 214;
        /// <summary>"constraint"</summary>
        public const int CONSTRAINT = 215;
        /// <summary>"continue"</summary>
        public const int CONTINUE = 216;
        /// <summary>"create"</summary>
        public const int CREATE = 217;
        /// <summary>"current"</summary>
        public const int CURRENT = 218;
        /// <summary>"current_date"</summary>
        public const int CURRENT_DATE = 219;
        /// <summary>"current_time"</summary>
        public const int CURRENT_TIME = 220;
        /// <summary>"cursor"</summary>
        public const int CURSOR = 221;
        /// <summary>"database"</summary>
        public const int DATABASE = 222;
        /// <summary>"dbcc"</summary>
        public const int DBCC = 223;
        /// <summary>"deallocate"</summary>
        public const int DEALLOCATE = 224;
        /// <summary>"declare"</summary>
        public const int DECLARE = 225;
        /// <summary>"default"</summary>
        public const int DEFAULT = 226;
        /// <summary>"delete"</summary>
        public const int DELETE = 227;
        /// <summary>"deny"</summary>
        public const int DENY = 228;
        /// <summary>"disk"</summary>
        public const int DISK = 229;
        /// <summary>"distributed"</summary>
        public const int DISTRIBUTED = 230;
        /// <summary>"double"</summary>
        public const int DOUBLE = 231;
        /// <summary>"drop"</summary>
        public const int DROP = 232;
        /// <summary>"dump"</summary>
        public const int DUMP = 233;
        /// <summary>"errlvl"</summary>
        public const int ERRLVL = 234;
        /// <summary>"except"</summary>
        public const int EXCEPT = 235;
        /// <summary>"exec"</summary>
        public const int EXEC = 236;
        /// <summary>"execute"</summary>
        public const int EXECUTE = 237;
        /// <summary>"exit"</summary>
        public const int EXIT = 238;
        /// <summary>"fetch"</summary>
        public const int FETCH = 239;
        /// <summary>"file"</summary>
        public const int FILE = 240;
        /// <summary>"fillfactor"</summary>
        public const int FILLFACTOR = 241;
        /// <summary>"foreign"</summary>
        public const int FOREIGN = 242;
        /// <summary>"function"</summary>
        public const int FUNCTION = 243;
        /// <summary>"goto"</summary>
        public const int GOTO = 244;
        /// <summary>"grant"</summary>
        public const int GRANT = 245;
        /// <summary>"identity"</summary>
        public const int IDENTITY = 246;
        /// <summary>"identity_insert"</summary>
        public const int IDENTITY_INSERT = 247;
        /// <summary>"if"</summary>
        public const int IF = 248;
        /// <summary>"insert"</summary>
        public const int INSERT = 249;
        /// <summary>"intersect"</summary>
        public const int INTERSECT = 250;
        /// <summary>"into"</summary>
        public const int INTO = 251;
        /// <summary>"key"</summary>
        public const int KEY = 252;
        /// <summary>"kill"</summary>
        public const int KILL = 253;
        /// <summary>"lineno"</summary>
        public const int LINENO = 254;
        /// <summary>"load"</summary>
        public const int LOAD = 255;
        /// <summary>"national"</summary>
        public const int NATIONAL = 256;
        /// <summary>"nocheck"</summary>
        public const int NOCHECK = 257;
        /// <summary>"nonclustered"</summary>
        public const int NONCLUSTERED = 258;
        /// <summary>"of"</summary>
        public const int OF = 259;
        /// <summary>"off"</summary>
        public const int OFF = 260;
        /// <summary>"offsets"</summary>
        public const int OFFSETS = 261;
        /// <summary>"open"</summary>
        public const int OPEN = 262;
        /// <summary>"opendatasource"</summary>
        public const int OPENDATASOURCE = 263;
        /// <summary>"openquery"</summary>
        public const int OPENQUERY = 264;
        /// <summary>"openrowset"</summary>
        public const int OPENROWSET = 265;
        /// <summary>"openxml"</summary>
        public const int OPENXML = 266;
        /// <summary>"over"</summary>
        public const int OVER = 267;
        /// <summary>"precision"</summary>
        public const int PRECISION = 268;
        /// <summary>"primary"</summary>
        public const int PRIMARY = 269;
        /// <summary>"print"</summary>
        public const int PRINT = 270;
        /// <summary>"proc"</summary>
        public const int PROC = 271;
        /// <summary>"procedure"</summary>
        public const int PROCEDURE = 272;
        /// <summary>"public"</summary>
        public const int PUBLIC = 273;
        /// <summary>"raiserror"</summary>
        public const int RAISERROR = 274;
        /// <summary>"read"</summary>
        public const int READ = 275;
        /// <summary>"readtext"</summary>
        public const int READTEXT = 276;
        /// <summary>"reconfigure"</summary>
        public const int RECONFIGURE = 277;
        /// <summary>"references"</summary>
        public const int REFERENCES = 278;
        /// <summary>"replication"</summary>
        public const int REPLICATION = 279;
        /// <summary>"restore"</summary>
        public const int RESTORE = 280;
        /// <summary>"restrict"</summary>
        public const int RESTRICT = 281;
        /// <summary>"return"</summary>
        public const int RETURN = 282;
        /// <summary>"revoke"</summary>
        public const int REVOKE = 283;
        /// <summary>"rollback"</summary>
        public const int ROLLBACK = 284;
        /// <summary>"rowcount"</summary>
        public const int ROWCOUNT = 285;
        /// <summary>"rule"</summary>
        public const int RULE = 286;
        /// <summary>"save"</summary>
        public const int SAVE = 287;
        /// <summary>"schema"</summary>
        public const int SCHEMA = 288;
        /// <summary>"set"</summary>
        public const int SET = 289;
        /// <summary>"setuser"</summary>
        public const int SETUSER = 290;
        /// <summary>"shutdown"</summary>
        public const int SHUTDOWN = 291;
        /// <summary>"statistics"</summary>
        public const int STATISTICS = 292;
        /// <summary>"table"</summary>
        public const int TABLE = 293;
        /// <summary>"textsize"</summary>
        public const int TEXTSIZE = 294;
        /// <summary>"to"</summary>
        public const int TO = 295;
        /// <summary>"tran"</summary>
        public const int TRAN = 296;
        /// <summary>"transaction"</summary>
        public const int TRANSACTION = 297;
        /// <summary>"trigger"</summary>
        public const int TRIGGER = 298;
        /// <summary>"tsequal"</summary>
        public const int TSEQUAL = 299;
        /// <summary>"unique"</summary>
        public const int UNIQUE = 300;
        /// <summary>"update"</summary>
        public const int UPDATE = 301;
        /// <summary>"updatetext"</summary>
        public const int UPDATETEXT = 302;
        /// <summary>"use"</summary>
        public const int USE = 303;
        /// <summary>"user"</summary>
        public const int USER = 304;
        /// <summary>"values"</summary>
        public const int VALUES = 305;
        /// <summary>"varying"</summary>
        public const int VARYING = 306;
        /// <summary>"view"</summary>
        public const int VIEW = 307;
        /// <summary>"waitfor"</summary>
        public const int WAITFOR = 308;
        /// <summary>"while"</summary>
        public const int WHILE = 309;
        /// <summary>"writetext"</summary>
        public const int WRITETEXT = 310;
        /// <summary>"Whitespace"</summary>
        public const int Whitespace = 311;
        /// <summary>"SingleLineComment"</summary>
        public const int SingleLineComment = 312;
        /// <summary>"MultiLineComment"</summary>
        public const int MultiLineComment = 313;
        /// <summary>"Letter"</summary>
        public const int Letter = 314;
        /// <summary>"Digit"</summary>
        public const int Digit = 315;
        /// <summary>"Exponent"</summary>
        public const int Exponent = 316;
        /// <summary>"Sign"</summary>
        public const int Sign = 317;
    }
}
