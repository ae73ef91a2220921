/// <summary>
/// Lexer for ADQL query text. Token numbers must match the numbers used by the lexer table passed
/// to the constructor and by the parser, so changing a constant here without regenerating those
/// breaks recognition.
/// </summary>
internal class ADQLLexClass : SSVParseLib.SSLex {
  // states
  public const int ADQLLexExprMain = 0;
  /// <summary>
  /// The lexer switches to this state inside a single-quoted string, where the tokens of the main
  /// state do not apply.
  /// </summary>
  public const int ADQLLexExprSQuote = 1;

  // terminal symbols
  public const int ADQLLexTokenNAME       = 53;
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
  /// UMINUS has a name here but no symbol of its own, while MINUS maps to "-".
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
  /// <summary>
  /// STRINGPART and STRINGEND are listed separately, so a quoted string reaches the parser as one
  /// or more parts followed by an end token rather than as one token. The constants skip 125.
  /// </summary>
  public const int ADQLLexTokenSTRINGPART = 124;
  public const int ADQLLexTokenSTRINGEND  = 126;

  /// <summary>
  /// The table drives recognition and the consumer supplies the input text. Both go straight to the
  /// base class.
  /// </summary>
  public ADQLLexClass(SSVParseLib.SSLexTable q_table, SSVParseLib.SSLexConsumer q_consumer) : base(q_table, q_consumer) { }
	/// <summary>
	/// Maps a token number to a readable name for parse errors and debugging output. Keywords map
	/// to their word and operators to their symbol, for example 118 gives "&lt;=" and 106 gives
	/// ".*". It never returns null: -2 gives "%error", -1 gives "eof", and any number without a
	/// case, including 125, gives "Token Not Found".
	/// </summary>
	public string tokenToString(int q_token) {
		string retval;
		switch (q_token) {
		case 53:
		  retval = "NAME";
		  break;
		case 54:
		  retval = "INTNUM";
		  break;
		case 55:
		  retval = "APPROXNUM";
		  break;
		case 56:
		  retval = "ALL";
		  break;
		case 57:
		  retval = "AND";
		  break;
		case 58:
		  retval = "AMMSC";
		  break;
		case 59:
		  retval = "ANY";
		  break;
		case 60:
		  retval = "AS";
		  break;
		case 61:
		  retval = "ASC";
		  break;
		case 62:
		  retval = "AUTHORIZATION";
		  break;
		case 63:
		  retval = "BETWEEN";
		  break;
		case 64:
		  retval = "BY";
		  break;
		case 65:
		  retval = "CHARACTER";
		  break;
		case 66:
		  retval = "CHECK";
		  break;
		case 67:
		  retval = "DESC";
		  break;
		case 68:
		  retval = "DISTINCT";
		  break;
		case 69:
		  retval = "DOUBLE";
		  break;
		case 70:
		  retval = "EXISTS";
		  break;
		case 71:
		  retval = "FLOAT";
		  break;
		case 72:
		  retval = "FOR";
		  break;
		case 73:
		  retval = "FROM";
		  break;
		case 74:
		  retval = "GROUP";
		  break;
		case 75:
		  retval = "HAVING";
		  break;
		case 76:
		  retval = "IN";
		  break;
		case 77:
		  retval = "INTEGER";
		  break;
		case 78:
		  retval = "INTO";
		  break;
		case 79:
		  retval = "IS";
		  break;
		case 80:
		  retval = "KEY";
		  break;
		case 81:
		  retval = "LIKE";
		  break;
		case 82:
		  retval = "NOT";
		  break;
		case 83:
		  retval = "NULL";
		  break;
		case 84:
		  retval = "NUMERIC";
		  break;
		case 85:
		  retval = "OF";
		  break;
		case 86:
		  retval = "ON";
		  break;
		case 87:
		  retval = "OR";
		  break;
		case 88:
		  retval = "ORDER";
		  break;
		case 89:
		  retval = "SELECT";
		  break;
		case 90:
		  retval = "SET";
		  break;
		case 91:
		  retval = "SMALLINT";
		  break;
		case 92:
		  retval = "SOME";
		  break;
		case 93:
		  retval = "TABLE";
		  break;
		case 94:
		  retval = "TO";
		  break;
		case 95:
		  retval = "TRIG";
		  break;
		case 96:
		  retval = "MATHF";
		  break;
		case 97:
		  retval = "UNION";
		  break;
		case 98:
		  retval = "UNIQUE";
		  break;
		case 99:
		  retval = "USER";
		  break;
		case 100:
		  retval = "WHERE";
		  break;
		case 101:
		  retval = "WITH";
		  break;
		case 102:
		  retval = "XMATCH";
		  break;
		case 103:
		  retval = "REGION";
		  break;
		case 104:
		  retval = "TOP";
		  break;
		case 105:
		  retval = "ASSIGN";
		  break;
		case 106:
		  retval = ".*";
		  break;
		case 107:
		  retval = "UMINUS";
		  break;
		case 108:
		  retval = "-";
		  break;
		case 109:
		  retval = "+";
		  break;
		case 110:
		  retval = "*";
		  break;
		case 111:
		  retval = "/";
		  break;
		case 112:
		  retval = "(";
		  break;
		case 113:
		  retval = ")";
		  break;
		case 114:
		  retval = ":";
		  break;
		case 115:
		  retval = ";";
		  break;
		case 116:
		  retval = ".";
		  break;
		case 117:
		  retval = ",";
		  break;
		case 118:
		  retval = "<=";
		  break;
		case 119:
		  retval = ">=";
		  break;
		case 120:
		  retval = "<>";
		  break;
		case 121:
		  retval = ">";
		  break;
		case 122:
		  retval = "<";
		  break;
		case 123:
		  retval = "=";
		  break;
		case 124:
		  retval = "STRINGPART";
		  break;
		case 126:
		  retval = "STRINGEND";
		  break;
		// Negative numbers mark the error and end-of-input tokens rather than terminal symbols, so
		// they sit outside the 53 to 126 range.
		case -2: // error
		  retval = "%error";
		  break;
		case -1: // eof
		  retval = "eof";
		  break;
		default:
		  retval = "Token Not Found";
		  break;
		}
		return retval;
	}
}
