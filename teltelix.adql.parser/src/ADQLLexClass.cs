/// <summary>
/// Holds the integer codes for a query-language lexer's two states and its terminal symbols, and
/// turns any such code back into readable text. The class derives from SSVParseLib.SSLex, and its
/// constructor only forwards a lexer table and consumer to that base, so all scanning behaviour
/// lives there. What this class adds are public constants and a lookup method. The lookup,
/// tokenToString, is a plain switch that reads and writes no fields. It can therefore be called at
/// any point, whether or not any scanning has happened.
/// </summary>
internal class ADQLLexClass : SSVParseLib.SSLex {
  // states
  public const int ADQLLexExprMain = 0;
  /// <summary>
  /// There are only two state values, 0 for the main mode and 1 named for single-quoted text. They
  /// share the integers 0 and 1 with nothing in the token list below, so passing one of them to
  /// tokenToString gives the default text.
  /// </summary>
  public const int ADQLLexExprSQuote = 1;

  // terminal symbols
  public const int ADQLLexTokenNAME       = 53;
  /// <summary>
  /// Token codes run consecutively from 53 up to 124, then jump to 126. No constant here takes 125,
  /// so tokenToString(125) lands in the default branch.
  /// </summary>
  public const int ADQLLexTokenINTNUM     = 54;
  public const int ADQLLexTokenAPPROXNUM  = 55;
  public const int ADQLLexTokenALL        = 56;
  public const int ADQLLexTokenAND        = 57;
  public const int ADQLLexTokenAMMSC      = 58;
  public const int ADQLLexTokenANY        = 59;
  public const int ADQLLexTokenAS         = 60;
  public const int ADQLLexTokenASC        = 61;
  public const int ADQLLexTokenAUTHORIZATION = 62;
  public const int ADQLLexTokenBETWEEN    = 63;
  public const int ADQLLexTokenBY         = 64;
  public const int ADQLLexTokenCHARACTER  = 65;
  public const int ADQLLexTokenCHECK      = 66;
  public const int ADQLLexTokenDESC       = 67;
  public const int ADQLLexTokenDISTINCT   = 68;
  public const int ADQLLexTokenDOUBLE     = 69;
  public const int ADQLLexTokenEXISTS     = 70;
  public const int ADQLLexTokenFLOAT      = 71;
  public const int ADQLLexTokenFOR        = 72;
  public const int ADQLLexTokenFROM       = 73;
  public const int ADQLLexTokenGROUP      = 74;
  public const int ADQLLexTokenHAVING     = 75;
  public const int ADQLLexTokenIN         = 76;
  public const int ADQLLexTokenINTEGER    = 77;
  public const int ADQLLexTokenINTO       = 78;
  public const int ADQLLexTokenIS         = 79;
  public const int ADQLLexTokenKEY        = 80;
  public const int ADQLLexTokenLIKE       = 81;
  public const int ADQLLexTokenNOT        = 82;
  public const int ADQLLexTokenNULL       = 83;
  public const int ADQLLexTokenNUMERIC    = 84;
  public const int ADQLLexTokenOF         = 85;
  public const int ADQLLexTokenON         = 86;
  public const int ADQLLexTokenOR         = 87;
  public const int ADQLLexTokenORDER      = 88;
  public const int ADQLLexTokenSELECT     = 89;
  public const int ADQLLexTokenSET        = 90;
  public const int ADQLLexTokenSMALLINT   = 91;
  public const int ADQLLexTokenSOME       = 92;
  public const int ADQLLexTokenTABLE      = 93;
  public const int ADQLLexTokenTO         = 94;
  public const int ADQLLexTokenTRIG       = 95;
  public const int ADQLLexTokenMATHF      = 96;
  public const int ADQLLexTokenUNION      = 97;
  public const int ADQLLexTokenUNIQUE     = 98;
  public const int ADQLLexTokenUSER       = 99;
  public const int ADQLLexTokenWHERE      = 100;
  public const int ADQLLexTokenWITH       = 101;
  public const int ADQLLexTokenXMATCH     = 102;
  public const int ADQLLexTokenREGION     = 103;
  public const int ADQLLexTokenTOP        = 104;
  public const int ADQLLexTokenASSIGN     = 105;
  public const int ADQLLexTokenALLFIELDS  = 106;
  /// <summary>
  /// UMINUS and MINUS are distinct codes. tokenToString renders MINUS as the symbol "-", but UMINUS
  /// only as its name, so the two stay distinguishable in output.
  /// </summary>
  public const int ADQLLexTokenUMINUS     = 107;
  public const int ADQLLexTokenMINUS      = 108;
  public const int ADQLLexTokenPLUS       = 109;
  public const int ADQLLexTokenMULT       = 110;
  public const int ADQLLexTokenDIV        = 111;
  public const int ADQLLexTokenOPAREN     = 112;
  public const int ADQLLexTokenCPAREN     = 113;
  public const int ADQLLexTokenCOLON      = 114;
  public const int ADQLLexTokenSEMICOLON  = 115;
  public const int ADQLLexTokenDOT        = 116;
  public const int ADQLLexTokenCOMMA      = 117;
  public const int ADQLLexTokenLESSOREQUAL = 118;
  public const int ADQLLexTokenGREATOREQUAL = 119;
  public const int ADQLLexTokenNOTEQUAL   = 120;
  public const int ADQLLexTokenGREATER    = 121;
  public const int ADQLLexTokenLESS       = 122;
  public const int ADQLLexTokenEQUAL      = 123;
  public const int ADQLLexTokenSTRINGPART = 124;
  public const int ADQLLexTokenSTRINGEND  = 126;

  /// <summary>
  /// The body is empty: the table and consumer go straight to the SSLex base constructor, and this
  /// class keeps no state of its own.
  /// </summary>
  public ADQLLexClass(SSVParseLib.SSLexTable q_table, SSVParseLib.SSLexConsumer q_consumer) : base(q_table, q_consumer) { }
	/// <summary>
	/// Gets its result from one switch over the code. Keyword-like terminals return their
	/// constant's name, punctuation and comparison operators return the symbol itself, and the two
	/// negative codes return markers. For example, 89 gives "SELECT", 118 gives "&lt;=", 123 gives
	/// "=", and -1 gives "eof".
	/// </summary>
	public string tokenToString(int q_token) {
		// Every branch, the default included, assigns retval before breaking, which satisfies C#'s
		// definite-assignment rule at the single return.
		string retval;
		switch (q_token) {
		case ADQLLexTokenNAME:
		  retval = "NAME";
		  break;
		case ADQLLexTokenINTNUM:
		  retval = "INTNUM";
		  break;
		case ADQLLexTokenAPPROXNUM:
		  retval = "APPROXNUM";
		  break;
		case ADQLLexTokenALL:
		  retval = "ALL";
		  break;
		case ADQLLexTokenAND:
		  retval = "AND";
		  break;
		case ADQLLexTokenAMMSC:
		  retval = "AMMSC";
		  break;
		case ADQLLexTokenANY:
		  retval = "ANY";
		  break;
		case ADQLLexTokenAS:
		  retval = "AS";
		  break;
		case ADQLLexTokenASC:
		  retval = "ASC";
		  break;
		case ADQLLexTokenAUTHORIZATION:
		  retval = "AUTHORIZATION";
		  break;
		case ADQLLexTokenBETWEEN:
		  retval = "BETWEEN";
		  break;
		case ADQLLexTokenBY:
		  retval = "BY";
		  break;
		case ADQLLexTokenCHARACTER:
		  retval = "CHARACTER";
		  break;
		case ADQLLexTokenCHECK:
		  retval = "CHECK";
		  break;
		case ADQLLexTokenDESC:
		  retval = "DESC";
		  break;
		case ADQLLexTokenDISTINCT:
		  retval = "DISTINCT";
		  break;
		case ADQLLexTokenDOUBLE:
		  retval = "DOUBLE";
		  break;
		case ADQLLexTokenEXISTS:
		  retval = "EXISTS";
		  break;
		case ADQLLexTokenFLOAT:
		  retval = "FLOAT";
		  break;
		case ADQLLexTokenFOR:
		  retval = "FOR";
		  break;
		case ADQLLexTokenFROM:
		  retval = "FROM";
		  break;
		case ADQLLexTokenGROUP:
		  retval = "GROUP";
		  break;
		case ADQLLexTokenHAVING:
		  retval = "HAVING";
		  break;
		case ADQLLexTokenIN:
		  retval = "IN";
		  break;
		case ADQLLexTokenINTEGER:
		  retval = "INTEGER";
		  break;
		case ADQLLexTokenINTO:
		  retval = "INTO";
		  break;
		case ADQLLexTokenIS:
		  retval = "IS";
		  break;
		case ADQLLexTokenKEY:
		  retval = "KEY";
		  break;
		case ADQLLexTokenLIKE:
		  retval = "LIKE";
		  break;
		case ADQLLexTokenNOT:
		  retval = "NOT";
		  break;
		case ADQLLexTokenNULL:
		  retval = "NULL";
		  break;
		case ADQLLexTokenNUMERIC:
		  retval = "NUMERIC";
		  break;
		case ADQLLexTokenOF:
		  retval = "OF";
		  break;
		case ADQLLexTokenON:
		  retval = "ON";
		  break;
		case ADQLLexTokenOR:
		  retval = "OR";
		  break;
		case ADQLLexTokenORDER:
		  retval = "ORDER";
		  break;
		case ADQLLexTokenSELECT:
		  retval = "SELECT";
		  break;
		case ADQLLexTokenSET:
		  retval = "SET";
		  break;
		case ADQLLexTokenSMALLINT:
		  retval = "SMALLINT";
		  break;
		case ADQLLexTokenSOME:
		  retval = "SOME";
		  break;
		case ADQLLexTokenTABLE:
		  retval = "TABLE";
		  break;
		case ADQLLexTokenTO:
		  retval = "TO";
		  break;
		case ADQLLexTokenTRIG:
		  retval = "TRIG";
		  break;
		case ADQLLexTokenMATHF:
		  retval = "MATHF";
		  break;
		case ADQLLexTokenUNION:
		  retval = "UNION";
		  break;
		case ADQLLexTokenUNIQUE:
		  retval = "UNIQUE";
		  break;
		case ADQLLexTokenUSER:
		  retval = "USER";
		  break;
		case ADQLLexTokenWHERE:
		  retval = "WHERE";
		  break;
		case ADQLLexTokenWITH:
		  retval = "WITH";
		  break;
		case ADQLLexTokenXMATCH:
		  retval = "XMATCH";
		  break;
		case ADQLLexTokenREGION:
		  retval = "REGION";
		  break;
		case ADQLLexTokenTOP:
		  retval = "TOP";
		  break;
		// ASSIGN is returned by name, not as an operator symbol, unlike EQUAL further down.
		case ADQLLexTokenASSIGN:
		  retval = "ASSIGN";
		  break;
		// ALLFIELDS is the one word-named constant that maps to symbol text, ".*", rather than to
		// its own name.
		case ADQLLexTokenALLFIELDS:
		  retval = ".*";
		  break;
		case ADQLLexTokenUMINUS:
		  retval = "UMINUS";
		  break;
		case ADQLLexTokenMINUS:
		  retval = "-";
		  break;
		case ADQLLexTokenPLUS:
		  retval = "+";
		  break;
		case ADQLLexTokenMULT:
		  retval = "*";
		  break;
		case ADQLLexTokenDIV:
		  retval = "/";
		  break;
		case ADQLLexTokenOPAREN:
		  retval = "(";
		  break;
		case ADQLLexTokenCPAREN:
		  retval = ")";
		  break;
		case ADQLLexTokenCOLON:
		  retval = ":";
		  break;
		case ADQLLexTokenSEMICOLON:
		  retval = ";";
		  break;
		case ADQLLexTokenDOT:
		  retval = ".";
		  break;
		case ADQLLexTokenCOMMA:
		  retval = ",";
		  break;
		case ADQLLexTokenLESSOREQUAL:
		  retval = "<=";
		  break;
		case ADQLLexTokenGREATOREQUAL:
		  retval = ">=";
		  break;
		case ADQLLexTokenNOTEQUAL:
		  retval = "<>";
		  break;
		case ADQLLexTokenGREATER:
		  retval = ">";
		  break;
		case ADQLLexTokenLESS:
		  retval = "<";
		  break;
		case ADQLLexTokenEQUAL:
		  retval = "=";
		  break;
		// The two string-piece tokens come back only as their names. The result never carries the
		// literal's characters, since the method sees nothing but the integer code.
		case ADQLLexTokenSTRINGPART:
		  retval = "STRINGPART";
		  break;
		case ADQLLexTokenSTRINGEND:
		  retval = "STRINGEND";
		  break;
		// The negative codes sit outside the 53 to 126 range used by the terminals, so -2 and -1
		// cannot collide with any named token.
		case -2: // error
		  retval = "%error";
		  break;
		case -1: // eof
		  retval = "eof";
		  break;
		// The default catches every other integer, including 0, 1 and 125, and returns fixed text
		// instead of throwing. Callers never need to guard against an unknown code.
		default:
		  retval = "Token Not Found";
		  break;
		}
		// This is the method's only exit, reached after exactly one case has set retval.
		return retval;
	}
}
